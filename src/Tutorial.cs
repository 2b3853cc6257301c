/*
 * Shows tutorial pages one at a time. anime fades each page in, waits for a click, then fades it
 * out; afterwards it clears the saved tutorial flag, starts play and removes itself.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour {

	public Sprite[] pageSprite;

	SpriteRenderer ren;

	bool can_click;

	// Use this for initialization
	void Start () {

		can_click = false;

		ren = GetComponent<SpriteRenderer> ();
		// Alpha drops to zero so that the first page can fade in.
		ren.color -= new Color(0,0,0,1);

		StartCoroutine (anime ());

	}


	IEnumerator anime() {

		// Pages 0 and 1 are shown, so pageSprite needs two entries.
		int max_page = 1;

		int page = 0;
		while (page <= max_page) {
			yield return new WaitForSeconds (0.2f);

			transform.position = new Vector3(0,0,transform.position.z);
			ren.sprite = pageSprite[page];

			Camera.main.transform.position = new Vector3(0,0,Camera.main.transform.position.z);
			for (int i=0; i<10; ++i) {
				ren.color += new Color(0,0,0,0.1f);
				yield return null;
			}
			can_click = true;
			while (can_click) {
				yield return null;
			}
			for (int i=0; i<10; ++i) {
				ren.color -= new Color(0,0,0,0.1f);
				yield return null;
			}
			transform.position = new Vector3(0,19.2f,transform.position.z);

			page ++;
		}

		GV.tutorial_on = 0;
		EncryptedPlayerPrefs.SetInt("tutorial_on", 0);
		GV.state = GV.STATE.play;


		Destroy (gameObject);

	} // IEnumerator anime

	void OnMouseDown () {
		if (!can_click) return;
		can_click = false;
	}

} // class
