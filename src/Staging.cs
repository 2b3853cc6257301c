/*
 * Spawns three copies of part, giving each IguanaPart its index 0, 1 or 2.
 */
using UnityEngine;

public class Staging : MonoBehaviour {
	public GameObject part;
	
	// Use this for initialization
	void Start () {
		for (int i=0; i<3; i++) {
			GameObject go = Instantiate(part) as GameObject;
			go.GetComponent<IguanaPart>().idx = i;
		}
	}
	
	void Update () {
	
	}
}
