/*
 * Prepares a level that starts with a monster and two companions. It activates the monster and the
 * level data and hides the next button. It then instantiates the two companions chosen in
 * preferences, places them and the player at the markers, and enables the companions'
 * NavMeshAgents 1.5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class Mode4Script : MonoBehaviour {

	public GameObject nextButton;
	public GameObject monster;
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
		
		monster.SetActive (true);
		lvlData.SetActive (true);

		// The next button stays hidden from the start of the level; nothing in this class shows it
		// again.
		nextButton.SetActive (false);

		// With nothing saved, the fallback indices 1 and 2 need at least three prefabs in
		// allColleguePlayers.
		int p1Index = PlayerPrefs.GetInt ("Selected_Collegue1", 1);
		int p2Index = PlayerPrefs.GetInt ("Selected_Collegue2", 2);

		lvlHandler = GameObject.Find ("LevelHandler");
		myPlayer = lvlHandler.GetComponent<ButtonClicks> ().player;
		collegue_Players = lvlHandler.GetComponent<ButtonClicks> ().allColleguePlayers;

		p1 = Instantiate (collegue_Players[p1Index]);
		p2 = Instantiate (collegue_Players[p2Index]);

		p1.transform.position = collegue1_Pos.transform.position;
		p2.transform.position = collegue2_Pos.transform.position;

		myPlayer.transform.position = playerPosition.transform.position;

		// NowEnableNavmesh depends on p1 and p2, which exist only once the Instantiate calls above
		// have run.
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
