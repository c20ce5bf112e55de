using UnityEngine;

/// <summary>
/// Ally gun. It fires on a timer while enabled and while its root is tagged "Player".
/// </summary>
public class Collegue_Fire : MonoBehaviour {
	public Rigidbody bullet;
	public GameObject point;
	private float timer;
	
	public float bulletSpeed=10f;
	public float range=100f;
	
	public float FireRate;
	
	
	ParticleSystem gunParticles;                    // Reference to the particle system on the gun.
	LineRenderer gunLine;                           // Reference to the line renderer on the gun.
	AudioSource gunAudio;                           // Reference to the audio source on the gun.
	Light gunLight;                                 // Reference to the light on the gun.
	public Light faceLight;                             // Reference to the light that lights up the player's face.
	float effectsDisplayTime = 0.2f;
	Ray shootRay;                                   // A ray from the gun end forwards.
	RaycastHit shootHit;                            // A raycast hit to get information about what was hit.
	int shootableMask;								// A layer mask so the raycast only hits things on the shootable layer.

	GameObject lvlHandler;
	SoundPlayerScript soundObj;
	// Use this for initialization
	void Start () {
		lvlHandler=GameObject.Find("LevelHandler");
		soundObj=lvlHandler.GetComponent<SoundPlayerScript>();
		
		shootableMask=LayerMask.GetMask("Shootable");
		
		gunParticles = GetComponent<ParticleSystem> ();
		gunLine = GetComponent<LineRenderer> ();
		gunAudio = GetComponent<AudioSource> ();
		gunLight = GetComponent<Light> ();
	}
	void OnEnable(){
		// Started on enable and cancelled on disable, so toggling the object never stacks timers.
		// FireRate is the interval in seconds.
		InvokeRepeating("NowFire",0.1f,FireRate);
	}
	void NowFire(){
		// Checked on each tick, so a retagged root stops firing without cancelling the timer.
		if(transform.root.tag=="Player"){
			Firee();
		}
	}
	void OnDisable(){
		CancelInvoke("NowFire");
	}
	void Firee(){
		Rigidbody bulletObj = Instantiate (bullet, point.transform.position, transform.rotation);
		// Travels along this object's forward for 3 s. For example, bulletSpeed 10 reaches about
		// 30 units.
		bulletObj.velocity = transform.forward*bulletSpeed;
		if(bulletObj!=null){
			Destroy(bulletObj.gameObject,3f);
		}
		SoundPlayerScript.instance.PlayCollegue_fire_Sound();
	}
	// Update is called once per frame
	void Update () {
	}
	public void btnFire(){
		soundObj.PlayFireSound();
		Firee();
		// Only flags firing when running is off. The flag clears 0.5 s later.
		if(!ButtonClicks.isRunBtnPressed){
			ButtonClicks.isFireBtnPressed=true;
			Invoke("FireButtonDis",0.5f);
		}
	}
	void FireButtonDis(){
		ButtonClicks.isFireBtnPressed=false;
	}
	public void DisableEffects ()
	{
	}
}
