/*
 * Reduces an enemy's health by 100 per Damage call and plays a death animation once it reaches
 * zero. On death the root is retagged "Untagged", which stops "Enemy" checks elsewhere and makes
 * later calls do nothing, and the root is destroyed 10 s later. type chooses between Animator
 * triggers and legacy Animation crossfades, using names from deathAnimationName.
 */
using UnityEngine;

public class RabittHealth : MonoBehaviour {
	public enum AnimationControllerType{
		anim_animator,
		anim_animation
	};
	
	public int _maximumHealth;
	
	int _currentHealth;
	int selectedLevel;
	int damageOneShoot;
	GameObject lvlHandler;
	ScoreScript scoreObj;
	public GameObject coin;
	public GameObject key;
	private Animator anim;
	private Animation anim2;
	public string[] deathAnimationName;
	public AnimationControllerType type;
	// Use this for initialization
	void Start () {
		lvlHandler=GameObject.Find("LevelHandler");
		scoreObj=lvlHandler.GetComponent<ScoreScript>();
		selectedLevel=PlayerPrefs.GetInt("SelectedLevel",1);


		if(type==AnimationControllerType.anim_animator){
			anim=GetComponent<Animator>();
		}
		else if(type==AnimationControllerType.anim_animation){
			anim2=GetComponent<Animation>();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Damage() {
		// For example, 250 goes to 150, then 50, then -50, so death comes on the third hit.
		_maximumHealth=_maximumHealth-100;
		// The tag test lets the death branch run once even if hits keep arriving.
		if(_maximumHealth<=0 && transform.root.tag=="Enemy"){
			SoundPlayerScript.instance.PlayEnemyDeathSound();
			transform.root.tag="Untagged";
			
			// Range(2,5) yields 2, 3 or 4, so the first death name plays one time in three and the
			// second two times in three.
			int randomNumber=UnityEngine.Random.Range(2,5);
			if(randomNumber==3){
				if(type==AnimationControllerType.anim_animator){
					anim.SetTrigger(deathAnimationName[0]);
				}
				else if(type==AnimationControllerType.anim_animation){
					anim2.CrossFade(deathAnimationName[0]);
				}
			}
			else{
				if(type==AnimationControllerType.anim_animator){
					anim.SetTrigger(deathAnimationName[1]);
				}
				else if(type==AnimationControllerType.anim_animation){
					anim2.CrossFade(deathAnimationName[1]);
				}
			}
			Destroy(transform.root.gameObject,10f);
		}
	}
}
