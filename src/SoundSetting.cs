/*
 * Sound toggle behind a ClickSticky button: turning it on resumes all audio, turning it off pauses
 * it, and both save the choice under "sound_on".
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour, IToggleSetting {
	// Use this for initialization
	public void Start () {
		// Hands itself to the button so the button's sprite matches the saved state.
		GetComponent<ClickSticky>().setSetting(this);
	}
	
	public void turnOn () {
		AudioListener.pause = false;
		GV.sound_on = 1;
		EncryptedPlayerPrefs.SetInt("sound_on",GV.sound_on);
	}
	public void turnOff () {
		AudioListener.pause = true;
		GV.sound_on = 0;
		EncryptedPlayerPrefs.SetInt("sound_on",GV.sound_on);
	}
	public bool isTurnedOn () {
		return GV.sound_on == 1;
	}
	
}
