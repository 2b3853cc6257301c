using UnityEngine;

/// <summary>
/// Moves down at 5 units/s.
/// </summary>
public class WalkingIguana : MonoBehaviour {
	private Transform cam;
	private float vspeed = -5;

	// Use this for initialization
	void Start () {
		cam = Camera.main.transform;	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(transform.position.x, transform.position.y + vspeed*Time.deltaTime, transform.position.z);
		
		// Removed once 12 units below the main camera, measured each frame.
		if (transform.position.y < cam.position.y-12.0f) {
			Destroy(gameObject);
		}
	}
}
