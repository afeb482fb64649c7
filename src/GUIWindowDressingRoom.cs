/*
 * Shows the character customisation screen and owns the 3D character built by a
 * CharacterGenerator. Item picks and arrow buttons only change the generator and clear
 * usingLatestConfig. The next Update then saves the config and regenerates the model, either from
 * scratch or by reusing the existing object, and plays any queued animation. GUIMainMenu calls
 * Update even while another window is shown.
 */
using UnityEngine;
using System.Collections.Generic;

class GUIWindowDressingRoom : GUIWindowBase
{
	private const float FADE_LENGTH = 0.6f;
    private const int TYPE_WIDTH = 80;

	/// <summary>
	/// Maps apparel categories to the animation played when an item of that category is equipped;
	/// categories without an entry play nothing.
	/// </summary>
	private Dictionary<string,string> m_categoryToAnim = new Dictionary<string, string>();

	private CharacterGenerator generator;
	private GameObject character;
	/// <summary>
	/// false means the generator has changes that the model does not show yet; Update sets it back
	/// to true.
	/// </summary>
	private bool usingLatestConfig;
	private string nonLoopingAnimationToPlay;
	private bool m_isCharLoaded;
	/// <summary>
	/// Together with usingLatestConfig starting false, this makes the first Update build a fresh
	/// model rather than reuse one.
	/// </summary>
	private bool newCharacterRequested = true;
	private bool firstCharacter = true;
	
	public bool IsCharacterLoaded
	{
		get { return m_isCharLoaded; }
	}

	public GUIWindowDressingRoom(GUIBase parent) : base(parent)
    {
		m_categoryToAnim["top"] = "item_shirt";
		m_categoryToAnim["pants"] = "item_pants";
		m_categoryToAnim["shoes"] = "item_boots";

		PlayerInventory inventory = new PlayerInventory();
		// The stored body config and the equipped items string are joined to form the full config
		// the generator starts from.
		generator = CharacterGenerator.CreateWithConfig(Database.Instance.CharacterGeneratorConfigString + inventory.EquipedItemsString);
		
		Rebuild();
    }

	public override void Rebuild()
	{
		base.Rebuild();

		ClearElements();
		AddWindowTitle("Items");

		float emptyWidth, width;
		GUIConst.FBGUISkin.GetStyle("BoxWithHeading").CalcMinMaxWidth(new GUIContent("Apparel"), out emptyWidth, out width);
		float boxWidth = Mathf.Max(90, width);

		Rect backgroundRect = new Rect(10, GUIConst.MF_HEADING_TEX_RECT.yMax + 40, boxWidth, 270);
		
		AddElement(new GUIMyBox(backgroundRect, "Apparel", "BoxWithHeading"));

		// Centers the item icons horizontally in the box; they stack downward with 10 between
		// icons.
		float clothesX = backgroundRect.xMin + (boxWidth-GUIConst.ITEM_ICON_BOX_SIZE)*0.5f;
		Vector2 topPos = new Vector2(clothesX, backgroundRect.yMin + 30);
		AddItemIcon(topPos, "top");
		Vector2 pantsPos = new Vector2(clothesX, topPos.y + GUIConst.ITEM_ICON_BOX_SIZE + 10);
		AddItemIcon(pantsPos, "pants");
		Vector2 shoesPos = new Vector2(clothesX, pantsPos.y + GUIConst.ITEM_ICON_BOX_SIZE + 10);
		AddItemIcon(shoesPos, "shoes");

		Rect backBtnRect = UtilityGUI.GetButtonRect(0);
		AddElement(new GUIMyButton(backBtnRect, "Back", delegate {
			OnBackButtonClick(GUIWindowType.PLAY);
		}));
	}

    public override void Update()
    {
		// This is computed before the early return, so the loaded state stays current on frames
		// with nothing to rebuild.
		m_isCharLoaded = character != null && !character.GetComponent<Animation>().IsPlaying("walkin");
		
		if (usingLatestConfig)
			return;

		usingLatestConfig = true;
		
		// Only the config without apparel is stored; apparel comes from PlayerInventory and is
		// appended when the generator is created.
		Database.Instance.CharacterGeneratorConfigString = generator.GetConfigWithoutApparel();

		if (newCharacterRequested)
		{
			// A full rebuild discards the old object; the else branch passes the existing one to
			// Generate instead.
			Object.Destroy(character);
			character = generator.Generate();
			character.tag = "Player";
			character.GetComponent<SkinnedMeshRenderer>().updateWhenOffscreen = true;
			UtilityQuality.HandleQualityForGameObject(character);
			character.GetComponent<Animation>().Play("idle1");
			Animation animation = character.GetComponent<Animation>();
			animation["idle1"].wrapMode = WrapMode.Loop;
			newCharacterRequested = false;

			if (firstCharacter)
			{
				firstCharacter = false;
				// The walk-in runs on layer 1 over the looping idle, and IsCharacterLoaded stays
				// false while it plays.
				if (animation["walkin"] != null)
				{
					animation["walkin"].layer = 1;
					animation.CrossFade("walkin", FADE_LENGTH);
					animation["walkin"].weight = 1f;
				}
			}
		}
		else
		{
			character = generator.Generate(character);
			character.tag = "Player";
			character.GetComponent<SkinnedMeshRenderer>().updateWhenOffscreen = true;
			UtilityQuality.HandleQualityForGameObject(character);
			// The queued item animation plays only after the model is regenerated, on layer 1
			// above the idle loop.
			if (nonLoopingAnimationToPlay != null)
			{
				character.GetComponent<Animation>()[nonLoopingAnimationToPlay].layer = 1;
				character.GetComponent<Animation>().CrossFade(nonLoopingAnimationToPlay, FADE_LENGTH);
				nonLoopingAnimationToPlay = null;
			}
		}
	}

	private GUIMyItemIcon AddItemIcon(Vector2 itemPos, string categoryName)
	{
		PlayerInventory inventory = new PlayerInventory();
		string iconId = inventory.GetEquipedItem(categoryName);
		
		GUIMyItemIcon itemIconGUI = new GUIMyItemIcon(itemPos, iconId, null);

		// A fresh PlayerInventory is read at click time, so the list reflects what is equipped
		// then, not when the icon was built.
		itemIconGUI.m_funct = delegate {
			// choose a new item
			PlayerInventory clickInventory = new PlayerInventory();
			string currentItemId = clickInventory.GetEquipedItem(categoryName);
			string[] allItems = clickInventory.GetItems(categoryName);

            // remove current item for the list
            var items = new List<string>();
            for (int i = 0; i < allItems.Length; ++i)
            {
                if (allItems[i] != currentItemId)
                {
                    items.Add(allItems[i]);
                }
            }

		    string[] itemsArray = items.ToArray();
            // If the only owned item is the one already worn, the list is empty and a failure
            // popup appears instead of the chooser.
            if (itemsArray.Length > 0)
            {
    			GUIWindowItemDropDownPopup itemChooser = new GUIWindowItemDropDownPopup(m_parent, itemPos, itemsArray);
    			
    			itemChooser.Callback = delegate(string selectedItemId)
    			{
    				PlayerInventory equipInventory = new PlayerInventory();
    				equipInventory.EquipItem(categoryName, selectedItemId);
    				itemIconGUI.m_iconID = selectedItemId;
    				itemIconGUI.AddTooltip();
    				generator.ChangeElement(categoryName, selectedItemId);
    				usingLatestConfig = false;

					string anim = null;
					m_categoryToAnim.TryGetValue(categoryName, out anim);
					// The animation is queued only if it is not already playing, so repeated
					// changes don't restart it.
					if (anim != null)
					{
						if (!character.GetComponent<Animation>().IsPlaying(anim))
						{
							nonLoopingAnimationToPlay = anim;
						}
					}

	                // RebuildWindow only queues the type; GUIMainMenu rebuilds the Skills window
	                // during its next Update.
	                GUIMainMenu.Instance.RebuildWindow(GUIWindowType.SKILLS);
    			};
    			SetPopup(itemChooser);				
            }
            else
            {
                new GUIWindowPopupFail(m_parent, this, GUIConst.MF_POPUP_BIG_RECT, "No items available", null, new string[] { "Ok" });
            }
		};
		itemIconGUI.AddTooltip();
		AddElement(itemIconGUI);				

		return itemIconGUI;
	}
	
	public void DrawCharacterSelection()
	{
		// The caller's GUI.enabled is saved and restored at the end, and the controls here stay
		// disabled until the character is loaded.
		bool enabled = GUI.enabled;

		GUI.enabled = m_isCharLoaded;
		
		Rect titleRect = new Rect(GUIConst.MF_HEADING_TEX_RECT);
		titleRect.yMin = titleRect.yMax + 10;
		titleRect.height = 40;
		titleRect.width = 225;
		
		GUI.Box(titleRect, "Customize your character");

		Rect btnLeftRect = new Rect(titleRect);
		btnLeftRect.y += 50;
        // Each row is a 40 left button, a 5 gap, a 135 label, a 5 gap and a 40 right button, 225
        // in total, matching the title width; rows are 40 high with 10 between.
        btnLeftRect.width = 40;
		
		Rect midRect = new Rect(btnLeftRect);

        midRect.x = midRect.xMax + 5;
        midRect.width = 135;
		
		Rect btnRightRect = new Rect(midRect);

        btnRightRect.x = btnRightRect.xMax + 5;
        btnRightRect.width = btnLeftRect.width;
		
		if (GUI.Button(btnLeftRect, "<"))
		{
			ChangeGender(false);
		}
		GUI.Box(midRect, "Gender");
		if (GUI.Button(btnRightRect, ">"))
		{
			ChangeGender(true);
		}
		
		btnLeftRect.y = btnLeftRect.yMax + 10;
		midRect.y = btnLeftRect.y;
		btnRightRect.y = btnLeftRect.y;
		
		AddCategory("face", "Head", null, btnLeftRect, midRect, btnRightRect);
		
		btnLeftRect.y = btnLeftRect.yMax + 10;
		midRect.y = btnLeftRect.y;
		btnRightRect.y = btnLeftRect.y;
		
		AddCategory("eyes", "Eyes", null, btnLeftRect, midRect, btnRightRect);
		
		btnLeftRect.y = btnLeftRect.yMax + 10;
		midRect.y = btnLeftRect.y;
		btnRightRect.y = btnLeftRect.y;
		
		AddCategory("hair", "Hair", null, btnLeftRect, midRect, btnRightRect);

		midRect.y = midRect.yMax + 10;
		DrawProgressGUI(midRect);

		DrawRotationGUI();
		
		GUI.enabled = enabled;
	}

	void DrawProgressGUI(Rect rect)
	{
		
		// Forced on so the loading box is not greyed out while everything else is disabled.
		GUI.enabled = true;
		if (!m_isCharLoaded)
		{
			string loadingText = "Loading";
			
			// i cycles 0 to 3 twice a second; i dots go after the word and 3 - i before it, so
			// there are always three dots, e.g. i = 1 gives "..Loading.".
			int i = (int)(Time.time * 2) % 4;
			for (int j = 0; j < i; j++)
			{
				loadingText += ".";
			}
			
			for (int j = 0; j < 3 - i; j++)
			{
				loadingText = "." + loadingText;
			}
			
			GUI.Box(rect, loadingText);
		}
	}

	void DrawRotationGUI()
	{
		GUI.enabled = m_isCharLoaded;
		// The label spans x 332.5 to 467.5, centered on 400; the buttons sit 5 outside each edge,
		// at 287.5 and 472.5, each 40 wide.
		Rect midRect = new Rect(332.5f, 400, 135, 40);
		
		Rect btnLeftRect = new Rect(midRect);
		btnLeftRect.xMin = btnLeftRect.xMin - 40 - 5;
        btnLeftRect.width = 40;

		Rect btnRightRect = new Rect(midRect);
		
		btnRightRect.xMin = btnRightRect.xMax + 5;
        btnRightRect.width = 40;
		
		if (GUI.Button(btnLeftRect, "<"))
		{
			// Each click turns the model 20 degrees about its local up axis, with the two buttons
			// turning opposite ways.
			character.transform.localEulerAngles = character.transform.localEulerAngles + 20 * Vector3.up;
		}
		GUI.Box(midRect, "Rotation");
		if (GUI.Button(btnRightRect, ">"))
		{
			character.transform.localEulerAngles = character.transform.localEulerAngles - 20 * Vector3.up;
		}
	}

	void AddCategory(string category, string displayName, string anim, Rect leftBtnRect, Rect boxRect, Rect rightBtnRect)
	{
		if (GUI.Button(leftBtnRect, "<"))
		{
			ChangeElement(category, false, anim);
		}
		GUI.Box(boxRect, displayName);
		if (GUI.Button(rightBtnRect, ">"))
		{
			ChangeElement(category, true, anim);
		}
	}

	private void ChangeGender(bool next)
	{
		if (DatabaseHelper.IsFemale)
		{
			// Either arrow swaps to the other gender's default config; the inventory is reset and
			// the model is rebuilt from scratch on the next Update.
			Database.Instance.CharacterGeneratorConfigString = Database.DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_MALE;
		}
		else
		{
			Database.Instance.CharacterGeneratorConfigString = Database.DEFAULT_CHARACTER_GENERATOR_CONFIG_STRING_FEMALE;
		}
		
		PlayerInventory inventory = new PlayerInventory();
		inventory.Reset();
		
		generator.PrepareConfig(Database.Instance.CharacterGeneratorConfigString + inventory.EquipedItemsString);

		usingLatestConfig = false;
		newCharacterRequested = true;
	}

	private void ChangeElement(string category, bool next, string anim)
	{
		generator.ChangeElement(category, next);
		usingLatestConfig = false;
		if (!character.GetComponent<Animation>().IsPlaying(anim))
		{
			nonLoopingAnimationToPlay = anim;
		}
	}
}
