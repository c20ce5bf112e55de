/*
 * Lowers an enemy's health in fixed steps of 100 on each Damage call, and removes the whole object
 * hierarchy with a death sound once the value reaches zero or below.
 */
using UnityEngine;

public class Health : MonoBehaviour {

	public int _maximumHealth;
	private int _currentHealth;
	public static int H_DinoKilled;

	private int selectedLevel, damageOneShoot;
	private GameObject lvlHandler;
	private SoundPlayerScript soundObj;
	private ScoreScript scoreObj;
	public GameObject coin, key;

	// Use this for initialization
	void Start () {
		lvlHandler = GameObject.Find ("LevelHandler");
		soundObj = lvlHandler.GetComponent<SoundPlayerScript> ();
		scoreObj = lvlHandler.GetComponent<ScoreScript> ();

		selectedLevel = PlayerPrefs.GetInt ("SelectedLevel", 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Damage(){

		// Hits come off _maximumHealth itself, so a value of 250 dies on the third call (150, 50,
		// then -50).
		_maximumHealth -= 100;

		if(_maximumHealth <= 0){

				SoundPlayerScript.instance.PlayEnemyDeathSound ();
			
				// Destroy takes effect at the end of the frame, so the root is untagged first; tag
				// searches in the same frame then no longer count it.
				transform.root.tag = "Untagged";
				Destroy(transform.root.gameObject);

		}
	}

}
