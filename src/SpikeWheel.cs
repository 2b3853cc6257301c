using UnityEngine;

public class SpikeWheel : MonoBehaviour {


	float ang_speed;

	// Use this for initialization
	void Start () {
		// Negative means clockwise, scaled with the level's obstacle speed.
		ang_speed = -240f * GV.spd_scale;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (new Vector3 (0,0,ang_speed*Time.deltaTime));
	}
}
