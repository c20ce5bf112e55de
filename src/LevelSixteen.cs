using UnityEngine;

/// <summary>
/// Enabling this component spawns nothing: both callbacks are empty.
/// </summary>
public class LevelSixteen : MonoBehaviour {



	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
