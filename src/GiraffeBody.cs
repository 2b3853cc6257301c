/// <summary>
/// Faces a random way, then swaps between two body sprites at random intervals.
/// </summary>
public class GiraffeBody : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] body;

	private UnityEngine.SpriteRenderer ren;
	private int spr_idx;

	private void Start()
	{
		ren = GetComponent<UnityEngine.SpriteRenderer>();
		spr_idx = 0;
		StartCoroutine(anime());
		if (UnityEngine.Random.Range(0, 2) == 1)
		{
			transform.localScale = new UnityEngine.Vector2(-transform.localScale.x, transform.localScale.y);
		}
	}

	private void Update()
	{
	}

	private System.Collections.IEnumerator anime()
	{
		while (true)
		{
			// Each wait is drawn anew, between 0.5 and 1.5 seconds.
			yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0.5f, 1.5f));
			// The expression 1 - spr_idx toggles between 0 and 1, so body needs at least two
			// sprites.
			spr_idx = 1 - spr_idx;
			ren.sprite = body[spr_idx];
		}
	}
}
