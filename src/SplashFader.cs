/*
 * Splash image that accepts a click after waitTime. It then lowers its material alpha by 0.1 ten
 * times, starts the main music and loads next_scene.
 */
using UnityEngine;
using System.Collections;

public class SplashFader : MonoBehaviour {
	
	public float waitTime = 1.0f;
	public float fadeTime = 0.03f;
	public string next_scene;
	
	private bool can_click;
	
	// Use this for initialization
	void Start () {
		StartCoroutine(wait());
	}
	
	IEnumerator wait () {
		yield return new WaitForSeconds(waitTime);
		can_click = true;
	}
	
	IEnumerator fade () {
		for (int i=0; i<10; i++) {
			renderer.material.color -= new Color(0,0,0,0.1f);

			yield return new WaitForSeconds(fadeTime);
		}
		AudioManager.music("main");
		Application.LoadLevel(next_scene);
	}
	
	void OnMouseDown () {
		if (can_click) {
			// Cleared before fading, so repeated clicks cannot start a second fade.
			can_click = false;
			StartCoroutine(fade());
		}
	}
}
