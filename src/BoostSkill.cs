/*
 * Skill-point boost that yields its points times PlayerSkills.SKILL_POINT_VALUE for its own
 * BoostType, and zero for any other type.
 */
using System;
using UnityEngine;

public class BoostSkill : BoostBase
{
	private int m_sp;
	public BoostSkill(BoostType pType, int pSP)
		: base(pType)
	{
		m_sp = pSP;
	}

	public int SP
	{
		get { return m_sp; }
	}

	public override string ToString()
	{
		// Adds a second line under the base text, such as "+3sp" for three points.
		return base.ToString() + "\n+" + m_sp + "sp";
	}

	public override float GetBoost(BoostType pType)
	{
		if (Type == pType)
		{
			return m_sp * PlayerSkills.SKILL_POINT_VALUE;
		}
		return 0f;
	}
}
