// The menu jobs, driven as the example starts the game: the scene "Menu" and the text screen's
// commands; then the rules behind them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : IDisposable
{
	// ---------------------------------------------------------------- helpers

	/// <summary>Leaves the process as a first start would find it: the menu state, and what a level
	/// start queued for a level the test did not build.</summary>
	public void Dispose()
	{
		ForgetMenuState();
		GUILevelCreator.s_overrideGUIType = GUILevelCreator.GUIType.UNDEFINED;
		SetStatic(typeof(GUILevelCreator), "s_isStartPosSet", false);
		SetStatic(typeof(GUILevelCreator), "s_isStartRotSet", false);
		SetStatic(typeof(GUILevelBase), "s_levelMission", null);
		((System.Collections.IList)Static(typeof(GUILevelBase), "s_prefabs")).Clear();
	}

	static System.Reflection.FieldInfo Field(Type type, string name) { return type.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static); }
	static object Static(Type type, string name) { return Field(type, name).GetValue(null); }
	static void SetStatic(Type type, string name, object value) { Field(type, name).SetValue(null, value); }

	/// <summary>A first start: empty PlayerPrefs, the Login window.</summary>
	static void Start()
	{
		ForgetMenuState();
		Engine.Log.Clear();
		TestSetup.Load("Menu");
	}

	/// <summary>The next start of the game, on the PlayerPrefs as stored.</summary>
	static void StartAgain()
	{
		ForgetMenuState();
		Scenes.Register();
		Engine.Reset();
		Input.ResetAll();
		TestSetup.Restart();
		Engine.LoadLevelNow("Menu");
		Engine.Run(TextScreen.SettleTime);
	}

	// The menu's statics outlive a start in one process: the window it comes back to, the last
	// mission, the settings and the screen.
	static void ForgetMenuState()
	{
		if ((object)GUIMainMenu.Instance != null)
		{
			GUIMainMenu.Instance.SetComeBackWindowType(GUIWindowType.LOGIN);
			GUIMainMenu.Instance.LastMission = null;
		}
		if (GUISettings.Quality != 2) GUISettings.Quality = 2;
		if (GUISettings.Volume != 0.75f) GUISettings.Volume = 0.75f;
		if (GUISettings.VolumeMusic != 0.4f) GUISettings.VolumeMusic = 0.4f;
		if (Screen.width != 800 || Screen.fullScreen) Screen.SetResolution(800, 450, false);
	}

	/// <summary>Play offline from the Login window, then let the character walk in.</summary>
	static void Offline()
	{
		Do("click Play offline");
		Do("click Yes play offline");
		Do("wait 3");
	}

	/// <summary>The character is set and the first story missions are done.</summary>
	static void Done(int missions)
	{
		Database.Instance.SetBool(Database.Variable.IS_CHARACTER_SET, true);
		for (int i = 0; i < missions; i++) Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0 + i, true);
	}

	/// <summary>The level scenes are not the menu's: a level load only sets the loaded level name.</summary>
	static void CatchLevelLoads()
	{
		Action<string> build = Engine.SceneBuilder;
		Engine.SceneBuilder = delegate(string name) { if (name == "Menu") build(name); };
	}

	static void Do(string command) { TestSetup.Do(command); }
	static GUIControl Shown(string text) { return TextScreen.Find(text, false); }
	static bool Has(string text) { return Shown(text) != null; }
	static string Title() { return GUI.Controls.Find(c => c.Style == "WindowTitle").Text; }
	static string DebugText() { GUIControl c = GUI.Controls.Find(x => x.Style == "Debug"); return c == null ? null : c.Text; }
	static GameObject Player() { return GameObject.FindWithTag("Player"); }
	static string[] Parts() { return Player().GetComponent<SkinnedMeshRenderer>().sharedMaterials.Select(m => m.name.Replace(" (Instance)", "")).ToArray(); }
	static string LevelMission() { return ((GUIMissionBase)Static(typeof(GUILevelBase), "s_levelMission")).Name; }
	static bool Near(Vector3 a, Vector3 b) { return Vector3.Distance(a, b) < 0.05f; }

	/// <summary>The icon drawn with the control showing text (lock, star or check), or null.</summary>
	static string IconOf(string text)
	{
		int i = GUI.Controls.IndexOf(Shown(text)) + 1;
		return i < GUI.Controls.Count && GUI.Controls[i].Kind == "Texture" ? GUI.Controls[i].Text : null;
	}

	// ---------------------------------------------------------------- one test a job

	[Fact]
	public void FirstStartShowsLoginAndPlayOfflineOpensTheMainMenu()
	{
		Start();
		Assert.Equal("Login", Title());
		Do("click Login");
		Assert.True(Has("Please enter\nname and password!"));
		Do("click Ok");
		Do("type Name: rider");
		Do("click Sign up");
		Assert.True(Has("Please enter\nname and password!"));
		Do("click Ok");
		Do("click Play offline");
		Assert.True(Has("Offline, are you sure?"));
		Do("click Yes play offline");
		Assert.Equal("Main Menu", Title());
		Assert.True(PlayerPrefs.HasKey("0_" + (int)Database.Variable.CHARACTER_GENERATOR_CONFIG));
	}

	[Fact]
	public void RememberedNameAndPasswordComeBackOnTheNextStartAndForgottenOnesDoNot()
	{
		Start();
		Do("type Name: rider1");
		Do("type Password: secret");
		Do("click remember name");
		Do("click remember password");
		Do("click Login");
		StartAgain();
		Assert.True(Has("rider1") && Has("******"));
		Assert.True(Shown("remember name").Checked && Shown("remember password").Checked);
		Do("click remember name");
		Do("click remember password");
		StartAgain();
		Assert.False(Has("rider1") || Has("******"));
		Assert.False(Shown("remember name").Checked || Shown("remember password").Checked);
	}

	[Fact]
	public void CharacterCreationChangesTheCharacterAndItsSavedConfig()
	{
		Start();
		Do("click Play offline");
		Do("click Yes play offline");
		Assert.Contains(GUI.Controls, c => c.Text != null && c.Text.Contains("Loading"));
		Assert.False(Shown("Gender").Enabled);
		Do("wait 3");
		Assert.DoesNotContain(GUI.Controls, c => c.Text != null && c.Text.Contains("Loading"));
		Do("click Head >");
		Do("click Eyes >");
		Do("click Hair <");
		Assert.Equal("female|eyes|female_eyes_green|face|female_face-2|hair|female_hair-2_blond", Database.Instance.CharacterGeneratorConfigString);
		Assert.Contains("face|female_face-2", Parts());
		Do("click Gender >");
		Assert.Equal(Database.DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_MALE, Database.Instance.CharacterGeneratorConfigString);
		Assert.Contains("hair|male_hair-1_brown", Parts());
		Do("click Rotation <");
		Assert.Equal(20f, Player().transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void MainMenuOpensItsWindowsAndResetWipesTheProgress()
	{
		Start();
		Offline();
		foreach (string window in new string[] { "Settings", "Controls", "Credits" })
		{
			Do("click " + window);
			Assert.Equal(window, Title());
			Do("click Back");
		}
		Do("click More Games");
		Assert.Contains("Log: OpenURL: http://www.downhill-studio.example/", Engine.Log);
		Assert.False(Has("Reset Game"));
		Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0, true);
		GUIMainMenu menu = GUIMainMenu.Instance;
		Do("hold R");
		Do("click Reset Game");
		Do("release R");
		Assert.False(Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_0));
		Assert.NotSame(menu, GUIMainMenu.Instance);
	}

	[Fact]
	public void PlayWindowMarksItsMenusByProgressAndBadgesUnspentSkillPoints()
	{
		Start();
		Done(3);
		Database.Instance.SetFloat(Database.Variable.SKILL_POINTS, 0.3f);
		Offline();
		Do("click Play");
		Assert.Null(IconOf("Story"));
		Assert.Equal("IconStar", IconOf("Items"));
		foreach (string menu in new string[] { "Free Play", "Skills", "Shop" }) Assert.True(Shown(menu).Enabled && IconOf(menu) == null);
		Assert.True(Has("+3sp"));
		Do("click Items");
		Do("click Back");
		Assert.Equal("IconStar", IconOf("Story"));
		Assert.Null(IconOf("Items"));
	}

	[Fact]
	public void StoryEnablesOnlyTheNextMissionAndStartsItsLevel()
	{
		Start();
		Done(2);
		Offline();
		CatchLevelLoads();
		Do("click Play");
		Do("click Story");
		Assert.False(Shown("Swiss Race").Enabled);
		Assert.Equal("IconCheck", IconOf("reach the finish in 60sec"));
		Assert.True(Shown("Freestyle").Enabled && Shown("get 3000 points\nreach the finish line").Enabled);
		Assert.Equal("IconStar", IconOf("get 3000 points\nreach the finish line"));
		Assert.False(Shown("Bowling Lessons").Enabled);
		Assert.Equal("IconLock", IconOf("knock over at least 4 pins"));
		Do("click Freestyle");
		Do("wait 0.5");
		Assert.Equal("Flacht", Application.loadedLevelName);
		Assert.Equal("Freestyle", LevelMission());
	}

	[Fact]
	public void FreePlayPreviewChoosesTheModeAndLoadsTheLevel()
	{
		Start();
		Done(1);
		Offline();
		CatchLevelLoads();
		Do("click Play");
		Do("click Free Play");
		Assert.Equal("IconLock", IconOf("Mini Games"));
		Assert.Equal("IconLock", IconOf("Alrotia The Game\nLevels"));
		Do("click Levels");
		Assert.Equal("IconLock", IconOf("Lausanne"));
		Do("click Flacht");
		Assert.True(Has(GUIConst.Levels.GetDescription("Flacht")));
		Assert.True(Shown("Trick").Checked);
		Do("click Back to Menu");
		Assert.False(Has("Trick"));
		Do("click Flacht");
		Do("click Race");
		Assert.True(Shown("Race").Checked && !Shown("Trick").Checked);
		Do("click Continue");
		Do("wait 0.5");
		Assert.Equal("Flacht", Application.loadedLevelName);
		Assert.Equal(GUILevelCreator.GUIType.RACE, GUILevelCreator.s_overrideGUIType);
	}

	[Fact]
	public void ItemsEquipAnotherOwnedItemOnTheCharacterAndInSkills()
	{
		Start();
		Done(3);
		Offline();
		new PlayerInventory().AddTopItem("female_top-1_pink");
		Do("click Play");
		Do("click Items");
		Do("click female_pants-1_dark");
		Assert.True(Has("No items available"));
		Do("click Ok");
		Do("hover female_top-1_blue");
		Assert.True(Has("Shabby shirt"));
		Do("click female_top-1_blue");
		Do("click female_top-1_pink");
		Assert.Equal("female_top-1_pink", new PlayerInventory().TopEquipedItem);
		Assert.Contains("top|female_top-1_pink", Parts());
		Assert.True(Player().animation.IsPlaying("item_shirt"));
		Do("hover female_top-1_pink");
		Assert.True(Has("air spin\n+1sp"));
		Do("click Back");
		Do("click Skills");
		Assert.True(Has("+1"));
	}

	[Fact]
	public void SkillBarsSpendPointsWhileAnyAreLeftAndResetGivesThemBack()
	{
		Start();
		Done(2);
		Database.Instance.SetFloat(Database.Variable.SKILL_POINTS, 0.2f);
		Offline();
		Do("click Play");
		Do("click Skills");
		Assert.True(Has("Level: 1\nXP: 0/550"));
		Do("click Speed +");
		Assert.Equal(0.1f, Database.Instance.GetFloat(Database.Variable.SPEED, 0f), 3);
		Assert.True(Has("Skill Points Left: 1"));
		Do("click Jump\\nPower +");
		Assert.True(Has("Skill Points Left: 0"));
		Assert.All(GUI.Controls.FindAll(c => c.Text == "+"), c => Assert.False(c.Enabled));
		Do("click ResetSkills");
		Assert.True(Has("Skill Points Left: 2"));
		Assert.Equal(0f, Database.Instance.GetFloat(Database.Variable.JUMP_POWER, 1f));
	}

	[Fact]
	public void ShopSellsForThePriceAndRefusesWithoutEnoughMoney()
	{
		Start();
		Done(3);
		PlayerInventory.AddMoney(20);
		Offline();
		Do("click Play");
		Do("click Shop");
		Assert.True(Has("Credit: 20$"));
		Do("click buy\\n15$");
		Assert.True(Has("Credit: 5$") && Has("owned\n15$"));
		Assert.True(new PlayerInventory().HasItem("female_top-1_pink"));
		Do("click buy\\n29$");
		Assert.True(Has("Not enough money!\n\n\n:("));
		Do("click Ok");
		// the list's last item lies below its view until the wheel turns it up
		GUIControl last = GUI.Controls.FindLast(c => c.Text.StartsWith("buy"));
		Assert.True(last.Clipped);
		Do("scroll 10");
		Assert.NotNull(TextScreen.Find(last.Text, true));
		Do("click Shoes");
		Assert.True(Has("Cheap shoes"));
	}

	[Fact]
	public void SettingsStoreAndApplyQualityVolumesAndFullscreen()
	{
		Start();
		Offline();
		GUIMainMenu menu = GUIMainMenu.Instance;
		Do("click Settings");
		Do("click Low");
		Do("wait 0.5");
		Assert.NotSame(menu, GUIMainMenu.Instance);
		Assert.True(Shown("Low").Checked);
		Assert.Equal(0f, Database.Instance.GetFloat(Database.Variable.QUALITY, -1f));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Do("type General Volume 0.3");
		Do("type Music Volume 0.1");
		Assert.Equal(0.3f, AudioListener.volume, 3);
		Assert.Equal(0.3f, Database.Instance.GetFloat(Database.Variable.GENERAL_VOLUME, -1f), 3);
		Assert.Equal(0.1f, MusicPlayer.Instance.Volume, 3);
		Assert.Equal(0.1f, Database.Instance.GetFloat(Database.Variable.GENERAL_VOLUME_MUSIC, -1f), 3);
		Do("click Switch Fullscreen");
		Assert.True(Screen.fullScreen);
	}

	[Fact]
	public void ControlsPageThroughAnimatedTutorialsAndCreditsLinkOut()
	{
		Start();
		Offline();
		Do("click Controls");
		Assert.True(Has("Movement") && Has("MoveLeft"));
		Assert.False(Shown("<<").Enabled);
		Do("wait 2.5");
		Assert.True(Has("MoveRight"));
		Do("click >>");
		Do("click >>");
		Do("click >>");
		Assert.True(Has("Grab"));
		Assert.False(Shown(">>").Enabled);
		Do("click <<");
		Assert.True(Has("Slide Trick"));
		Do("click Back");
		Do("click Credits");
		Assert.Contains(GUI.Controls, c => c.Text != null && c.Text.StartsWith("GAME BY"));
		Do("click Sponsor_Evvilia");
		Do("click Game-Site.example");
		Assert.Contains("Log: OpenURL: http://www.sponsor-three.example", Engine.Log);
		Assert.Contains("Log: OpenURL: http://www.game-site.example", Engine.Log);
	}

	[Fact]
	public void DebugOverlayOpensOnTheKeyCodeAndRunsTheListedCodes()
	{
		Start();
		foreach (string key in new string[] { "A", "W", "D", "S" }) Do("key " + key);
		Assert.StartsWith("DEBUG: ", DebugText());
		foreach (string key in "A W D S S S S S S S S S".Split(' ')) Do("key " + key);
		Assert.Contains("Log: exec: code_showCommands", Engine.Log);
		Assert.Contains("1*1*1*9*->code_showCommands", DebugText());
	}

	[Fact]
	public void ErrorMessagesQueueOneAfterAnotherAndDisappear()
	{
		Start();
		UtilityGUI.ShowErrorMessage("first");
		UtilityGUI.ShowErrorMessage("second");
		Do("wait 1");
		Assert.True(Has("first") && !Has("second"));
		Do("wait 2.5");
		Assert.True(!Has("first") && Has("second"));
		Do("wait 3.5");
		Assert.False(Has("first") || Has("second"));
	}

	[Fact]
	public void TvCyclesItsClipsAndShowsThePreviewWhileTheCameraMovesBetweenItsPoses()
	{
		Start();
		Done(1);
		Renderer tv = GameObject.Find("TV").renderer;
		Transform camera = Camera.main.transform;
		Vector3 loading = camera.position, standard = new Vector3(1.300221f, 1.207615f, 2.027778f);
		Assert.Equal("Noise", tv.sharedMaterial.name);
		Do("wait 2.5");
		Assert.Equal("AlrotiaGermanyVidMat", tv.sharedMaterial.name);
		Offline();
		Assert.False(Near(loading, standard));
		Do("wait 5");
		Assert.Equal("Noise", tv.sharedMaterial.name);
		Assert.True(Near(camera.position, standard));
		Do("wait 2");
		Assert.Equal("FBvidMat", tv.sharedMaterial.name);
		Do("click Play");
		Do("click Free Play");
		Do("click Levels");
		Do("click Flacht");
		Assert.Equal("Flacht1", tv.sharedMaterial.mainTexture.name);
		Do("wait 5");
		Assert.True(Near(camera.position, new Vector3(1.6f, 1.0f, 0.3f)));
		Do("click Back to Menu");
		Assert.Equal("Noise", tv.sharedMaterial.name);
		Do("wait 5");
		Assert.True(Near(camera.position, standard));
	}

	// ---------------------------------------------------------------- the rules behind them

	[Fact]
	public void TheFirstPlayStartsTheTutorialAndUntilThenThePlayMenusAreLocked()
	{
		Start();
		Offline();
		CatchLevelLoads();
		Do("click Play");
		Do("wait 0.5");
		Assert.Equal("Flacht", Application.loadedLevelName);
		Assert.Equal("First Try", LevelMission());
		Assert.Equal(GUIWindowType.STORY, GUIMainMenu.CurrentWindowType);
		StartAgain();
		Done(0);
		Offline();
		Do("click Play");
		Assert.Equal("IconStar", IconOf("Story"));
		foreach (string menu in new string[] { "Free Play", "Items", "Skills", "Shop" }) Assert.True(!Shown(menu).Enabled && IconOf(menu) == "IconLock");
	}

	[Fact]
	public void StoryScrollsDownToANextMissionBeyondTheVisibleRows()
	{
		Start();
		Done(7);
		Offline();
		Do("click Play");
		Do("click Story");
		Assert.True(Shown("Grab it").Enabled && !Shown("Grab it").Clipped);
		Assert.True(Shown("First Try").Clipped);
	}

	[Fact]
	public void AFinishedStoryShowsResetAndUnlocksTheOtherLevelsByPlayerLevel()
	{
		Start();
		Done(8);
		Database.Instance.SetFloat(Database.Variable.LEVEL, 8f);
		Offline();
		Assert.True(Has("Reset Game"));
		Do("click Play");
		Assert.Equal("IconCheck", IconOf("Story"));
		Do("click Free Play");
		Do("click Alrotia The Game\\nLevels");
		Assert.True(Shown("City of Darkness").Enabled && Shown("Stairway Street").Enabled);
		Assert.Equal("IconLock", IconOf("Petit Park"));
	}

	[Fact]
	public void PreviewModeDefaultsByLevelAndARadioButtonCannotBeUnchecked()
	{
		Start();
		Done(2);
		Offline();
		Do("click Play");
		Do("click Free Play");
		Do("click Levels");
		Do("click Lausanne");
		Assert.True(Shown("Race").Checked && !Shown("Trick").Checked);
		Do("click Race");
		Assert.True(Shown("Race").Checked && !Shown("Trick").Checked);
	}

	[Fact]
	public void LowerQualityDropsShadowsAndShortensTheViewAndMediumPicksAMiddleLevel()
	{
		Start();
		Offline();
		Assert.True(Player().renderer.castShadows);
		Do("click Settings");
		Do("click Medium");
		Do("wait 3");
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.False(Player().renderer.castShadows);
		Assert.Equal(250f, Camera.main.far);
	}

	[Fact]
	public void TheDebugCodeIsRefusedAfterAWrongKeyAndAfterTwentySeconds()
	{
		Start();
		foreach (string key in "A D W D S".Split(' ')) Do("key " + key);
		Assert.Null(DebugText());
		Do("wait 20");
		foreach (string key in "A W D S".Split(' ')) Do("key " + key);
		Assert.Null(DebugText());
		Assert.Null(GameObject.Find("GUIDebug"));
	}
}
