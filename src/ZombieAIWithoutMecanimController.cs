/*
 * Runs the chase-and-attack loop with no alert-distance check, so once started the zombie always
 * heads for the player. It refreshes the player's position as its destination every second, and
 * its Update logic waits 2 s after Start. Then it walks with the walk clip until within
 * miniMumattackDistance of its path's end, where it attacks and drains 0.1 of player health per
 * second. When that health is zero it marks the mission failed and plays its eating clip.
 */
using UnityEngine;

public class ZombieAIWithoutMecanimController : MonoBehaviour {

    UnityEngine.AI.NavMeshAgent agent;
    bool isGameStart;


    public string walkAnimationName;
    public string attackAnimationName;
    public string eatingAnimationName;
    public float miniMumattackDistance;
    GameObject lvlHandler;
    GameObject myPlayer;
    PlayerHealth playerHealthObj;
    float healthDecreaseRatioTime;
    int selectedIdleAnimationNum;
    ScoreScript scoreObj;
    public float startingAnimationSpeed=1f;
    public float agentSpeed=1f;
    public float alertDistance=20f;
	
	void Start () {
        healthDecreaseRatioTime = 1f;
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        isGameStart = false;
        Invoke("GameStarter", 2f);
        InvokeRepeating("FollowPlayerr", 1, 1f);
        Animation anim = GetComponent<Animation>();
        anim[walkAnimationName].speed = startingAnimationSpeed;
        lvlHandler = GameObject.Find("LevelHandler");
        scoreObj = lvlHandler.GetComponent<ScoreScript>();
        myPlayer = lvlHandler.GetComponent<ButtonClicks>().player;
        playerHealthObj = myPlayer.GetComponent<PlayerHealth>();
        agent.transform.LookAt(myPlayer.transform.position);
        // Movement toward this starting destination is not gated by isGameStart; only the Update
        // logic waits for the 2 s start.
        agent.destination = myPlayer.transform.position;
	}
	

	void Update () {
        
        float distance =Vector3.Distance(transform.position,myPlayer.transform.position);

            if (isGameStart)
            {
                if (agent.remainingDistance <= miniMumattackDistance && tag == "Enemy")
                {

                    if (playerHealthObj.healthValue > 0)
                    {
                        GetComponent<Animation>().CrossFade(attackAnimationName);
                        agent.Stop(true);
                        agent.speed = 0f;
                        // The countdown runs only while in range and keeps whatever is left when
                        // the zombie leaves, so the next bite can come sooner than a full second
                        // after it returns.
                        healthDecreaseRatioTime -= Time.deltaTime;
                        if (healthDecreaseRatioTime <= 0)
                        {
                            playerHealthObj.DecreasePlayerHealth(0.1f);
                            healthDecreaseRatioTime = 1f;
                        }

                    }
                    else
                    {
                        // Set on every frame that the player is dead and this zombie is in range.
                        scoreObj.isMissionFailed = true;
                        healthDecreaseRatioTime -= Time.deltaTime;
                        if (healthDecreaseRatioTime <= 0)
                        {
                            GetComponent<Animation>().CrossFade(eatingAnimationName);
                            healthDecreaseRatioTime = 1f;

                        }
                    }

                }
                else if (agent.remainingDistance > miniMumattackDistance && tag == "Enemy")
                {
                    agent.Resume();
                    agent.speed = agentSpeed;
                    GetComponent<Animation>().CrossFade(walkAnimationName);
                }

                // A tag other than "Enemy" halts the agent, and the branches above also require
                // "Enemy", so the zombie stays still.
                if (tag != "Enemy") // Stop Enemy
                {
                    agent.speed = 0f;
                    agent.Stop();
                }
            }
	}


    void GameStarter()
    {
        isGameStart = true;
    }


    void FollowPlayerr()
    {
        agent.destination = myPlayer.transform.position;
    }
   
}
