/*
 * Each time this component is enabled, it spawns eight random alien prefabs 4 seconds apart at
 * successive points of allPosLayer5. Start activates levelData.
 */
using UnityEngine;
using System.Collections;

public class LevelTen : MonoBehaviour {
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
		StartCoroutine(GenerateEnemis (8));
	}


	IEnumerator GenerateEnemis(int noOfEnemies)
	{
		for( int i = 0 ; i < noOfEnemies ; i ++ ){

			// Spawns happen at 0, 4 and so on up to 28 s, using allPosLayer5[0] to [7], so eight
			// points are needed.
			Instantiate(aliens[Random.Range(0,aliens.Length)],allPosLayer5[i].transform.position,Quaternion.identity);
			yield return new WaitForSeconds (4f);
		}

	}

}
