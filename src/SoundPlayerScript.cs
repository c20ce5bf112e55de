using UnityEngine;

/// <summary>
/// Plays the game's one-shot sounds on this object's AudioSource. The last one to wake is the
/// instance that the other scripts use.
/// </summary>
public class SoundPlayerScript : MonoBehaviour {

	public static SoundPlayerScript instance;

	public AudioClip enemyDeathSound;
	public AudioClip buttonClickSound;
	public AudioClip slanderExplosionSound;
	public AudioClip collegueFireSound;
	public AudioClip fireSound;
	public AudioClip enemyFireSound;
	AudioSource source;

	void Awake(){
		instance=this;
		source=GetComponent<AudioSource>();
	}

	public void PlayEnemyDeathSound(){
		source.PlayOneShot(enemyDeathSound);
	}
	public void PlayButtonClickSound(){
		source.PlayOneShot(buttonClickSound);
	}
	public void PlaySlanderExplosionSound(){
		source.PlayOneShot(slanderExplosionSound);
	}
	public void PlayCollegue_fire_Sound(){
		source.PlayOneShot(collegueFireSound);
	}
	public void PlayFireSound(){
		source.PlayOneShot(fireSound);
	}
	public void PlayEnemy_fire_Sound(){
		source.PlayOneShot(enemyFireSound);
	}
}
