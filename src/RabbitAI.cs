/*
 * Makes an enemy chase a Player-tagged object picked at random and bite it at close range.
 * enemyFinder picks a target every 2 s while none is set. Each frame, DecisionMaker runs the chase
 * only while the root is tagged "Enemy", so retagging the root on death, as RabittHealth does,
 * halts the agent. Within attackDistance the enemy stops, turns toward its target and deals one
 * bite per countdown.
 */
using UnityEngine;
using System;
using UnityEngine.AI;

public class RabbitAI : MonoBehaviour {
	public enum AnimationControllerType{
		anim_animator,
		anim_animation
	};
	
	private Animator anim; // refers to animator controller
	
	private NavMeshAgent agent; // refers to the Nav Mesh Agent
	
	public GameObject my_target;
	public GameObject firePoint;
	
	public AnimationControllerType type;
	
	public float myRunningSpeed=2f;
	public float attackDistance=15f;
	
	public float healthDecreaseTime=1f;
	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent>();

		anim = GetComponent<Animator>();
		
		InvokeRepeating("enemyFinder",0.5f,2f);
	}
	
	void Update(){
		DecisionMaker();
	}

	void DecisionMaker(){
			if(this.transform.root.tag=="Enemy"){
				GameLogic();
			}
			else{
				//Stop / Idle
				agent.Stop();
				agent.speed=0f;
			}
	}
	
	void enemyFinder(){
		if(my_target==null){
			GameObject[] AllEnemies=GameObject.FindGameObjectsWithTag("Player");
			my_target=AllEnemies[UnityEngine.Random.Range(0,AllEnemies.Length)];
			print (my_target.name);
		}
	}
	void GameLogic() {
		if(my_target!=null){
			agent.destination = my_target.transform.position;

			// Stopping by setting speed to 0 keeps the agent in place while the destination is
			// still refreshed each frame.
			if (agent.remainingDistance <= attackDistance) {
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation (my_target.transform.position-transform.position),Time.deltaTime);
				anim.SetBool("isReached",true);
				anim.SetBool("isRun",false);
				agent.speed=0f;
				// With the default 1 s, a bite lands about once a second; the timer resets to 1
				// rather than to the inspector value.
				healthDecreaseTime-=Time.deltaTime;
				if(healthDecreaseTime<=0){
					// Collegue_Health is tried first, so an object that has both only takes the
					// 300 bite.
					if(my_target.GetComponent<Collegue_Health>()){
						my_target.GetComponent<Collegue_Health>().BiteDamage(300);
					}
					else if(my_target.GetComponent<PlayerHealth>()){
						my_target.GetComponent<PlayerHealth>().DecreasePlayerHealth(0.3f);
					}
					healthDecreaseTime=1f;
				}
			} else {
				anim.SetBool("isReached",false);
				anim.SetBool("isRun",true);
				agent.speed=myRunningSpeed;
			}
		}
	}
}
