// The menu jobs, driven as the example starts the game: the scene "Menu" and the text screen's
// commands; then the rules behind them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	// ---------------------------------------------------------------- helpers

	/// <summary>The level scenes are not the menu's: a level load only sets the loaded level name.</summary>
	static void CatchLevelLoads()
	{
		Action<string> build = Engine.SceneBuilder;
		// The earlier builder is captured first, so a load of "Menu" still builds the scene while
		// every other name builds nothing.
		Engine.SceneBuilder = delegate(string name) { if (name == "Menu") build(name); };
	}

	static void Do(string command) { TestSetup.Do(command); }
	static GUIControl Shown(string text) { return TextScreen.Find(text, false); }
	static bool Has(string text) { return Shown(text) != null; }
	static string Title() { return GUI.Controls.Find(c => c.Style == "WindowTitle").Text; }
	/// <summary>
	/// Gives null while no Debug-styled control is drawn, that is, while the overlay is closed.
	/// </summary>
	static string DebugText() { GUIControl c = GUI.Controls.Find(x => x.Style == "Debug"); return c == null ? null : c.Text; }
	static GameObject Player() { return GameObject.FindWithTag("Player"); }
	static string[] Parts() { return Player().GetComponent<SkinnedMeshRenderer>().sharedMaterials.Select(m => m.name.Replace(" (Instance)", "")).ToArray(); }
	/// <summary>
	/// Reads the private static s_levelMission of GUILevelBase by reflection and gives the
	/// mission's Name.
	/// </summary>
	static string LevelMission() { return ((GUIMissionBase)typeof(GUILevelBase).GetField("s_levelMission", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Name; }
	/// <summary>
	/// Camera poses count as reached within 0.05 units.
	/// </summary>
	static bool Near(Vector3 a, Vector3 b) { return Vector3.Distance(a, b) < 0.05f; }

	/// <summary>The icon drawn with the control showing text (lock, star or check), or null.</summary>
	static string IconOf(string text)
	{
		// The icon is taken as the control drawn right after the text control, and only when that
		// one is a texture, whose Text holds the icon's name.
		int i = GUI.Controls.IndexOf(Shown(text)) + 1;
		return i < GUI.Controls.Count && GUI.Controls[i].Kind == "Texture" ? GUI.Controls[i].Text : null;
	}

	// ---------------------------------------------------------------- one test a job

	[Fact]
	public void FirstStartShowsLoginAndPlayOfflineOpensTheMainMenu()
	{
		TestSetup.Load("Menu");
		Assert.Equal("Login", Title());
		Do("click Login");
		// Logging in with both fields empty brings up the prompt.
		Assert.True(Has("Please enter\nname and password!"));
		Do("click Ok");
		Do("type Name: rider");
		Do("click Sign up");
		// A name alone is still not enough.
		Assert.True(Has("Please enter\nname and password!"));
		Do("click Ok");
		Do("click Play offline");
		Assert.True(Has("Offline, are you sure?"));
		Do("click Yes play offline");
		Assert.Equal("Main Menu", Title());
		// Playing offline stores the character config under a key made from "0_" and the
		// variable's number.
		Assert.True(PlayerPrefs.HasKey("0_" + (int)Database.Variable.CHARACTER_GENERATOR_CONFIG));
	}

	[Fact]
	public void RememberedNameAndPasswordComeBackOnTheNextStartAndForgottenOnesDoNot()
	{
		TestSetup.Load("Menu");
		Do("type Name: rider1");
		Do("type Password: secret");
		Do("click remember name");
		Do("click remember password");
		Do("click Login");
		TestSetup.Load("Menu", true);
		// The password comes back masked, one star per character: "secret" has six.
		Assert.True(Has("rider1") && Has("******"));
		Assert.True(Shown("remember name").Checked && Shown("remember password").Checked);
		Do("click remember name");
		Do("click remember password");
		TestSetup.Load("Menu", true);
		// Unchecking both boxes before the next start leaves both fields empty then.
		Assert.False(Has("rider1") || Has("******"));
		Assert.False(Shown("remember name").Checked || Shown("remember password").Checked);
	}

	[Fact]
	public void CharacterCreationChangesTheCharacterAndItsSavedConfig()
	{
		TestSetup.Load("Menu");
		Do("click Play offline");
		Do("click Yes play offline");
		Assert.Contains(GUI.Controls, c => c.Text != null && c.Text.Contains("Loading"));
		// While the character loads, Gender cannot be changed.
		Assert.False(Shown("Gender").Enabled);
		Do("wait 3");
		Assert.DoesNotContain(GUI.Controls, c => c.Text != null && c.Text.Contains("Loading"));
		Do("click Head >");
		Do("click Eyes >");
		Do("click Hair <");
		// The three arrow clicks are saved to the config string at once.
		Assert.Equal("female|eyes|female_eyes_green|face|female_face-2|hair|female_hair-2_blond", Database.Instance.CharacterGeneratorConfigString);
		Assert.Contains("face|female_face-2", Parts());
		Do("click Gender >");
		// Switching gender swaps the whole config for the male default.
		Assert.Equal(Database.DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_MALE, Database.Instance.CharacterGeneratorConfigString);
		Assert.Contains("hair|male_hair-1_brown", Parts());
		Do("click Rotation <");
		// The Rotation arrow turns the character about y, here to 20 degrees.
		Assert.Equal(20f, Player().transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void MainMenuOpensItsWindowsAndResetWipesTheProgress()
	{
		TestSetup.Offline(0);
		foreach (string window in new string[] { "Settings", "Controls", "Credits" })
		{
			Do("click " + window);
			Assert.Equal(window, Title());
			Do("click Back");
		}
		Do("click More Games");
		Assert.Contains("Log: OpenURL: http://www.downhill-studio.example/", Engine.Log);
		// With no mission done and no key held, Reset Game is not offered.
		Assert.False(Has("Reset Game"));
		Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0, true);
		GUIMainMenu menu = GUIMainMenu.Instance;
		// Holding R brings up Reset Game for the click.
		Do("hold R");
		Do("click Reset Game");
		Do("release R");
		Assert.False(Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_0));
		// A new GUIMainMenu instance shows the menu was rebuilt after the reset.
		Assert.NotSame(menu, GUIMainMenu.Instance);
	}

	[Fact]
	public void PlayWindowMarksItsMenusByProgressAndBadgesUnspentSkillPoints()
	{
		TestSetup.Offline(3);
		// Skill points are stored as tenths: 0.3 shows as "+3sp".
		Database.Instance.SetFloat(Database.Variable.SKILL_POINTS, 0.3f);
		Do("click Play");
		Assert.Null(IconOf("Story"));
		// The star marks the menu that is new to the player.
		Assert.Equal("IconStar", IconOf("Items"));
		foreach (string menu in new string[] { "Free Play", "Skills", "Shop" }) Assert.True(Shown(menu).Enabled && IconOf(menu) == null);
		Assert.True(Has("+3sp"));
		Do("click Items");
		Do("click Back");
		// After Items has been visited its star is gone and Story gets it instead.
		Assert.Equal("IconStar", IconOf("Story"));
		Assert.Null(IconOf("Items"));
		Assert.True(Has("+3sp"));
	}

	[Fact]
	public void StoryEnablesOnlyTheNextMissionAndStartsItsLevel()
	{
		TestSetup.Offline(2);
		CatchLevelLoads();
		Do("click Play");
		Do("click Story");
		// A mission already done is disabled and shows a check; the next one is enabled with a
		// star; later ones are locked.
		Assert.False(Shown("Swiss Race").Enabled);
		Assert.Equal("IconCheck", IconOf("reach the finish in 60sec"));
		Assert.True(Shown("Freestyle").Enabled && Shown("get 3000 points\nreach the finish line").Enabled);
		Assert.Equal("IconStar", IconOf("get 3000 points\nreach the finish line"));
		Assert.False(Shown("Bowling Lessons").Enabled);
		Assert.Equal("IconLock", IconOf("knock over at least 4 pins"));
		Do("click Freestyle");
		Do("wait 0.5");
		Assert.Equal("Flacht", Application.loadedLevelName);
		// The level is started with the chosen mission attached.
		Assert.Equal("Freestyle", LevelMission());
	}

	[Fact]
	public void FreePlayPreviewChoosesTheModeAndLoadsTheLevel()
	{
		TestSetup.Offline(1);
		CatchLevelLoads();
		Do("click Play");
		Do("click Free Play");
		Assert.Equal("IconLock", IconOf("Mini Games"));
		Assert.Equal("IconLock", IconOf("Alrotia The Game\nLevels"));
		Do("click Levels");
		Assert.Equal("IconLock", IconOf("Lausanne"));
		Do("click Flacht");
		Assert.True(Has(GUIConst.Levels.GetDescription("Flacht")));
		// Flacht's preview starts with Trick chosen.
		Assert.True(Shown("Trick").Checked);
		Do("click Back to Menu");
		// Back to Menu closes the preview, so its mode buttons are gone.
		Assert.False(Has("Trick"));
		Do("click Flacht");
		Do("click Race");
		Assert.True(Shown("Race").Checked && !Shown("Trick").Checked);
		Do("click Continue");
		Do("wait 0.5");
		Assert.Equal("Flacht", Application.loadedLevelName);
		// The mode picked in the preview is handed to the level as the GUI type to use.
		Assert.Equal(GUILevelCreator.GUIType.RACE, GUILevelCreator.s_overrideGUIType);
	}

	[Fact]
	public void ItemsEquipAnotherOwnedItemOnTheCharacterAndInSkills()
	{
		TestSetup.Offline(3);
		new PlayerInventory().AddTopItem("female_top-1_pink");
		Do("click Play");
		Do("click Items");
		Do("click female_pants-1_dark");
		// With no other pants owned the slot offers nothing.
		Assert.True(Has("No items available"));
		Do("click Ok");
		Do("hover female_top-1_blue");
		// Hovering an item shows its description.
		Assert.True(Has("Shabby shirt"));
		Do("click female_top-1_blue");
		Do("click female_top-1_pink");
		Assert.Equal("female_top-1_pink", new PlayerInventory().TopEquipedItem);
		Assert.Contains("top|female_top-1_pink", Parts());
		// Equipping plays the shirt animation on the character.
		Assert.True(Player().animation.IsPlaying("item_shirt"));
		Do("hover female_top-1_pink");
		// The pink top's bonus shows on hover and, once equipped, appears in Skills as +1.
		Assert.True(Has("air spin\n+1sp"));
		Do("click Back");
		Do("click Skills");
		Assert.True(Has("+1"));
	}

	[Fact]
	public void SkillBarsSpendPointsWhileAnyAreLeftAndResetGivesThemBack()
	{
		TestSetup.Load("Menu");
		TestSetup.Done(2);
		Database.Instance.SetFloat(Database.Variable.SKILL_POINTS, 0.2f);
		TestSetup.PlayOffline();
		Do("click Play");
		Do("click Skills");
		Assert.True(Has("Level: 1\nXP: 0/550"));
		Do("click Speed +");
		// One point spent adds 0.1 to the skill, compared to 3 decimals.
		Assert.Equal(0.1f, Database.Instance.GetFloat(Database.Variable.SPEED, 0f), 3);
		Assert.True(Has("Skill Points Left: 1"));
		Do("click Jump\\nPower +");
		Assert.True(Has("Skill Points Left: 0"));
		// With no points left every "+" button is disabled.
		Assert.All(GUI.Controls.FindAll(c => c.Text == "+"), c => Assert.False(c.Enabled));
		Do("click ResetSkills");
		Assert.True(Has("Skill Points Left: 2"));
		// Reading with a default of 1 shows the reset wrote 0 rather than leaving the value unset.
		Assert.Equal(0f, Database.Instance.GetFloat(Database.Variable.JUMP_POWER, 1f));
	}

	[Fact]
	public void ShopSellsForThePriceAndRefusesWithoutEnoughMoney()
	{
		TestSetup.Load("Menu");
		TestSetup.Done(3);
		PlayerInventory.AddMoney(20);
		TestSetup.PlayOffline();
		Do("click Play");
		Do("click Shop");
		Assert.True(Has("Credit: 20$"));
		Do("click buy\\n15$");
		// 20$ less the 15$ price leaves 5$, and the item is then listed as owned.
		Assert.True(Has("Credit: 5$") && Has("owned\n15$"));
		Assert.True(new PlayerInventory().HasItem("female_top-1_pink"));
		Do("click buy\\n29$");
		// At 29$ with only 5$ left the buy is refused.
		Assert.True(Has("Not enough money!\n\n\n:("));
		Do("click Ok");
		// the list's last item lies below its view until the wheel turns it up
		GUIControl last = GUI.Controls.FindLast(c => c.Text.StartsWith("buy"));
		Assert.True(last.Clipped);
		Do("scroll 10");
		// Passing true lets the search find the control even where it was clipped before the
		// scroll.
		Assert.NotNull(TextScreen.Find(last.Text, true));
		Do("click Shoes");
		Assert.True(Has("Cheap shoes"));
	}

	[Fact]
	public void SettingsStoreAndApplyQualityVolumesAndFullscreen()
	{
		TestSetup.Offline(0);
		GUIMainMenu menu = GUIMainMenu.Instance;
		Do("click Settings");
		Do("click Low");
		Do("wait 0.5");
		// Changing quality rebuilds the menu, so the instance is new.
		Assert.NotSame(menu, GUIMainMenu.Instance);
		Assert.True(Shown("Low").Checked);
		// Low is stored as quality 0 and applied as level 0.
		Assert.Equal(0f, Database.Instance.GetFloat(Database.Variable.QUALITY, -1f));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Do("type General Volume 0.3");
		Do("type Music Volume 0.1");
		Assert.Equal(0.3f, AudioListener.volume, 3);
		Assert.Equal(0.3f, Database.Instance.GetFloat(Database.Variable.GENERAL_VOLUME, -1f), 3);
		// The music volume is held apart from the general volume and stored under its own
		// variable.
		Assert.Equal(0.1f, MusicPlayer.Instance.Volume, 3);
		Assert.Equal(0.1f, Database.Instance.GetFloat(Database.Variable.GENERAL_VOLUME_MUSIC, -1f), 3);
		Do("click Switch Fullscreen");
		// Going fullscreen here gives a width of 800.
		Assert.True(Screen.fullScreen && Screen.width == 800);
		Do("click Switch Fullscreen");
		Assert.False(Screen.fullScreen);
	}

	[Fact]
	public void ControlsPageThroughAnimatedTutorialsAndCreditsLinkOut()
	{
		TestSetup.Offline(0);
		Do("click Controls");
		Assert.True(Has("Movement") && Has("MoveLeft"));
		// On the first page the back arrow is disabled.
		Assert.False(Shown("<<").Enabled);
		Do("wait 2.5");
		// Each tutorial animates by itself: 2.5 s later the next frame is shown.
		Assert.True(Has("MoveRight"));
		Do("click >>");
		Do("click >>");
		Do("click >>");
		Assert.True(Has("Grab"));
		// Three pages on is the last one, where the forward arrow is disabled.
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
		TestSetup.Load("Menu");
		// A W D S opens the overlay.
		foreach (string key in new string[] { "A", "W", "D", "S" }) Do("key " + key);
		Assert.StartsWith("DEBUG: ", DebugText());
		foreach (string key in "A W D S S S S S S S S S".Split(' ')) Do("key " + key);
		Assert.Contains("Log: exec: code_showCommands", Engine.Log);
		// The overlay lists the code entered, here with its command.
		Assert.Contains("1*1*1*9*->code_showCommands", DebugText());
		// once open it outlives its window and a level load, and the new scene's overlay gives way to it
		Do("wait 20");
		Engine.LoadLevelNow("Menu");
		Do("wait 0.5");
		Assert.StartsWith("DEBUG: ", DebugText());
		// Only one GUIDebug is left after the reload, the one opened earlier.
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(GUIDebug)));
	}

	[Fact]
	public void ErrorMessagesQueueOneAfterAnotherAndDisappear()
	{
		TestSetup.Load("Menu");
		UtilityGUI.ShowErrorMessage("first");
		UtilityGUI.ShowErrorMessage("second");
		Do("wait 1");
		// Messages wait their turn: at 1 s only the first is up.
		Assert.True(Has("first") && !Has("second"));
		Do("wait 2.5");
		// By 3.5 s the first has gone and the second shows.
		Assert.True(!Has("first") && Has("second"));
		Do("wait 3.5");
		// By 7 s both have gone.
		Assert.False(Has("first") || Has("second"));
	}

	[Fact]
	public void TvCyclesItsClipsAndShowsThePreviewWhileTheCameraMovesBetweenItsPoses()
	{
		TestSetup.Load("Menu");
		TestSetup.Done(1);
		Renderer tv = GameObject.Find("TV").renderer;
		Transform camera = Camera.main.transform;
		Vector3 loading = camera.position, standard = new Vector3(1.300221f, 1.207615f, 2.027778f);
		// The TV starts on noise and switches to a clip material after 2.5 s.
		Assert.Equal("Noise", tv.sharedMaterial.name);
		Do("wait 2.5");
		Assert.Equal("AlrotiaGermanyVidMat", tv.sharedMaterial.name);
		TestSetup.PlayOffline();
		// Playing offline starts the camera at its loading pose, away from the standard one.
		Assert.False(Near(loading, standard));
		Do("wait 5");
		Assert.Equal("Noise", tv.sharedMaterial.name);
		// Five seconds later the camera has reached the standard pose and the TV shows noise
		// between clips.
		Assert.True(Near(camera.position, standard));
		Do("wait 2");
		Assert.Equal("FBvidMat", tv.sharedMaterial.name);
		Do("click Play");
		Do("click Free Play");
		Do("click Levels");
		Do("click Flacht");
		// Opening a level's preview puts that level's picture on the TV.
		Assert.Equal("Flacht1", tv.sharedMaterial.mainTexture.name);
		Do("wait 5");
		Assert.True(Near(camera.position, new Vector3(1.6f, 1.0f, 0.3f)));
		Do("click Back to Menu");
		// Closing the preview returns the TV to noise and, 5 s later, the camera to its standard
		// pose.
		Assert.Equal("Noise", tv.sharedMaterial.name);
		Do("wait 5");
		Assert.True(Near(camera.position, standard));
	}

	// ---------------------------------------------------------------- the rules behind them

	[Fact]
	public void TheFirstPlayStartsTheTutorialAndUntilThenThePlayMenusAreLocked()
	{
		TestSetup.Offline(0);
		CatchLevelLoads();
		Do("click Play");
		Do("wait 0.5");
		// With no mission done, Play goes straight to the tutorial level with its mission, and
		// Story is kept as the current window.
		Assert.Equal("Flacht", Application.loadedLevelName);
		Assert.Equal("First Try", LevelMission());
		Assert.Equal(GUIWindowType.STORY, GUIMainMenu.CurrentWindowType);
		TestSetup.Load("Menu", true); // the next start, on the PlayerPrefs as stored
		TestSetup.Done(0);
		TestSetup.PlayOffline();
		Do("click Play");
		Assert.Equal("IconStar", IconOf("Story"));
		// Until the tutorial is done, Story has the star and every other play menu is locked.
		foreach (string menu in new string[] { "Free Play", "Items", "Skills", "Shop" }) Assert.True(!Shown(menu).Enabled && IconOf(menu) == "IconLock");
	}

	[Fact]
	public void StoryScrollsDownToANextMissionBeyondTheVisibleRows()
	{
		TestSetup.Offline(7);
		Do("click Play");
		Do("click Story");
		// The next mission is scrolled into view, so the first row falls outside it.
		Assert.True(Shown("Grab it").Enabled && !Shown("Grab it").Clipped);
		Assert.True(Shown("First Try").Clipped);
	}

	[Fact]
	public void AFinishedStoryShowsResetAndUnlocksTheOtherLevelsByPlayerLevel()
	{
		TestSetup.Load("Menu");
		TestSetup.Done(8);
		Database.Instance.SetFloat(Database.Variable.LEVEL, 8f);
		TestSetup.PlayOffline();
		// Once all eight missions are done, Reset Game is shown without holding R.
		Assert.True(Has("Reset Game"));
		Do("click Play");
		Assert.Equal("IconCheck", IconOf("Story"));
		Do("click Free Play");
		Do("click Alrotia The Game\\nLevels");
		// Player level 8 unlocks these two levels while Petit Park stays locked.
		Assert.True(Shown("City of Darkness").Enabled && Shown("Stairway Street").Enabled);
		Assert.Equal("IconLock", IconOf("Petit Park"));
	}

	[Fact]
	public void PreviewModeDefaultsByLevelAndARadioButtonCannotBeUnchecked()
	{
		TestSetup.Offline(2);
		Do("click Play");
		Do("click Free Play");
		Do("click Levels");
		Do("click Lausanne");
		// Lausanne's preview starts with Race chosen.
		Assert.True(Shown("Race").Checked && !Shown("Trick").Checked);
		Do("click Race");
		// Clicking the checked radio button leaves it checked.
		Assert.True(Shown("Race").Checked && !Shown("Trick").Checked);
	}

	[Fact]
	public void LowerQualityDropsShadowsAndShortensTheViewAndMediumPicksAMiddleLevel()
	{
		TestSetup.Offline(0);
		// Shadows are on at the start.
		Assert.True(Player().renderer.castShadows);
		Do("click Settings");
		Do("click Medium");
		Do("wait 3");
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.False(Player().renderer.castShadows);
		// Medium sets quality level 2, turns off the player's shadows and shortens the camera's
		// view to 250.
		Assert.Equal(250f, Camera.main.far);
	}

	[Fact]
	public void TheDebugCodeIsRefusedAfterAWrongKeyAndAfterTwentySeconds()
	{
		TestSetup.Load("Menu");
		foreach (string key in "A D W D S".Split(' ')) Do("key " + key);
		// One wrong key in the sequence opens nothing.
		Assert.Null(DebugText());
		Do("wait 20");
		foreach (string key in "A W D S".Split(' ')) Do("key " + key);
		Assert.Null(DebugText());
		// After 20 s even the right keys open nothing, and no GUIDebug object exists.
		Assert.Null(GameObject.Find("GUIDebug"));
	}
}
