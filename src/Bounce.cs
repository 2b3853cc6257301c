/*
 * Pops the object in from zero scale to its authored scale along a damped-oscillation curve, one
 * table step every bounce_rate seconds.
 */
using UnityEngine;
using System.Collections;

public class Bounce : MonoBehaviour {
	public int max_bounce=30;
	public float bounce_rate=0.03f;
		
	private Vector3 max_scale;
	
	private float[] bounce;
	
	// Use this for initialization
	void Start () {
		max_scale = transform.localScale;
		transform.localScale = Vector3.zero;
		
		bounce = new float[max_bounce];
		for (int i=0; i<max_bounce; i++) {
            // 1 - e^(-0.35i)·cos(0.4i): i=0 gives 0 and i=5 gives about 1.07, so the curve
            // overshoots and then settles toward 1.
            bounce[i] = 1 - Mathf.Exp(-0.35f * i) * Mathf.Cos(0.4f * i); 
		}
		
		StartCoroutine(appear());
	}
	
	IEnumerator appear () {
		for (int i=0; i<max_bounce; i++) {
			transform.localScale = max_scale * bounce[i];
			yield return new WaitForSeconds(bounce_rate);
		}
		// Snaps to the exact authored scale because the last table entry is only near 1.
		transform.localScale = max_scale;
	}
	
	
}
