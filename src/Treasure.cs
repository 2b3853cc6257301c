/*
 * Pays a level-based coin reward the first time the player touches the treasure, switching to the
 * open sprite and spawning effects plus a text showing the amount.
 */
using UnityEngine;

public class Treasure : MonoBehaviour {

	public Sprite open;
	public GameObject[] explosion;
	public GameObject textblast;

	SpriteRenderer ren;

	/// <summary>
	/// Limits the reward to a single payout.
	/// </summary>
	bool taken;

	// Use this for initialization
	void Start () {

		ren = GetComponent<SpriteRenderer> ();

	}

	void OnTriggerEnter2D (Collider2D other){
		
		if (other.tag == "Player" && !taken) {
			taken = true;
			int coin_num;
			if (GV.level == GV.max_level) {
				coin_num = 50000;
			} else {
				// Level 7 pays (7+1)*(7/5+2)*50 = 8*3*50 = 1200.
				coin_num = (GV.level+1) * (GV.level/5+2) * 50;
			}
			GV.loot += coin_num;
			ren.sprite = open;
			AudioManager.play_intense("coin");
			AudioManager.play("alright");
			for (int i=0; i<3; ++i) {
				Instantiate(explosion[i], transform.position+new Vector3(0,0,1), Quaternion.identity);
			}
			GameObject blast = Instantiate (textblast, transform.position, Quaternion.identity) as GameObject;
			blast.GetComponent<TextMesh>().text = "$"+coin_num.ToString();
		}
		
	} // OnTriggerEnter2D

} // class
