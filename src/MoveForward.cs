using UnityEngine;

public class MoveForward : MonoBehaviour
{

		// Use this for initialization
		void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// deltaTime makes this 10 units per second at any frame rate.
		transform.position = transform.position + transform.forward * 10 * Time.deltaTime;
	}
}
