using UnityEngine;

/// <summary>
/// The player's gun, fired and zoomed through Manager_han. A shot casts a ray from the middle of the
/// main camera and sends Damage to what it hits and that object's parents.
/// </summary>
public class Gun : MonoBehaviour {

	public float zoomFieldOfView=30f;
	float normalFieldOfView;
	bool isZoomed;

	void Start () {
		normalFieldOfView=Camera.main.fieldOfView;
	}

	public void Shoot(){
		SoundPlayerScript.instance.PlayFireSound();
		Ray ray=Camera.main.ViewportPointToRay(new Vector3(0.5f,0.5f));
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit)){
			// Health, RabittHealth, BossEnemyHealth and CarHealth each take the shot.
			hit.transform.SendMessageUpwards("Damage",SendMessageOptions.DontRequireReceiver);
		}
	}

	public void Zoom(){
		isZoomed=!isZoomed;
		Camera.main.fieldOfView=isZoomed ? zoomFieldOfView : normalFieldOfView;
	}
}
