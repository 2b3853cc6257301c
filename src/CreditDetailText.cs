/*
 * Fills the attached TextMesh once at Start with a fixed credits string built line by line.
 */
using UnityEngine;

public class CreditDetailText : MonoBehaviour {
	private TextMesh tm;
	void Start () {
		tm = GetComponent<TextMesh>();
		string text;
		text = "\nAlex Rowan";
		text += "\n\n\nJordan Vale";
		text += "\n\n\nKevin MacCleod";
		text += "\nwww.incompetech.com";
		text += "\nwww.freesound.org";
		tm.text = text;
	}
}
