/// <summary>
/// Freezes game time with a timeScale of 0 and places itself 2 units in front of the camera.
/// </summary>
public class PausedPanel : UnityEngine.MonoBehaviour
{
	private void Start()
	{
		UnityEngine.Time.timeScale = 0f;
		transform.position = UnityEngine.Camera.main.transform.position + new UnityEngine.Vector3(0f, 0f, 2f);
	}

	private void Update()
	{
	}
}
