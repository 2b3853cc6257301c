/// <summary>
/// Rises at a fixed speed while spinning, both scaled by GV.spd_scale.
/// </summary>
public class Durian : UnityEngine.MonoBehaviour
{
	private float vspeed = 8 * GV.spd_scale;
	private float ang_speed = 30 * GV.spd_scale;

	private void Start()
	{
		// The integer Range excludes 2, so this is a coin flip that reverses the spin.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			ang_speed = -ang_speed;
		}
	}

	private void Update()
	{
		transform.position += new UnityEngine.Vector3(0f, vspeed * UnityEngine.Time.deltaTime, 0f);
		transform.Rotate(0f, 0f, ang_speed * UnityEngine.Time.deltaTime);
	}
}
