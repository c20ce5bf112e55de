/*
 * Drives the in-game HUD and menu buttons. Run and fire state are kept in static flags so other
 * scripts can read them. Firing casts a ray from near the screen centre and damages the Health on
 * an Enemy-tagged root. Pause, resume, home and replay switch panels and set Time.timeScale.
 * ZombieChecker reads ScoreScript on this object once a second to show the failed or
 * level-complete panel. Level progress is kept in PlayerPrefs under "SelectedLevel" and
 * "NoOfLevelsCleared".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections.Generic;
public class ButtonClicks : MonoBehaviour {
	public GameObject player;
	
	public GameObject[] allColleguePlayers;
	
	public GameObject gunView;
	
	/// <summary>
	/// Set true by Run from Awake and never cleared in this class, so it reads true from scene load
	/// on.
	/// </summary>
	public static bool isRunBtnPressed=false;
	
	/// <summary>
	/// Reset in Start because static values outlive a scene reload; Fire holds it true for 0.9 s.
	/// </summary>
	public static bool isFireBtnPressed;
	public GameObject HudPanel;
	public GameObject PausePanel;
	public GameObject LevelCompletePanel;
	
	public GameObject FailedPanel;
	
	public GameObject objectivePanel;
	public GameObject areaCompletedPanel;

	public GameObject joyStickP;
	
	Animator anim;
	public GameObject projectile;
	Vector3 motion = Vector3.zero;
	protected Vector3 gravity = Vector3.zero;
	public float jumpSpeed = 10f;
	SoundPlayerScript soundObj;
	
	public Material[] allSkyBox;
	
	public Sprite[] runToggleImage;

	public string AppleAppId;
	CharacterController control;
	bool jump;
	int currentLevel;
	// Use this for initialization
	void Awake(){
		Run ();
	}
	void Start () {

		// Defaults to level 1 when no level has been stored; NextChapterMethod raises this same
		// key.
		currentLevel=PlayerPrefs.GetInt("SelectedLevel",1);
		anim=player.GetComponent<Animator>();
		// The int overload of Random.Range excludes the upper bound, so with 3 skyboxes the index
		// is 0, 1 or 2.
		RenderSettings.skybox	= allSkyBox[Random.Range(0,allSkyBox.Length)];
		soundObj=GetComponent<SoundPlayerScript>();
		isFireBtnPressed=false;
		
		control = player.GetComponent<CharacterController>();
		jump = false;
		// Starts 1 s after Start; ZombieChecker cancels itself once it finds an end state.
		InvokeRepeating("ZombieChecker",1f,1f);


	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Run(){

			isRunBtnPressed=true;
	}
	public void Play(){
		Time.timeScale=1;
		objectivePanel.SetActive(false);
		HudPanel.SetActive(true);
	}
	
	/// <summary>
	/// Damage is dealt at once by the raycast; the flag only marks the button as held until
	/// FireButtonDis runs.
	/// </summary>
	public void Fire(){
		isFireBtnPressed=true;
		createBullet();
		Invoke("FireButtonDis",0.9f);
	}
	void createBullet(){
		// Viewport (0.5, 0.6) is horizontally centred and a little above the middle; only the
		// first collider hit counts.
		Ray ray=Camera.main.ViewportPointToRay(new Vector3(0.5f,0.6f));
		RaycastHit hit;
		
		if(Physics.Raycast(ray,out hit)){
			// Uses the root's tag and Health, so a hit on any child collider of an enemy still
			// damages it.
			if(hit.transform.root.tag=="Enemy"){
				print("Enemy");
				Health healthObj=hit.transform.root.GetComponent<Health>();
				if(healthObj!=null){
					healthObj.Damage();
				}
			}
		}
	}
	public void Jump(){
		
		anim.SetTrigger("jump");
		jump = true;
	}
	
	void FireButtonDis(){
		isFireBtnPressed=false;
	}
	
	public void Pause(){
		// The coroutine waits frame by frame until an ad is ready.
		StartCoroutine(ShowUnityAd());
		SoundPlayerScript.instance.PlayButtonClickSound();
		HudPanel.SetActive(false);
		PausePanel.SetActive(true);
		HidingGunMethod();
		Time.timeScale=0;
	}
	
	public void Resume(){
		// An ad that Pause still waits for is not shown once play goes on.
		StopAllCoroutines();
		SoundPlayerScript.instance.PlayButtonClickSound();
		joyStickP.SetActive(true);
		Time.timeScale=1;
		PausePanel.SetActive(false);
		HudPanel.SetActive(true);
		print ("Resume");
		Time.timeScale=1;
	}
	public void Home(){
		SoundPlayerScript.instance.PlayButtonClickSound();
		Time.timeScale=1;
		AudioListener.volume=1;
		// timeScale and volume are restored first because both keep their values across scene
		// loads.
		Application.LoadLevel(1);
	}
	public void Replay(){
		SoundPlayerScript.instance.PlayButtonClickSound();
		print (this.name);
		Time.timeScale=1;
		AudioListener.volume=1;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void SwitchGunMethod(){
	}
	public void NextChapterMethod(){
		SoundPlayerScript.instance.PlayButtonClickSound();
		currentLevel=PlayerPrefs.GetInt("SelectedLevel",1);
		print ("Curren Level"+currentLevel);
		// For example, a stored level of 3 becomes 4, then the scene reloads and Start reads 4.
		currentLevel=currentLevel+1;
		PlayerPrefs.SetInt("SelectedLevel",currentLevel);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void HidingGunMethod(){
		joyStickP.SetActive(false);
	}
	
	public void Continue(){
		Time.timeScale=1;
		HudPanel.SetActive(true);
		areaCompletedPanel.SetActive(false);
	}
	
	void NowTimeScaleChange(){
		Time.timeScale=0;
	}
	
	
	public void More(){
		SoundPlayerScript.instance.PlayButtonClickSound();
		if(Application.platform==RuntimePlatform.Android){
			Application.OpenURL("https://store.example/apps/dev?id=0000000000000000000");
		}
		else if(Application.platform==RuntimePlatform.IPhonePlayer){
			Application.OpenURL("https://store.example/us/developer/sample-studio/id000000000");
		}
	}
	
	public void Rate(){
		SoundPlayerScript.instance.PlayButtonClickSound();
		if(Application.platform==RuntimePlatform.Android){
			Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
		}
		else if(Application.platform==RuntimePlatform.IPhonePlayer){
			Application.OpenURL("http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id="+AppleAppId+"&pageNumber=0&sortOrdering=2&type=Purple+Software&mt=8");
		}
	}
	
	void ScoreUpdater(){
	}
	
	void ZombieChecker(){
		ScoreScript scoreObj=GetComponent<ScoreScript>();
		// Failure is checked first, so it wins if both flags are set.
		if(scoreObj.isMissionFailed){
			FailedPanel.SetActive(true);
			HudPanel.SetActive(false);
			CancelInvoke("ZombieChecker");
		}
		else if(scoreObj.isDoorOpened){
			LevelCompletePanel.SetActive(true);
			HudPanel.SetActive(false);
			// Read by LevelSelectionHandler to open the rounds up to the next one.
			if(PlayerPrefs.GetInt("NoOfLevelsCleared",0)<currentLevel){
				PlayerPrefs.SetInt("NoOfLevelsCleared",currentLevel);
			}
			CancelInvoke("ZombieChecker");
		}
	}
	
	public void Achievment(){
	}
	
	IEnumerator ShowUnityAd(){
		while(!Advertisement.IsReady())
			yield return null;
		Advertisement.Show();
		}
}
