/*
 * Floating text that rises 8 units in twenty steps and pauses 0.3 seconds. It then shrinks by 0.9
 * per step twenty times, to about 12% of its size, and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class TextBlast : MonoBehaviour {
	
	private TextMesh shadow;
	
	void Start () {
		shadow = transform.Find("Shadow").GetComponent<TextMesh>();
		
		StartCoroutine(Anime());
	}
	
	void Update () {
		// Copied every frame so the shadow keeps up with text changed after spawning.
		shadow.text = GetComponent<TextMesh>().text;
	}
	
	IEnumerator Anime () {
		for (int i=0; i<20; i++) {
			transform.position = new Vector3(transform.position.x, transform.position.y + 0.4f, -9);
			yield return new WaitForSeconds(0.01f);
		}
	
		yield return new WaitForSeconds(0.3f);
	
		for (int i=0; i<20; i++) {
			transform.localScale *= 0.9f;
			yield return new WaitForSeconds(0.01f);
		}
		Destroy(gameObject);
	}
}
