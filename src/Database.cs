/*
 * Wraps Unity PlayerPrefs as an enum-keyed typed store for settings and player progress, and turns
 * the progress part into a compact string for a remote account and back. Keys below _GLOBAL_END
 * are stored under their bare number. The others get a "0_" or "1_" prefix chosen by
 * IsLocalProfile, so local and remote progress exist side by side. Every setter that changes a
 * value flushes PlayerPrefs and raises OnSave. Instance wipes all prefs when the stored version is
 * missing or older than VERSION.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Database {
    /// <summary>
    /// The numeric values are the PlayerPrefs key numbers and, minus _GLOBAL_END, the IDs in the
    /// saved-game string, so inserting a member shifts every later key. The underscore markers have
    /// fixed values and the members between them must fit the gaps, e.g. IS_MISSION_DONE_0..7 are
    /// 14..21.
    /// </summary>
    public enum Variable {
        _FIRST = 0,
        ACCOUNT_NAME,
        ACCOUNT_PASS,
        QUALITY,
        RESOLUTION,
        IS_TOUCH_CTRL_MODE,
        GENERAL_VOLUME,
        GENERAL_VOLUME_MUSIC,
        VERSION,
        IS_SIGN_UP_VISITED,
        _GLOBAL_END = 10,

        CHARACTER_GENERATOR_CONFIG,
        IS_CHARACTER_SET,

        _STORY_MISSIONS_START = 13,
        IS_MISSION_DONE_0,
        IS_MISSION_DONE_1,
        IS_MISSION_DONE_2,
        IS_MISSION_DONE_3,
        IS_MISSION_DONE_4,
        IS_MISSION_DONE_5,
        IS_MISSION_DONE_6,
        IS_MISSION_DONE_7,
        _STORY_MISSIONS_END = 22,

        IS_MINI_GAMES_VISITED,
        IS_ITEMS_VISITED,
        IS_FTG_LEVEL_VISITED,

        JUMP_POWER,
        AIR_ROT_SPEED,
        GROUND_ROT_SPEED,
        SPEED,
        SKILL_POINTS,
        LEVEL,
        LEVEL_XP,

        TOP_ITEMS,
        PANTS_ITEMS,
        SHOES_ITEMS,
        EQUIPED_ITEMS,
        MONEY,
        RESPECT,

        _LAST
    };

    const float VERSION = 10.0f;
    const string REMOTE_PREFIX = "1_";
    public const string DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_MALE = "male|eyes|male_eyes_brown|face|male_face-1|hair|male_hair-1_brown";
    public const string DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_FEMALE = "female|eyes|female_eyes_brown|face|female_face-1|hair|female_hair-1_brown";

    static Database s_instance = null;

    private Database() { }

    /// <summary>
    /// Selects the prefix for per-profile keys: "0_" while true, REMOTE_PREFIX while false.
    /// </summary>
    private static bool s_isLocal = true;
    public static bool IsLocalProfile {
        get { return s_isLocal; }
        set { s_isLocal = value; }
    }

    /// <summary>
    /// Called after every flush with whether only global variables changed. It is still null on a
    /// freshly built instance, so the version reset inside Instance raises no callback.
    /// </summary>
    public Action<bool> OnSave {
        get;
        set;
    }

    public static Database Instance {
        get {
            if (s_instance == null) {
                s_instance = new Database();
                // The property is re-entered here, which is fine because s_instance is already
                // assigned by this point.
                float ver = Instance.GetFloat(Variable.VERSION, -1);
                // A missing value reads as -1. Reset already writes VERSION, so the SetFloat after
                // it finds an equal value and returns without saving.
                if (ver == -1 || ver < VERSION) {
                    Instance.Reset();
                    Instance.SetFloat(Variable.VERSION, VERSION);
                }
            }

            return s_instance;
        }
    }

    public string CharacterGeneratorConfigString {
        get { return GetString(Variable.CHARACTER_GENERATOR_CONFIG, DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_FEMALE); }
        set { SetString(Variable.CHARACTER_GENERATOR_CONFIG, value); }
    }

    // PlayerPrefs WRAPPER -------------------------------
    public bool GetBool(Variable name) {
        // Marker members have no stored value: GetBool reports true for them, the other getters
        // return the default and the setters ignore them.
        if (name == Variable._FIRST || name == Variable._LAST) {
            return true;
        }

        if (PlayerPrefs.HasKey(varToString(name))) {
            return PlayerPrefs.GetInt(varToString(name)) != 0;
        } else {
            return false;
        }
    }

    public float GetFloat(Variable name, float defaultValue) {
        if (name == Variable._FIRST || name == Variable._LAST) {
            return defaultValue;
        }

        return PlayerPrefs.GetFloat(varToString(name), defaultValue);
    }

    public string GetString(Variable name, string defaultValue) {
        if (name == Variable._FIRST || name == Variable._LAST) {
            return defaultValue;
        }

        return PlayerPrefs.GetString(varToString(name), defaultValue);
    }

    public void SetBool(Variable name, bool newValue) {
        if (name == Variable._FIRST || name == Variable._LAST) {
            return;
        }

        string varName = varToString(name);
        int newIntValue = (newValue ? 1 : 0);
        // An unchanged value is not written, so no flush or OnSave follows. A missing key is
        // always written, even when the new value is false.
        if (PlayerPrefs.HasKey(varName) && PlayerPrefs.GetInt(varName) == newIntValue) {
            return;
        }

        PlayerPrefs.SetInt(varName, newIntValue);
        save(isGlobal(name));
    }

    public void SetFloat(Variable name, float newValue) {
        if (name == Variable._FIRST || name == Variable._LAST) {
            return;
        }

        string varName = varToString(name);
        if (PlayerPrefs.HasKey(varName) && PlayerPrefs.GetFloat(varName) == newValue) {
            return;
        }

        PlayerPrefs.SetFloat(varName, newValue);
        save(isGlobal(name));
    }

    public void SetString(Variable name, string newValue) {
        if (name == Variable._FIRST || name == Variable._LAST) {
            return;
        }

        string varName = varToString(name);
        if (PlayerPrefs.HasKey(varName) && PlayerPrefs.GetString(varName) == newValue) {
            return;
        }

        PlayerPrefs.SetString(varName, newValue);
        save(isGlobal(name));
    }

    public void Reset(Variable name) {
        string varName = varToString(name);
        if (PlayerPrefs.HasKey(varName)) {
            PlayerPrefs.DeleteKey(varToString(name));
            save(false);
        }
    }

    public void Reset() {
        PlayerPrefs.DeleteAll();
        // After a wipe, touch control mode defaults to on, and VERSION is written back so the next
        // Instance access does not wipe again.
        SetBool(Variable.IS_TOUCH_CTRL_MODE, true);
        SetFloat(Variable.VERSION, VERSION);
        save(false);
    }

    // Web Database wrapper ------------------------------
    public void LoadSavedGame(string savedGame) {
        // This has to run first: the deletions below then use REMOTE_PREFIX, so only the remote
        // copy of progress is cleared and the local "0_" keys are kept.
        IsLocalProfile = false;

        for (int i = (int)Variable.CHARACTER_GENERATOR_CONFIG; i < (int)Variable._LAST; i++) {
            PlayerPrefs.DeleteKey(varToString((Variable)i));
        }

        string[] allVars = savedGame.Split(';');
        for (int i = 0; i < allVars.Length; i++) {
            string[] varsPart = allVars[i].Split('#');
            if (varsPart.Length == 3) {
                string varName = varsPart[0];

                // Entry IDs are offsets from _GLOBAL_END, e.g. "1#...#s" is written to key "1_11",
                // which is CHARACTER_GENERATOR_CONFIG.
                varName = (int.Parse(varName) + (int)Variable._GLOBAL_END).ToString();
                varName = REMOTE_PREFIX + varName;

                // Type tags are s, i and f. Entries with the wrong field count or an unknown tag
                // are logged and skipped, but a non-numeric ID or number makes the Parse call
                // throw.
                switch (varsPart[2]) {
                    case "s": {
                        PlayerPrefs.SetString(varName, varsPart[1]);
                        break;
                    }
                    case "i": {
                        PlayerPrefs.SetInt(varName, int.Parse(varsPart[1]));
                        break;
                    }
                    case "f": {
                        PlayerPrefs.SetFloat(varName, float.Parse(varsPart[1]));
                        break;
                    }
                    default: {
                        Debug.LogError("LoadSavedGame: undefined type: " + allVars[i]);
                        break;
                    }
                }
            } else {
                Debug.LogError("LoadSavedGame: format error: " + allVars[i]);
            }
        }

        save(false);
    }

    public string SavedGameString() {
        string savedGame = string.Empty;
        // Only per-profile variables are exported. The markers 13 and 22 are skipped by their
        // leading underscore, and variables with no stored key are left out.
        for (int i = (int)Variable.CHARACTER_GENERATOR_CONFIG; i < (int)Variable._LAST; i++) {
            Variable var = (Variable)i;
            if (var.ToString().StartsWith("_")) {
                continue;
            }

            string varName = varToString(var);
            string varID = (i - (int)Variable._GLOBAL_END).ToString();
            string varValue;
            if (PlayerPrefs.HasKey(varName)) {
                // The type is found by probing. A string read that differs from its sentinel
                // default means a string; otherwise an int read that differs from int.MaxValue
                // means an int; anything else is written as a float.
                if (PlayerPrefs.GetString(varName, "undefinedvariable77712921") != "undefinedvariable77712921") {
                    varValue = PlayerPrefs.GetString(varName) + "#s";
                } else {
                    if (PlayerPrefs.GetInt(varName, int.MaxValue) != int.MaxValue) {
                        varValue = PlayerPrefs.GetInt(varName) + "#i";
                    } else {
                        varValue = PlayerPrefs.GetFloat(varName) + "#f";
                    }
                }

                // Each entry is "id#value#type", e.g. an int MONEY (37) of 250 becomes "27#250#i".
                // Entries are joined by ';' and the last separator is removed below.
                savedGame += varID + "#" + varValue + ";";
            }
        }

        if (savedGame.EndsWith(";")) {
            savedGame = savedGame.Remove(savedGame.Length - 1);
        }

        return savedGame;
    }
    // ---------------------------------------------------

    private void save(bool isGlobalOnly) {
        PlayerPrefs.Save();

        if (OnSave != null) {
            OnSave(isGlobalOnly);
        }
    }

    private static bool isGlobal(Variable name) {
        return name <= Variable._GLOBAL_END;
    }

    private static string varToString(Variable name) {
        string prefix;

        // For example, VERSION (8) is key "8", while MONEY (37) is "0_37" locally or "1_37" for a
        // remote profile.
        if (name < Variable._GLOBAL_END) {
            prefix = string.Empty;
        } else {
            if (s_isLocal) {
                prefix = "0_";
            } else {
                prefix = REMOTE_PREFIX;
            }
        }

        return prefix + (int)name;
    }
}
