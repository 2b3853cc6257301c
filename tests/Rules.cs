/*
 * Pins the numbers that the Jobs tests rest on. Each case starts at Intro, sets GV or starts a
 * level at once with Game.Play, then moves the lizard by hand onto the chest or a gem. A loot
 * difference or log count then isolates one rule.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on.</summary>
public class Rules
{
	[Theory]
	[InlineData(4, 500)]
	[InlineData(5, 900)]
	[InlineData(29, 50000)]
	public void The_chest_pays_by_level(int level, int coins)
	{
		Game.Intro();
		Game.Play(level);
		// Loot is read after Play's wait, so the difference counts only the chest.
		int loot = GV.loot;
		Game.Land();
		Assert.Equal(loot + coins, GV.loot);
		Assert.Equal(GV.STATE.win, GV.state);
	}

	[Theory]
	[InlineData(0, "4")]
	[InlineData(5, "9")]
	[InlineData(29, "98")]
	public void Stages_by_level_five_more_each_five_levels_and_99_on_the_last(int level, string after_first)
	{
		Game.Intro();
		Game.Play(level);
		// The counter shows one fewer than the level's stages. Level 5 has ten stages and level 29
		// has ninety-nine.
		Assert.Equal(after_first, Game.Text("Stage"));
	}

	[Theory]
	[InlineData(9, 0.8f)]
	[InlineData(15, 1.0f)]
	[InlineData(25, 1.2f)]
	public void Obstacle_speed_by_difficulty_page(int level, float speed)
	{
		Game.Intro();
		Game.Play(8);
		Game.Play(level);
		Assert.Equal(speed, GV.spd_scale);
	}

	[Fact]
	public void Gems_are_worth_1_5_and_50()
	{
		Game.Intro();
		Game.Play(0);
		Transform lizard = GameObject.Find("Iguana").transform;
		foreach (var (sprite, value) in new[] { ("gem 0", 1), ("gem 1", 5), ("gem 2", 50) })
		{
			// Gems are picked by sprite name. One frame after moving the lizard onto a gem adds
			// its value.
			var gem = GameObject.FindGameObjectsWithTag("Untagged").First(o => o.name == "Gem" && o.GetComponent<SpriteRenderer>().sprite.name == sprite);
			int loot = GV.loot;
			lizard.position = gem.transform.position;
			Engine.Frame();
			Assert.Equal(loot + value, GV.loot);
			Game.Do("wait 0.2");
		}
	}

	[Theory]
	[InlineData(8, "Play")]
	[InlineData(9, "DemoLanding")]
	public void The_web_demo_ends_after_its_last_level(int level, string next)
	{
		Game.Intro();
		GV.appstore = GV.STORE.webdemo;
		Game.Play(level);
		Game.Land();
		Game.Do("tap Next", "wait 0.5");
		Assert.Equal(next, Engine.scene);
	}

	[Fact]
	public void Extreme_mode_achievement_unlocks_once_when_the_level_before_it_is_done()
	{
		Game.Intro();
		GV.done_level = GV.max_level - 2;
		Game.Play(GV.max_level - 1);
		Game.Land();
		Assert.Equal(1, GV.achieved[9]);
		// Winning the level again after Retry must not log a second unlock.
		Game.Do("tap Retry", "wait 3");
		Game.Land();
		Assert.Equal(1, Game.Count("Achievement 9 unlocked successful"));
	}

	[Fact]
	public void Music_does_not_restart_on_its_own_track_and_coin_sounds_are_throttled()
	{
		Game.Intro();
		AudioManager.music("main");
		Assert.Equal(1, Game.Count("music main_theme"));
		AudioManager.play_intense("coin");
		AudioManager.play_intense("coin");
		// Two plays in one frame and a third 0.1 s later give one coin sound. Another 0.1 s lets a
		// second one play.
		Game.Do("wait 0.1");
		AudioManager.play_intense("coin");
		Assert.Equal(1, Game.Count("sound coin"));
		Game.Do("wait 0.1");
		AudioManager.play_intense("coin");
		Assert.Equal(2, Game.Count("sound coin"));
	}
}
