/*
 * Holds game-wide state in static fields that any script reads and writes: settings, level
 * progress, per-level and lifetime records, creature counters, and the current run's distance and
 * loot. Its object survives scene loads. Start fills the statics from EncryptedPlayerPrefs, with
 * defaults for a fresh install. next_cloud_col hands out a slowly drifting shared cloud tint.
 */
using UnityEngine;
  
public class GV : MonoBehaviour {
	public enum STORE { ios, google, amazon, webdemo }
	public static STORE appstore = STORE.google;
	public enum STATE { paused, play, win, lose }
	
	public static int sound_on;
	/// <summary>
	/// Index of the last level; the per-level arrays below hold max_level+1 entries, 0 through 29.
	/// </summary>
	public static int max_level = 29;
	public static int demo_level = 9;
	public static int tutorial_on;
	/// <summary>
	/// -1 means no level has been finished, so only level 0 shows as unlocked in the level menu.
	/// </summary>
	public static int done_level = -1;
	public static int level;
	public static float spd_scale = 1.0f;
	public static int num_achieve;
	public static int[] achieved;
	public static int num_leader;
	public static int[] lvl_dist;
	public static int[] lvl_loot;
	public static int max_dist;
	public static int max_loot;
	public static int all_dist;
	public static int all_loot;
	public static int total_hamsters;
	public static int total_flamingos;
	public static int total_giraffes;
	public static int total_camels;
	public static int total_octopus;
	public static STATE state = STATE.play;
	public static int dist;
	public static int loot;
	public static float iguana_cam_off;
	public static Color cloud_col;
	
	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
	
	// Use this for initialization
	void Start () {
		tutorial_on = EncryptedPlayerPrefs.GetInt("tutorial_on",1);
		sound_on = EncryptedPlayerPrefs.GetInt("sound_on",1);
		// A saved sound-off choice pauses all audio at startup.
		if (sound_on==0) AudioListener.pause = true;

		level = 0;
		done_level = EncryptedPlayerPrefs.GetInt("done_level",-1);
		
		lvl_dist = new int[max_level+1];
		lvl_loot = new int[max_level+1];
		for (int i=0; i<=max_level; i++) {
			lvl_dist[i] = EncryptedPlayerPrefs.GetInt("lvl_dist_"+i, 0);
			lvl_loot[i] = EncryptedPlayerPrefs.GetInt("lvl_loot_"+i, 0);
		}
		
		num_leader = 10;
		max_dist = EncryptedPlayerPrefs.GetInt("max_dist",0);
		max_loot = EncryptedPlayerPrefs.GetInt("max_loot",0);
		all_dist = EncryptedPlayerPrefs.GetInt("all_dist",0);
		all_loot = EncryptedPlayerPrefs.GetInt("all_loot",0);						
		total_hamsters = EncryptedPlayerPrefs.GetInt("total_hamsters",0);			
		total_flamingos = EncryptedPlayerPrefs.GetInt("total_flamingos",0);			
		total_giraffes = EncryptedPlayerPrefs.GetInt("total_giraffes",0);			
		total_camels = EncryptedPlayerPrefs.GetInt("total_camels",0);				
		total_octopus = EncryptedPlayerPrefs.GetInt("total_octopus",0);	
		
		num_achieve = 10;
		achieved = new int[num_achieve];
		for (int i=0; i<num_achieve; i++)
			achieved[i] = EncryptedPlayerPrefs.GetInt("achieved_"+i, 0);
			
		iguana_cam_off = 4.8f;
		
		// Each starting channel falls in 0.7–0.9; next_cloud_col then keeps channels within
		// 0.6–1.0.
		cloud_col = new Color(
				Random.Range(0.7f,0.9f),
				Random.Range(0.7f,0.9f),
				Random.Range(0.7f,0.9f) );
	}
	
	static public Color next_cloud_col () {
		float r = cloud_col.r;
		float g = cloud_col.g;
		float b = cloud_col.b;
		
		// Nudges one randomly chosen channel by up to ±0.1 and clamps it, e.g. r 0.95 + 0.08
		// clamps to 1.0. The result is stored, so the next cloud drifts from this one.
		float delta = Random.Range(-0.1f, 0.1f);
		int rgb = Random.Range(0,3);
		if (rgb==0) r = Mathf.Clamp(r+delta,0.6f,1.0f);
		else if (rgb==1) g = Mathf.Clamp(g+delta,0.6f,1.0f);
		else b = Mathf.Clamp(b+delta,0.6f,1.0f);

		cloud_col = new Color(r,g,b);
		
		return cloud_col;
	}
}
