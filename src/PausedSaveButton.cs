public class PausedSaveButton : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Saves the current level, which the Load button resumes.
	/// </summary>
	private void OnMouseDown()
	{
		EncryptedPlayerPrefs.SetInt("level", GV.level);
	}
}
