/*
 * Each time this component is enabled, it shows the arrow indicator and spawns seven random aliens
 * 4 seconds apart at successive points of allPosLayer5. Start activates levelData.
 */
using UnityEngine;
using System.Collections;

public class LevelThirteen : MonoBehaviour {
	public GameObject arrowIndicator;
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
		StartCoroutine(GenerateEnemis (7));
		arrowIndicator.SetActive (true);
	}


	IEnumerator GenerateEnemis(int noOfEnemies)
	{
		for( int i = 0 ; i < noOfEnemies ; i ++ ){

			// Spawns happen at 0, 4 and so on up to 24 s, using allPosLayer5[0] to [6], so seven
			// points are needed.
			Instantiate(aliens[Random.Range(0,aliens.Length)],allPosLayer5[i].transform.position,Quaternion.identity);
			yield return new WaitForSeconds (4f);
		}
	}
}
