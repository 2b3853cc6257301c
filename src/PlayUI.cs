using UnityEngine;

public class PlayUI : MonoBehaviour {

	TextMesh drop_text;
	TextMesh loot_text;

	// Use this for initialization
	void Start () {

		drop_text = transform.Find ("Drop").GetComponent<TextMesh> ();
		loot_text = transform.Find ("Loot").GetComponent<TextMesh> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Set every frame, so the text follows GV values changed anywhere else.
		drop_text.text = GV.dist.ToString() + "km";
		loot_text.text = "$" + GV.loot.ToString();
	}
}
