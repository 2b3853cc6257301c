/*
 * Backspace or Escape loads nextScene, or quits the application when nextScene is left empty.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {
	public string nextScene = string.Empty;
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape)) {
			if (nextScene!=string.Empty)
				Application.LoadLevel(nextScene);
			else
				Application.Quit();
		}
	}
}
