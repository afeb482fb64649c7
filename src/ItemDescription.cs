/*
 * Shop item data (ID, description, price and boosts) set once in the constructor.
 */
using UnityEngine;

public class ItemDescription
{
	private string m_id;
	private string m_descr;
	private int m_price;
	private BoostBase[] m_boosts;
	private Color m_color = Color.clear;

	public ItemDescription(string pID, string pDescr, int pPrice, BoostBase[] pBoosts)
	{
		m_id = pID;
		m_descr = pDescr;
		m_price = pPrice;
		m_boosts = pBoosts;
	}

	public string ID
	{
		get { return m_id; }
	}
	public string Description
	{
		get { return m_descr; }
	}
	public int Price
	{
		get { return m_price; }
	}
	public BoostBase[] Boosts
	{
		get { return m_boosts; }
	}
	public Color TintColor
	{
		get 
		{
			// Color.clear means no explicit tint, so the tint follows the boost count: none gives
			// white, one gives green, two or more give magenta.
			if (m_color != Color.clear) return m_color;
			return Boosts.Length == 0 ? Color.white : Boosts.Length == 1 ? Color.green : new Color(1f, 0f, 1f);
		}
	}
}
