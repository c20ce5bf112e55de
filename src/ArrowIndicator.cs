using UnityEngine;

/// <summary>
/// Bobs along temp. The direction flips every second and it starts by moving against temp, covering
/// |temp| units each way per cycle.
/// </summary>
public class ArrowIndicator : MonoBehaviour {
	public Vector3 temp;
	bool isChange;
	// Use this for initialization
	void Start () {
		isChange=false;
		InvokeRepeating("ChangeBool",1f,1f);
	}
	
	// Update is called once per frame
	void Update () {
		if(isChange){
			transform.position+=temp*Time.deltaTime;
		}
		else{
			transform.position-=temp*Time.deltaTime;
		}
	}
	void ChangeBool(){
		isChange=!isChange;
	}
}
