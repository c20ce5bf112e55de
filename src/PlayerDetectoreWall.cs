using UnityEngine;

public class PlayerDetectoreWall : MonoBehaviour {

	GameObject lvlHandler;
	public string scriptName;
	


	// Use this for initialization
	void Start () {

		lvlHandler = GameObject.Find("LevelHandler");

	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other){

		// The root tag lets child colliders of the player trigger this; scriptName must name a
		// LevelHandler component.
		if(other.transform.root.tag.Contains("Player")){
			(lvlHandler.GetComponent(scriptName) as MonoBehaviour).enabled = true;
			Destroy(this.gameObject);
		}
	}

}
