/*
 * Drives a zombie that first chases a civilian and then the player. Every second FollowCivilian
 * looks up an object tagged "Civilian" and makes it the agent's destination. When none is found,
 * the zombie switches for good to refreshing the player's position each second. In the player
 * phase it runs toward the player, attacks within miniMumattackDistance while draining 0.1 health
 * per second, eats once the player's health is zero, and halts when its tag is no longer "Enemy".
 */
using UnityEngine;

public class ZombieChasingCivilian : MonoBehaviour {

    UnityEngine.AI.NavMeshAgent agent;
    bool isGameStart;


    public string[] idleAnimationName;
    public string runAnimationName;
    public string attackAnimationName;
    public string eatingAnimationName;
    public float miniMumattackDistance;
    GameObject lvlHandler;
    GameObject civilian;
    GameObject myPlayer;
    PlayerHealth playerHealthObj;
    float healthDecreaseRatioTime;
    int selectedIdleAnimationNum;
    ScoreScript scoreObj;
    public float startingAnimationSpeed=1f;
    public float agentSpeed=1f;
    public float alertDistance=20f;
    bool isCivilianDied;
    float civilianChasingspeed= 2f;
    
	void Start () {
        isCivilianDied = false;
        healthDecreaseRatioTime = 1f;
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        isGameStart = false;
        Invoke("GameStarter", 2f);
        InvokeRepeating("FollowCivilian", 1, 1f);
        Animation anim = GetComponent<Animation>();
        anim[runAnimationName].speed = startingAnimationSpeed;
        lvlHandler = GameObject.Find("LevelHandler");
        scoreObj = lvlHandler.GetComponent<ScoreScript>();
        myPlayer = lvlHandler.GetComponent<ButtonClicks>().player;
        playerHealthObj = myPlayer.GetComponent<PlayerHealth>();
        agent.transform.LookAt(myPlayer.transform.position);
        // Until the first FollowCivilian call at 1 s, the agent heads for the player.
        agent.destination = myPlayer.transform.position;
	}
	

	void Update () {

        if (!isCivilianDied)
        {
            // ChasingCivilian is empty, so in this phase movement comes only from the destinations
            // FollowCivilian sets, at the agent's existing speed.
            ChasingCivilian();
        }
        else
        {
            ChasingPlayer();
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

    void FollowCivilian()
    {
        // Takes whichever object tagged "Civilian" FindGameObjectWithTag returns, not necessarily
        // the nearest.
        civilian = GameObject.FindGameObjectWithTag("Civilian");
        if (civilian!=null)
        {
            agent.destination = civilian.transform.position;
            agent.transform.LookAt(civilian.transform.position);
        }
        else
        {
            // Finding no civilian once ends this phase; only Start sets isCivilianDied to false,
            // so the zombie chases the player from then on.
            isCivilianDied = true;
            // Cancelling before starting FollowPlayerr keeps the two repeating calls from both
            // setting the destination.
            CancelInvoke("FollowCivilian");
            InvokeRepeating("FollowPlayerr", 1, 1f);
        }
    }

    void ChasingPlayer()
    {
        float distance = Vector3.Distance(transform.position, myPlayer.transform.position);

        if (distance <= alertDistance)
        {
            if (isGameStart)
            {
                if (agent.remainingDistance <= miniMumattackDistance && tag == "Enemy")
                {

                    if (playerHealthObj.healthValue > 0)
                    {
                        GetComponent<Animation>().CrossFade(attackAnimationName);
                        agent.Stop(true);
                        agent.speed = 0f;
                        healthDecreaseRatioTime -= Time.deltaTime;
                        // At 50 fps the 1 s countdown passes zero after about 50 frames, 0.1
                        // health is taken and the timer restarts.
                        if (healthDecreaseRatioTime <= 0)
                        {
                            playerHealthObj.DecreasePlayerHealth(0.1f);
                            healthDecreaseRatioTime = 1f;
                        }

                    }
                    else
                    {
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
                    GetComponent<Animation>().CrossFade(runAnimationName);
                }

                if (tag != "Enemy") // Stop Enemy
                {
                    agent.speed = 0f;
                    agent.Stop();
                }
            }
        }
        else if (distance > alertDistance && tag == "Enemy")
        {
            agent.Resume();
            agent.speed = agentSpeed;
            GetComponent<Animation>().CrossFade(runAnimationName);
        }
    }


    void ChasingCivilian()
    {

    }
}
