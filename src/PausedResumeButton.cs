/// <summary>
/// Unfreezes time first so the 0.2 s wait can finish, then sets play and destroys its parent
/// object.
/// </summary>
public class PausedResumeButton : UnityEngine.MonoBehaviour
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
		Destroy(transform.parent.gameObject);
	}
}
