/*
 * Advances the panel on a click on this object or on a leftward swipe longer than 30% of the
 * screen width.
 */
using UnityEngine;

public class NextPage : MonoBehaviour {
	
	public GameObject panel;
	
	private Vector3 mD = Vector3.zero;
	private Vector3 mU = Vector3.zero;
	private bool clicked;
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			mD = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0)) {
			mU = Input.mousePosition;
			float d = mD.x - mU.x;
			// clicked stops a press on this button from also counting as a swipe.
			if (d > Screen.width*0.3 && !clicked) {
				panel.GetComponent<PanelControl>().NextPage();
			}
			clicked = false;
		}
	}
	
	void OnMouseDown () {
		clicked = true;
		panel.GetComponent<PanelControl>().NextPage();
	}
	
}
