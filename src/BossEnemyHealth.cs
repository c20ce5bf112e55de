/*
 * Tracks a boss's health, and when repeated Damage calls exhaust it, plays a death sound and one
 * of two death animations, then removes the boss's root object. Start must run first so the
 * animation component is cached.
 */
using UnityEngine;

public class BossEnemyHealth : MonoBehaviour {

	public int _maximumHealth;

	int _currentHealth;
	int selectedLevel;
	int damageOneShoot;


	GameObject lvlHandler;
	ScoreScript scoreObj;

	public GameObject coin;
	public GameObject key;

	public enum AnimationControllerType
	{
		anim_animator,
		anim_animation
	}

	Animator anim;
	Animation anim2;
	public string[] deathAnimationName;
	public AnimationControllerType type;
	/// <summary>
	/// Caches only the component matching type, so Damage must see the same type to have a non-null
	/// reference.
	/// </summary>
	void Start ()
	{
		lvlHandler = GameObject.Find ("LevelHandler");
		scoreObj = lvlHandler.GetComponent<ScoreScript> ();
		selectedLevel = PlayerPrefs.GetInt ("SelectedLevel", 1);
		if (type == AnimationControllerType.anim_animator) {
			anim = GetComponent<Animator> ();
		} else if (type == AnimationControllerType.anim_animation) {
			anim2 = GetComponent<Animation> ();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void Damage() {
		// Each hit costs a fixed 100 points; for example, a start of 250 drops to 150, 50, then
		// -50 on the third call, which triggers death.
		_maximumHealth = _maximumHealth - 100;
		if (_maximumHealth <= 0 && transform.root.tag == "Enemy") {
			SoundPlayerScript.instance.PlayEnemyDeathSound ();
			// Clearing the tag stops later hits from repeating the death sequence, since the check
			// above requires Enemy.
			transform.root.tag = "Untagged";
			// Integer Random.Range excludes its upper bound, giving 2, 3 or 4, so the first death
			// animation plays one time in three.
			int n = Random.Range (2, 5);
			if (n == 3) {
				if (type == AnimationControllerType.anim_animator) {
					anim.SetTrigger (deathAnimationName [0]);
				} else if (type == AnimationControllerType.anim_animation) {
					anim2.CrossFade (deathAnimationName [0]);
				}
			} else {
				if (type == AnimationControllerType.anim_animator) {
					anim.SetTrigger (deathAnimationName [1]);
				} else if (type == AnimationControllerType.anim_animation) {
					anim2.CrossFade (deathAnimationName [1]);
				}
			}
			// The root object is removed after ten seconds, so the death animation can play first.
			Destroy (transform.root.gameObject, 10);
		} else {
			
		}
		
	}
}
