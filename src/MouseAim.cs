using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MouseAim : MonoBehaviour {
	public GameObject target;
	Vector3 offset;
	public float rotateSpeed = 5;
	// Use this for initialization
	void Start () {
	
	}
	//generate a rectangle to create a barrier for the aiming camera to only execute when the mouse is in bounds
	void LateUpdate () {
		// Covers the right half above the bottom quarter; the oversized width and height leave
		// only the left and bottom edges limiting, e.g. 1920x1080 needs x≥960, y≥270.
		Rect bounds = new Rect(Screen.width / 2f, Screen.height / 4f, Screen.width, Screen.height);
		if (bounds.Contains(Input.mousePosition)) 
		{
			var orient = (Input.GetAxis("Mouse X") * rotateSpeed);
			target.transform.Rotate(0,orient,0);
		}	
	}
}
