/*
 * Momentary button: a click plays the click sound, shows highlightSprite if set and shrinks to
 * 90%, then restores the sprite and size after waitTime.
 */
using UnityEngine;
using System.Collections;

public class ClickNonSticky : MonoBehaviour {
	public Sprite highlightSprite;
	public float waitTime= 0.2f;
	
	private Sprite usualSprite;
	/// <summary>
	/// Blocks a second press until the restore finishes, so the shrink never compounds.
	/// </summary>
	private bool clicked;

	// Use this for initialization
	void Start () {
		usualSprite = GetComponent<SpriteRenderer>().sprite;		
		clicked = false;
	}
		
	void OnMouseDown () {
		if (!clicked) StartCoroutine(click());
	}
	
	IEnumerator click () {
		clicked = true;
		
		AudioManager.play("click");
					
		if (highlightSprite!=null)
			GetComponent<SpriteRenderer>().sprite = highlightSprite;
		
		transform.localScale *= 0.9f;
		
		yield return new WaitForSeconds(waitTime);
		
		GetComponent<SpriteRenderer>().sprite = usualSprite;
		// Dividing by 0.9 undoes the earlier shrink.
		transform.localScale /= 0.9f;
		
		clicked = false;
	}
}
