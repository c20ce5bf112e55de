/*
 * Enables the key's ConstantForce and then destroys the key when a collider whose transform is
 * named "Player" enters its trigger.
 */
using UnityEngine;

public class Key : MonoBehaviour {

	private GameObject lvlHandler;
	private SoundPlayerScript soundObj;
	private ScoreScript scoreObj;


	// Use this for initialization
	void Start () {
		lvlHandler = GameObject.Find ("LevelHandler");
		soundObj = lvlHandler.GetComponent<SoundPlayerScript> ();
		scoreObj = lvlHandler.GetComponent<ScoreScript> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider c){
		
		// The match is by exact object name, not by tag.
		if(c.transform.name == "Player"){
			GetComponent<ConstantForce> ().enabled = true;
			Destroy (this.gameObject);
		}
		
	}
}
