using UnityEngine;

/// <summary>
/// Destroys its object Timerr seconds after each enable.
/// </summary>
public class AutoDestroy : MonoBehaviour {

    public float Timerr=2f;
	
	// Use this for initialization
	void Start () {
	
	}
    void OnEnable()
    {
        Destroy(gameObject, Timerr);
    } 
	// Update is called once per frame
	void Update () {
	
	}
}
