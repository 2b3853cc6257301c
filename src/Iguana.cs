/// <summary>
/// The player character. It fades in, then starts play or spawns the tutorial, and alternates
/// sprites for the rest of its life. During play it falls at a fixed speed while the mouse button
/// steers it sideways, records the fall as GV.dist and drags the camera along. Touching a trap
/// breaks it into three IguanaPart pieces. Reaching the destination spawns a walking iguana. Both
/// end with the game over panel.
/// </summary>
public class Iguana : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] spr;
	private int spr_idx;
	public UnityEngine.GameObject iguana_part;
	public UnityEngine.GameObject walking_iguana;
	public UnityEngine.GameObject gameover_panel;
	public UnityEngine.GameObject tutorial;
	private UnityEngine.SpriteRenderer ren;
	private UnityEngine.Transform background;
	private UnityEngine.Transform cam;
	private UnityEngine.Vector3 org_scale;
	private bool begin;
	public float vspeed;
	public float hspeed;

	private void Start()
	{
		spr_idx = 0;
		ren = GetComponent<UnityEngine.SpriteRenderer>();
		background = UnityEngine.GameObject.Find("Background").transform;
		cam = UnityEngine.Camera.main.transform;
		hspeed = 0f;
		vspeed = -7f * GV.spd_scale;
		org_scale = transform.localScale;
		// Subtracting 1 from alpha makes an opaque sprite invisible. appear then adds 0.02 on each
		// of 50 frames to bring it back to 1.
		ren.color -= new UnityEngine.Color(0f, 0f, 0f, 1f);
		StartCoroutine(appear());
	}

	private System.Collections.IEnumerator appear()
	{
		yield return new UnityEngine.WaitForSeconds(1.5f);
		for (int i = 0; i < 50; i++)
		{
			yield return null;
			ren.color += new UnityEngine.Color(0f, 0f, 0f, 0.02f);
		}
		// With the tutorial on, the state is left as it is and the tutorial object is spawned
		// instead of starting play.
		if (GV.tutorial_on == 1)
		{
			Instantiate(tutorial);
		}
		else
		{
			GV.state = GV.STATE.play;
		}
		StartCoroutine(anime());
	}

	/// <summary>
	/// Each call toggles the sprite and then starts a fresh copy of itself after 1–2 s, instead of
	/// looping.
	/// </summary>
	private System.Collections.IEnumerator anime()
	{
		spr_idx = 1 - spr_idx;
		ren.sprite = spr[spr_idx];
		yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(1f, 2f));
		StartCoroutine(anime());
	}

	private void Update()
	{
		if (GV.state != GV.STATE.play)
		{
			return;
		}
		// Steering starts only after the first press. Until then hspeed stays 0 and the iguana
		// falls straight down. Once started, holding the button moves right and releasing it moves
		// left, with the sprite mirrored to face that way.
		if (begin)
		{
			if (UnityEngine.Input.GetMouseButton(0))
			{
				hspeed = 8f * GV.spd_scale;
				transform.localScale = new UnityEngine.Vector3(-org_scale.x, org_scale.y, org_scale.z);
			}
			else
			{
				hspeed = -8f * GV.spd_scale;
				transform.localScale = new UnityEngine.Vector3(org_scale.x, org_scale.y, org_scale.z);
			}
		}
		else if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			begin = true;
		}

		// eulerAngles reports 0–360, so it is remapped to -180..180; for example 350 becomes -10.
		float tilt = transform.eulerAngles.z;
		if (tilt > 180f)
		{
			tilt -= 360f;
		}
		// The iguana leans 0.2° per frame toward +5° while moving left and toward -5° while moving
		// right.
		if (hspeed < 0f && tilt < 5f)
		{
			transform.Rotate(0f, 0f, 0.2f, UnityEngine.Space.World);
		}
		if (hspeed > 0f && tilt > -5f)
		{
			transform.Rotate(0f, 0f, -0.2f, UnityEngine.Space.World);
		}

		float x = transform.position.x;
		float y = transform.position.y;
		x += hspeed * UnityEngine.Time.deltaTime;
		x = UnityEngine.Mathf.Clamp(x, -5f, 5f);
		y += vspeed * UnityEngine.Time.deltaTime;
		// Distance is the whole units fallen from y = 0, so y = -123.7 gives 123.
		GV.dist = UnityEngine.Mathf.FloorToInt(UnityEngine.Mathf.Abs(y));
		transform.position = new UnityEngine.Vector3(x, y, transform.position.z);

		// The camera trails the iguana by GV.iguana_cam_off and is kept between the background's y
		// and 0, so it never rises above the start.
		float cam_y = y - GV.iguana_cam_off;
		if (background != null)
		{
			cam_y = UnityEngine.Mathf.Clamp(cam_y, background.position.y, 0f);
		}
		else
		{
			cam_y = UnityEngine.Mathf.Min(cam_y, 0f);
		}
		cam.position = new UnityEngine.Vector3(0f, cam_y, cam.position.z);
	}

	private void OnTriggerEnter2D(UnityEngine.Collider2D other)
	{
		// Once a trap or the destination changes the state, any later trigger is ignored, so only
		// the first one counts.
		if (GV.state != GV.STATE.play)
		{
			return;
		}
		if (other.tag == "trap")
		{
			GV.state = GV.STATE.lose;
			broken();
			StartCoroutine(gameover());
			AudioManager.play("boing");
		}
		else if (other.tag == "destination")
		{
			GV.state = GV.STATE.win;
			UnityEngine.GameObject walker = Instantiate(walking_iguana, transform.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
			walker.transform.localScale = new UnityEngine.Vector2(0.5f, 0.5f);
			StartCoroutine(gameover());
		}
	}

	private System.Collections.IEnumerator gameover()
	{
		// A scale of zero hides the iguana during the one-second pause before the panel appears
		// and the object is destroyed.
		transform.localScale = UnityEngine.Vector3.zero;
		yield return new UnityEngine.WaitForSeconds(1f);
		Instantiate(gameover_panel);
		Destroy(gameObject);
	}

	private void broken()
	{
		for (int i = 0; i < 3; i++)
		{
			UnityEngine.GameObject piece = Instantiate(iguana_part, transform.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
			// The indices 0, 1 and 2 choose each piece's sprite and depth in IguanaPart.
			piece.GetComponent<IguanaPart>().idx = i;
		}
	}
}
