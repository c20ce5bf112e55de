/*
 * Runs a zombie at the player and attacks on arrival, using legacy Animation clips. From 1 s it
 * re-targets the player's position every second, and from 2 s Update runs the attack loop. While
 * farther than miniMumattackDistance from its path's end, it runs with RunAnimationName. Otherwise
 * it stops and takes 0.1 of player health per second, and once that health is zero it marks the
 * mission failed and plays the eating clip once per second. A tag other than "Enemy" halts it.
 */
using UnityEngine;

public class zombieRunAttack : MonoBehaviour {

    UnityEngine.AI.NavMeshAgent agent;
    bool isGameStart;


    public string RunAnimationName;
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
        // Only the run clip gets startingAnimationSpeed.
        anim[RunAnimationName].speed = startingAnimationSpeed;
        lvlHandler = GameObject.Find("LevelHandler");
        scoreObj = lvlHandler.GetComponent<ScoreScript>();
        myPlayer = lvlHandler.GetComponent<ButtonClicks>().player;
        playerHealthObj = myPlayer.GetComponent<PlayerHealth>();
        agent.transform.LookAt(myPlayer.transform.position);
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
                        // This stop is undone by Resume in the branch below once the player is
                        // more than miniMumattackDistance away along the path.
                        agent.Stop(true);
                        agent.speed = 0f;
                        healthDecreaseRatioTime -= Time.deltaTime;
                        if (healthDecreaseRatioTime <= 0)
                        {
                            // After about 60 frames at 60 fps the countdown passes zero, 0.1 is
                            // taken and it restarts at 1 s; each zombie keeps its own countdown.
                            playerHealthObj.DecreasePlayerHealth(0.1f);
                            healthDecreaseRatioTime = 1f;
                        }

                    }
                    else
                    {
                        // Set on every such frame, not only once.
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
                    GetComponent<Animation>().CrossFade(RunAnimationName);
                }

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
