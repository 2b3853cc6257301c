/// <summary>
/// Bobs around its starting height and adds one to GV.total_giraffes when destroyed.
/// </summary>
public class GiraffeNeck : UnityEngine.MonoBehaviour
{
	private float cy;
	private float vspeed;

	private void Start()
	{
		cy = transform.position.y;
		vspeed = 0.8f;
	}

	private void Update()
	{
		transform.position += new UnityEngine.Vector3(0f, vspeed * UnityEngine.Time.deltaTime, 0f);
		float y = transform.position.y;
		// It turns round once it is 0.4 beyond cy in either direction; it first rises at 0.8, then
		// moves at 1 each way.
		if (y < cy - 0.4f)
		{
			vspeed = 1f;
		}
		if (y > cy + 0.4f)
		{
			vspeed = -1f;
		}
	}

	private void OnDestroy()
	{
		GV.total_giraffes++;
	}
}
