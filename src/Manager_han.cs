using UnityEngine;

public class Manager_han : MonoBehaviour
{

	public GameObject _gun;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void Shoot()
	{
		// Gun is looked up on each call, so _gun must carry one.
		_gun.GetComponent <Gun>().Shoot();
	}

	public void _Zoom(){
		_gun.GetComponent <Gun>().Zoom();
	}
	
}
