/*
 * Handles a bullet reaching a player or an ally. When its trigger meets a collider whose root is
 * tagged "Player", it casts a ray along its own forward axis. If that ray hits anything, damage
 * goes by the root's name: allies take Collegue_Health.Damage, and anyone else takes
 * fireImpactOnPlayer through PlayerHealth. The bullet is then destroyed.
 */
using UnityEngine;

public class missileScript : MonoBehaviour {

    GameObject missileDestination;
    GameObject allAttackPosition;
    public GameObject my_Destination;
    public float fireImpactOnPlayer=0.05f;



	void Start ()
    {
	    
	}

    void Update ()
    {
	 
	}

    void FixedUpdate()
    {
    }


    void OnCollisionEnter(Collision other)
    {
      
    }

    void OnTriggerEnter(Collider col)
    {
        if ( col.transform.root.tag=="Player")
        {
            string Players_Nam = col.transform.root.name.Replace("(Clone)", "");
            RaycastHit ray_cast_hit;
            // The hit from this ray is not read; the ray only has to strike some collider for
            // damage to apply.
            if (Physics.Raycast(transform.position, transform.forward, out ray_cast_hit))
            {
                // Allied soldiers are told apart from the main player by their root object's name,
                // less the "(Clone)" that Instantiate adds to the allies that the Mode scripts make.
                if (Players_Nam== "ToonSoldier1" || Players_Nam== "ToonSoldier2" ||Players_Nam== "ToonSoldier3"||
                    Players_Nam== "ToonSoldier4" || Players_Nam== "ToonSoldier5")
                {
                    Collegue_Health get_collegue_health_scr = col.transform.root.GetComponent<Collegue_Health>();
                    if (get_collegue_health_scr!=null)
                    {
                        get_collegue_health_scr.Damage();
                    }
                }
                else
                {
                    PlayerHealth get_main_Player_health_scr = col.transform.root.GetComponent<PlayerHealth>();
                    if (get_main_Player_health_scr!=null)
                    {
                        get_main_Player_health_scr.DecreasePlayerHealth(fireImpactOnPlayer);
                    }
                }
            }
            // Destroyed on any contact with a "Player" root, whether or not the ray hit.
            Destroy(gameObject);
        }   
    }

}
