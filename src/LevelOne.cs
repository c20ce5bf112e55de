/*
 * Each time this component is enabled, it spawns four random alien prefabs 2 seconds apart at
 * successive points of allPosLayer1. Start activates levelData.
 */
using UnityEngine;
using System.Collections;

public class LevelOne : MonoBehaviour {
	public GameObject levelData;
	public GameObject[] aliens;
	public GameObject[] allPosLayer1;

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
		StartCoroutine(GenerateEnemis (4));
	}


	IEnumerator GenerateEnemis(int noOfEnemies)
	{
		for( int i = 0 ; i < noOfEnemies ; i ++ ){

			// Spawns happen at 0, 2, 4 and 6 s, using allPosLayer1[0] to [3], so that array needs
			// at least four points.
			Instantiate(aliens[Random.Range(0,aliens.Length)],allPosLayer1[i].transform.position,Quaternion.identity);
			yield return new WaitForSeconds (2f);
		}

	}

}
