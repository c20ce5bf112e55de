using UnityEngine;

/// <summary>
/// The level's outcome flags, on the object "LevelHandler". DoorScript sets isDoorOpened and the
/// zombies set isMissionFailed; ButtonClicks.ZombieChecker reads both.
/// </summary>
public class ScoreScript : MonoBehaviour {

	public bool isDoorOpened;
	public bool isMissionFailed;
}
