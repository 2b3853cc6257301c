/// <summary>
/// A collectible that picks one of three tiers, shows that tier's sprite, and on its first contact
/// with a Player-tagged collider adds the tier's value to GV.loot, plays sounds, spawns that tier's
/// explosion and destroys itself.
/// </summary>
public class Gem : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] gem_sprite;
	public UnityEngine.GameObject[] explosion;
	private int type;
	private bool taken;
	private int[] value = new int[]{1, 5, 50};

	private void Start()
	{
		// The roll is 0–99. Below 80 gives tier 0 (80%), 80–98 gives tier 1 (19%), and 99 gives
		// tier 2 (1%), worth 1, 5 and 50.
		int roll = UnityEngine.Random.Range(0, 100);
		if (roll < 80)
		{
			type = 0;
		}
		else if (roll < 99)
		{
			type = 1;
		}
		else
		{
			type = 2;
		}
		GetComponent<UnityEngine.SpriteRenderer>().sprite = gem_sprite[type];
	}

	private void Update()
	{
	}

	private void OnTriggerEnter2D(UnityEngine.Collider2D other)
	{
		if (other.tag == "Player" && !taken)
		{
			// The taken flag blocks a second trigger before Destroy takes effect at the end of the
			// frame.
			taken = true;
			GV.loot += value[type];
			AudioManager.play_intense("coin");
			if (type == 2)
			{
				AudioManager.play("alright");
			}
			Instantiate(explosion[type], transform.position + new UnityEngine.Vector3(0f, 0f, 9f), UnityEngine.Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
