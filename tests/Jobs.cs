/*
 * End-to-end tests of the game's scenes, driven through the Game helpers. A launch resets statics
 * and opens a prefs file, then text commands such as tap, wait, hold, swipe, key and screen go one
 * by one to Player.Do. Results are read from objects found by name, from the GV statics and from
 * Engine.lines, the log where sounds, music, opened links and service calls appear. All tests
 * share those statics. Relaunching on the same prefs path is how a test checks what survives a
 * restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job, each from the Splash scene of a fresh launch, by the player's commands.</summary>
public class Jobs
{
	[Fact]
	public void Launch_splash_ignores_early_taps_fades_to_intro_and_saves_come_back_next_launch()
	{
		Game.Launch();
		// A tap at 0.5 s followed by a second's wait still leaves Splash showing, while a tap at
		// 1.5 s moves on. Game.Intro waits 1.1 s before its tap for this reason.
		Game.Do("wait 0.5", "tap Splash", "wait 1");
		Assert.Equal("Splash", Engine.scene);
		Game.Do("tap Splash", "wait 0.5");
		Assert.Equal("Intro", Engine.scene);
		Assert.Contains("music main_theme", Engine.lines);

		string prefs = Game.FirstLevel();
		var saved = new[] { GV.done_level, GV.lvl_dist[0], GV.lvl_loot[0], GV.max_dist, GV.max_loot, GV.all_dist, GV.all_loot,
			GV.total_hamsters, GV.total_flamingos, GV.total_giraffes, GV.total_camels, GV.total_octopus, GV.tutorial_on };
		// A nonzero count keeps the comparison below from passing on default values alone.
		Assert.True(GV.total_hamsters > 0);
		// The same prefs path is relaunched with the statics reset. One frame lets start-up read
		// the file back before the values are compared.
		Game.Launch(prefs);
		Engine.Frame();
		Assert.Equal(saved, new[] { GV.done_level, GV.lvl_dist[0], GV.lvl_loot[0], GV.max_dist, GV.max_loot, GV.all_dist, GV.all_loot,
			GV.total_hamsters, GV.total_flamingos, GV.total_giraffes, GV.total_camels, GV.total_octopus, GV.tutorial_on });
	}

	[Fact]
	public void Intro_lizards_fall_and_walk_title_bounces_buttons_lead_on_and_escape_quits()
	{
		Game.Intro();
		Assert.NotEqual(1, GameObject.Find("Title").transform.localScale.x);
		Game.Do("wait 2");
		Assert.Equal(1, GameObject.Find("Title").transform.localScale.x);
		Assert.NotNull(GameObject.Find("Intro Iguana"));
		Assert.NotNull(GameObject.Find("Walking Iguana"));
		// Each button opens its scene after half a second, and Escape brings Intro back at once,
		// with no wait.
		foreach (var (button, scene) in new[] { ("Play", "Level"), ("Achievements", "Achieve"), ("Settings", "Setting"), ("Credits", "Credit") })
		{
			Game.Do("tap " + button, "wait 0.5");
			Assert.Equal(scene, Engine.scene);
			Game.Do("key Escape");
			Assert.Equal("Intro", Engine.scene);
		}
		Game.Do("key Escape");
		// Engine.quit is the flag that the Application.Quit stub sets.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Level_select_pages_show_state_and_only_an_open_level_starts_play()
	{
		Game.Intro();
		Game.Do("tap Play", "wait 0.5");
		Assert.Equal("Casual", Game.Text("Difficulty"));
		Assert.Equal("Level 1", Game.Text("Level Menu 0", "Level"));
		Assert.Equal("$0", Game.Text("Level Menu 0", "Loot"));
		Assert.Equal("unlocked", Game.Sprite("Level Menu 0", "State"));
		Assert.Equal("locked", Game.Sprite("Level Menu 1", "State"));
		Game.Do("tap Level Menu 1", "wait 1");
		Assert.Equal("Level", Engine.scene);

		// A page holds ten levels, so the second page opens at Level 11. Slot 9 of the Hard page
		// is labelled Extreme rather than by number.
		Game.Do("swipe left", "wait 0.5");
		Assert.Equal("Normal", Game.Text("Difficulty"));
		Assert.Equal("Level 11", Game.Text("Level Menu 0", "Level"));
		Game.Do("tap Next Page", "wait 0.5", "tap Next Page", "wait 0.5");
		Assert.Equal("Hard", Game.Text("Difficulty"));
		Assert.Equal("Extreme", Game.Text("Level Menu 9", "Level"));
		Game.Do("swipe right", "wait 0.5", "tap Prev Page", "wait 0.5", "tap Prev Page", "wait 0.5");
		Assert.Equal("Casual", Game.Text("Difficulty"));
		Assert.Equal("Level 1", Game.Text("Level Menu 0", "Level"));

		Game.Do("tap Level Menu 0", "wait 1");
		Assert.Equal("Play", Engine.scene);
		// GV.level is zero-based, so the Level 1 slot starts level 0.
		Assert.Equal(0, GV.level);
	}

	[Fact]
	public void Play_stages_count_down_steering_moves_the_camera_follows_and_a_trap_breaks_the_lizard()
	{
		Game.Intro();
		Game.Play(0);
		Assert.Equal("4", Game.Text("Stage"));
		Game.Do("hold 0.5");
		Transform lizard = GameObject.Find("Iguana").transform;
		float x = lizard.position.x;
		Assert.True(x > 0);
		Game.Do("wait 0.2");
		Assert.True(lizard.position.x < x);
		// Frames are stepped one at a time, up to 1500, until play ends. An unsteered level-0 run
		// from Intro is expected to lose.
		for (int i = 0; i < 1500 && GV.state == GV.STATE.play; i++) Engine.Frame();
		Assert.Equal(GV.STATE.lose, GV.state);
		Assert.True(Camera.main.transform.position.y < -10);
		Assert.NotEqual("4", Game.Text("Stage"));
		// All untagged objects are counted, because GameObject.Find returns only one match. A
		// broken lizard leaves three parts.
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Untagged").Count(o => o.name == "Iguana Part"));
		Assert.Contains("sound boing", Engine.lines);
	}

	[Fact]
	public void Play_gems_add_loot_the_ground_wins_and_the_chest_pays_its_bonus()
	{
		Game.FirstLevel();
		Assert.Equal(GV.STATE.win, GV.state);
		Assert.Equal("open chest", Game.Sprite("Treasure"));
		Assert.Contains("sound alright", Engine.lines);
		Assert.True(GV.loot > 100);
		Assert.Equal("$" + GV.loot, Game.Text("Loot"));
		Assert.Contains("sound coin", Engine.lines);
	}

	[Fact]
	public void Tutorial_two_pages_a_tap_each_then_saved_off_and_play_begins()
	{
		string prefs = Game.Intro();
		Game.Do("tap Play", "wait 0.5", "tap Level Menu 0", "wait 4");
		Assert.Equal("tutorial 1", Game.Sprite("Tutorial"));
		Assert.Equal(GV.STATE.paused, GV.state);
		// Escape while the tutorial shows opens no pause panel. The tap then turns to page two.
		Game.Do("key Escape", "tap Tutorial", "wait 1");
		Assert.Null(GameObject.Find("Paused Panel"));
		Assert.Equal("tutorial 2", Game.Sprite("Tutorial"));
		Game.Do("tap Tutorial", "wait 1");
		Assert.Null(GameObject.Find("Tutorial"));
		Assert.Equal(GV.STATE.play, GV.state);

		// Relaunching on the same prefs shows the tutorial was saved off, so level 0 goes straight
		// into play.
		Game.Intro(prefs);
		Game.Do("tap Play", "wait 0.5", "tap Level Menu 0", "wait 4");
		Assert.Null(GameObject.Find("Tutorial"));
		Assert.Equal(GV.STATE.play, GV.state);
	}

	[Fact]
	public void Game_over_saves_progress_posts_scores_and_offers_next_retry_and_menu()
	{
		Game.FirstLevel();
		// Level 0's fall measures 111km, and as the first run it is also the best.
		Assert.Equal("111km", Game.Text("Current Drop"));
		Assert.Equal("111km", Game.Text("Best Drop"));
		Assert.Equal("$" + GV.loot, Game.Text("Current Loot"));
		Assert.Equal("$" + GV.loot, Game.Text("Best Loot"));
		Assert.Equal(0, GV.done_level);
		Assert.Contains("Posted to Leaderboard 9 successful", Engine.lines);
		int loot = GV.loot;
		Game.Do("tap Menu", "wait 0.5");
		Assert.Equal("Level", Engine.scene);
		Assert.Equal("done", Game.Sprite("Level Menu 0", "State"));
		Assert.Equal("$" + loot, Game.Text("Level Menu 0", "Loot"));
		Assert.Equal("unlocked", Game.Sprite("Level Menu 1", "State"));

		// Each FirstLevel call uses a new temporary prefs file, so this win starts from no
		// progress. Next then loads level 1.
		Game.FirstLevel();
		Game.Do("tap Next", "wait 0.5");
		Assert.Equal("Play", Engine.scene);
		Assert.Equal(1, GV.level);

		// Seed 1 makes the same fall end in a loss, so no Next button exists.
		Game.FirstLevel(1);
		Assert.Equal(GV.STATE.lose, GV.state);
		Assert.Null(GameObject.Find("Next"));
		Game.Do("tap Retry", "wait 0.5");
		Assert.Equal("Play", Engine.scene);
		Assert.Equal(GV.STATE.paused, GV.state);
	}

	[Fact]
	public void Pause_freezes_play_under_the_panel_and_its_buttons_resume_restart_and_exit()
	{
		Game.Intro();
		Game.Play(0);
		Game.Do("key Escape");
		Assert.NotNull(GameObject.Find("Paused Panel"));
		Assert.Equal(GV.STATE.paused, GV.state);
		float y = GameObject.Find("Iguana").transform.position.y;
		Game.Do("wait 1");
		Assert.Equal(y, GameObject.Find("Iguana").transform.position.y);
		Game.Do("tap Resume", "wait 0.5");
		Assert.Null(GameObject.Find("Paused Panel"));
		Assert.True(GameObject.Find("Iguana").transform.position.y < y);

		Game.Do("tap Pause", "tap Restart", "wait 0.5");
		Assert.Null(GameObject.Find("Paused Panel"));
		Assert.Equal(GV.STATE.paused, GV.state);
		Game.Do("wait 3", "tap Pause", "tap Exit", "wait 0.5");
		Assert.Equal("Level", Engine.scene);
		// The Time stub's deltaTime is Engine.frameTime times timeScale. Any scale left from the
		// pause would carry into every later scene, and at 0 nothing driven by deltaTime would
		// move.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Load_starts_the_level_that_pause_saved_or_level_0()
	{
		Game.Intro();
		Game.Do("tap Load");
		Assert.NotNull(GameObject.Find("Black Mask"));
		Game.Do("wait 1");
		Assert.Equal("Play", Engine.scene);
		Assert.Equal(0, GV.level);

		string prefs = Game.FirstLevel();
		// Win level 0, go on to level 1, pause and Save. Relaunching on the same prefs then makes
		// Load start level 1.
		Game.Do("tap Next", "wait 4", "key Escape", "tap Save");
		Game.Intro(prefs);
		Game.Do("tap Load", "wait 1");
		Assert.Equal("Play", Engine.scene);
		Assert.Equal(1, GV.level);
	}

	[Fact]
	public void Settings_toggles_flip_and_come_back_next_launch_and_sound_off_mutes()
	{
		string prefs = Game.Intro();
		Game.Do("tap Settings", "wait 0.5");
		Assert.Equal("sound on", Game.Sprite("Sound"));
		Assert.Equal("tutorial on", Game.Sprite("Tutorial"));
		Game.Do("tap Sound", "tap Tutorial", "wait 0.5");
		Assert.Equal("sound off", Game.Sprite("Sound"));
		Assert.Equal("tutorial off", Game.Sprite("Tutorial"));
		Assert.True(AudioListener.pause);

		// This launch starts muted, so the main theme is never logged and taps give no click until
		// sound is turned back on.
		Game.Intro(prefs);
		Assert.DoesNotContain("music main_theme", Engine.lines);
		Game.Do("tap Settings", "wait 0.5");
		Assert.Equal("sound off", Game.Sprite("Sound"));
		Assert.Equal("tutorial off", Game.Sprite("Tutorial"));
		Assert.DoesNotContain("sound click", Engine.lines);
		Game.Do("tap Sound", "wait 0.5", "tap Tutorial");
		Assert.False(AudioListener.pause);
		Assert.Contains("sound click", Engine.lines);
	}

	[Fact]
	public void Achievements_four_pages_stop_at_both_ends_and_buttons_open_the_service_screens()
	{
		Game.Intro();
		Game.Do("tap Achievements", "wait 0.5");
		Assert.Equal("Highest Drop", Game.Text("Achieve Panel", "Panel 0", "Leader H0"));
		Assert.Equal("No Record", Game.Text("Achieve Panel", "Panel 0", "Leader H0", "Detail"));
		Assert.Equal("Levels Completed", Game.Text("Achieve Panel", "Panel 1", "Leader H4"));
		Assert.Equal("Unlock Extreme Mode", Game.Text("Achieve Panel", "Panel 3", "Achieve H4", "Detail"));
		Assert.Equal(0.25f, Game.Find("Achieve Panel", "Panel 2", "Achieve H0", "Icon").GetComponent<SpriteRenderer>().color.a, 3);
		Transform panel = GameObject.Find("Achieve Panel").transform;
		Game.Do("tap Prev Page", "wait 0.5");
		Assert.Equal(0, panel.position.x);
		// Four forward moves over four pages stop the panel at -43.2, which is three page widths
		// of 14.4. The last move is ignored at the end.
		Game.Do("tap Next Page", "wait 0.5", "swipe left", "wait 0.5", "tap Next Page", "wait 0.5", "tap Next Page", "wait 0.5");
		Assert.Equal(-43.2f, panel.position.x, 3);

		Game.Do("tap Achievements", "tap Leaderboards");
		Assert.Contains("achievements unlocked: none", Engine.lines);
		Assert.Contains("leaderboards: none", Engine.lines);
	}

	[Fact]
	public void Credits_show_texts_links_by_store_a_second_page_a_photo_and_pieces()
	{
		Game.Intro();
		Game.Do("tap Credits", "wait 0.5");
		Assert.StartsWith("Design By", Game.Text("Credit Main"));
		Assert.Contains("Kevin MacCleod", Game.Text("Credit Detail"));
		Assert.StartsWith("photo_", Game.Sprite("Photo"));
		Assert.Equal(Game.Sprite("Photo"), Game.Sprite("Photo", "Shadow"));
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Untagged").Count(o => o.name == "Iguana Part"));
		// More scrolls the camera one page, to x 14.4. The store links follow GV.appstore, which
		// Game.Launch sets to GV.STORE.google.
		Game.Do("tap Website", "tap More", "wait 0.5", "tap Store 1", "tap Store 2");
		Assert.Equal(14.4f, Camera.main.transform.position.x, 3);
		Assert.Equal(new[] { "open https://developer-one.example/", "open https://android-store.example/developer?id=DeveloperOne",
			"open https://android-store.example/developer?id=DeveloperTwo" }, Engine.lines.Where(l => l.StartsWith("open ")));
	}

	[Fact]
	public void Demo_landing_thanks_the_player_and_links_a_store()
	{
		Game.Intro();
		GV.appstore = GV.STORE.webdemo;
		// Setting these after the launch makes the run a web demo with progress up to its last
		// level. The first slot of page two then leads to DemoLanding.
		GV.done_level = GV.demo_level;
		Game.Do("tap Play", "wait 0.5", "tap Next Page", "wait 0.5", "tap Level Menu 0", "wait 1");
		Assert.Equal("DemoLanding", Engine.scene);
		Assert.StartsWith("Thank you for playing the demo of", Game.Text("Demo Text"));
		Game.Do("tap Store");
		Assert.StartsWith("open https://", Engine.lines.Last());
		Game.Do("key Escape");
		Assert.Equal("Intro", Engine.scene);
	}

	[Fact]
	public void Screen_fit_keeps_the_whole_game_area_in_view()
	{
		Game.Launch();
		// The numbers fit a view 10.8 wide and 19.2 tall. At 1080x2340, keeping the width needs
		// half-height 5.4 x 2340 / 1080 = 11.7. At 1440x1920 the width needs only 7.2, so the
		// height's 9.6 stays. The size also carries into Intro.
		Game.Do("screen 1080 2340");
		Assert.Equal(11.7f, Camera.main.orthographicSize, 3);
		Game.Do("wait 1.1", "tap Splash", "wait 0.5");
		Assert.Equal(11.7f, Camera.main.orthographicSize, 3);
		Game.Do("screen 1440 1920");
		Assert.Equal(9.6f, Camera.main.orthographicSize, 3);
	}

	[Fact]
	public void Banner_ad_is_shown_once_at_launch()
	{
		Game.Intro();
		// Count matches whole lines, so the banner is logged exactly once from Splash through
		// Intro.
		Assert.Equal(1, Game.Count("ad banner YOUR_ADMOB_BANNER_ID (SmartBanner, bottom) shown"));
	}

	[Fact]
	public void Online_charts_sign_in_and_take_scores_on_android_and_ios_but_not_in_the_web_demo()
	{
		Game.FirstLevel();
		Assert.Contains("Signin successful", Engine.lines);
		Game.Do("tap Menu", "wait 0.5", "key Escape", "tap Achievements", "wait 0.5", "tap Leaderboards");
		Assert.Contains("YOUR_LEADERBOARD_ID_0 111", Engine.lines.Last());

		Game.Launch(seed: Game.Winning);
		// Game.Launch resets appstore to google, so iOS must be set after it.
		GV.appstore = GV.STORE.ios;
		Game.Do("wait 1.1");
		Game.Play(0);
		Game.Land();
		int posted = Engine.lines.Count(l => l.StartsWith("Posted to Leaderboard ") && l.EndsWith(" successful"));
		Assert.Contains("Signin successful", Engine.lines);
		Assert.Contains("Posted to Leaderboard 9 successful", Engine.lines);
		Game.Do("tap Menu", "wait 0.5", "key Escape", "tap Achievements", "wait 0.5", "tap Leaderboards");
		Assert.StartsWith("leaderboards: ", Engine.lines.Last());
		// The leaderboard list logged later must hold one comma-separated entry per successful
		// post.
		Assert.Equal(posted, Engine.lines.Last().Split(", ").Length);

		Game.Launch();
		GV.appstore = GV.STORE.webdemo;
		Game.Do("wait 1.1", "tap Splash", "wait 0.5", "tap Achievements", "wait 0.5", "tap Leaderboards", "tap Achievements");
		// In the web demo neither the launch nor the service buttons sign in or log a service
		// screen.
		Assert.DoesNotContain(Engine.lines, l => l.StartsWith("Signin") || l.StartsWith("leaderboards") || l.StartsWith("achievements"));
	}

	[Fact]
	public void Music_main_theme_in_menus_play_theme_in_a_level_and_a_cheer_at_game_over()
	{
		Game.FirstLevel();
		Assert.Equal(new[] { "music main_theme", "music play_theme", "music stops", "sound cheer" },
			Engine.lines.Where(l => l.StartsWith("music") || l == "sound cheer"));
		Game.Do("tap Menu", "wait 0.5");
		Assert.Equal("music main_theme", Engine.lines.Last(l => l.StartsWith("music")));
	}
}
