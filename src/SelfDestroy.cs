using UnityEngine;

public class SelfDestroy : MonoBehaviour {
	public float dieAfter = 1.0f;
	
	private float startTime;
	
	// Use this for initialization
	void Start () {	
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Uses scaled Time.time, so a paused timeScale delays destruction.
		if (Time.time - startTime > dieAfter)
			Destroy(gameObject);
	}
}
