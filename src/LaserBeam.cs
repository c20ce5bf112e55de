/*
 * Redraws a line every frame from this object along its forward axis. The line ends at the first
 * collider on the Shootable layer within range, or at full range when nothing is hit. Start caches
 * the components and layer mask that Shoot reads each frame.
 */
using UnityEngine;

public class LaserBeam : MonoBehaviour {

	public Rigidbody bullet;
	public float bulletSpeed = 10f;
	public GameObject point;
	public float timeBetweenBullets = 0.15f;
	public float range = 100f;
	private float timer, effectsDisplayTime = 0.2f;

	private ParticleSystem gunParticles;
	private LineRenderer gunLine;
	private AudioSource gunAudio;
	private Light gunLight;
	public Light faceLight;
	private Ray shootRay;
	private RaycastHit shootHit;
	private int shootableMask;

	private GameObject lvlHandler;
	private SoundPlayerScript soundObj;

	// Use this for initialization
	void Start () {
		lvlHandler = GameObject.Find ("LevelHandler");
		soundObj = lvlHandler.GetComponent<SoundPlayerScript> ();


		// Only colliders on the layer named Shootable stop the beam; all other layers are passed
		// through.
		shootableMask = LayerMask.GetMask("Shootable");

		gunParticles = GetComponent<ParticleSystem>();
		gunLine = GetComponent<LineRenderer> ();
		gunAudio = GetComponent<AudioSource>();
		gunLight = GetComponent<Light>();

	}
	
	// Update is called once per frame
	void Update () {

		Shoot ();
	}

	void Shoot ()
	{
		
		timer = 0f;
		gunLine.enabled = true;
		// Point 0 is the muzzle, and point 1 is set in both branches below, so the line always has
		// both ends.
		gunLine.SetPosition (0, transform.position);
		shootRay.origin = transform.position;
		shootRay.direction = transform.forward;
		if (Physics.Raycast (shootRay, out shootHit, range, shootableMask))
		{
			gunLine.SetPosition(1, shootHit.point);
			print ("Name");
		}
		else{
			// With range 100 and this object at the origin facing (0,0,1), the line ends at
			// (0,0,100).
			gunLine.SetPosition (1, shootRay.origin + shootRay.direction * range);
		}
	}




	public void DisableEffects ()
	{
		
	}
}
