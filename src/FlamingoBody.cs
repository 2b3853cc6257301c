/// <summary>
/// Mirrors the sprite horizontally every second and adds one to GV.total_flamingos when destroyed.
/// </summary>
public class FlamingoBody : UnityEngine.MonoBehaviour
{
	private void Start()
	{
		StartCoroutine(flip());
	}

	private System.Collections.IEnumerator flip()
	{
		while (true)
		{
			yield return new UnityEngine.WaitForSeconds(1f);
			transform.localScale = new UnityEngine.Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
		}
	}

	private void OnDestroy()
	{
		GV.total_flamingos++;
	}
}
