/// <summary>
/// Lets the player click to slide the main camera 14.4 units left or right, depending on dir, in
/// five steps, but only during play. The target is fixed at Start from the camera's position then,
/// so every click moves between the same two points.
/// </summary>
public class CameraPan : UnityEngine.MonoBehaviour
{
	public Dir dir;
	private UnityEngine.Vector3 currpos;
	private UnityEngine.Vector3 newpos;
	public float panRate = 0.01f;

	private void Start()
	{
		currpos = UnityEngine.Camera.main.transform.position;
		if (dir == Dir.left)
		{
			newpos = new UnityEngine.Vector3(currpos.x - 14.4f, currpos.y, currpos.z);
		}
		else
		{
			newpos = new UnityEngine.Vector3(currpos.x + 14.4f, currpos.y, currpos.z);
		}
	}

	private void OnMouseDown()
	{
		if (GV.state == GV.STATE.play)
		{
			StartCoroutine(pan());
		}
	}

	private System.Collections.IEnumerator pan()
	{
		AudioManager.play("slide");
		// The first step jumps a fifth of the way at once, and each later step follows a wait of
		// panRate; at i = 5 it lands exactly on newpos.
		for (int i = 1; i <= 5; i++)
		{
			UnityEngine.Camera.main.transform.position = UnityEngine.Vector3.Lerp(currpos, newpos, i / 5f);
			yield return new UnityEngine.WaitForSeconds(panRate);
		}
	}

	public enum Dir
	{
		left = 0,
		right = 1,
	}
}
