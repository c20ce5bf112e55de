using UnityEngine;

/// <summary>
/// The player's health, 1 when full. Bites and missiles lower it, never below 0.
/// </summary>
public class PlayerHealth : MonoBehaviour {

	public float healthValue=1f;

	public void DecreasePlayerHealth(float value){
		healthValue=healthValue-value;
		if(healthValue<0){
			healthValue=0;
		}
	}
}
