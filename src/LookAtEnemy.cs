using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

//make the player look at the nearest enemy
public class LookAtEnemy : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//find the game object with the tag enemy;
		GameObject enemy = GameObject.FindGameObjectWithTag("Enemy");
		
		//a null check to prevent any exceptions
		if (enemy != null)
		{
			//calculate distance to the enemy
			float Distance;
			// Takes whichever tagged object Unity returns, which is not necessarily the nearest
			// enemy.
			Distance = Vector3.Distance(transform.position, enemy.transform.position);
			print(Distance);
			
			//raise the look point slightly above the enemy's position
			Vector3 offset = new Vector3(0f,1f,0f);
			
			//orient towards the look point
			transform.LookAt(enemy.transform.position + offset);
			
			//prevent the user from moving towards the enemy once they are in range
			if (Distance >= 15f)
			{
				// Moves 2 units per second; forward includes the tilt toward the raised look
				// point, so height also changes.
				transform.position += (transform.forward * 2f) * Time.deltaTime;
			}		
		}
	}
}
