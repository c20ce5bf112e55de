/*
 * Each time this component is enabled, it spawns three random alien prefabs 7 seconds apart at
 * successive points of allPosLayer3. Start activates levelData.
 */
using UnityEngine;
using System.Collections;

public class LevelThree : MonoBehaviour {
	public GameObject levelData;
	public GameObject[] aliens;
	public GameObject[] allPosLayer3;

	private int[] arr;
	private GameObject lvlHandler;
	private GameObject playerr;

	// Use this for initialization

	void Start () {
		levelData.SetActive (true);

	}

	// Update is called once per frame
	void Update () {

	}

	void OnEnable(){
		StartCoroutine(GenerateEnemis (3));
	}


	IEnumerator GenerateEnemis(int noOfEnemies)
	{
		for( int i = 0 ; i < noOfEnemies ; i ++ ){

			// Spawns happen at 0, 7 and 14 s, using allPosLayer3[0] to [2], so that array needs at
			// least three points.
			Instantiate(aliens[Random.Range(0,aliens.Length)],allPosLayer3[i].transform.position,Quaternion.identity);
			yield return new WaitForSeconds (7f);
		}

	}
}
