/*
 * Prepares a level with two companions. It activates the level data, instantiates the two
 * companion prefabs whose indices are saved in preferences, and places them and the player at the
 * marker objects. After a 1.5 second delay it enables the companions' NavMeshAgents.
 */
using UnityEngine;
using UnityEngine.AI;

public class Mode3Script : MonoBehaviour {

	public GameObject lvlData;
	public GameObject playerPosition;
	public GameObject collegue1_Pos;
	public GameObject collegue2_Pos;
	private GameObject lvlHandler;
	private GameObject myPlayer;
	private GameObject[] collegue_Players;
	private GameObject p1, p2;

	// Use this for initialization
	void Start () {

		lvlData.SetActive(true);

		// The saved values index allColleguePlayers from ButtonClicks; the fallbacks 1 and 2 need
		// at least three entries in that array.
		int p1Index = PlayerPrefs.GetInt ("Selected_Collegue1", 1);
		int p2Index = PlayerPrefs.GetInt ("Selected_Collegue2", 2);

		lvlHandler = GameObject.Find ("LevelHandler");
		myPlayer = lvlHandler.GetComponent<ButtonClicks> ().player;
		collegue_Players = lvlHandler.GetComponent<ButtonClicks> ().allColleguePlayers;

		p1 = Instantiate (collegue_Players[p1Index]);
		p2 = Instantiate (collegue_Players[p2Index]);

		p1.transform.position = collegue1_Pos.transform.position;
		p2.transform.position = collegue2_Pos.transform.position;

		// Only the position is copied from the marker; the player keeps its own rotation.
		myPlayer.transform.position = playerPosition.transform.position;

		// NowEnableNavmesh uses p1 and p2, which exist only once the lines above have run.
		Invoke ("NowEnableNavmesh", 1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void NowEnableNavmesh(){
		p1.GetComponent<NavMeshAgent> ().enabled = true;
		p2.GetComponent<NavMeshAgent> ().enabled = true;
	}
}
