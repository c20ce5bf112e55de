/*
 * Steers an enemy toward an object tagged Player across the navigation mesh, running until within
 * attackDistance, then stopping, turning toward it and attacking. Update runs DecisionMaker every
 * frame, while enemyFinder, repeated every two seconds, fills an empty target.
 */
using UnityEngine;

public class DuddoAlienAI : MonoBehaviour {
	Animator anim;
	UnityEngine.AI.NavMeshAgent agent;
	public GameObject my_target;
	public float myRunningSpeed = 2.0f;
	public float attackDistance = 15;

	// Use this for initialization
	void Start () {
		agent = GetComponent <UnityEngine.AI.NavMeshAgent>();
		anim = GetComponent <Animator>();
		InvokeRepeating ("enemyFinder", 2.0f, 2.0f);
	}	
	// Update is called once per frame
	void Update () {
		DecisionMaker ();
	}
	void DecisionMaker(){
		if (my_target != null) {
			agent.destination = my_target.transform.position;
			// remainingDistance is measured along the agent's path; zero speed halts it while
			// attacking.
			if (agent.remainingDistance <= attackDistance) {
				// Slerp by Time.deltaTime turns only part of the way each frame, giving a gradual
				// turn.
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (my_target.transform.position - transform.position), Time.deltaTime);
				anim.SetBool ("isAttack", true);
				anim.SetBool ("isRun", false);
				agent.speed = 0;
			} 
			else {
				anim.SetBool ("isAttack", false);
				anim.SetBool ("isRun", true);
				agent.speed = myRunningSpeed;
			}
		}
	}

	void enemyFinder(){
		// A found target is kept; without one the search repeats.
		if (my_target == null) {
			my_target = GameObject.FindGameObjectWithTag ("Player");
		}
	}
}
