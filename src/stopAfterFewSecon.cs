using UnityEngine;

public class stopAfterFewSecon : MonoBehaviour
{

		// Use this for initialization
		void Start ()
	{
				// Invoke looks up the method by name, so renaming StopMyMusic breaks this.
				Invoke ("StopMyMusic", 10);
	}
	
	// Update is called once per frame
	void Update ()
	{		
	}

	void StopMyMusic ()
	{
				GetComponent<AudioSource> ().volume = 0;
	}
}
