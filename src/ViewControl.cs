/*
 * Keeps the main camera's orthographic size fitted to a 1080x1920 design at 100 pixels per unit.
 * It refits on every scene load and whenever the screen size changes.
 */
using UnityEngine;

public class ViewControl : MonoBehaviour {
	public int game_H = 1920;
	public int game_W = 1080;
	
	private int prev_screen_H;
	private int prev_screen_W;
	
	private float gameAR;
	private Camera localCamera;	  
	
	void Awake () {
		DontDestroyOnLoad(this);
	}
	
	// Use this for initialization
	void Start () {
		localCamera = Camera.main;
	    gameAR = (float)game_H / game_W;
		
		change_camera_view();
	}
	
	// Update is called once per frame
	void Update () {
		if (prev_screen_H!=Screen.height || prev_screen_W!=Screen.width) {
			change_camera_view();
		}		
	}
	void OnLevelWasLoaded () {
		localCamera = Camera.main;
		change_camera_view();
	}
	
	private void change_camera_view () {
		prev_screen_H = Screen.height;
		prev_screen_W = Screen.width;
		
		// Screens taller than the design keep the full width: e.g. 2400x1080 gives phoneAR 2.22 >
		// 1.78, targetH 2400 and size 12. Otherwise the 1920 height fits, giving size 9.6.
		float phoneAR = (float)Screen.height / Screen.width;
		float targetH;
		if (phoneAR > gameAR) {
			targetH = game_W * phoneAR;
		} else {
			targetH = game_H;
		}
		localCamera.orthographicSize = (targetH/2.0f) / 100.0f;
		
	}
}
