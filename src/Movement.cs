/*
 * Each frame it reads mouse and movement axes, passes look, forward movement and jump to the
 * FPSController on the same object, and sets the aim, walk and Animator isRunning flags from a
 * 0.25 dead zone.
 */
using UnityEngine;

public class Movement : MonoBehaviour {
	
	private Animator anim;
	private FPSController FPSmotor;
	public float xAsix, yAxix;
	public bool Walk, aim, aimY;
	public float MoveXaxis = 0.0F;
	public float MoveZaxis = 0.0F;

	// Use this for initialization
	void Start () {
		FPSmotor = GetComponent <FPSController>();
		anim = GetComponent <Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		xAsix = CFInput.GetAxis ("Mouse X");
		yAxix = CFInput.GetAxis ("Mouse Y");
		MoveXaxis = CFInput.GetAxis ("Horizontal");
		MoveZaxis = CFInput.GetAxis ("Vertical");
		FPSmotor.Aim (new Vector2(xAsix, yAxix));
		// Only the vertical axis moves the motor; horizontal input still counts toward Walk below.
		FPSmotor.Move (new Vector3(0,0 , MoveZaxis));
		FPSmotor.Jump (CFInput.GetButton ("Jump"));
		if(xAsix > 0.25 || xAsix < -0.25 )// aim left/right
		{
			aim = true;
		}
		else if (xAsix == 0)
		{
			// Reached only at exactly zero, so a reading like 0.1 leaves aim as it was.
			aim = false;
		}
		
		if(yAxix > 0.25 || yAxix < -0.25 )// aim up/down
		{
			aimY = true;
		}
		else if (yAxix == 0)
		{
			aimY = false;
		}
		
		if(MoveXaxis > 0.25 || MoveZaxis > 0.25 || 
		   MoveXaxis < -0.25 || MoveZaxis < - 0.25)//move controller
		{
			Walk = true;
			anim.SetBool ("isRunning", true);
		}

		else
		{
			Walk = false;
			anim.SetBool ("isRunning", false);
		}
	}
}
