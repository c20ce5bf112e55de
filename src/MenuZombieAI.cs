/*
 * Sends a menu zombie once, at Start, to a random NavMesh point near it and plays its starting
 * clip.
 */
using UnityEngine;

public class MenuZombieAI : MonoBehaviour {

    public string startTingAnimationName;
    public float walkRadius;
    UnityEngine.AI.NavMeshAgent agent;
    public float movementSpeed = 3f;
	void Start () {
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        agent.speed = movementSpeed;
        agent.destination = GetRandomPosition();
        GetComponent<Animation>().CrossFade(startTingAnimationName);
	}
	
	void Update () {
	
	}


    public  Vector3 GetRandomPosition()
    {

        Vector3 randomDirection = Random.insideUnitSphere * walkRadius;
        randomDirection += transform.position;
        UnityEngine.AI.NavMeshHit hit;
        // Snaps the random point to the closest NavMesh point within walkRadius; the point lies
        // anywhere in a sphere of that radius around the zombie, and area mask 1 limits the search
        // to area 0.
        UnityEngine.AI.NavMesh.SamplePosition(randomDirection, out hit, walkRadius, 1);
        Vector3 finalPosition = hit.position;
        return finalPosition;
    }
}
