/*
 * Sets ScoreScript.isDoorOpened on the LevelHandler object when something whose root tag contains
 * "Player" enters this trigger.
 */
using UnityEngine;

public class DoorScript : MonoBehaviour {

    GameObject lvlHandler;
    ScoreScript scoreObj;
	void Start () {
        lvlHandler = GameObject.Find("LevelHandler");
        scoreObj = lvlHandler.GetComponent<ScoreScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.root.tag.Contains("Player"))
        {
            scoreObj.isDoorOpened = true;
        }
    }
}
