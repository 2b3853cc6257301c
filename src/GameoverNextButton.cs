/// <summary>
/// A next-level button that hides itself after a loss or on the last level. On click it waits 0.2
/// s, raises GV.level and loads Play, or loads DemoLanding when a web demo goes past demo_level.
/// </summary>
public class GameoverNextButton : UnityEngine.MonoBehaviour
{
	private void Start()
	{
		if (GV.state == GV.STATE.lose || GV.level == GV.max_level)
		{
			gameObject.SetActive(false);
		}
	}

	private void OnMouseDown()
	{
		StartCoroutine(PressedAction());
	}

	private System.Collections.IEnumerator PressedAction()
	{
		yield return new UnityEngine.WaitForSeconds(0.2f);
		GV.level++;
		if (GV.appstore == GV.STORE.webdemo && GV.level > GV.demo_level)
		{
			UnityEngine.Application.LoadLevel("DemoLanding");
		}
		else
		{
			UnityEngine.Application.LoadLevel("Play");
		}
	}
}
