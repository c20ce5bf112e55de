/*
 * Moves a zombie toward the player with a NavMeshAgent and plays legacy Animation clips. It
 * re-targets the player's position every second, and its Update logic waits for the first 2
 * seconds. After that, within alertDistance of the player it walks until within
 * miniMumattackDistance of its path's end. There it attacks, draining the player's health once per
 * second, and it eats once that health reaches zero. Farther than alertDistance it stands in its
 * chosen idle clip, and once its tag is no longer "Enemy" it stops.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour {

    UnityEngine.AI.NavMeshAgent agent;
    bool isGameStart;


    public string[] idleAnimationName;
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
        // Each zombie idles with one clip, picked once here from the whole array.
        selectedIdleAnimationNum = Random.Range(0,idleAnimationName.Length);
        healthDecreaseRatioTime = 1f;
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        isGameStart = false;
        Invoke("GameStarter", 2f);
        InvokeRepeating("FollowPlayerr", 1, 1f);
        Animation anim = GetComponent<Animation>();
        // Only the walk clip gets startingAnimationSpeed; other clips keep their own speed.
        anim[walkAnimationName].speed = startingAnimationSpeed;
        lvlHandler = GameObject.Find("LevelHandler");
        scoreObj = lvlHandler.GetComponent<ScoreScript>();
        // The player comes from the ButtonClicks component on the LevelHandler object, which must
        // exist by Start.
        myPlayer = lvlHandler.GetComponent<ButtonClicks>().player;
        playerHealthObj = myPlayer.GetComponent<PlayerHealth>();
        agent.transform.LookAt(myPlayer.transform.position);
        agent.destination = myPlayer.transform.position;
	}
	

	void Update () {
        
        float distance =Vector3.Distance(transform.position,myPlayer.transform.position);

        if (distance<= alertDistance)
        {
            if (isGameStart)
            {
                // remainingDistance is measured along the agent's path to its last set
                // destination, which FollowPlayerr refreshes only once a second.
                if (agent.remainingDistance <= miniMumattackDistance && tag == "Enemy")
                {

                    if (playerHealthObj.healthValue > 0)
                    {



                        GetComponent<Animation>().CrossFade(attackAnimationName);
                        agent.Stop(true);
                        agent.speed = 0f;
                        // A per-zombie countdown: after 1 s in range it takes 0.1 of player health
                        // and resets, so three zombies in range take about 0.3 per second.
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

                // Any tag other than "Enemy" halts the agent, even inside the alert range.
                if (tag != "Enemy") // Stop Enemy
                {
                    agent.speed = 0f;
                    agent.Stop();
                }
            }
            }
            else if (distance> alertDistance&& tag=="Enemy")
            {
                agent.Stop(true);
                agent.speed = 0f;
                GetComponent<Animation>().CrossFade(idleAnimationName[selectedIdleAnimationNum]);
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
