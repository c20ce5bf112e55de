/*
 * Each time this component is enabled, it spawns six random alien prefabs 4 seconds apart at
 * successive points of allPosLayer5. Start activates levelData.
 */
using UnityEngine;
using System.Collections;

public class LevelTwelve : MonoBehaviour {
	public GameObject levelData;
	public GameObject[] aliens;
	public GameObject[] allPosLayer5;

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
		StartCoroutine(GenerateEnemis (6));
	}


	IEnumerator GenerateEnemis(int noOfEnemies)
	{
		for( int i = 0 ; i < noOfEnemies ; i ++ ){

			// Spawns happen at 0, 4 and so on up to 20 s, using allPosLayer5[0] to [5], so six
			// points are needed.
			Instantiate(aliens[Random.Range(0,aliens.Length)],allPosLayer5[i].transform.position,Quaternion.identity);
			yield return new WaitForSeconds (4f);
		}

	}
}
