/*
 * Each frame casts a 20-unit ray from the center of the main camera's view and logs the parent's
 * name when the hit object's parent is tagged "lock".
 */
using UnityEngine;

public class ColliderDetection : MonoBehaviour {

	void Start () {
	
	}

    void OnEnable()
    {

    }
	
	void Update () {
	
        Ray centerOfView= Camera.main.ViewportPointToRay(new Vector3(0.5f,0.5f,0f));
        RaycastHit collidedHit;
        if (Physics.Raycast(centerOfView,out collidedHit,20f))
        {
            if (collidedHit.transform.parent != null && collidedHit.transform.parent.tag=="lock")
            {
                print("ds"+ collidedHit.transform.parent.name);
                
            }
        }
	}
}
