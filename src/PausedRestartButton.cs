/// <summary>
/// Unfreezes time first so the 0.2 s wait can finish, then sets play and reloads the Play scene.
/// </summary>
public class PausedRestartButton : UnityEngine.MonoBehaviour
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
		UnityEngine.Application.LoadLevel("Play");
	}
}
