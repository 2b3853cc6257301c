/*
 * Tutorial toggle behind a ClickSticky button; it only flips GV.tutorial_on and saves it under
 * "tutorial_on", where GV.Start reloads it.
 */
using UnityEngine;

public class TutorialSetting : MonoBehaviour, IToggleSetting {
	// Use this for initialization
	public void Start () {
		GetComponent<ClickSticky>().setSetting(this);
	}
	
	public void turnOn () {
		GV.tutorial_on = 1;
		EncryptedPlayerPrefs.SetInt("tutorial_on",GV.tutorial_on);
	}
	public void turnOff () {
		GV.tutorial_on = 0;
		EncryptedPlayerPrefs.SetInt("tutorial_on",GV.tutorial_on);
	}
	public bool isTurnedOn () {
		return GV.tutorial_on == 1;
	}
	
}
