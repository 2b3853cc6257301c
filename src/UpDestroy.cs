using UnityEngine;

public class UpDestroy : MonoBehaviour {

	Transform cam;

	// Use this for initialization
	void Start () {
		cam = Camera.main.transform;
	}
	
	// Update is called once per frame
	void Update () {

		// Objects more than one stage height above the camera are destroyed.
		if (transform.position.y > cam.position.y+19.2) {
			Destroy (gameObject);
		}
	}
}
