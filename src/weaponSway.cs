using UnityEngine;
public class weaponSway : MonoBehaviour {
	public Transform myCamera;
	Vector3 originalLocalRot;
	public bool doaim;
	public float Ytilt;
	public float Xtilt;
	float clamp;
	Vector3 prevRotation;
	public float maxrotate = 15f;
	public float speed = 2f;
	public float smooth = 0.3f;
	void Start(){
		originalLocalRot = transform.localEulerAngles;
		prevRotation = myCamera.transform.eulerAngles;          //only do once hehe
	}
	void LateUpdate () {         
		if (doaim) {
			// Aiming limits tilt to a sixth, e.g. 15 becomes 2.5 degrees.
			clamp = maxrotate/6;
		} else {
			clamp = maxrotate;
		}
		// Camera turn rate in degrees per second; a wrap from 359 to 1 yields a large jump, which
		// the clamp below caps.
		Vector3 rotation = (myCamera.transform.eulerAngles - prevRotation) / Time.deltaTime;
		prevRotation = myCamera.transform.eulerAngles;
		// While the game is paused the frame time is 0 and the rate above is undefined: the weapon
		// stays as it is.
		if (Time.deltaTime == 0f) return;
		Ytilt = rotation.y/20;                    
		Xtilt = rotation.x/20;

		// Floor drops small turns to 0 or -1, so slow rotation barely tilts the weapon.
		Ytilt = Mathf.Floor (Ytilt);
		Xtilt = Mathf.Floor (Xtilt);

		Ytilt = Mathf.Clamp (Ytilt, -clamp, clamp);
		Xtilt = Mathf.Clamp (Xtilt, -clamp, clamp);
		Vector3 destRotation = new Vector3 (originalLocalRot.x - Xtilt, originalLocalRot.y - Ytilt, originalLocalRot.z);
		// Lerp factor scales with frame time, easing toward the target instead of snapping.
		transform.localRotation = Quaternion.Lerp (transform.localRotation, Quaternion.Euler (destRotation), smooth * Time.deltaTime * speed);                
	}
}
