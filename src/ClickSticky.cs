/*
 * Shows onSprite or offSprite to match the setting's state and flips the setting on each click,
 * with the same press-shrink and waitTime lockout as the momentary button.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Toggle button for an IToggleSetting. The setting registers itself through setSetting.
/// </summary>
public class ClickSticky : MonoBehaviour {
	public Sprite onSprite;
	public Sprite offSprite;
	public float waitTime= 0.2f;
	
	private bool clicked;
	private SpriteRenderer render;
	private IToggleSetting setting;
	
	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer>();
		clicked = false;
	}
		
	void OnMouseDown () {
		if (!clicked) StartCoroutine(click());
	}
	
	/// <summary>
	/// Relies on render having been assigned in Start; SoundSetting and TutorialSetting call this
	/// from their own Start.
	/// </summary>
	public void setSetting (IToggleSetting s) {
		setting = s;
		if (s.isTurnedOn()) {
			render.sprite = onSprite;
		} else {
			render.sprite = offSprite;
		}
	}
	
	IEnumerator click () {
		clicked = true;
		
		AudioManager.play("click");
		
		// The sprite follows the state being switched to; setting must already be supplied through
		// setSetting.
		if (setting.isTurnedOn()) {
			render.sprite = offSprite;
			setting.turnOff();
		} else {
			render.sprite = onSprite;
			setting.turnOn();
		}
			
		transform.localScale *= 0.9f;
		
		yield return new WaitForSeconds(waitTime);
		
		transform.localScale /= 0.9f;
		
		clicked = false;
	}
}
