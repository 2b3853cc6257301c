/// <summary>
/// Restores normal time first, because WaitForSeconds uses scaled time and would stall at 0. After
/// 0.2 s it sets play and loads the Level scene.
/// </summary>
public class PausedExitButton : UnityEngine.MonoBehaviour
{
	private void OnMouseDown()
	{
		UnityEngine.Time.timeScale = 1f;
		StartCoroutine(PressedAction());
	}

	private System.Collections.IEnumerator PressedAction()
	{
		yield return new UnityEngine.WaitForSeconds(0.2f);
		GV.state = GV.STATE.play;
		UnityEngine.Application.LoadLevel("Level");
	}
}
