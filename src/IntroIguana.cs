/*
 * Drops an iguana from a random x at y = 12 at 10 units per second, randomly mirrored; below y =
 * -5 it replaces itself with a walking_iguana at that spot.
 */
using UnityEngine;

public class IntroIguana : MonoBehaviour {
	public GameObject walking_iguana;
	
	private float vspeed = -10;

	// Use this for initialization
	void Start () {
		// Random.Range with integer arguments excludes the upper bound, so this is a 50% chance.
		if (Random.Range(0,2)==1) {
			transform.localScale = new Vector2(-transform.localScale.x, transform.localScale.y);
		}
		transform.position = new Vector3(Random.Range(-4.0f,4.0f),12.0f,0.0f);
				
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(transform.position.x, transform.position.y + vspeed*Time.deltaTime, transform.position.z);
		
		if (transform.position.y < -5) {
			Instantiate(walking_iguana, transform.position, Quaternion.identity);
			Destroy(gameObject);	
		}
	}
}
