/*
 * Moves a spike wheel back and forth along a rail. PlayController instantiates the prefab and
 * calls setup, which sets the rail sprite, the x bounds around the rail's own position, and the
 * wheel's start point and direction. Update then moves the wheel each frame, reversing and
 * mirroring it at either bound.
 */
using UnityEngine;

// idx == 0, just spikewheel
// idx == 1, tiny horizontal movement
// idx == 2, big horizontal movement

public class SpikeRail : MonoBehaviour {
	
	public Sprite[] railsprite;
	public int start_pos = 1; // 0: left, 1:center, 2:right
	public int rail_idx;
	public float hspeed;
	
	/// <summary>
	/// Half of the travel range for each rail_idx; 0 keeps the wheel still.
	/// </summary>
	float[] span = {0f, 1.35f, 2.7f, 5.4f};
	
	float x_min;
	float x_max;
	float x_scale;
	
	SpriteRenderer ren;
	Transform wheel;
	
	// Use this for initialization
	public void setup (int idx1, int wheel_pos, float hspeed1) {
		
		ren = gameObject.GetComponent<SpriteRenderer> ();
		wheel = gameObject.transform.Find ("Spike and Hamster");
		x_scale = wheel.localScale.x;
		
		// initial position of spikewheel
		rail_idx = idx1;
		ren.sprite = railsprite [rail_idx];	
		float base_x = transform.position.x;
		x_min = base_x - span[rail_idx];
		x_max = base_x + span[rail_idx];
		float x_pos = base_x;
		if (rail_idx != 0) {
			// At an end the speed is forced to point inward, so a wheel starting at x_min moves
			// right.
			if (wheel_pos == 0) x_pos = x_min;
			else if (wheel_pos == 2) x_pos = x_max;
		}
		wheel.position = new Vector3 (x_pos, transform.position.y, wheel.position.z);
		
		// initial speed
		hspeed = hspeed1;
		if (wheel_pos == 0) hspeed = Mathf.Abs(hspeed);
		if (wheel_pos == 2) hspeed = -Mathf.Abs(hspeed);
		
		if (hspeed < 0) wheel.localScale = new Vector3 (-x_scale, wheel.localScale.y, wheel.localScale.z);
	}
	
	
	// Update is called once per frame
	void Update () {
		
		if (rail_idx == 0) return;
		
		float x_pos = wheel.position.x + hspeed * Time.deltaTime;
		// Clamping before the reversal keeps the wheel inside the bounds when one frame's step
		// overshoots.
		if (x_pos < x_min) {
			x_pos = x_min;
			hspeed = Mathf.Abs (hspeed);
			wheel.localScale = new Vector3 (x_scale, wheel.localScale.y, wheel.localScale.z);
		} else if (x_pos > x_max) {
			x_pos = x_max;
			hspeed = -Mathf.Abs (hspeed);
			wheel.localScale = new Vector3 (-x_scale, wheel.localScale.y, wheel.localScale.z);
		}

		wheel.position = new Vector3 (x_pos, wheel.position.y, wheel.position.z);
		
	} // Update
	
	
	
	void OnDestroy () {
		GV.total_hamsters ++;
	}


} // class
