/*
 * Drives the level-select menu. It hides the locks of the levels cleared so far, based on the
 * saved count, and keeps an interstitial ad requested. When an unlocked level is clicked, it
 * stores the choice, reports it for tracking and loads scene 0.
 */
using UnityEngine;

public class LevelSelectionHandler : MonoBehaviour {
	private GameObject lvlSelectionPanel;
	public GameObject[] allLocks;
	private int noOfClearedLevel;
	public static int rightArrowNo = 0;
	// Use this for initialization

	void Start () {
		// InitAd runs after 1 s and then every 2 s, and requests a new interstitial only while
		// none is ready.
		InvokeRepeating ("InitAd",1,2);

		noOfClearedLevel = PlayerPrefs.GetInt ("NoOfLevelsCleared", 0);
		DisbaleAllClearLevelsLock (noOfClearedLevel);
		}

	void InitAd(){
		if (!AdMob.isInterstitalReady()) {
			AdMob.requestInterstital (UtilitiesSc.Interstitial_Android, UtilitiesSc.Interstitial_IOS);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void RoundClick(GameObject g){

		// The clicked object's name must be the level number, such as "3"; int.Parse throws on any
		// other name.
		int selectedLevelNumber = int.Parse (g.name);
		SoundPlayerScript.instance.PlayButtonClickSound ();
		// Level n is guarded by allLocks[n - 1], and the click goes through only while that lock
		// is inactive.
		if( !allLocks[selectedLevelNumber - 1].activeInHierarchy){
			AdMob.displayInterstital ();
			GetComponent<MenuHandler> ().ShowAdmobAd ();
			GetComponent<MenuHandler> ().Destroy_Banner_ad ();
			PlayerPrefs.SetInt ("SelectedLevel", selectedLevelNumber);
			GameObject.Find ("googleAna").GetComponent<myAnalytics> ().TrackAna (selectedLevelNumber);
			Application.LoadLevel (0);
		}
		else
			print ("Round" + selectedLevelNumber + " is locked");
	}

	void DisbaleAllClearLevelsLock(int noOfLevelsClear){
		
		// The bound is inclusive, so k cleared levels unlock k + 1: with 2 cleared, locks 0, 1 and
		// 2 hide. Index 9, which is level 10, is never unlocked here.
		for(int i = 0 ; i <= noOfLevelsClear ; i++ ){
			if( i != 9 )
				allLocks[i].SetActive(false);
		}
	
}

void ShowIntersertialAdds(){

	print ("Shwoing admob");
}
}
