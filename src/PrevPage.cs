/*
 * Steps the panel back on a click here or on a rightward swipe longer than 30% of the screen
 * width.
 */
using UnityEngine;

public class PrevPage : MonoBehaviour {
	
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
			// Positive when the release is to the right of the press.
			float d = mU.x - mD.x;
			if (d > Screen.width*0.3 && !clicked) {
				panel.GetComponent<PanelControl>().PrevPage();
			}
			clicked = false;
		}
	}
	
	void OnMouseDown () {
		clicked = true;
		panel.GetComponent<PanelControl>().PrevPage();
	}
	
}
