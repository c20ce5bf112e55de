/*
 * Spawns two random aliens 4 seconds apart and then checks once a second for objects tagged
 * "Enemy". When none are left, it waits 2 seconds, shows the area-complete panel, hides the HUD
 * and freezes time. Both panels come from ButtonClicks on the object named LevelHandler.
 */
using UnityEngine;
using System.Collections;

public class LevelFour : MonoBehaviour {
	public GameObject levelData;
	public GameObject[] aliens;
	public GameObject[] allPosLayer4;

	private int[] arr;
	private GameObject lvlHandler,areaComplete, hudPanel;

	// Use this for initialization
	void Start () {
		lvlHandler = GameObject.Find ("LevelHandler");

		areaComplete = lvlHandler.GetComponent<ButtonClicks> ().areaCompletedPanel;
		hudPanel = lvlHandler.GetComponent<ButtonClicks> ().HudPanel;

		levelData.SetActive (true);
		// The first check comes at 5 s, 1 s after the second alien appears at 4 s, so both have
		// spawned before anything is counted.
		InvokeRepeating ("Checkerr", 5f, 1f);

	}

	// Update is called once per frame
	void Update () {

	}

	void OnEnable(){
		StartCoroutine(GenerateEnemis (2));
	}


	IEnumerator GenerateEnemis(int noOfEnemies)
	{
		for( int i = 0 ; i < noOfEnemies ; i ++ ){

			Instantiate(aliens[Random.Range(0,aliens.Length)],allPosLayer4[i].transform.position,Quaternion.identity);
			yield return new WaitForSeconds (4f);
		}

	}

	void Checkerr(){
		GameObject[] enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		print (enemies.Length);
		if(enemies.Length <= 0){
			Invoke ("AreaCleared", 2f);
			// Cancelling the repeat stops further checks, so AreaCleared is scheduled only once.
			CancelInvoke ("Checkerr");
		}
	}

	void AreaCleared(){
		areaComplete.SetActive (true);
		hudPanel.SetActive (false);
		// A timeScale of 0 stops scaled time, which pauses physics and any WaitForSeconds still
		// pending.
		Time.timeScale = 0f;
	}
}
