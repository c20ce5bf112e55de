using UnityEngine;

/// <summary>
/// Vehicle health, 100 per hit. It sparks while above zero and explodes at zero.
/// </summary>
public class CarHealth : MonoBehaviour {
	public int _maximumHealth;
	GameObject lvlHandler;
	SoundPlayerScript soundObj;
	public GameObject explosionPrefab;
	public GameObject spark;
	// Use this for initialization
	void Start () {
		lvlHandler=GameObject.Find("LevelHandler");
		soundObj=lvlHandler.GetComponent<SoundPlayerScript>();
		
		try{
		}catch(UnityException){
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Damage(){
		// A wrecked car takes no more hits in the 0.2 s before it goes, so it explodes once.
		if(_maximumHealth<=0) return;
		_maximumHealth=_maximumHealth-100;
		// For example, 300 gives two spark hits, and the third hit explodes.
		if(_maximumHealth>0){
			GameObject spk=Instantiate(spark,transform.position,Quaternion.identity);
			Destroy(spk,2f);
		}
		else if(_maximumHealth<=0){
			soundObj.PlaySlanderExplosionSound();
			GameObject expl=Instantiate(explosionPrefab,transform.position,Quaternion.identity);
			Destroy(expl,2f);
			// Each enemy collider within 7 units triggers one Damage, so an enemy with several
			// colliders in range takes several hits.
			CheckEnemiesAroundMe(transform.position);
			// A short delay so the explosion spawns and the blast check runs before removal.
			Destroy(this.gameObject,0.2f);
		}
	}
	void OnDestroy(){
	}
	void CheckEnemiesAroundMe(Vector3 point){
		Collider[] colliders=Physics.OverlapSphere(point,7f);
		foreach(Collider c in colliders){
			if(c.transform.root.tag=="Enemy"){
				Health health=c.transform.root.GetComponent<Health>();
				if(health!=null){
					health.Damage();
				}
			}
		}
	}
}
