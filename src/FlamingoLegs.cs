/// <summary>
/// Turns to start_ang once at Start, then spins at ang_spd degrees per second, clockwise by
/// default.
/// </summary>
public class FlamingoLegs : UnityEngine.MonoBehaviour
{
	[UnityEngine.HideInInspector]
	public float start_ang;
	[UnityEngine.HideInInspector]
	public float ang_spd = -100;

	private void Start()
	{
		transform.Rotate(0f, 0f, start_ang);
	}

	private void Update()
	{
		transform.Rotate(0f, 0f, ang_spd * UnityEngine.Time.deltaTime);
	}
}
