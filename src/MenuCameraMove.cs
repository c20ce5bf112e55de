/*
 * Drifts a menu camera along PosTemp at movSpeed units per second while turning it by rotationTemp
 * each frame. Every 15 seconds the drift reverses, and on the reverse leg the camera does not
 * rotate.
 */
using UnityEngine;

public class MenuCameraMove : MonoBehaviour {

    public float movSpeed=2f;
    public Vector3 PosTemp;
    public Vector3 rotationTemp;
    bool isMovementChanged;
	void Start () {
        isMovementChanged = false;
        InvokeRepeating("DirectionChanger",15,15);
	}
	
	// Update is called once per frame
	void Update () {

        if (!isMovementChanged)
        {
            transform.position += (PosTemp * movSpeed) * Time.deltaTime;
            transform.Rotate(rotationTemp);
        }
        else
        {
            transform.position -= (PosTemp * movSpeed) * Time.deltaTime;
        }
	
	}

    void DirectionChanger()
    {
        isMovementChanged = !isMovementChanged;
    }
}
