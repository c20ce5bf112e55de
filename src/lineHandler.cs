/*
 * Fires an enemy's bullets. While enabled, it repeatedly spawns the bullet prefab at this
 * transform, sets the bullet's velocity to bulletSpeed along the forward axis and plays the enemy
 * fire sound. Once the root loses its "Enemy" tag, it stops firing and deactivates itself.
 */
using UnityEngine;

public class lineHandler : MonoBehaviour {

    LineRenderer line;
    public float bulletRate=0.8f;
    public float bulletSpeed;
    public GameObject bullet;
    GameObject levelHandlerObj;
    GameObject playerObj;
    PlayerHealth playerHealthObj;
    SoundPlayerScript soundObj;
    missileScript missileScriptObj;
    ActionHero actionHeroObj;

    void Start ()
    {
        actionHeroObj = transform.root.GetComponent<ActionHero>();
        missileScriptObj = bullet.GetComponent<missileScript>();
    }

    void Update ()
    {
        if (transform.root.tag != "Enemy")
        {
            CancelInvoke("FireBullet");
            gameObject.SetActive(false);
            print("Game object is false");
        }
	}


    public void FireBullet()
    {
        GameObject bulletClone = Instantiate(bullet,transform.position, transform.rotation);
        bulletClone.GetComponent<Rigidbody>().velocity = transform.forward * bulletSpeed;
        SoundPlayerScript.instance.PlayEnemy_fire_Sound();
    }

    void OnEnable()
    {
        // The interval is drawn once per enable, between 0.3 s and bulletRate, and holds until the
        // next enable; the first shot comes after 1 s.
        InvokeRepeating("FireBullet",1f,Random.Range(0.3f, bulletRate));
    }
    void OnDisable()
    {
        CancelInvoke("FireBullet");
    }
}
