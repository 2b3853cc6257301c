using UnityEngine;
using System.Collections;

/// <summary>
/// Overlay that destroys itself when clicked, ignoring clicks during the first waitTime seconds
/// after it appears.
/// </summary>
public class MaskControl : MonoBehaviour {
	public float waitTime=0.5f;
	
	bool can_click;
	// Use this for initialization
	void Start () {
		StartCoroutine(allowClick());
	}
	
	IEnumerator allowClick () {
		yield return new WaitForSeconds(waitTime);
		can_click = true;
	}
	
	void OnMouseDown () {
		if (can_click)
			Destroy(gameObject);
	}
}
