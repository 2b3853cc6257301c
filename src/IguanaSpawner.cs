/*
 * Drops a new intro_iguana instance every 0.8 seconds for as long as this component runs.
 */
using UnityEngine;
using System.Collections;

public class IguanaSpawner : MonoBehaviour {
	public GameObject intro_iguana;

	// Use this for initialization
	void Start () {
		StartCoroutine(spawn());
	}
	
	IEnumerator spawn () {
		while (true) {
			Instantiate(intro_iguana);
			yield return new WaitForSeconds(0.8f);
		}
	}
}
