/*
 * Holds the player's four movement skill values, skill-point totals, level and XP progress, all
 * read from the Database singleton at construction. Each skill point is worth 0.1 in the stored
 * floats. The used points are derived from the sum of the skill values. RewardXP builds a fresh
 * snapshot, writes the new level, skill points and XP back to the Database, and sets the static
 * IsNextLevel flag, which this class never clears.
 */
using UnityEngine;

public class PlayerSkills {
	public const float SKILL_POINT_VALUE = 0.1f;

	private float m_jumpPower;
	private float m_airRotSpeed;
	private float m_groundRotSpeed;
	private float m_speed;

	private int m_overallSkillPoints;
	private int m_usedSkillPoints;

	private int m_level;
	private int m_levelXP;
	private int m_levelXPNeeded;

	/// <summary>
	/// Cumulative XP thresholds for levels, used as differences between neighbouring entries to get
	/// the XP needed within one level.
	/// </summary>
	private int[] XP_REQ = {550,  1235, 2025, 2850, 3700, 4600, 5550, 7100, 9100, 11600, 14600, 18100, 22100, 26600, 31600, 37100, 0};

	static bool s_isNextLevel = false;
	public static bool IsNextLevel {
		get {
			return(s_isNextLevel);
		}
		set {
			s_isNextLevel = value;
		}
	}
	
	public float JumpPower {
		get {
			return(m_jumpPower);
		}
	}

	public float AirRotSpeed {
		get {
			return(m_airRotSpeed);
		}
	}
	
	public float GroundRotSpeed {
		get {
			return(m_groundRotSpeed);
		}
	}
	
	public float Speed {
		get {
			return(m_speed);
		}
	}
	
	public int OverallSkillPoints {
		get {
			return(m_overallSkillPoints);
		}
	}
	
	public int UsedSkillPoints {
		get {
			return(m_usedSkillPoints);
		}
	}

	public int Level {
		get {
			return(m_level);
		}
	}

	public int LevelXP {
		get {
			return(m_levelXP);
		}
	}

	public int LevelXPNeeded {
		get {
			return(m_levelXPNeeded);
		}
	}

	public PlayerSkills() {
		Database db = Database.Instance;

		m_jumpPower = db.GetFloat(Database.Variable.JUMP_POWER, 0.0f);
		m_airRotSpeed = db.GetFloat(Database.Variable.AIR_ROT_SPEED, 0.0f);
		m_groundRotSpeed = db.GetFloat(Database.Variable.GROUND_ROT_SPEED, 0.0f);
		m_speed = db.GetFloat(Database.Variable.SPEED, 0.0f);

		// The 0.00001 epsilon keeps the truncating int cast from turning a stored 0.9999 into 9
		// points instead of 10.
		m_overallSkillPoints = (int)(db.GetFloat(Database.Variable.SKILL_POINTS, 0.0f) / SKILL_POINT_VALUE + 0.00001f);
		m_usedSkillPoints = (int)((m_jumpPower + m_airRotSpeed + m_groundRotSpeed + m_speed) / SKILL_POINT_VALUE + 0.00001f);

		m_level = (int)(db.GetFloat(Database.Variable.LEVEL, 1.0f) + 0.00001f);
		m_levelXP = (int)(db.GetFloat(Database.Variable.LEVEL_XP, 0.0f) + 0.00001f);
		// Level 1 needs XP_REQ[0] = 550. Level 3 needs XP_REQ[2] - XP_REQ[1] = 2025 - 1235 = 790.
		if (m_level == 1) {
			m_levelXPNeeded = XP_REQ[0];		
		} else {
			m_levelXPNeeded = XP_REQ[m_level - 1] - XP_REQ[m_level - 2];					
		}
	}

	/// <summary>
	/// Advances at most one level per call and carries any surplus XP into the new level. For
	/// example, at level 2 with 600 XP, 685 are needed. A reward of 200 gives 800, so the level
	/// becomes 3, the skill points become 0.1 * (8 + 2 * 2) = 1.2 (12 points) and the XP becomes
	/// 115.
	/// </summary>
	public static void RewardXP(int rewardXP) {
		PlayerSkills skills = new PlayerSkills();
		if(skills.Level < 17) {
			int sum = skills.LevelXP + rewardXP;
			if(sum >= skills.LevelXPNeeded){
				IsNextLevel = true;
				Database.Instance.SetFloat(Database.Variable.LEVEL, skills.Level + 1);
				Database.Instance.SetFloat(Database.Variable.SKILL_POINTS, SKILL_POINT_VALUE * (8.0f + skills.Level * 2.0f));

				// Reset XP on an exact hit or when max level is reached
				if((sum == skills.LevelXPNeeded) || (skills.Level + 1 == 17)) {
					Database.Instance.SetFloat(Database.Variable.LEVEL_XP, 0.0f);
				} else {
					Database.Instance.SetFloat(Database.Variable.LEVEL_XP, sum - skills.LevelXPNeeded);
				}
			} else {
				Database.Instance.SetFloat(Database.Variable.LEVEL_XP, sum);
			}
		}
	}

}
