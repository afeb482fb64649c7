/*
 * Keeps the player's money, owned clothes and worn clothes in the Database. Owned items are stored
 * per category (top, pants, shoes) as item names joined by '|', and worn items as three indices
 * such as "0|2|1". Every change writes to the Database first and then calls readDatabase. That
 * call reloads all arrays, seeds empty categories with their initial items and clears the cached
 * boost sums. GetBoost adds up one boost type over the three worn items and keeps the result until
 * the next reload.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerInventory
{
	public const string CATEGORY_TOP = "top";
	public const string CATEGORY_PANTS = "pants";
	public const string CATEGORY_SHOES = "shoes";
	
	private int mMoney;
	private string[] mTopItems;
	private string[] mPantsItems;
	private string[] mShoesItems;
	private int[] mEquipedItems;
	
	private Dictionary<BoostType, float> mBoosts = new Dictionary<BoostType, float>();
	
	public PlayerInventory()
	{
		readDatabase();
	}
	
	public int Money
	{
		get
		{
			return mMoney;
		}
	}
	
	public string[] TopItems
	{
		get
		{
			return mTopItems;
		}
	}
	
	public string TopEquipedItem
	{
		get
		{
			// Slot 0 of mEquipedItems is the top, 1 the pants and 2 the shoes; each value indexes
			// the matching owned-items array.
			return mTopItems[mEquipedItems[0]];
		}
	}
	
	public string[] PantsItems
	{
		get
		{
			return mPantsItems;
		}
	}
	
	public string PantsEquipedItem
	{
		get
		{
			return mPantsItems[mEquipedItems[1]];
		}
	}
	
	public string[] ShoesItems
	{
		get
		{
			return mShoesItems;
		}
	}
	
	public string ShoesEquipedItem
	{
		get
		{
			return mShoesItems[mEquipedItems[2]];
		}
	}
	
	public string GetEquipedItem(string category)
	{
		switch(category)
		{
			case CATEGORY_TOP:
				return TopEquipedItem;
			case CATEGORY_PANTS:
				return PantsEquipedItem;
			case CATEGORY_SHOES:
				return ShoesEquipedItem;
			// Any other category falls back to shoes.
			default:
				return ShoesEquipedItem;
		}
	}
	
	public string[] GetItems(string category)
	{
		switch(category)
		{
			case CATEGORY_TOP:
				return TopItems;
			case CATEGORY_PANTS:
				return PantsItems;
			case CATEGORY_SHOES:
				return ShoesItems;
			default:
				return ShoesItems;
		}
	}
	
	public string EquipedItemsString
	{
		get
		{
			// Example: top "a", pants "b" and shoes "c" give "|top|a|pants|b|shoes|c".
			return "|" + CATEGORY_TOP + "|" + TopEquipedItem + "|" +
						CATEGORY_PANTS + "|" + PantsEquipedItem + "|" +
							CATEGORY_SHOES + "|" + ShoesEquipedItem;
		}
	}
	
	public float GetBoost(BoostType pType)
	{
		float boost;
		if(!mBoosts.TryGetValue(pType, out boost))
		{
			// Each worn item is looked up by name, and its boost list is summed for this type.
			boost = sumBoost(pType, DatabaseHelper.GetItem(TopEquipedItem).Boosts);
			boost += sumBoost(pType, DatabaseHelper.GetItem(PantsEquipedItem).Boosts);
			boost += sumBoost(pType, DatabaseHelper.GetItem(ShoesEquipedItem).Boosts);
			mBoosts.Add(pType, boost);
		}
		
		return boost;
	}
	
	private float sumBoost(BoostType pType, BoostBase[] boosts)
	{
		float sum = 0;
		
		for(int i = 0; i < boosts.Length; i++)
		{
			sum += boosts[i].GetBoost(pType);
		}
		
		return sum;
	}
	
	private void readDatabase()
	{
		// What is worn may have changed, so the boosts are summed again.
		mBoosts.Clear();
		// A fresh or reset profile gets its initial items written back to the Database before the
		// lists are read.
		if(string.IsNullOrEmpty(Database.Instance.GetString(Database.Variable.TOP_ITEMS, string.Empty)))
		{
			Database.Instance.SetString(Database.Variable.TOP_ITEMS, DatabaseHelper.GetInitialTop());
		}
		
		if(string.IsNullOrEmpty(Database.Instance.GetString(Database.Variable.PANTS_ITEMS, string.Empty)))
		{
			Database.Instance.SetString(Database.Variable.PANTS_ITEMS, DatabaseHelper.GetInitialPants());
		}
		
		if(string.IsNullOrEmpty(Database.Instance.GetString(Database.Variable.SHOES_ITEMS, string.Empty)))
		{
			Database.Instance.SetString(Database.Variable.SHOES_ITEMS, DatabaseHelper.GetInitialShoes());
		}
		
		// Money is stored as a float and truncated here.
		mMoney = (int)Database.Instance.GetFloat(Database.Variable.MONEY, 0);
		mTopItems = Database.Instance.GetString(Database.Variable.TOP_ITEMS, string.Empty).Split(new char[] { '|' });
		mPantsItems = Database.Instance.GetString(Database.Variable.PANTS_ITEMS, string.Empty).Split(new char[] { '|' });
		mShoesItems = Database.Instance.GetString(Database.Variable.SHOES_ITEMS, string.Empty).Split(new char[] { '|' });
		// With no stored value, all three slots wear the first item of their list.
		string[] items = Database.Instance.GetString(Database.Variable.EQUIPED_ITEMS, "0|0|0").Split(new char[] { '|' });
		mEquipedItems = new int[items.Length];
		for(int i = 0; i < items.Length; i++)
		{
			// int.Parse throws if a stored index is not a number.
			mEquipedItems[i] = int.Parse(items[i]);
		}
	}
	
	/// <summary>
	/// Resets the three item lists and the equipped indices through the Database, then reloads.
	/// Money is not touched, and a list that reads back empty is seeded again.
	/// </summary>
	public void Reset()
	{
		Database.Instance.Reset(Database.Variable.TOP_ITEMS);
		Database.Instance.Reset(Database.Variable.PANTS_ITEMS);
		Database.Instance.Reset(Database.Variable.SHOES_ITEMS);
		Database.Instance.Reset(Database.Variable.EQUIPED_ITEMS);
		
		readDatabase();
	}
	
	public static void AddMoney(int pMoneyAdd)
	{
		// Adding 0.1 before truncating keeps a stored 41.9999 from becoming 41. This writes
		// straight to the Database, so the mMoney of existing instances changes only when they
		// reload.
		int money = (int)(Database.Instance.GetFloat(Database.Variable.MONEY, 0) + 0.1F); // Money is PLAYER_PREF_FLOAT !
		money += pMoneyAdd;
		Database.Instance.SetFloat(Database.Variable.MONEY, money);
	}
	
	public void AddTopItem(string item)
	{
		AddItem(Database.Variable.TOP_ITEMS, item);
	}
	
	public void EquipTopItem(string item)
	{
		EquipItem(0, mTopItems, item);
	}
	
	public void AddPantsItem(string item)
	{
		AddItem(Database.Variable.PANTS_ITEMS, item);
	}
	
	public void EquipPantsItem(string item)
	{
		EquipItem(1, mPantsItems, item);
	}
	
	public void AddShoesItem(string item)
	{
		AddItem(Database.Variable.SHOES_ITEMS, item);
	}
	
	public void EquipShoesItem(string item)
	{
		EquipItem(2, mShoesItems, item);
	}
	
	public void EquipItem(string category, string item)
	{
		switch(category)
		{
			case CATEGORY_TOP:
				EquipTopItem(item);
				break;
			case CATEGORY_PANTS:
				EquipPantsItem(item);
				break;
			case CATEGORY_SHOES:
				EquipShoesItem(item);
				break;
		}
	}
	
	public bool HasItem(string item)
	{
		// Searches the raw '|'-joined strings, so a match anywhere in any category's list counts.
		return 	Database.Instance.GetString(Database.Variable.TOP_ITEMS, string.Empty).Contains(item) ||
				Database.Instance.GetString(Database.Variable.PANTS_ITEMS, string.Empty).Contains(item) ||
				Database.Instance.GetString(Database.Variable.SHOES_ITEMS, string.Empty).Contains(item);
	}
	
	private void AddItem(Database.Variable variable, string item)
	{
		// If the name is already in the list, nothing changes; otherwise it is appended after a
		// '|' and everything reloads.
		if (!Database.Instance.GetString(variable, string.Empty).Contains(item))
		{
			Database.Instance.SetString(variable, Database.Instance.GetString(variable, string.Empty) + "|" + item);
			readDatabase();
		}
	}

	/// <summary>
	/// Finds the item's position i in invArray and rebuilds the equipped string with slot invIndex
	/// set to i. Example: "0|0|0" with pants found at position 2 becomes "0|2|0".
	/// </summary>
	private void EquipItem(int invIndex, string[] invArray, string item)
	{
		for(int i = 0; i < invArray.Length; i++)
		{
			if(invArray[i] == item)
			{
				string equipString = string.Empty;
				for(int j = 0; j < mEquipedItems.Length; j++)
				{
					string equipIndex = mEquipedItems[j].ToString();
					if(invIndex == j)
					{
						equipIndex = i.ToString();
					}
					if(equipString != string.Empty)
					{
						equipString += "|";
					}
					equipString += equipIndex;
				}
				
				Database.Instance.SetString(Database.Variable.EQUIPED_ITEMS, equipString);
				readDatabase();
				return;
			}
		}
		
		// An item not found only logs an error, and nothing is written.
		Debug.LogError("EquipItem item not found!");
	}
}
