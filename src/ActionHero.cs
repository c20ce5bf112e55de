/*
 * Chases and shoots at an object tagged "Player". Starting two seconds in, enemyFinder looks for
 * that object every two seconds while no target is set. Each frame DecisionMaker moves the
 * NavMeshAgent toward the target, and in range it stops, turns toward it, enables firePoint and
 * plays the shoot animation.
 */
using UnityEngine;
using UnityEngine.AI;

public class ActionHero : MonoBehaviour {
	private Animation anim;
	private NavMeshAgent agent;
	public string idleAnimationName;
	public string runAnimationName;
	public string ShootAnimationName;
	public string deathAnimationName;
	public GameObject my_target;
	public float myRunningSpeed= 2;
	public float attackDistance =15f;
	public GameObject firePoint;


	void Start () {
		agent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animation> ();
		anim["ah_walking"].speed = 2;
		InvokeRepeating ("enemyFinder", 2f, 2f);
	}
	

	void Update () {
		DecisionMaker ();
	}




	void DecisionMaker(){
		if (my_target != null) {
			agent.destination = my_target.transform.position;
			// This checks the agent's remaining path distance, not the straight-line distance.
			// With attackDistance 15, 10 units left counts as in range.
			if (agent.remainingDistance <= attackDistance) {
				firePoint.SetActive (true);
				// Using Time.deltaTime as the blend factor turns only a fraction of the remaining
				// angle each frame, so the facing eases in.
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (my_target.transform.position 
				                                                                                   - transform.position), Time.deltaTime);
				anim.CrossFade(ShootAnimationName);
				// A speed of zero holds the agent still while shooting. The else branch restores
				// myRunningSpeed.
				agent.speed = 0;
			} else {
				firePoint.SetActive (false);
				anim.CrossFade (runAnimationName);
				agent.speed = myRunningSpeed;
			}
		}
	}

	void enemyFinder(){
		// The search runs only while my_target is null, so a found target is kept until it becomes
		// null.
		if (my_target == null) {
			my_target = GameObject.FindGameObjectWithTag("Player");
		}
	}
}
