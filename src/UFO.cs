/*
 * Flies a UFO down to y 8.75 and then fades in its ray, while a coroutine flips it horizontally
 * every half second.
 */
using UnityEngine;
using System.Collections;

public class UFO : MonoBehaviour {

	int state; // 0: descent
	
	SpriteRenderer ray;

	float vspeed = -5f;
	float dest_y = 8.75f;

	// Use this for initialization
	void Start () {
		ray = transform.Find("ufo ray").GetComponent<SpriteRenderer>();
		transform.position = new Vector3(0f, 10.6f, -5f);
		StartCoroutine (anime ());
	}
	
	// Update is called once per frame
	void Update () {
		if (state == 0) {
			transform.position += new Vector3(0f, vspeed*Time.deltaTime);
			// At 5 units per second from 10.6, the descent takes about 0.37 seconds.
			if(transform.position.y < dest_y) state = 1;
		}
		else if (state == 1) {
			ray.color += new Color(0,0,0,0.02f);
			// Once alpha reaches 1, state 2 ends the fade.
			if (ray.color.a >= 1) state = 2;
		}


	}


	IEnumerator anime() {
		while (true)
		{
			yield return new WaitForSeconds(0.5f);
			transform.localScale = new Vector2(-transform.localScale.x, transform.localScale.y);
		} // while
	}

} // class
