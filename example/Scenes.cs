using System.Linq;
using UnityEngine;

/// <summary>
/// The scene set-ups, by the names the scripts load: only the objects the scripts look up or are
/// attached to. Sprites are blank, named after what they show.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["Splash"] = Splash;
		Engine.scenes["Intro"] = Intro;
		Engine.scenes["Level"] = Level;
		Engine.scenes["Play"] = Play;
		Engine.scenes["Achieve"] = Achieve;
		Engine.scenes["Setting"] = Setting;
		Engine.scenes["Credit"] = Credit;
		Engine.scenes["DemoLanding"] = DemoLanding;
	}

	public static void Splash()
	{
		MainCamera();
		Make("GV").AddComponent<GV>();
		GameObject audio = Make("Audio Manager (Persistent)");
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioManager>();
		Make("Chart Manager").AddComponent<ChartManager>();
		GameObject ad = Make("AdMob Manager");
		ad.AddComponent<AdMobManager>();
		ad.AddComponent<iAdManager>();
		Make("View Control").AddComponent<ViewControl>();
		Make("Splash", 0, 0, null, "splash").AddComponent<SplashFader>().next_scene = "Intro";
	}

	public static void Intro()
	{
		MainCamera();
		Make("Title", 0, 5, null, "title").AddComponent<Bounce>();
		GameObject faller = Prefab("Intro Iguana", "falling iguana");
		faller.AddComponent<IntroIguana>().walking_iguana = Walker();
		Make("Iguana Spawner").AddComponent<IguanaSpawner>().intro_iguana = faller;
		Button("Play", 0, "Level");
		Button("Achievements", -2, "Achieve");
		Button("Settings", -4, "Setting");
		Button("Credits", -6, "Credit");
		GameObject load = Make("Load", 0, 2, null, "load");
		load.AddComponent<ClickNonSticky>();
		GameObject mask = Prefab("Black Mask", "black");
		mask.AddComponent<MaskControl>();
		load.AddComponent<LoadButton>().blackmask = mask;
		Make("Back").AddComponent<BackButton>();
	}

	public static void Level()
	{
		MainCamera();
		GameObject panel = Make("Level Panel");
		for (int i = 0; i < 10; i++)
		{
			GameObject menu = Make("Level Menu " + i, i % 2 == 0 ? -2.5f : 2.5f, 6 - 3 * (i / 2), panel.transform);
			menu.tag = "level menu";
			Make("State", 0, 0, menu.transform, "locked");
			Text("Level", 0, 0.5f, menu.transform);
			Text("Loot", 0, -0.5f, menu.transform);
			LevelMenuControl control = menu.AddComponent<LevelMenuControl>();
			control.base_level = i;
			control.lockedSprite = Sprite("locked");
			control.unlockedSprite = Sprite("unlocked");
			control.doneSprite = Sprite("done");
		}
		panel.AddComponent<LevelPanelControl>();
		Text("Difficulty", 0, 8.5f).GetComponent<TextMesh>().text = "Casual";
		Pages(panel);
		Back();
	}

	public static void Play()
	{
		GameObject cam = MainCamera();
		Text("Stage", 0, 8.5f, cam.transform);
		GameObject ui = Make("Play UI", 0, 0, cam.transform);
		Text("Drop", -3, 8.5f, ui.transform);
		Text("Loot", 3, 8.5f, ui.transform);
		ui.AddComponent<PlayUI>();
		GameObject paused = Prefab("Paused Panel", "paused panel");
		paused.AddComponent<PausedPanel>();
		Make("Resume", 0, 3, paused.transform, "resume").AddComponent<PausedResumeButton>();
		Make("Restart", 0, 1, paused.transform, "restart").AddComponent<PausedRestartButton>();
		Make("Exit", 0, -1, paused.transform, "exit").AddComponent<PausedExitButton>();
		Make("Save", 0, -3, paused.transform, "save").AddComponent<PausedSaveButton>();
		Make("Pause", 4.5f, 8.5f, cam.transform, "pause").AddComponent<PauseControl>().pausePanel = paused;

		GameObject background = Make("Background", 0, 0, null, "background");
		background.AddComponent<Background>().bg = Sprites("sky 1", "sky 2");
		Box(Make("Ground", 0, -6.75f, background.transform, "ground"), 20, 1, "destination");
		GameObject chest = Box(Make("Treasure", 0, 0, null, "chest"), 1.5f, 1, null);
		Treasure treasure = chest.AddComponent<Treasure>();
		treasure.open = Sprite("open chest");
		treasure.explosion = Explosions();
		GameObject blast = Prefab("Text Blast");
		blast.AddComponent<TextMesh>();
		Text("Shadow", 0.1f, -0.1f, blast.transform);
		blast.AddComponent<TextBlast>();
		treasure.textblast = blast;

		PlayController play = Make("Play Controller").AddComponent<PlayController>();
		play.ig_prefab = Iguana();
		GameObject rail = Falling(Prefab("Spike Rail", "rail 0"), 0, 0, null);
		rail.AddComponent<SpikeRail>().railsprite = Sprites("rail 0", "rail 1", "rail 2", "rail 3");
		Box(Make("Spike and Hamster", 0, 0, rail.transform, "spike hamster"), 1.2f, 1.2f, "trap").AddComponent<SpikeWheel>();
		play.sw_prefab = rail;
		GameObject flamingo = Falling(Prefab("Flamingo", "flamingo"), 1.5f, 1.5f, "trap");
		flamingo.AddComponent<FlamingoBody>();
		Make("legs", 0, -1, flamingo.transform, "flamingo legs").AddComponent<FlamingoLegs>();
		play.flamingo_prefab = flamingo;
		GameObject camel = Falling(Prefab("Camel", "camel 0"), 2, 1.5f, "trap");
		camel.AddComponent<Camel>().body = Sprites("camel 0", "camel 1");
		play.camel_prefab = camel;
		play.giraffe_prefab = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject giraffe = Falling(Prefab("Giraffe " + i, "giraffe 0"), 1.5f, 2, "trap");
			giraffe.AddComponent<GiraffeBody>().body = Sprites("giraffe 0", "giraffe 1");
			GameObject neck = Make("neck", 0, 1 + i, giraffe.transform, "neck");
			neck.AddComponent<GiraffeNeck>();
			Box(Make("head", 0, 1 + i, neck.transform, "head"), 1, 1, "trap").AddComponent<GiraffeHead>();
			play.giraffe_prefab[i] = giraffe;
		}
		GameObject octopus = Falling(Prefab("Octopus", "octopus 0"), 1.5f, 1.5f, "trap");
		Octopus octo = octopus.AddComponent<Octopus>();
		octo.spr = Sprites("octopus 0", "octopus 1");
		octo.durian = Falling(Prefab("Durian", "durian"), 1, 1, "trap");
		octo.durian.AddComponent<Durian>();
		play.octopus_prefab = octopus;
		GameObject gem = Falling(Prefab("Gem", "gem 0"), 0.8f, 0.8f, null);
		Gem g = gem.AddComponent<Gem>();
		g.gem_sprite = Sprites("gem 0", "gem 1", "gem 2");
		g.explosion = Explosions();
		play.gem_prefab = gem;
		GameObject cloud = Falling(Prefab("Cloud", "big cloud"), 0, 0, null);
		Make("small cloud", 0, 1, cloud.transform, "small cloud");
		cloud.AddComponent<BigCloud>();
		play.cloud = cloud;
		GameObject ufo = Prefab("UFO", "ufo");
		Make("ufo ray", 0, -2, ufo.transform, "ufo ray");
		ufo.AddComponent<UFO>();
		play.ufo = ufo;
	}

	public static void Achieve()
	{
		MainCamera();
		GameObject panel = Make("Achieve Panel");
		for (int p = 0; p < 4; p++)
		{
			GameObject page = Make("Panel " + p, 14.4f * p, 0, panel.transform);
			for (int i = 0; i < 5; i++)
			{
				GameObject row = Text((p < 2 ? "Leader H" : "Achieve H") + i, 0, 5 - 2.5f * i, page.transform);
				Text("Detail", 0, -0.8f, row.transform);
				if (p >= 2) Make("Icon", -4.5f, 0, row.transform, "achievement " + ((p - 2) * 5 + i));
			}
		}
		panel.AddComponent<AchievePanelControl>();
		Pages(panel);
		GameObject achievements = Make("Achievements", -2.5f, -7, null, "achievements");
		achievements.AddComponent<ClickNonSticky>();
		achievements.AddComponent<ShowAchievement>();
		GameObject leaderboards = Make("Leaderboards", 2.5f, -7, null, "leaderboards");
		leaderboards.AddComponent<ClickNonSticky>();
		leaderboards.AddComponent<ShowLeaderboard>();
		Back();
	}

	public static void Setting()
	{
		MainCamera();
		Toggle("Sound", 2, "sound").AddComponent<SoundSetting>();
		Toggle("Tutorial", -2, "tutorial").AddComponent<TutorialSetting>();
		Back();
	}

	public static void Credit()
	{
		MainCamera();
		Text("Credit Main", -2.5f, 4).AddComponent<CreditMainText>();
		Text("Credit Detail", 2.5f, 4).AddComponent<CreditDetailText>();
		GameObject photo = Make("Photo", 0, -3, null, "");
		Make("Shadow", 0.2f, -0.2f, photo.transform, "");
		RandomSprite random = photo.AddComponent<RandomSprite>();
		random.dir = "Photos";
		random.rotateRate = 3;
		Make("Website", -2.5f, -7.5f, null, "website").AddComponent<OpenUrl>().url = "https://developer-one.example/";
		Make("More", 2.5f, -7.5f, null, "more").AddComponent<CameraPan>().dir = CameraPan.Dir.right;
		Make("Store 1", 14.4f, 2, null, "store developer one").AddComponent<OpenStore>().developer = "garnevio";
		Make("Store 2", 14.4f, -2, null, "store developer two").AddComponent<OpenStore>().developer = "jalrazo";
		Make("Staging").AddComponent<Staging>().part = Part();
		Back();
	}

	public static void DemoLanding()
	{
		MainCamera();
		Text("Demo Text", 0, 3).AddComponent<DemoLanding>();
		Make("Store", 0, -3, null, "store").AddComponent<OpenStore>().developer = "garnevio";
		Back();
	}

	static GameObject Iguana()
	{
		GameObject iguana = Box(Prefab("Iguana", "iguana 0"), 1, 1, "Player");
		GameObject gameover = Prefab("Gameover", "gameover panel");
		Text("Current Drop", 2, 3, gameover.transform);
		Text("Best Drop", 2, 2, gameover.transform);
		Text("Current Loot", 2, 0, gameover.transform);
		Text("Best Loot", 2, -1, gameover.transform);
		Make("Next", 3, -5, gameover.transform, "next").AddComponent<GameoverNextButton>();
		Make("Retry", 0, -5, gameover.transform, "retry").AddComponent<PausedRestartButton>();
		Make("Menu", -3, -5, gameover.transform, "menu").AddComponent<PausedExitButton>();
		gameover.AddComponent<Gameover>();
		GameObject tutorial = Prefab("Tutorial", "tutorial 1");
		tutorial.AddComponent<Tutorial>().pageSprite = Sprites("tutorial 1", "tutorial 2");
		Iguana script = iguana.AddComponent<Iguana>();
		script.spr = Sprites("iguana 0", "iguana 1");
		script.iguana_part = Part();
		script.walking_iguana = Walker();
		script.gameover_panel = gameover;
		script.tutorial = tutorial;
		return iguana;
	}

	static GameObject Part()
	{
		GameObject part = Prefab("Iguana Part", "");
		part.AddComponent<IguanaPart>().part = Sprites("iguana head", "iguana body", "iguana tail");
		return part;
	}

	static GameObject Walker()
	{
		GameObject walker = Prefab("Walking Iguana", "walking iguana");
		walker.AddComponent<WalkingIguana>();
		return walker;
	}

	static GameObject[] Explosions()
	{
		return Enumerable.Range(0, 3).Select(i => Falling(Prefab("Explosion " + i, "sparkle " + i), 0, 0, null)).Select(e => { e.AddComponent<SelfDestroy>(); return e; }).ToArray();
	}

	/// <summary>What drops through the stages: an optional trigger box and tag, removed above the camera.</summary>
	static GameObject Falling(GameObject go, float width, float height, string tag)
	{
		if (width > 0) Box(go, width, height, tag);
		go.AddComponent<UpDestroy>();
		return go;
	}

	static GameObject Box(GameObject go, float width, float height, string tag)
	{
		go.AddComponent<Collider2D>().size = new Vector2(width, height);
		if (tag != null) go.tag = tag;
		return go;
	}

	static void Button(string name, float y, string scene)
	{
		Make(name, 0, y, null, name.ToLower()).AddComponent<Transition>().nextScene = scene;
	}

	static GameObject Toggle(string name, float y, string sprite)
	{
		GameObject button = Make(name, 0, y, null, sprite + " on");
		ClickSticky click = button.AddComponent<ClickSticky>();
		click.onSprite = Sprite(sprite + " on");
		click.offSprite = Sprite(sprite + " off");
		return button;
	}

	static void Pages(GameObject panel)
	{
		Make("Next Page", 4.5f, -5, null, "next page").AddComponent<NextPage>().panel = panel;
		Make("Prev Page", -4.5f, -5, null, "prev page").AddComponent<PrevPage>().panel = panel;
	}

	static void Back()
	{
		Make("Back", -4.5f, 8.5f, null, "back").AddComponent<BackButton>().nextScene = "Intro";
	}

	static GameObject MainCamera()
	{
		GameObject cam = Make("Main Camera", 0, 0);
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>().orthographicSize = 9.6f;
		return cam;
	}

	static GameObject Text(string name, float x, float y, Transform parent = null)
	{
		GameObject go = Make(name, x, y, parent);
		go.AddComponent<TextMesh>();
		return go;
	}

	static GameObject Prefab(string name, string sprite = null)
	{
		GameObject go = Engine.Prefab(name);
		if (sprite != null) go.AddComponent<SpriteRenderer>().sprite = Sprite(sprite);
		return go;
	}

	static GameObject Make(string name, float x = 0, float y = 0, Transform parent = null, string sprite = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y);
		if (sprite != null) go.AddComponent<SpriteRenderer>().sprite = Sprite(sprite);
		return go;
	}

	static Sprite Sprite(string name)
	{
		return name == "" ? null : new Sprite { name = name };
	}

	static Sprite[] Sprites(params string[] names)
	{
		return names.Select(Sprite).ToArray();
	}
}
