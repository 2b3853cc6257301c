/// <summary>
/// Runs once when the game over panel is created. It places the panel in front of the camera and
/// folds this run's GV.dist and GV.loot into per-level bests, overall bests and running totals. It
/// saves each value through EncryptedPlayerPrefs and pushes it to a ChartManager leaderboard. It
/// then unlocks achievements whose thresholds are met and fills the four score labels. Creature
/// counters such as GV.total_flamingos are raised by OnDestroy handlers and are only saved and
/// reported here.
/// </summary>
public class Gameover : UnityEngine.MonoBehaviour
{
	private void Start()
	{
		// The offset of 2 on z puts the panel in front of the camera's near side, at the camera's
		// x and y.
		transform.position = UnityEngine.Camera.main.transform.position + new UnityEngine.Vector3(0f, 0f, 2f);

		// Progress advances only on a win that beats the stored level. Leaderboard 9 gets level +
		// 1, so finishing level 3 posts 4.
		if (GV.state == GV.STATE.win && GV.level > GV.done_level)
		{
			GV.done_level = GV.level;
			EncryptedPlayerPrefs.SetInt("done_level", GV.level);
			ChartManager.update_leaderboard(9, GV.done_level + 1);
		}
		// Per-level bests are keyed by the level index, for example "lvl_dist_3" for level 3.
		if (GV.dist > GV.lvl_dist[GV.level])
		{
			GV.lvl_dist[GV.level] = GV.dist;
			EncryptedPlayerPrefs.SetInt("lvl_dist_" + GV.level, GV.dist);
		}
		if (GV.loot > GV.lvl_loot[GV.level])
		{
			GV.lvl_loot[GV.level] = GV.loot;
			EncryptedPlayerPrefs.SetInt("lvl_loot_" + GV.level, GV.loot);
		}
		if (GV.dist > GV.max_dist)
		{
			GV.max_dist = GV.dist;
			EncryptedPlayerPrefs.SetInt("max_dist", GV.dist);
			ChartManager.update_leaderboard(0, GV.max_dist);
		}
		if (GV.loot > GV.max_loot)
		{
			GV.max_loot = GV.loot;
			EncryptedPlayerPrefs.SetInt("max_loot", GV.loot);
			ChartManager.update_leaderboard(1, GV.max_loot);
		}

		// Totals grow on every game over, win or lose, so each creation of this panel adds the run
		// once more.
		GV.all_dist += GV.dist;
		EncryptedPlayerPrefs.SetInt("all_dist", GV.all_dist);
		ChartManager.update_leaderboard(2, GV.all_dist);
		GV.all_loot += GV.loot;
		EncryptedPlayerPrefs.SetInt("all_loot", GV.all_loot);
		ChartManager.update_leaderboard(3, GV.all_loot);
		EncryptedPlayerPrefs.SetInt("total_hamsters", GV.total_hamsters);
		ChartManager.update_leaderboard(4, GV.total_hamsters);
		EncryptedPlayerPrefs.SetInt("total_flamingos", GV.total_flamingos);
		ChartManager.update_leaderboard(5, GV.total_flamingos);
		EncryptedPlayerPrefs.SetInt("total_giraffes", GV.total_giraffes);
		ChartManager.update_leaderboard(6, GV.total_giraffes);
		EncryptedPlayerPrefs.SetInt("total_camels", GV.total_camels);
		ChartManager.update_leaderboard(7, GV.total_camels);
		EncryptedPlayerPrefs.SetInt("total_octopus", GV.total_octopus);
		ChartManager.update_leaderboard(8, GV.total_octopus);

		// Thresholds are checked against the updated values on every game over, and unlock_achieve
		// ignores ones already earned.
		if (GV.max_dist >= 1000) unlock_achieve(0);
		if (GV.max_loot >= 2000) unlock_achieve(1);
		if (GV.all_dist >= 50000) unlock_achieve(2);
		if (GV.all_loot >= 50000) unlock_achieve(3);
		if (GV.total_hamsters >= 3000) unlock_achieve(4);
		if (GV.total_flamingos >= 1000) unlock_achieve(5);
		if (GV.total_giraffes >= 1000) unlock_achieve(6);
		if (GV.total_camels >= 1000) unlock_achieve(7);
		if (GV.total_octopus >= 1000) unlock_achieve(8);
		// Extreme (level max_level) is unlocked once the level before it is done.
		if (GV.done_level >= GV.max_level - 1) unlock_achieve(9);

		// The labels show the values after the updates above, so "Best" already includes this run.
		transform.Find("Current Drop").gameObject.GetComponent<UnityEngine.TextMesh>().text = GV.dist.ToString() + "km";
		transform.Find("Best Drop").gameObject.GetComponent<UnityEngine.TextMesh>().text = GV.max_dist.ToString() + "km";
		transform.Find("Current Loot").gameObject.GetComponent<UnityEngine.TextMesh>().text = "$" + GV.loot.ToString();
		transform.Find("Best Loot").gameObject.GetComponent<UnityEngine.TextMesh>().text = "$" + GV.max_loot.ToString();

		AudioManager.music("none");
		AudioManager.play("cheer");
	}

	/// <summary>
	/// The GV.achieved flag makes repeat calls do nothing, so each achievement is saved and sent to
	/// ChartManager only once.
	/// </summary>
	private void unlock_achieve(int id)
	{
		if (GV.achieved[id] == 0)
		{
			GV.achieved[id] = 1;
			EncryptedPlayerPrefs.SetInt("achieved_" + id, 1);
			ChartManager.unlock_achievement(id);
		}
	}
}
