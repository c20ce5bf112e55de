/*
 * Drives an allied soldier with a NavMeshAgent. Six seconds after Start it begins acting, and
 * every two seconds it takes any object tagged "Enemy" as its target when it has none. Each frame,
 * while its root is still tagged "Player", it runs to the target. Within attackDistance it stops,
 * turns toward the target and enables its Collegue_Fire component. With no target it disables
 * firing and follows the commander player, halting within 8 units.
 */
using UnityEngine;

public class Collegue_Player_AI : MonoBehaviour {

    UnityEngine.AI.NavMeshAgent agent;
    Animator anim;
    GameObject target;
    bool isGameStart;
    public float myRunningSpeed = 1.5f;
    public float attackDistance = 10f;
    public float rotationSpeed = 1f;
    GameObject lvlHandler;
    GameObject commander_player;
	void Start ()
    {
        lvlHandler = GameObject.Find("LevelHandler");
        // The commander is the player object held by the ButtonClicks component on the
        // LevelHandler object.
        commander_player = lvlHandler.GetComponent<ButtonClicks>().player;
        Invoke("GameStarter",6f);
        CallingConstructorToInialize();
        

	}

    void CallingConstructorToInialize()
    {
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        anim = GetComponent<Animator>();
        InvokeRepeating("NowFindMyEnemy", 6f, 2f);

    }
	
	// Update is called once per frame
	void Update ()
    {
        findingEnemy();
	
	}

    

    void findingEnemy()
    {
        // Collegue_Health untags the root on death, which stops this logic for a dying ally.
        if (isGameStart && transform.root.tag=="Player")
        {
            GameLogic();
           
        }
      
    }

    void NowFindMyEnemy()
    {
        // A destroyed target compares equal to null under Unity's object equality, so a new enemy
        // is picked on the next 2 s tick.
        if (target==null)
        {
            target = GameObject.FindGameObjectWithTag("Enemy");
        }
    }
    void GameStarter()
    {
        isGameStart = true;
    }
    void GameLogic()
    {
        if (target != null)
        {
            agent.destination = target.transform.position;
            if (agent.remainingDistance <= attackDistance)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation,
               Quaternion.LookRotation(target.transform.position - transform.position), Time.deltaTime * rotationSpeed);
                anim.SetBool("isFoundEnemy",true);
                anim.SetBool("isRun", false);
                agent.speed = 0;
                GetComponent<Collegue_Fire>().enabled = true;
            }
            else
            {
                anim.SetBool("isFoundEnemy",false);
                anim.SetBool("isRun", true);
                agent.speed = myRunningSpeed;
                GetComponent<Collegue_Fire>().enabled = false;
            }
        }
        else if (target == null)
        {
            GetComponent<Collegue_Fire>().enabled = false;
            agent.destination = commander_player.transform.position;
            if (agent.remainingDistance<8)
            {
                agent.speed = 0;
                anim.SetBool("isFoundEnemy", true);
                anim.SetBool("isRun", false);
            }
            else if (agent.remainingDistance>=8)
            {
                agent.speed = myRunningSpeed;
                anim.SetBool("isFoundEnemy", false);
                anim.SetBool("isRun", true);
            }
            else if (anim.GetBool("isRun"))
            {
                print("Enemy null");
                anim.SetBool("isFoundEnemy", true);
                anim.SetBool("isRun", false);
                agent.speed = 0;
            }
           
        }
    }

}
