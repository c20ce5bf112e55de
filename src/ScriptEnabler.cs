/*
 * Each time it is enabled, it reads the saved level number and turns on the component whose type
 * name sits at that position in allClassesName. It then sets the global audio volume from the
 * saved sound value, with full volume as the default.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptEnabler : MonoBehaviour {

	public string[] allClassesName;
	private int selectedLevelNo;
	private bool isScriptEnable;
	private GameObject lvlHandler;
	private GameObject HudPanell;
	public string[] allMissionStatments;
	public GameObject[] NameList;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnEnable(){

		lvlHandler = GameObject.Find ("LevelHandler");

		selectedLevelNo = PlayerPrefs.GetInt ("SelectedLevel", 1);
		print (selectedLevelNo);
		EnableAppropriateScript (selectedLevelNo);

		//Scene Audio

		AudioListener.volume = PlayerPrefs.GetFloat ("SoundValue", 1);
	}

	/// <summary>
	/// Level 1 maps to allClassesName[0]; with the entries "LevelOne" and "LevelTwo", level 2
	/// enables the LevelTwo component on this object.
	/// </summary>
	void EnableAppropriateScript(int lvlNumber){
		
		(GetComponent(allClassesName [lvlNumber - 1]) as MonoBehaviour).enabled = true;
	}
}
