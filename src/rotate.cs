using UnityEngine;

public class rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

        // Spins the object around its own up axis at 90 degrees per second, frame-rate
        // independent.
        transform.RotateAround(transform.position, transform.up, Time.deltaTime * 90f);

	}	
}
