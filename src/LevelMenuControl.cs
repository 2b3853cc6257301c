/*
 * Drives one level button whose level number shifts as the level panel pages. updateLocalLevel
 * adds an offset and relabels the button with its number and stored loot. It hides the button past
 * the last level and picks done, unlocked or locked art from GV.done_level. Clicking a finished
 * level, or the next one to play, loads Play after half a second, or DemoLanding for web-demo
 * builds beyond demo_level.
 */
using UnityEngine;
using System.Collections;

public class LevelMenuControl : MonoBehaviour {
	public Sprite lockedSprite;
	public Sprite unlockedSprite;
	public Sprite doneSprite;

	public int base_level;
	private int local_level;

	private SpriteRenderer renderSprite;
	private TextMesh leveltext;	
	private TextMesh loottext;
	
	// Use this for initialization
	void Start () {
		local_level = base_level;
		renderSprite = transform.Find("State").GetComponent<SpriteRenderer>();
		leveltext = transform.Find("Level").GetComponent<TextMesh>();
		loottext = transform.Find("Loot").GetComponent<TextMesh>();
		
		updateLocalLevel(0);
	}

	public void updateLocalLevel (int level_inc) {
		local_level += level_inc;
	
		// The guard keeps the lvl_loot index in range; the last index shows "Extreme" instead of a
		// number.
		if (local_level <= GV.max_level) {
			if (local_level == GV.max_level)
				leveltext.text = "Extreme";			
			else
				leveltext.text = "Level " + (local_level+1);
			
			loottext.text = "$" + GV.lvl_loot[local_level];
		}
		
		gameObject.SetActive(local_level <= GV.max_level);
		
		// E.g. done_level 4 marks levels 0–4 done and 5 unlocked, with 6 onward locked.
		if (local_level<=GV.done_level)
			renderSprite.sprite = doneSprite;
		else if (local_level==GV.done_level+1)
			renderSprite.sprite = unlockedSprite;
		else
			renderSprite.sprite = lockedSprite;
	}
	
	public void OnMouseDown () {
		if (local_level<=GV.done_level+1) {
			StartCoroutine(enterPlayroom());
		}
	}
	
	IEnumerator enterPlayroom () {
		yield return new WaitForSeconds(0.5f);
		if (GV.appstore == GV.STORE.webdemo && local_level > GV.demo_level) {
			Application.LoadLevel("DemoLanding");
		} else {
			GV.level = local_level;
			Application.LoadLevel("Play");
		}
	}
}
