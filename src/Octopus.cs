/// <summary>
/// Throws durians in an endless loop. It waits time_get, shows spr[1] and spawns a durian, waits
/// time_throw, then goes back to spr[0]. Destroying it adds one to GV.total_octopus.
/// </summary>
public class Octopus : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] spr;
	public UnityEngine.GameObject durian;
	private UnityEngine.SpriteRenderer ren;
	private UnityEngine.Vector3 durian_pos;
	private float time_get = 0.4f;
	private float time_throw = 0.4f;

	private void Start()
	{
		ren = GetComponent<UnityEngine.SpriteRenderer>();
		StartCoroutine(anime());
		// The spawn point is taken once at Start, one unit above the octopus, so if the octopus
		// moves later its durians still appear at the old spot.
		durian_pos = transform.position + new UnityEngine.Vector3(0f, 1f, 0f);
	}

	private void Update()
	{
	}

	private System.Collections.IEnumerator anime()
	{
		while (true)
		{
			yield return new UnityEngine.WaitForSeconds(time_get);
			ren.sprite = spr[1];
			Instantiate(durian, durian_pos, UnityEngine.Quaternion.identity);
			yield return new UnityEngine.WaitForSeconds(time_throw);
			ren.sprite = spr[0];
		}
	}

	private void OnDestroy()
	{
		GV.total_octopus++;
	}
}
