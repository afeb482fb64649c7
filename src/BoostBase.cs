/*
 * Abstract boost bound to one BoostType; its display text turns double underscores into ampersands
 * and single underscores into spaces, all lowercased.
 */
using System;
using UnityEngine;

public abstract class BoostBase
{
	private BoostType m_type;

	public BoostBase(BoostType pType)
	{
		m_type = pType;
	}

	public BoostType Type
	{
		get { return m_type; }
	}

	public override string ToString()
	{
		return m_type.ToString().Replace("__", "&").Replace("_", " ").ToLower();
	}

	public abstract float GetBoost(BoostType pType);
}
