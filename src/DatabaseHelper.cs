/*
 * Static helpers on top of Database in three groups. A web save collects every non-global change
 * made in a frame into one upload at the end of that frame. An item catalogue uses IDs that depend
 * on whether the stored character config is female. Progress checks unlock menu features from
 * mission-done flags. The catalogue is rebuilt lazily whenever the gender read from Database
 * differs from the one it was built for, and the shop lists are read from it in tab order.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System;

public static class DatabaseHelper {
    /// <summary>
    /// Set from the moment an upload is scheduled until it is handed to WebDatabase, so further
    /// saves in the same frame are folded into that one upload.
    /// </summary>
    static bool s_isSaveWaitingForEndOfFrame = false;
    public static void SaveDatabaseInWeb(bool isGlobalOnly) {
        // Saves flagged as global-only are never uploaded.
        if (!isGlobalOnly && !s_isSaveWaitingForEndOfFrame) {
            s_isSaveWaitingForEndOfFrame = true;
            UtilityWorkerBehaviour w = UtilityWorkerBehaviour.GetWorker();
            // The coroutine runs on a utility worker object, whose game object the upload callback
            // destroys later.
            w.StartCoroutine_Auto(saveDatabaseInWebAtEndOfFrame(w));
        }
    }

    static IEnumerator saveDatabaseInWebAtEndOfFrame(UtilityWorkerBehaviour worker) {
        // Waiting for the end of the frame lets every change made in this frame reach PlayerPrefs
        // before SavedGameString is built.
        yield return new WaitForEndOfFrame();

        // Sends the cached account name and password. The callback shows an error for any answer
        // other than "OK" and destroys the worker's game object in both cases.
        WebDatabase.SaveAccountData(worker, WebDatabase.CachedName, Database.Instance.SavedGameString(), WebDatabase.CachedPassword, delegate(string serverAnswer) {
            if (serverAnswer != "OK") {
                UtilityGUI.ShowErrorMessage("Could not save game progress!\nPlease check your internet connection!");
            }

            GameObject.Destroy(worker.gameObject);
        });

        // Cleared as soon as the request has been started, not when the answer arrives, so a later
        // save can schedule another upload while one is still pending.
        s_isSaveWaitingForEndOfFrame = false;
    }
    /*********************************************************
     * ITEM INFO DATABASE
     ********************************************************/
    static bool s_itemDescriptionsIsFemale;
    /// <summary>
    /// Cache keyed by item ID, built for one gender at a time as recorded in
    /// s_itemDescriptionsIsFemale.
    /// </summary>
    static Dictionary<string, ItemDescription> s_itemDescriptions;
    
    public static bool IsFemale {
        get {
            // Reads the first field of the config string. With nothing stored, the female default
            // config is returned, so this is true.
            return Database.Instance.CharacterGeneratorConfigString.StartsWith("female");
        }
    }

    /// <summary>
    /// Changes only the display name of the first three tops.
    /// </summary>
    private static string TSHIRT {
        get {
            if (IsFemale) {
                return "shirt";
            } else {
                return "t-shirt";
            }
        }
    }

    /// <summary>
    /// Indices 0 to 6 map to top IDs for the current gender, and pants use the same range. Any
    /// other index falls through to null.
    /// </summary>
    private static string getTopItem(int index) {
        if (IsFemale) {
            switch (index) {
                case 0: return "female_top-1_blue";
                case 1: return "female_top-1_pink";
                case 2: return "female_top-1_green";
                case 3: return "female_top-2_green";
                case 4: return "female_top-2_orange";
                case 5: return "female_top-2_nimike";
                case 6: return "female_top-2_purple";
            }
        } else {
            switch (index) {
                case 0: return "male_top-1_blue";
                case 1: return "male_top-1_pink";
                case 2: return "male_top-1_yellow";
                case 3: return "male_top-2_gray";
                case 4: return "male_top-2_green";
                case 5: return "male_top-2_nimike";
                case 6: return "male_top-2_orange";
            }
        }

        return null;
    }

    private static string getPantsItem(int index) {
        if (IsFemale) {
            switch (index) {
                case 0: return "female_pants-1_dark";
                case 1: return "female_pants-1_green";
                case 2: return "female_pants-1_blue";
                case 3: return "female_pants-2_black";
                case 4: return "female_pants-2_blue";
                case 5: return "female_pants-2_orange";
                case 6: return "female_pants-2_black2";
            }
        } else {
            switch (index) {
                case 0: return "male_pants-1_dark";
                case 1: return "male_pants-1_green";
                case 2: return "male_pants-1_blue";
                case 3: return "male_pants-2_purple";
                case 4: return "male_pants-2_blue";
                case 5: return "male_pants-2_lillac";
                case 6: return "male_pants-2_globalgrinds";
            }
        }

        return null;
    }

    /// <summary>
    /// Shoes only have indices 0 to 5.
    /// </summary>
    private static string getShoesItem(int index) {
        if (IsFemale) {
            switch (index) {
                case 0: return "female_shoes-1_blue";
                case 1: return "female_shoes-1_yellow";
                case 2: return "female_shoes-1_green";
                case 3: return "female_shoes-2_red";
                case 4: return "female_shoes-2_yellow";
                case 5: return "female_shoes-2_blue";
            }
        } else {
            switch (index) {
                case 0: return "male_shoes-1_black";
                case 1: return "male_shoes-1_green";
                case 2: return "male_shoes-1_red";
                case 3: return "male_shoes-2_dark";
                case 4: return "male_shoes-2_brown";
                case 5: return "male_shoes-2_red";
            }
        }

        return null;
    }

    public static float GetInitialQuality() {
        return 2.0f; 
    }
    public static string GetInitialEquipment() { 
        return string.Empty; 
    }
    public static string GetInitialTop() { 
        // Each starting item is index 0 of its category: the free "Shabby" item with no boosts,
        // for the gender at call time.
        return getTopItem(0); 
    }
    public static string GetInitialPants() { 
        return getPantsItem(0); 
    }
    public static string GetInitialShoes() { 
        return getShoesItem(0); 
    }
    public static string[] GetShopTabNames() { 
        return new string[] { "Tops", "Pants", "Shoes" }; 
    }

    public static ItemDescription GetItem(string itemID) {
        // Rebuilds on first use and whenever the character's gender has changed since the last
        // build, because both the IDs and the "shirt"/"t-shirt" wording depend on it.
        if (s_itemDescriptions == null || s_itemDescriptionsIsFemale != IsFemale) {
            s_itemDescriptionsIsFemale = IsFemale;

            // Within one gender every ID must be distinct, since Dictionary.Add throws on a
            // duplicate key.
            s_itemDescriptions = new Dictionary<string, ItemDescription>();

            //    |ID; |Name; |MONEY; |BONUSES[];
            s_itemDescriptions.Add(getTopItem(0), new ItemDescription(getTopItem(0), "Shabby " + TSHIRT, 0, new BoostBase[0]));
            s_itemDescriptions.Add(getTopItem(1), new ItemDescription(getTopItem(1), "Handsome " + TSHIRT, 15, new BoostBase[] { new BoostSkill(BoostType.AIR_SPIN, 1) }));
            s_itemDescriptions.Add(getTopItem(2), new ItemDescription(getTopItem(2), "Freebord Germany Shop " + TSHIRT, 29, new BoostBase[] { new BoostSkill(BoostType.SPEED, 1) }));
            s_itemDescriptions.Add(getTopItem(3), new ItemDescription(getTopItem(3), "Hoody", 99, new BoostBase[] { new BoostSkill(BoostType.AIR_SPIN, 2) }));
            s_itemDescriptions.Add(getTopItem(4), new ItemDescription(getTopItem(4), "Cuddly Hoody", 599, new BoostBase[] { new BoostSkill(BoostType.SPEED, 2) }));
            s_itemDescriptions.Add(getTopItem(5), new ItemDescription(getTopItem(5), "Nimike Hoody", 999, new BoostBase[] { new BoostSkill(BoostType.AIR_SPIN, 2), new BoostSkill(BoostType.SPEED, 1) }));
            s_itemDescriptions.Add(getTopItem(6), new ItemDescription(getTopItem(6), "Global Grinds Hoody", 1499, new BoostBase[] { new BoostSkill(BoostType.AIR_SPIN, 2), new BoostSkill(BoostType.SPEED, 2) }));

            s_itemDescriptions.Add(getPantsItem(0), new ItemDescription(getPantsItem(0), "Shabby pants", 0, new BoostBase[0]));
            s_itemDescriptions.Add(getPantsItem(1), new ItemDescription(getPantsItem(1), "Handsome pants", 15, new BoostBase[] { new BoostSkill(BoostType.GROUND_SPIN__GRIP, 1) }));
            s_itemDescriptions.Add(getPantsItem(2), new ItemDescription(getPantsItem(2), "Nice pants", 29, new BoostBase[] { new BoostSkill(BoostType.SPEED, 1) }));
            s_itemDescriptions.Add(getPantsItem(3), new ItemDescription(getPantsItem(3), "Freebord Germany Shop pants", 99, new BoostBase[] { new BoostSkill(BoostType.GROUND_SPIN__GRIP, 2) }));
            s_itemDescriptions.Add(getPantsItem(4), new ItemDescription(getPantsItem(4), "Global Grinds pants", 599, new BoostBase[] { new BoostSkill(BoostType.SPEED, 2) }));
            s_itemDescriptions.Add(getPantsItem(5), new ItemDescription(getPantsItem(5), "Expensive pants", 999, new BoostBase[] { new BoostSkill(BoostType.GROUND_SPIN__GRIP, 2), new BoostSkill(BoostType.SPEED, 1) }));
            s_itemDescriptions.Add(getPantsItem(6), new ItemDescription(getPantsItem(6), "GG mega pants", 1499, new BoostBase[] { new BoostSkill(BoostType.GROUND_SPIN__GRIP, 2), new BoostSkill(BoostType.SPEED, 2) }));

            s_itemDescriptions.Add(getShoesItem(0), new ItemDescription(getShoesItem(0), "Shabby shoes", 0, new BoostBase[0]));
            s_itemDescriptions.Add(getShoesItem(1), new ItemDescription(getShoesItem(1), "Cheap shoes", 19, new BoostBase[] { new BoostSkill(BoostType.JUMP_POWER, 1) }));
            s_itemDescriptions.Add(getShoesItem(2), new ItemDescription(getShoesItem(2), "Freebord Germany Shop shoes", 49, new BoostBase[] { new BoostSkill(BoostType.JUMP_POWER, 2) }));
            s_itemDescriptions.Add(getShoesItem(3), new ItemDescription(getShoesItem(3), "Freebord Germany Shop shoes", 49, new BoostBase[] { new BoostSkill(BoostType.JUMP_POWER, 2) }));
            s_itemDescriptions.Add(getShoesItem(4), new ItemDescription(getShoesItem(4), "Global Grinds shoes", 699, new BoostBase[] { new BoostSkill(BoostType.JUMP_POWER, 3) }));
            s_itemDescriptions.Add(getShoesItem(5), new ItemDescription(getShoesItem(5), "Global Grinds shoes", 699, new BoostBase[] { new BoostSkill(BoostType.JUMP_POWER, 3) }));
        }

        // An ID missing from the current gender's catalogue, including an ID from the other
        // gender, throws KeyNotFoundException. A null ID throws ArgumentNullException.
        return s_itemDescriptions[itemID];
    }

    /// <summary>
    /// Returns one array per tab, in the order of GetShopTabNames: tops, pants, shoes. The first
    /// GetItem call may trigger the catalogue build.
    /// </summary>
    public static ItemDescription[][] GetShopItems() {
        ItemDescription[] tops = new ItemDescription[] { 
            GetItem(getTopItem(0)), 
            GetItem(getTopItem(1)), 
            GetItem(getTopItem(2)),
            GetItem(getTopItem(3)), 
            GetItem(getTopItem(4)), 
            GetItem(getTopItem(5)), 
            GetItem(getTopItem(6))            
        };
        ItemDescription[] pants = new ItemDescription[] { 
            GetItem(getPantsItem(0)),
            GetItem(getPantsItem(1)),
            GetItem(getPantsItem(2)),
            GetItem(getPantsItem(3)),
            GetItem(getPantsItem(4)),
            GetItem(getPantsItem(5)),
            GetItem(getPantsItem(6))
        };
        ItemDescription[] shoes = new ItemDescription[] { 
            GetItem(getShoesItem(0)),
            GetItem(getShoesItem(1)),
            GetItem(getShoesItem(2)),
            GetItem(getShoesItem(3)),
            GetItem(getShoesItem(4)),
            GetItem(getShoesItem(5))
        };

        return new ItemDescription[][] {
            tops,
            pants,
            shoes
        };
    }

    /// <summary>
    /// Every variable other than SPEED, GROUND_ROT_SPEED and JUMP_POWER maps to AIR_SPIN, not only
    /// AIR_ROT_SPEED.
    /// </summary>
    public static BoostType VariableToBoostType(Database.Variable variable) {
        switch (variable) {
            case Database.Variable.SPEED: return BoostType.SPEED;
            case Database.Variable.GROUND_ROT_SPEED: return BoostType.GROUND_SPIN__GRIP;
            case Database.Variable.JUMP_POWER: return BoostType.JUMP_POWER;
            default: return BoostType.AIR_SPIN;
        }
    }

    /*********************************************************
     * GAME PROGRESS CONTROL
     ********************************************************/
    /// 
    /// Story end - can watch end video!
    /// 
    public static bool IsStoryDone {
        get {
            bool b = true;
            // Checks IS_MISSION_DONE_0 through IS_MISSION_DONE_7 (values 14 to 21) and stops at
            // the first mission that is not done.
            for (int i = (int)Database.Variable.IS_MISSION_DONE_0; b && i < (int)Database.Variable._STORY_MISSIONS_END; i++) {
                b &= Database.Instance.GetBool((Database.Variable)i);
            }

            return b;
        }
    }

    public static bool IsMiniGamesUnlocked {
        get {
            // Unlocks follow mission order: mission 0 opens free play, 1 opens skills, 2 opens
            // items and the shop, 3 opens mini games and 4 opens global ranking.
            return Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_3);
        }
    }

    public static bool IsFreePlayUnlocked {
        get {
            return Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_0);
        }
    }

    public static bool IsItemsUnlocked {
        get {
            return Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_2);
        }
    }

    public static bool IsSkillsUnlocked {
        get {
            return Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_1);
        }
    }

    public static bool IsShopUnlocked {
        get {
            // The shop has no flag of its own and shares the items unlock.
            return DatabaseHelper.IsItemsUnlocked;
        }
    }

    public static bool IsGlobalRankingUnlocked { 
        get {
            return Database.Instance.GetBool(Database.Variable.IS_MISSION_DONE_4);
        }
    }
}
