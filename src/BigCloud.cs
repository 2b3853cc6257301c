/*
 * Tints the cloud with the next shared cloud color from GV, then slides its child "small cloud"
 * back and forth between x = -span and x = +span.
 */
using UnityEngine;

public class BigCloud : MonoBehaviour {

	private Transform sc;
	private float dir;
	private float span = 3;
	
	// Use this for initialization
	void Start () {
		SpriteRenderer ren = GetComponent<SpriteRenderer>();
		ren.color = GV.next_cloud_col();
		
		sc = transform.Find("small cloud");
		
		float r = Random.Range(-span,span);
		// Heads toward the far side, so a negative start offset moves right.
		if (r<0) dir = 1;
		else dir = -1;
		sc.position = new Vector3(r, sc.position.y, sc.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		float r = sc.position.x + dir*0.01f;
		// Checks the position one step ahead so the child turns before crossing the bound.
		if (r > span) dir = -1;
		if (r < -span) dir = 1;
		sc.position += new Vector3(dir*0.01f,0,0);
	}
	
}
