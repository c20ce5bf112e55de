/*
 * Makes a ranged enemy path toward a Player-tagged target picked at random every 2 s while none is
 * set. Within attackDistance it stops, turns toward the target and enables firePoint. Outside that
 * distance it disables firePoint and runs at myRunningSpeed. type chooses Animator bools or the
 * legacy "Shoot" and "walk_with_aim" clips. Unlike RabbitAI, it does not check its own tag before
 * acting.
 */
using UnityEngine;
using System;
using UnityEngine.AI;

public class SmileZo_Alien_AI : MonoBehaviour {
	public enum AnimationControllerType{
		anim_animator,
		anim_animation
	};
	Animator animtor_object;
	
	Animation animtion_object;
	
	private NavMeshAgent agent; // refers to the Nav Mesh Agent
	
	public GameObject my_target;
	public GameObject firePoint;
	
	public AnimationControllerType type;
	
	public float myRunningSpeed=2f;
	public float attackDistance=15f;
	
	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent>();

		if(type==AnimationControllerType.anim_animator){
			animtor_object=GetComponent<Animator>();
		}
		else if(type==AnimationControllerType.anim_animation){
			animtion_object=GetComponent<Animation>();
		}
		
		InvokeRepeating("enemyFinder",1f,2f);
	}
	
	void Update(){
		DecisionMaker();
	}
	
	void DecisionMaker() {
		if (my_target != null) {
			agent.destination = my_target.transform.position;
			if (agent.remainingDistance <= attackDistance) {
				// The active state of firePoint serves as the fire switch and is set again every
				// frame.
				firePoint.SetActive(true);
				// Using Time.deltaTime as the Slerp factor covers about that fraction of the
				// remaining angle each frame, so the turn eases in.
				transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(my_target.transform.position-transform.position),Time.deltaTime);
				if(type==AnimationControllerType.anim_animator){
					animtor_object.SetBool("isFoundEnemy",true);
					animtor_object.SetBool("isRun",false);
				}
				else{
					animtion_object.CrossFade("Shoot");
				}
				agent.speed=0f;
			} else {
				firePoint.SetActive(false);
				if(type==AnimationControllerType.anim_animator){
					animtor_object.SetBool("isFoundEnemy",false);
					animtor_object.SetBool("isRun",true);
				}else{
					animtion_object.CrossFade("walk_with_aim");
				}
				agent.speed=myRunningSpeed;
			}
		}
	}
	
	void enemyFinder(){
		if(my_target==null){
			GameObject[] AllEnemies=GameObject.FindGameObjectsWithTag("Player");

			// The int Range excludes its upper bound, so any object in the array can be picked.
			my_target=AllEnemies[UnityEngine.Random.Range(0, AllEnemies.Length)];
			print (my_target.name);

		}
	}
}
