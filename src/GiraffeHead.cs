/// <summary>
/// Every 0.2–0.8 s the head tilts to a new random angle within ±10°.
/// </summary>
public class GiraffeHead : UnityEngine.MonoBehaviour
{
	private float ang;

	private void Start()
	{
		StartCoroutine(anime());
	}

	private System.Collections.IEnumerator anime()
	{
		while (true)
		{
			yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0.2f, 0.8f));
			float new_ang = UnityEngine.Random.Range(-10f, 10f);
			// Rotating by the difference from ang lands on new_ang rather than adding up. Going
			// from 4 to -6 turns by -10.
			transform.Rotate(0f, 0f, new_ang - ang);
			ang = new_ang;
		}
	}
}
