/*
 * Lets a zombie move under physics for 5 seconds, then destroys its ConstantForce and Rigidbody.
 * One second later it enables its ZombieAIWithoutMecanimController and NavMeshAgent.
 */
using UnityEngine;

public class ZombieConstantForce : MonoBehaviour {

    Rigidbody my_rigidBody;
    ConstantForce const_force_obj;
	// Use this for initialization
	void Start () {
        my_rigidBody = GetComponent<Rigidbody>();
        const_force_obj = GetComponent<ConstantForce>();
        Invoke("RemoveComponents",5f);
        Invoke("EnableComponents", 6f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void RemoveComponents()
    {
        Destroy(const_force_obj);
        Destroy(my_rigidBody);
    }

    void EnableComponents()
    {
        GetComponent<ZombieAIWithoutMecanimController>().enabled = true;
        GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
    }
}
