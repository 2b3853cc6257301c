/*
 * Moves a camel sprite diagonally. It reverses horizontally at x = ±4.5 and flips the sprite to
 * face its motion. It reverses vertically within yspan of its starting height. A coroutine swaps
 * between two body frames at random intervals, and destroying the camel increments
 * GV.total_camels.
 */
using UnityEngine;
using System.Collections;

public class Camel : MonoBehaviour {

	/// <summary>
	/// Field initializers read GV.spd_scale when the component is created, so later changes to it
	/// leave an existing camel unchanged.
	/// </summary>
	float hspeed = 6.5f * GV.spd_scale;
	float vspeed = 5.0f * GV.spd_scale;
	
	float xspan = 4.5f;
	float yspan = 0.5f * GV.spd_scale;
	float xscale;
	float ybase;
	
	int spr_idx;	
	SpriteRenderer ren;
	public Sprite[] body;
	
	// Use this for initialization
	void Start () {
		ren = GetComponent<SpriteRenderer>();
		
		xscale = transform.localScale.x;
		ybase = transform.position.y;
		
		spr_idx = 0;
		StartCoroutine(anime());
		
		// A camel placed right of center starts walking left, mirrored.
		if (transform.position.x > 0) {
			hspeed = -hspeed;
			transform.localScale = new Vector2(-xscale, transform.localScale.y);
		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.position += new Vector3(hspeed*Time.deltaTime, vspeed*Time.deltaTime, 0);
		
		if (transform.position.x < -xspan) {
			hspeed = Mathf.Abs(hspeed);
			transform.localScale = new Vector2(xscale, transform.localScale.y);
		}
		if (transform.position.x > xspan) {
			hspeed = -Mathf.Abs(hspeed);
			transform.localScale = new Vector2(-xscale, transform.localScale.y);
		}
		if (transform.position.y > ybase + yspan)
			vspeed = -Mathf.Abs(vspeed);
		if (transform.position.y < ybase - yspan)
			vspeed = Mathf.Abs(vspeed);
		
	}
	
	IEnumerator anime () {
		while (true) {
			yield return new WaitForSeconds(Random.Range(0.5f,1.5f));
			// Toggles between 0 and 1, so body needs at least two sprites.
			spr_idx = 1 - spr_idx;
			ren.sprite = body[spr_idx];
		}
	}
	
	void OnDestroy () {
		GV.total_camels ++;
	}
}
