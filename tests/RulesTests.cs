// Rules of the saved data: Database profiles and saved-game format, progress unlocks, the item
// catalogue, the inventory with its boosts, and XP, money and level-ups.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RulesTests
{
	/// <summary>
	/// Money is a per-profile variable; the first test finds it under PlayerPrefs key 37 with the
	/// profile prefix, while the saved-game format uses id 27 for it.
	/// </summary>
	const Database.Variable MONEY = Database.Variable.MONEY;

	[Fact]
	public void ProfileDataIsKeptPerProfileWhileDeviceSettingsAreShared()
	{
		TestSetup.Fresh();
		Database db = Database.Instance;
		// Account name is a device setting, so it is kept under one unprefixed key and reads the
		// same from either profile.
		db.SetString(Database.Variable.ACCOUNT_NAME, "bob");
		db.SetFloat(MONEY, 7);
		// Switching to the online profile changes the key prefix, so the money written locally is
		// not seen here and the default 0 comes back.
		Database.IsLocalProfile = false;
		Assert.Equal(0f, db.GetFloat(MONEY, 0));
		db.SetFloat(MONEY, 9);
		Assert.Equal("bob", db.GetString(Database.Variable.ACCOUNT_NAME, ""));
		// Back on the local profile the 7 written first is still there, because the online 9 went
		// to its own key.
		Database.IsLocalProfile = true;
		Assert.Equal(7f, db.GetFloat(MONEY, 0));
		// the stored keys: no prefix for device settings, "0_" local, "1_" online (what LoadSavedGame writes)
		Assert.Equal("bob", PlayerPrefs.GetString("1"));
		Assert.Equal(7f, PlayerPrefs.GetFloat("0_37"));
		Assert.Equal(9f, PlayerPrefs.GetFloat("1_37"));
	}

	[Fact]
	public void OnlyChangedWritesSaveAndTellWhetherOnlyDeviceSettingsChanged()
	{
		TestSetup.Fresh();
		Database db = Database.Instance;
		List<bool> saves = new List<bool>();
		// OnSave is called for each write that changes a stored value, with true when only device
		// settings changed, as QUALITY does here.
		db.OnSave = saves.Add;
		db.SetFloat(Database.Variable.QUALITY, 1);
		// Writing the same value again leaves the stored value as it is, so no save is recorded.
		db.SetFloat(Database.Variable.QUALITY, 1);
		db.SetBool(Database.Variable.IS_MISSION_DONE_0, true);
		db.SetBool(Database.Variable.IS_MISSION_DONE_0, true);
		db.SetString(Database.Variable._LAST, "marker");
		db.Reset(MONEY);
		db.Reset(Database.Variable.IS_MISSION_DONE_0);
		// Nine writes give three saves: the first QUALITY write reports true, the other two report
		// profile data, and repeated equal values add none.
		Assert.Equal(new[] { true, false, false }, saves);
		Assert.False(db.GetBool(Database.Variable.IS_MISSION_DONE_0));
		// A bool read of a variable that holds the string "marker" gives true.
		Assert.True(db.GetBool(Database.Variable._LAST));
	}

	[Fact]
	public void AnOlderVersionWipesEveryPreferenceOnStart()
	{
		TestSetup.Fresh();
		Database db = Database.Instance;
		db.SetString(Database.Variable.ACCOUNT_NAME, "bob");
		db.SetFloat(MONEY, 50);
		db.SetBool(Database.Variable.IS_TOUCH_CTRL_MODE, false);
		// Storing a version older than the running one (10, per the assertion below) makes the
		// next start delete every PlayerPrefs key.
		db.SetFloat(Database.Variable.VERSION, 9);
		TestSetup.Restart();
		db = Database.Instance;
		Assert.Equal("", db.GetString(Database.Variable.ACCOUNT_NAME, ""));
		Assert.Equal(0f, db.GetFloat(MONEY, 0));
		// Touch control mode comes back at its default of true, and the version is rewritten as
		// the current 10.
		Assert.True(db.GetBool(Database.Variable.IS_TOUCH_CTRL_MODE));
		Assert.Equal(10f, db.GetFloat(Database.Variable.VERSION, -1));

		// With the stored version now current, a restart keeps what is stored.
		db.SetString(Database.Variable.ACCOUNT_NAME, "bob");
		TestSetup.Restart();
		Assert.Equal("bob", Database.Instance.GetString(Database.Variable.ACCOUNT_NAME, ""));
	}

	[Fact]
	public void SavedGameLoadsIntoTheOnlineProfileSkippingMalformedEntries()
	{
		TestSetup.Fresh();
		Database db = Database.Instance;
		db.SetFloat(Database.Variable.QUALITY, 1);
		db.SetFloat(MONEY, 7);
		Database.IsLocalProfile = false;
		// This level of 5 in the online profile does not survive the load, which reads it back as
		// the default 1.
		db.SetFloat(Database.Variable.LEVEL, 5);
		Engine.Log.Clear();

		// Entries are split on ';' and read as id#value#type, with type s, i or f. Id 1 holds the
		// character string, ids 4 and 5 are missions 0 and 1, and id 27 is money. "oops" and
		// "21#3#x" are logged and skipped.
		db.LoadSavedGame("1#male|eyes#s;oops;4#1#i;21#3#x;27#2.5#f;5#1#i");
		Assert.False(Database.IsLocalProfile);
		Assert.Equal("male|eyes", db.CharacterGeneratorConfigString);
		Assert.True(db.GetBool(Database.Variable.IS_MISSION_DONE_0));
		Assert.True(db.GetBool(Database.Variable.IS_MISSION_DONE_1));
		Assert.Equal(2.5f, db.GetFloat(MONEY, 0));
		Assert.Equal(1f, db.GetFloat(Database.Variable.LEVEL, 1));
		Assert.Contains("Error: LoadSavedGame: format error: oops", Engine.Log);
		Assert.Contains("Error: LoadSavedGame: undefined type: 21#3#x", Engine.Log);
		// Written back, the entries come out ordered by id, and the malformed ones are dropped.
		Assert.Equal("1#male|eyes#s;4#1#i;5#1#i;27#2.5#f", db.SavedGameString());
		// QUALITY is a device setting, so it survives the load.
		Assert.Equal(1f, db.GetFloat(Database.Variable.QUALITY, 0));
		Database.IsLocalProfile = true;
		// The local profile writes only what it holds, which is the money of 7 set at the start.
		Assert.Equal("27#7#f", db.SavedGameString());

		// a non-numeric id stops the load at that entry
		Assert.Throws<FormatException>(delegate { db.LoadSavedGame("6#1#i;x#1#i;7#1#i"); });
		// The entry before the bad id is already stored, and the entry after it is never read.
		Assert.True(db.GetBool(Database.Variable.IS_MISSION_DONE_2));
		Assert.False(db.GetBool(Database.Variable.IS_MISSION_DONE_3));
		Assert.False(db.GetBool(Database.Variable.IS_MISSION_DONE_0));
	}

	[Fact]
	public void StoryMissionsUnlockTheMenusInTurn()
	{
		TestSetup.Fresh();
		List<string> unlocked = new List<string>();
		// Each pass records the unlocks before it marks mission i done, so entry i shows the state
		// after i missions.
		for (int i = 0; i < 8; i++)
		{
			unlocked.Add(string.Join(",", new[] {
				DatabaseHelper.IsFreePlayUnlocked ? "free" : null, DatabaseHelper.IsSkillsUnlocked ? "skills" : null,
				DatabaseHelper.IsItemsUnlocked ? "items" : null, DatabaseHelper.IsShopUnlocked ? "shop" : null,
				DatabaseHelper.IsMiniGamesUnlocked ? "mini" : null, DatabaseHelper.IsGlobalRankingUnlocked ? "rank" : null,
				DatabaseHelper.IsStoryDone ? "story" : null }.Where(s => s != null).ToArray()));
			Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0 + i, true);
		}
		// The third mission opens items and shop together, and after the fifth no menu is added;
		// the story counts as done only once all eight are done.
		Assert.Equal(new[] { "", "free", "free,skills", "free,skills,items,shop", "free,skills,items,shop,mini",
			"free,skills,items,shop,mini,rank", "free,skills,items,shop,mini,rank", "free,skills,items,shop,mini,rank" }, unlocked);
		Assert.True(DatabaseHelper.IsStoryDone);
		// Clearing the first mission takes the story back to unfinished.
		Database.Instance.SetBool(Database.Variable.IS_MISSION_DONE_0, false);
		Assert.False(DatabaseHelper.IsStoryDone);
	}

	[Fact]
	public void ItemCatalogueFollowsTheCharactersGender()
	{
		TestSetup.Fresh();
		// A fresh profile uses the female character, so the catalogue holds female_ items.
		Assert.True(DatabaseHelper.IsFemale);
		ItemDescription[][] shop = DatabaseHelper.GetShopItems();
		// There is one item array per tab name: three tabs holding 7, 7 and 6 items.
		Assert.Equal(DatabaseHelper.GetShopTabNames().Length, shop.Length);
		Assert.Equal(new[] { 7, 7, 6 }, shop.Select(tab => tab.Length));
		Assert.Equal(new[] { 0, 15, 29, 99, 599, 999, 1499 }, shop[0].Select(item => item.Price));
		Assert.Equal("female_top-1_blue", DatabaseHelper.GetInitialTop());
		Assert.Equal("Shabby shirt", shop[0][0].Description);
		// Items of the other gender are not in the lookup at all, so GetItem throws.
		Assert.Throws<KeyNotFoundException>(delegate { DatabaseHelper.GetItem("male_top-1_blue"); });

		// Setting the male default config switches the whole catalogue with no other call.
		Database.Instance.CharacterGeneratorConfigString = Database.DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_MALE;
		Assert.Equal("Shabby t-shirt", DatabaseHelper.GetItem("male_top-1_blue").Description);
		Assert.Equal("male_shoes-1_black", DatabaseHelper.GetShopItems()[2][0].ID);
		Assert.Throws<KeyNotFoundException>(delegate { DatabaseHelper.GetItem("female_top-1_blue"); });
	}

	[Fact]
	public void ItemBoostsCountTenthsPerSkillPointOfTheirType()
	{
		TestSetup.Fresh();
		ItemDescription[] tops = DatabaseHelper.GetShopItems()[0];
		ItemDescription nimike = tops[5];
		// A boost gives 0.1 per skill point of its own type and 0 for any other type: 2 points of
		// air spin give 0.2 and 1 point of speed gives 0.1.
		Assert.Equal(0.2f, nimike.Boosts.Sum(b => b.GetBoost(BoostType.AIR_SPIN)), 4);
		Assert.Equal(0.1f, nimike.Boosts.Sum(b => b.GetBoost(BoostType.SPEED)), 4);
		Assert.Equal(0f, nimike.Boosts.Sum(b => b.GetBoost(BoostType.JUMP_POWER)));
		Assert.Equal("ground spin&grip\n+1sp", DatabaseHelper.GetShopItems()[1][1].Boosts[0].ToString());
		// The first, second and sixth tops are tinted white, green and magenta.
		Assert.Equal(new[] { Color.white, Color.green, new Color(1f, 0f, 1f) }, new[] { tops[0].TintColor, tops[1].TintColor, nimike.TintColor });

		// Skill variables map to boost types, and the two rotation-speed variables map to the spin
		// types.
		Assert.Equal(BoostType.SPEED, DatabaseHelper.VariableToBoostType(Database.Variable.SPEED));
		Assert.Equal(BoostType.GROUND_SPIN__GRIP, DatabaseHelper.VariableToBoostType(Database.Variable.GROUND_ROT_SPEED));
		Assert.Equal(BoostType.JUMP_POWER, DatabaseHelper.VariableToBoostType(Database.Variable.JUMP_POWER));
		Assert.Equal(BoostType.AIR_SPIN, DatabaseHelper.VariableToBoostType(Database.Variable.AIR_ROT_SPEED));
	}

	[Fact]
	public void InventoryAddsEquipsAndSumsTheBoostsOfWornItems()
	{
		TestSetup.Fresh();
		Engine.Log.Clear();
		// The male config is set before the inventory is built, so its starting items are the male
		// ones.
		Database.Instance.CharacterGeneratorConfigString = Database.DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_MALE;
		PlayerInventory inv = new PlayerInventory();
		Assert.Equal("|top|male_top-1_blue|pants|male_pants-1_dark|shoes|male_shoes-1_black", inv.EquipedItemsString);
		Assert.Equal(0f, inv.GetBoost(BoostType.SPEED));

		inv.AddTopItem("male_top-2_nimike");
		// Adding an item that is already owned does not add it a second time.
		inv.AddTopItem("male_top-2_nimike");
		inv.AddPantsItem("male_pants-2_globalgrinds");
		Assert.Equal(new[] { "male_top-1_blue", "male_top-2_nimike" }, inv.TopItems);
		inv.EquipItem(PlayerInventory.CATEGORY_TOP, "male_top-2_nimike");
		inv.EquipPantsItem("male_pants-2_globalgrinds");
		// Equipping shoes that are not owned logs an error and leaves the shoes as they were.
		inv.EquipShoesItem("male_shoes-2_red");
		Assert.Contains("Error: EquipItem item not found!", Engine.Log);
		// Equipment is stored as each category's index into its owned list: top 1, pants 1, shoes
		// 0.
		Assert.Equal("1|1|0", Database.Instance.GetString(Database.Variable.EQUIPED_ITEMS, ""));
		// The starting items gave 0 speed and the nimike top gives 0.1, so the pants add the other
		// 0.2.
		Assert.Equal(0.3f, inv.GetBoost(BoostType.SPEED), 4);
		Assert.True(inv.HasItem("male_pants-2_globalgrinds"));
		Assert.False(inv.HasItem("male_shoes-2_red"));

		// A second inventory reads the equipment back from the stored indexes.
		PlayerInventory worn = new PlayerInventory();
		Assert.Equal("male_top-2_nimike", worn.GetEquipedItem(PlayerInventory.CATEGORY_TOP));
		Assert.Equal("male_shoes-1_black", worn.GetEquipedItem("hat"));
		Assert.Equal(0.2f, worn.GetBoost(BoostType.AIR_SPIN), 4);
		Assert.Equal(0.3f, worn.GetBoost(BoostType.SPEED), 4);
		Assert.Equal(0.2f, worn.GetBoost(BoostType.GROUND_SPIN__GRIP), 4);
		Assert.Equal(0f, worn.GetBoost(BoostType.JUMP_POWER));

		// Reset gives back the starting items and equipment
		PlayerInventory.AddMoney(30);
		worn.Reset();
		Assert.Equal(new[] { "male_top-1_blue" }, worn.TopItems);
		Assert.Equal("male_top-1_blue", worn.TopEquipedItem);
		// Reset keeps the money, so the 30 added before it is still there.
		Assert.Equal(30, worn.Money);
	}

	[Fact]
	public void MoneyIsStoredAsAFloatAndAddedWholly()
	{
		TestSetup.Fresh();
		PlayerInventory inv = new PlayerInventory();
		// The stored 41.95 is rounded to 42 before the 8 is added, giving 50.
		Database.Instance.SetFloat(MONEY, 41.95f);
		PlayerInventory.AddMoney(8);
		Assert.Equal(50f, Database.Instance.GetFloat(MONEY, 0));
		// This inventory was built before these writes and still shows 0.
		Assert.Equal(0, inv.Money);
		// A negative amount subtracts: 50 - 15 = 35.
		PlayerInventory.AddMoney(-15);
		Assert.Equal(35, new PlayerInventory().Money);
	}

	[Fact]
	public void XpConvertsToMoneyAndRespectRoundedToNearest()
	{
		Assert.Equal(new[] { 0, 1, 5 }, new[] { 0, 10, 100 }.Select(UtilityRPG.XPtoMoney));
		Assert.Equal(new[] { 0, 1, 23 }, new[] { 0, 3, 100 }.Select(UtilityRPG.XPtoRespect));
	}

	[Fact]
	public void XpFillsALevelAndCarriesTheRestIntoTheNext()
	{
		TestSetup.Fresh();
		// 500 XP stays below the 550 that level 1 needs, so there is no level-up and there are no
		// skill points.
		PlayerSkills.RewardXP(500);
		PlayerSkills skills = new PlayerSkills();
		Assert.Equal(new[] { 1, 500, 550, 0 }, new[] { skills.Level, skills.LevelXP, skills.LevelXPNeeded, skills.OverallSkillPoints });
		Assert.False(PlayerSkills.IsNextLevel);

		// 600 XP passes 550: the level rises to 2, the 50 left over is kept, and level 2 needs
		// 685.
		PlayerSkills.RewardXP(100);
		skills = new PlayerSkills();
		Assert.Equal(new[] { 2, 50, 685, 10 }, new[] { skills.Level, skills.LevelXP, skills.LevelXPNeeded, skills.OverallSkillPoints });
		Assert.True(PlayerSkills.IsNextLevel);

		// one reward raises at most one level; the skill points are set for the new level, not added
		PlayerSkills.RewardXP(2000);
		skills = new PlayerSkills();
		Assert.Equal(new[] { 3, 1365, 790, 12 }, new[] { skills.Level, skills.LevelXP, skills.LevelXPNeeded, skills.OverallSkillPoints });
	}

	[Fact]
	public void TheLastLevelKeepsNoXp()
	{
		TestSetup.Fresh();
		// Level 16 plus a large reward reaches level 17, which keeps no XP and has 40 skill
		// points.
		Database.Instance.SetFloat(Database.Variable.LEVEL, 16);
		PlayerSkills.RewardXP(6000);
		PlayerSkills skills = new PlayerSkills();
		Assert.Equal(new[] { 17, 0, 40 }, new[] { skills.Level, skills.LevelXP, skills.OverallSkillPoints });
		// Any further XP at the last level is dropped.
		PlayerSkills.RewardXP(100);
		Assert.Equal(0, new PlayerSkills().LevelXP);
	}

	[Fact]
	public void SkillPointsCountStoredTenthsWithoutLosingOne()
	{
		TestSetup.Fresh();
		Database db = Database.Instance;
		// Skill points are stored as tenths in a float, so 1.3 counts as 13.
		db.SetFloat(Database.Variable.SKILL_POINTS, 1.3f);
		db.SetFloat(Database.Variable.JUMP_POWER, 0.6f);
		// 0.6 + 0.7 in float can land just under 1.3, yet the count is still 13, so the count is
		// rounded, not truncated.
		db.SetFloat(Database.Variable.SPEED, 0.7f);
		PlayerSkills skills = new PlayerSkills();
		Assert.Equal(13, skills.OverallSkillPoints);
		Assert.Equal(13, skills.UsedSkillPoints);
	}
}
