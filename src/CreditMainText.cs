/*
 * Sets the attached TextMesh at Start to fixed section headings spaced apart by blank lines.
 */
using UnityEngine;

public class CreditMainText : MonoBehaviour {
	private TextMesh tm;
	void Start () {
		tm = GetComponent<TextMesh>();
		string text;
		text = "Design By";
		text += "\n\n\nArt Direction";
		text += "\n\n\nSound and Music";
		text += "\n\n\n\n\nMore About Us";
		tm.text = text;
	}
}
