/*
 * On click, shows a black mask, waits half a second, then enters Play at the level saved under
 * "level", defaulting to 0.
 */
using UnityEngine;
using System.Collections;

public class LoadButton : MonoBehaviour {
	public GameObject blackmask;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown () {
		Instantiate(blackmask);
		StartCoroutine(enterPlayroom());
	}
	
	IEnumerator enterPlayroom () {
		yield return new WaitForSeconds(0.5f);
		GV.level = EncryptedPlayerPrefs.GetInt("level",0);
		Application.LoadLevel("Play");
	}
}
