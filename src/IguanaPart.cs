/// <summary>
/// One fragment of the broken iguana. It shows part[idx], is thrown upward with a random sideways
/// drift and spin, falls under a constant pull, and destroys itself once 12 units below the camera.
/// </summary>
public class IguanaPart : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] part;
	[UnityEngine.HideInInspector]
	public int idx;
	private UnityEngine.SpriteRenderer ren;
	private UnityEngine.Transform cam;
	private float vspeed;
	private float hspeed;
	private float grav;
	private float ang;

	private void Start()
	{
		ren = GetComponent<UnityEngine.SpriteRenderer>();
		ren.sprite = part[idx];
		cam = UnityEngine.Camera.main.transform;
		vspeed = 0.2f;
		grav = -0.01f;
		ang = UnityEngine.Random.Range(-2f, 2f);
		hspeed = UnityEngine.Random.Range(-0.08f, 0.08f);
		transform.Rotate(0f, 0f, UnityEngine.Random.Range(-30f, 30f));
		// The indices 0, 1 and 2 give z values of -1, -1.1 and -1.2, so the pieces always stack in
		// the same order.
		float z = -1f - idx * 0.1f;
		transform.position = new UnityEngine.Vector3(transform.position.x, transform.position.y, z);
	}

	private void Update()
	{
		// Speeds are in units per frame. vspeed starts at 0.2 and loses 0.01 each frame, so the
		// piece peaks after 20 frames and then falls faster and faster.
		transform.position += new UnityEngine.Vector3(hspeed, vspeed, 0f);
		transform.Rotate(0f, 0f, ang);
		vspeed += grav;
		if (transform.position.y < cam.position.y - 12f)
		{
			Destroy(gameObject);
		}
	}
}
