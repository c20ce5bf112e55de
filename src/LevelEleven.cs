/*
 * Each time this component is enabled, it activates the door and its particle effect and spawns
 * seven random aliens 4 seconds apart at successive points of allPosLayer11. Start activates
 * levelData.
 */
using UnityEngine;
using System.Collections;

public class LevelEleven : MonoBehaviour {
	public GameObject doorParticle;
	public GameObject door;
	public GameObject levelData;
	public GameObject[] aliens;
	public GameObject[] allPosLayer11;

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
		// The coroutine yields at its first wait, so the door and particle are turned on in the
		// same frame as the first alien.
		StartCoroutine(GenerateEnemis (7));
		doorParticle.SetActive (true);
		door.SetActive (true);

	}


	IEnumerator GenerateEnemis(int noOfEnemies)
	{
		for( int i = 0 ; i < noOfEnemies ; i ++ ){

			// Spawns happen at 0, 4, 8 and so on up to 24 s; allPosLayer11 must hold at least
			// seven points.
			Instantiate(aliens[Random.Range(0,aliens.Length)],allPosLayer11[i].transform.position,Quaternion.identity);
			yield return new WaitForSeconds (4f);
		}

	}

}
