/*
 * Activates the level data and spawns the two allies chosen earlier. Their indexes into
 * ButtonClicks.allColleguePlayers are read from PlayerPrefs, with defaults 3 and 4, and the clones
 * are placed at the two marker objects.
 */
using UnityEngine;

public class Mode1Script : MonoBehaviour {

    public GameObject lvlData;
    public GameObject collegue1_Pos;
    public GameObject collegue2_Pos;
    GameObject lvlHandler;
    GameObject[] collegue_Players;
    GameObject p1;
    GameObject p2;

    void Start () {
        lvlData.SetActive(true);
        int c1_Num = PlayerPrefs.GetInt("Selected_Collegue1", 3);
        int c2_Num = PlayerPrefs.GetInt("Selected_Collegue2", 4);
        print(c1_Num+"="+c2_Num);
        lvlHandler = GameObject.Find("LevelHandler");
        collegue_Players = lvlHandler.GetComponent<ButtonClicks>().allColleguePlayers;
        // Each index must lie within the prefab array; the defaults need at least five entries.
        p1 = Instantiate(collegue_Players[c1_Num]);
        p2 = Instantiate(collegue_Players[c2_Num]);
        p1.transform.position = collegue1_Pos.transform.position;
        p2.transform.position = collegue2_Pos.transform.position;
        // The NavMeshAgents are turned on only 1.5 s after the clones are moved onto their
        // markers.
        Invoke("NowEnableNavmesh", 1.5f);
	}

    void Update ()
    {
	
	}


    void NowEnableNavmesh()
    {
        p1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
        p2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
    }
}
