/*
 * Each time this component is enabled, it activates the door and its particle effect and spawns
 * five random aliens 4 seconds apart at successive points of allPosLayer5. Start activates
 * levelData.
 */
using UnityEngine;
using System.Collections;

public class LevelSix : MonoBehaviour {
	public GameObject doorParticle;
	public GameObject door;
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
		StartCoroutine(GenerateEnemis (5));
		doorParticle.SetActive (true);
		door.SetActive (true);
	}


	IEnumerator GenerateEnemis(int noOfEnemies)
	{
		for( int i = 0 ; i < noOfEnemies ; i ++ ){

			// Spawns happen at 0, 4, 8, 12 and 16 s; allPosLayer5 needs at least five points for
			// the loop to finish.
			Instantiate(aliens[Random.Range(0,aliens.Length)],allPosLayer5[i].transform.position,Quaternion.identity);
			yield return new WaitForSeconds (4f);
		}

	}
}
