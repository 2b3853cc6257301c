public class PausedSaveButton : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Does nothing when pressed.
	/// </summary>
	private void OnMouseDown()
	{
	}
}
