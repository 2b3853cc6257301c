/// <summary>
/// Pauses on a click, Backspace or Escape. It sets the paused state, moves the camera back to the
/// origin and spawns the pause panel.
/// </summary>
public class PauseControl : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject pausePanel;

	private void OnMouseDown()
	{
		initPause();
	}

	private void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Backspace) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			initPause();
		}
	}

	private void initPause()
	{
		// Only in play with the tutorial off; the state change also stops repeated presses from
		// stacking panels.
		if (GV.tutorial_on == 0 && GV.state == GV.STATE.play)
		{
			GV.state = GV.STATE.paused;
			UnityEngine.Camera.main.transform.position = new UnityEngine.Vector3(0f, 0f, -10f);
			Instantiate(pausePanel);
		}
	}
}
