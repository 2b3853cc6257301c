/*
 * Scene button: a click plays the click sound, highlights and shrinks the button, then loads
 * nextScene after transitionTime.
 */
using UnityEngine;
using System.Collections;

public class Transition : MonoBehaviour {
	public Sprite highlightSprite;
	public float transitionTime = 0.3f;
	public string nextScene = "Intro";
	private bool clicked;

	void OnMouseDown () {
		if (!clicked) StartCoroutine(transition());
	}
	
	IEnumerator transition () {
		// Never reset, since the scene is replaced; any further clicks are ignored.
		clicked = true;
		AudioManager.play("click");
			
		if (highlightSprite!=null)
			GetComponent<SpriteRenderer>().sprite = highlightSprite;
		
		transform.localScale *= 0.9f;
		
		yield return new WaitForSeconds(transitionTime);
		
		Application.LoadLevel(nextScene);
	}
}
