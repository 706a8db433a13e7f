/*
 * Drives the menu screen's layer switches and its ability and item slot editing. The top-level
 * view, item view, ability view and equipment passive view each set up their own widgets by
 * showing and hiding fixed index ranges of shared text, image, icon and highlight arrays. The
 * shared state is the selected character index who, the isability mode flag, the defend and insane
 * flags, and the position of the eight-slot battle cursor. Row and column of that cursor are
 * combined into a slot number that feeds the description panel and the swap logic. Character
 * cycling walks the sprites' team positions, and the helpers at the end turn a scene name or
 * chapter number into display text.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour {

	/// <summary>
	/// Sets up the passive sub-menu of the equipment screen, choosing highlight row start and
	/// spacing from the equipment type in subequiptype.
	/// </summary>
	public void StartEquipPassiveMenu()
	{
		// Highlights 1 and 2 start in the same place, and each type branch below then sets its own
		// row layout.
		theHighlight[1].GetComponent<BasicAnimation>().SetLocationFrame(334, 224, -30, "Equip Sub Select Right");
		theHighlight[2].GetComponent<BasicAnimation>().SetLocationFrame(334, 224, -30, "Equip Sub Select Right");
		theLowerMenuArrow.GetComponent<BasicAnimation>().SetLocationFrame(155, 11, -1, "Left Arrow");
		
		if (subequiptype=="Weapon")
		{
			theHighlight[1].GetComponent<HighlightMenu>().ystart = 192;
			theHighlight[1].GetComponent<HighlightMenu>().yvariance = 16;
		}
		if (subequiptype=="Shield")
		{
			theHighlight[2].GetComponent<HighlightMenu>().ystart = 127;
			theHighlight[2].GetComponent<HighlightMenu>().yvariance = 16;
			theHighlight[1].GetComponent<HighlightMenu>().ystart = 224;
			theHighlight[1].GetComponent<HighlightMenu>().yvariance = 16;
			// For shields, the second highlight is sized to the number of passives on whatever
			// item sits under the lower menu's cursor, so its row count tracks the selected item.
			theHighlight[2].GetComponent<HighlightMenu>().SetUp(theEquipDB.GetComponent<NewEquipData>().HowManyPassive(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(theLowerMenu.GetComponent<MidscrollMenu>().cursor)));
		}
		if (subequiptype=="Accessory")
		{
			theHighlight[1].GetComponent<HighlightMenu>().ystart = 224;
			theHighlight[1].GetComponent<HighlightMenu>().yvariance = 16;
		}
		
		theHighlight[1].GetComponent<HighlightMenu>().type = 2;
		theHighlight[2].GetComponent<HighlightMenu>().type = 2;
		
		// Only highlight 1 is shown here, even though both highlights were positioned above.
		theHighlight[1].GetComponent<Visible>().MakeVisible();
		
		// Reset before the description update, so the first passive row is the active one.
		currentpassivemenu = 0;
		UpdatePassiveDescription();
	}
	
	/// <summary>
	/// Returns to the top-level view: it hides every widget used by the item, ability and equipment
	/// views, then brings back the portraits, the menu itself and the small header texts.
	/// </summary>
	public void MakeVisibleTopLayer()
	{
		MakeVisibleTopLayerIcons();
		
		// Text slots 0 to 34 and image slots 0 to 49 are the full ranges that the other layer
		// methods touch, so clearing them leaves nothing from a sub-view on screen.
		for (int i = 0; i < 35; i++)
		{
			theText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int i = 0; i < 50; i++)
		{
			theImage[i].GetComponent<Visible>().MakeInvisible();
		}
		VNImage[0].GetComponent<Visible>().MakeInvisible();
		
		for (int i = 0; i < 8; i++)
		{
			theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().MakeInvisible();
			theBattleMenuIconX[i].GetComponent<Visible>().MakeInvisible();
		}
		
		for (int i = 0; i < 6; i++)
		{
			theMidIcon[i].GetComponent<Visible>().MakeInvisible();
		}
		// Small texts 3 to 25 are hidden here, and 0 to 2 are shown again further down, so only
		// those three stay visible on this layer.
		for (int i = 3; i < 26; i++)
		{
			theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int i = 1; i < 4; i++)
		{
			theHighlight[i].GetComponent<Visible>().MakeInvisible();
		}
		
		theClipPortrait.GetComponent<Visible>().MakeInvisible();
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().MakeInvisible();
		
		// Type 0 is set back on highlight 1, replacing the type 2 that the passive menu puts
		// there.
		theHighlight[1].GetComponent<HighlightMenu>().type = 0;
		
		SetUpPartyPortraits();
		theLowerMenu.GetComponent<Visible>().MakeInvisible();
		theLowerMenuArrow.GetComponent<Visible>().MakeInvisible();
		MakeVisible();
		// The order matters: MakeVisible() runs first and theLayer is hidden after it, so the
		// layer stays hidden whatever that call shows.
		theLayer.GetComponent<Visible>().MakeInvisible();
		
        // Small texts 7 to 10 were hidden above, so only their anchor changes here, ready for when
        // another view shows them.
        for (int i = 7; i < 11; i++)
		{
			theSmallText[i].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
		}
		for (int i = 0; i < 3; i++)
		{
			theSmallText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		
		theImage[2].GetComponent<Visible>().MakeVisible();
		
		theHighlight[0].GetComponent<Visible>().MakeInvisible();
		
		theUpArrow.GetComponent<Visible>().MakeInvisible();
		theDownArrow.GetComponent<Visible>().MakeInvisible();
	}
	
	/// <summary>
	/// Opens the item view, where the eight battle-cursor slots edit the satchel rather than a
	/// character's abilities.
	/// </summary>
	public void MakeVisibleItemLayer()
	{
		MakeInvisibleTopLayerIcons();
		
		SetItemMenuPositions();
		
		// Canvas Contents
		GetComponent<BasicAnimation>().StartAnimation("ItemSubMenu1b");
		
		for (int i = 0; i < 26; i++)
		{
			theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int i = 0; i < 3; i++)
		{
			theHighlight[i].GetComponent<Visible>().MakeInvisible();
		}
		for (int i = 13; i < 35; i++)
		{
			theText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		
		DisablePartyPortraits();
		// isability must be false before CreateItemList and UpdateTopAbilityBox run, because
		// UpdateTopAbilityBox reads it to pick the item branch.
		isability = false;
		// Starting at row 1, column 0 gives slot 0 under the formula in UpdateLeftDescriptionItem,
		// so the description opens on the first satchel entry.
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().row = 1;
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().choicecursor = 0;
		
		theUpArrow.GetComponent<BasicAnimation>().SetLocationFrame(293, 181, -30, "Up Arrow");
		theDownArrow.GetComponent<BasicAnimation>().SetLocationFrame(293, 16, -30, "Down Arrow");
		
		CreateItemList();
		
		// This loop hides image 3 and images 22 to 49 and shows the rest. The loop further down
		// then hides 0 to 6 except 3, so images 7 to 21 end up visible and image 3 stays hidden.
		for (int i = 0; i < 50; i++)
		{
			if (i == 3 || i >= 22)
			{
				theImage[i].GetComponent<Visible>().MakeInvisible();
			}
			else
			{
				theImage[i].GetComponent<Visible>().MakeVisible();
			}
		}
		for (int i = 0; i < 13; i++)
		{
			theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		for (int i = 0; i < 1; i++)
		{
			theClipImage[0].GetComponent<Visible>().MakeVisible();
		}
		
		// Texts 0 to 12 were just shown, and 4 and 6 are taken back out for this view.
		theText[4].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		theText[6].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		for (int i = 0; i < 7; i++)
		{
			if (i != 3)
			{
				theImage[i].GetComponent<Visible>().MakeInvisible();
			}
		}
		
		UpdateBottomDisplay();
		UpdateTopAbilityBox();
		
		theClipPortrait.GetComponent<Visible>().MakeInvisible();
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().MakeVisible();
		for (int i = 0; i < 8; i++)
		{
			theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().MakeVisible();
		}
		
		UpdateLeftDescriptionItem();
	}
	
	/// <summary>
	/// Opens the ability view for the character in who: it clears other layers, loads that
	/// character's portrait and sets the ability mode before building the list.
	/// </summary>
	public void MakeVisibleAbilityLayer()
	{
		MakeInvisibleTopLayerIcons();
		for (int i = 0; i < 26; i++)
		{
			theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int i = 0; i < 3; i++)
		{
			theHighlight[i].GetComponent<Visible>().MakeInvisible();
		}
		for (int i = 13; i < 35; i++)
		{
			theText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int i = 19; i < 50; i++)
		{
			theImage[i].GetComponent<Visible>().MakeInvisible();
		}
		for (int i = 0; i < 4; i++)
		{
			theClipImage[i].GetComponent<Visible>().MakeInvisible();
		}
		
		DisablePartyPortraits();
		// The portrait animations are keyed by the current character's name, so who must already
		// be set when the view opens.
		UpdateAbilityPortrait();
		// isability is set before UpdateAbilityList and UpdateTopAbilityBox, which both read it.
		isability = true;
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().row = 1;
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().choicecursor = 0;
		
		// Canvas Contents
		SetAbilityMenuPositions();
		
		UpdateAbilityList();
		
		theLowerMenu.GetComponent<Visible>().MakeInvisible();
		theLowerMenuArrow.GetComponent<Visible>().MakeInvisible();
		
		// Images 0 to 18 are shown, then 0, 1 and 4 to 6 are hidden again below, so 2, 3 and 7 to
		// 18 remain. Image 3 carries the top portrait animation.
		for (int i = 0; i < 19; i++)
		{
			theImage[i].GetComponent<Visible>().MakeVisible();
		}
		for (int i = 0; i < 13; i++)
		{
			theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		
		// Of texts 0 to 12, texts 3 to 6 are hidden here, so only the name, description and extra
		// lines from UpdateLeftDescription show.
		theText[3].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		theText[4].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		theText[5].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		theText[6].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		theImage[0].GetComponent<Visible>().MakeInvisible();
		theImage[1].GetComponent<Visible>().MakeInvisible();
		
		for (int i = 4; i < 7; i++)
		{
			theImage[i].GetComponent<Visible>().MakeInvisible();
		}
		
		UpdateBottomDisplay();
		UpdateTopAbilityBox();
		
		theClipPortrait.GetComponent<Visible>().MakeVisible();
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().MakeVisible();
		
		for (int i = 0; i < 8; i++)
		{
			theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().MakeVisible();
		}
		
		UpdateLeftDescription();
	}
	
	/// <summary>
	/// Both animations are picked by the character's myname. The large clip portrait uses the plain
	/// name, and image 3 uses the name with " Top" added.
	/// </summary>
	public void UpdateAbilityPortrait()
	{
		theClipPortrait.GetComponent<BasicAnimation>().StartAnimation(theMyCharacter[who].myname);
		theImage[3].GetComponent<BasicAnimation>().StartAnimation(theMyCharacter[who].myname+ " Top");
	}
	
	/// <summary>
	/// Moves who to the character in the next team position for the equipment screen. If no sprite
	/// holds that position, it wraps to position 0. For example, from position 2 with no sprite at
	/// 3, it picks the sprite at 0.
	/// </summary>
	public void NextCharacterEquip()
	{
		int currentTeamspot = theSprite[who].teamposition;
		bool isthere = false;
		// Find if they're there
		currentTeamspot+=1;
		// All 20 sprites are scanned without stopping early, so if two share a position the one
		// with the higher index wins.
		for (int i = 0; i < 20; i++)
		{
			if (theSprite[i].teamposition==currentTeamspot) // Character in question is found!
			{
				isthere = true;
				who = i;
			}
		}
		
		if (isthere==false) // No one there at all
		{
			for (int i = 0; i < 20; i++)
			{
				if (theSprite[i].teamposition==0) // Found the first character
				{
					who = i;
				}
			}
		}
		
		// Stats, equipment icon, equipment info and portrait are refreshed afterwards, because
		// each of them reads the new who.
		SetStats(false);
		SetEquipCharacterIcon(true);
		DetermineEquipmentInfo();
		UpdateAbilityPortrait();
	}
	
	/// <summary>
	/// Moves who to the previous occupied team position. From 0 it wraps to 3, and then keeps
	/// stepping down until some sprite matches.
	/// </summary>
	public void PreviousCharacterEquip()
	{
		int currentTeamspot = theSprite[who].teamposition;
		bool isthere = false;
		// This loop ends only once a matching sprite is found, so it relies on at least one sprite
		// holding a team position between 0 and 3.
		while (isthere==false)
		{
			currentTeamspot-=1;
			if (currentTeamspot==-1) // Last one in the teamspot
			{
				currentTeamspot = 3; // Last one in the team is always gonna be Christmas when John's not there
			}
			for (int i = 0; i < 20; i++)
			{
				// Here sprites are looked up by the object names Sprite0 to Sprite19, not through
				// theSprite.
				if (GameObject.Find("Sprite"+i).GetComponent<CharSprite>().teamposition==currentTeamspot) // Character in question is found!
				{
					isthere = true;
					who = i;
				}
			}
		}
		
		SetStats(false);
		SetEquipCharacterIcon(true);
		DetermineEquipmentInfo();
		UpdateAbilityPortrait();
	}
	
	/// <summary>
	/// Ability-view version of next-character cycling. It uses the same wrap to position 0, and
	/// then rebuilds the ability list for the new character.
	/// </summary>
	public void NextCharacter()
	{
		int currentTeamspot = theSprite[who].teamposition;
		bool isthere = false;
		// Find if they're there
		currentTeamspot+=1;
		for (int i = 0; i < 20; i++)
		{
			if (theSprite[i].teamposition==currentTeamspot) // Character in question is found!
			{
				isthere = true;
				who = i;
			}
		}
		
		if (isthere==false) // No one there at all
		{
			for (int i = 0; i < 20; i++)
			{
				if (theSprite[i].teamposition==0) // Found the first character
				{
					who = i;
				}
			}
		}
		
		UpdateAbilityPortrait();
		UpdateTopAbilityBox();
		// Row 2, column 3 sets isdefend. Any other column on row 2 sets isinsane, and row 1 clears
		// both. UpdateAbilityList and PreviousCharacter use this same rule.
		if (theBattleMenuCursor.GetComponent<BattleMenuCursor>().row==2)
		{
			if (theBattleMenuCursor.GetComponent<BattleMenuCursor>().choicecursor==3)
			{
				isdefend = true;
				isinsane = false;
			}
			else
			{
				isdefend = false;
				isinsane = true;
			}
		}
		else
		{
			isdefend = false;
			isinsane = false;
		}
		// lastdefend is synced and the list scroll is reset to the top, so the new character's
		// list is not shown at the old character's scroll offset.
		lastdefend = isdefend;
		theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
		
		CreateAbilityList();
		UpdateBottomDisplay();
		UpdateLeftDescription();
	}
	
	/// <summary>
	/// Recomputes the defend and insane flags from the cursor and rebuilds the ability list. When
	/// isdefend has flipped since the last call, the list scroll is reset to the top first.
	/// </summary>
	public void UpdateAbilityList()
	{
		if (theBattleMenuCursor.GetComponent<BattleMenuCursor>().row==2)
		{
			if (theBattleMenuCursor.GetComponent<BattleMenuCursor>().choicecursor==3)
			{
				isdefend = true;
				isinsane = false;
			}
			else
			{
				isdefend = false;
				isinsane = true;
			}
		}
		else
		{
			isdefend = false;
			isinsane = false;
		}
		if (isdefend!=lastdefend)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
			UpdateBottomDisplay();
		}
		// lastdefend must be updated after the comparison, or the next call would not detect a
		// flip.
		lastdefend = isdefend;
		
		CreateAbilityList();
		UpdateBottomDisplay();
	}
	
	/// <summary>
	/// Ability-view version of previous-character cycling. It uses the same downward search with
	/// the wrap from 0 to 3, then the same refresh steps as NextCharacter.
	/// </summary>
	public void PreviousCharacter()
	{
		int currentTeamspot = theSprite[who].teamposition;
		bool isthere = false;
		while (isthere==false)
		{
			currentTeamspot-=1;
			if (currentTeamspot==-1) // Last one in the teamspot
			{
				currentTeamspot = 3; // Last one in the team is always gonna be Christmas when John's not there
			}
			for (int i = 0; i < 20; i++)
			{
				if (GameObject.Find("Sprite"+i).GetComponent<CharSprite>().teamposition==currentTeamspot) // Character in question is found!
				{
					isthere = true;
					who = i;
				}
			}
		}
		
		UpdateAbilityPortrait();
		UpdateTopAbilityBox();
		if (theBattleMenuCursor.GetComponent<BattleMenuCursor>().row==2)
		{
			if (theBattleMenuCursor.GetComponent<BattleMenuCursor>().choicecursor==3)
			{
				isdefend = true;
				isinsane = false;
			}
			else
			{
				isdefend = false;
				isinsane = true;
			}
		}
		else
		{
			isdefend = false;
			isinsane = false;
		}
		lastdefend = isdefend;
		theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
		
		CreateAbilityList();
		UpdateBottomDisplay();
		UpdateLeftDescription();
	}
	
	/// <summary>
	/// Moves the eight slot icons and their X overlays back to render layer 8, in a 4-by-2 local
	/// grid. The columns are 20 apart at x 11 to 71, and the rows sit at y 28 and 7.
	/// </summary>
	public void ResetBattleMenuPositions()
	{
		for (int i = 0; i < 8; i++)
		{
			theBattleMenuIcon[i].layer = 8;
			theBattleMenuIconX[i].layer = 8;
			theBattleMenuCursor.layer = 8;
		}
		theBattleMenuIcon[0].transform.localPosition = new Vector3(11, 28, -2);
		theBattleMenuIcon[1].transform.localPosition = new Vector3(31, 28, -2);
		theBattleMenuIcon[2].transform.localPosition = new Vector3(51, 28, -2);
		theBattleMenuIcon[3].transform.localPosition = new Vector3(71, 28, -2);
		
		theBattleMenuIcon[4].transform.localPosition = new Vector3(11, 7, -2);
		theBattleMenuIcon[5].transform.localPosition = new Vector3(31, 7, -2);
		theBattleMenuIcon[6].transform.localPosition = new Vector3(51, 7, -2);
		theBattleMenuIcon[7].transform.localPosition = new Vector3(71, 7, -2);
		
		
		// The X overlays use the same x and y as the icons but z -3 instead of -2, so each overlay
		// has its own depth, separate from its icon.
		theBattleMenuIconX[0].transform.localPosition = new Vector3(11, 28, -3);
		theBattleMenuIconX[1].transform.localPosition = new Vector3(31, 28, -3);
		theBattleMenuIconX[2].transform.localPosition = new Vector3(51, 28, -3);
		theBattleMenuIconX[3].transform.localPosition = new Vector3(71, 28, -3);
		
		theBattleMenuIconX[4].transform.localPosition = new Vector3(11, 7, -3);
		theBattleMenuIconX[5].transform.localPosition = new Vector3(31, 7, -3);
		theBattleMenuIconX[6].transform.localPosition = new Vector3(51, 7, -3);
		theBattleMenuIconX[7].transform.localPosition = new Vector3(71, 7, -3);
	}
	
	/// <summary>
	/// Shows the description of the satchel entry under the cursor. The slot is column plus (row -
	/// 1) * 4, so row 2, column 1 gives slot 5. Satchel names are looked up in the same ability
	/// data table.
	/// </summary>
	public void UpdateLeftDescriptionItem()
	{
		int wherecursor = theBattleMenuCursor.GetComponent<BattleMenuCursor>().choicecursor + (theBattleMenuCursor.GetComponent<BattleMenuCursor>().row-1)*4;
		
		UpdateLeftDescription(theMain.satchel[wherecursor]);
	}
	
	/// <summary>
	/// Shows the description of the ability slot under the cursor, using the same slot formula.
	/// Slots 4 to 6 (row 2, columns 0 to 2) always show the "Random" entry, and slot 7 shows the
	/// character's own AbilityName[7].
	/// </summary>
	public void UpdateLeftDescription()
	{
		int wherecursor = theBattleMenuCursor.GetComponent<BattleMenuCursor>().choicecursor + (theBattleMenuCursor.GetComponent<BattleMenuCursor>().row-1)*4;
		if (theBattleMenuCursor.GetComponent<BattleMenuCursor>().row==2 && wherecursor!=7)
		{
			UpdateLeftDescription("Random");
		}
		else
		{
			UpdateLeftDescription(theMyCharacter[who].AbilityName[wherecursor]);
		}
	}
	
	/// <summary>
	/// Fills the description texts from the ability table. An empty name clears texts 0 to 6.
	/// Otherwise text 0 gets the nickname, text 1 gets the long description or falls back to the
	/// short one, and text 2 gets the hyper text.
	/// </summary>
	public void UpdateLeftDescription(string ability)
	{
		if (ability==string.Empty) 
		{
			theText[0].GetComponent<DisplayData>().SetText(string.Empty);
			theText[1].GetComponent<DisplayData>().SetText(string.Empty);
			for (int i = 0; i < 5; i++)
			{
				theText[2+i].GetComponent<DisplayData>().SetText(string.Empty);
			}
		}
		else
		{
			int findwhere = 0;
			// The index returned by FindAbility is used directly on every AbilityData array below,
			// so those arrays must line up entry for entry.
			findwhere = theAbility.GetComponent<AbilityData>().FindAbility(ability);
			theText[0].GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().nickname[findwhere], new Color(1,1,1,1));
			if (theAbility.GetComponent<AbilityData>().longdescription[findwhere]!=string.Empty)
			{
				theText[1].GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().longdescription[findwhere], new Color(1,1,1,1));
			}
			else
			{
				theText[1].GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().description[findwhere], new Color(1,1,1,1));
			}
			// The hyperlong text wins over the hyperdescription. If both are empty, text 2 is
			// cleared so text from an earlier ability does not linger.
			if (theAbility.GetComponent<AbilityData>().hyperlongdescription[findwhere]!=string.Empty)
			{
				theText[2].GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().hyperlongdescription[findwhere], new Color(1,1,1,1));
			}
			else if (theAbility.GetComponent<AbilityData>().hyperdescription[findwhere]!=string.Empty)
			{
				theText[2].GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().hyperdescription[findwhere]);
			}
			else
			{
				theText[2].GetComponent<DisplayData>().SetText(string.Empty);
			}
		}
	}
	
	/// <summary>
	/// Maps the current scene name to the area name shown in the menu. The match is exact and
	/// case-sensitive, and any scene not listed gives "Location Unknown".
	/// </summary>
	public string DetermineLocationName()
	{
		string locationname = string.Empty;
		switch (theMain.scenename)
		{
			case "Beach1":
				locationname = "Cliffs of Insanity";
				break;
			case "Beach2":
				locationname = "Cliffs of Insanity";
				break;
			case "Beach3":
				locationname = "Cliffs of Insanity";
				break;
			case "Beach4":
				locationname = "Cliffs of Insanity";
				break;
				
			case "Workshop1":
				locationname = "Santa's Workshop";
				break;
			case "Workshop2":
				locationname = "Santa's Workshop";
				break;
			case "Workshop3":
				locationname = "Santa's Workshop";
				break;
			case "Workshop4":
				locationname = "Santa's Workshop";
				break;
			case "Workshop5":
				locationname = "Santa's Workshop";
				break;
				
			case "CandyDungeon1":
				locationname = "Land of Sweets";
				break;
			case "CandyDungeon2":
				locationname = "Land of Sweets";
				break;
			case "CandyDungeon3":
				locationname = "Land of Sweets";
				break;
			case "CandyDungeon4":
				locationname = "Land of Sweets";
				break;
				
			case "Camp1":
				locationname = "Reindeer Wasteland";
				break;
			case "Camp2":
				locationname = "Reindeer Wasteland";
				break;
			case "Camp3":
				locationname = "Reindeer Wasteland";
				break;
			case "Camp4":
				locationname = "Reindeer Wasteland";
				break;
			case "Camp5":
				locationname = "Reindeer Wasteland";
				break;
				
			case "Street1":
				locationname = "Alternate Dimension";
				break;
			case "Street2":
				locationname = "Alternate Dimension";
				break;
			case "Street3":
				locationname = "Alternate Dimension";
				break;
			case "Street4":
				locationname = "Alternate Dimension";
				break;
			case "Street5":
				locationname = "Alternate Dimension";
				break;
			case "StreetSecret":
				locationname = "Alternate Dimension";
				break;
				
			case "Cave0":
				locationname = "Christmas Cave";
				break;
			case "Cave1":
				locationname = "Christmas Cave";
				break;
			case "Cave2":
				locationname = "Christmas Cave";
				break;
			case "Cave3":
				locationname = "Christmas Cave";
				break;
			case "Cave4":
				locationname = "Christmas Cave";
				break;
			case "Cave5":
				locationname = "Christmas Cave";
				break;
				
			case "Tree1":
				locationname = "Tannenbaum";
				break;
			case "Tree2":
				locationname = "Tannenbaum";
				break;
			case "Tree3":
				locationname = "Tannenbaum";
				break;
			case "Tree4":
				locationname = "Tannenbaum";
				break;
			case "Tree5":
				locationname = "Tannenbaum";
				break;
			case "Tree6":
				locationname = "Tannenbaum";
				break;
			case "Tree7":
				locationname = "Tannenbaum";
				break;
			case "Tree8":
				locationname = "Tannenbaum";
				break;
			case "Tree9":
				locationname = "Tannenbaum";
				break;
				
			case "Future1":
				locationname = "Future Apocalypse";
				break;
			case "Future2":
				locationname = "Future Apocalypse";
				break;
			case "Future3":
				locationname = "Future Apocalypse";
				break;
			case "Future4":
				locationname = "Future Apocalypse";
				break;
			case "Future5":
				locationname = "Future Apocalypse";
				break;
			case "Future6":
				locationname = "Future Apocalypse";
				break;
			case "Future7":
				locationname = "Future Apocalypse";
				break;
				
			// Additional Locations
			case "VNMap":
				locationname = "Christmas Land";
				break;
				
			default:
				locationname = "Location Unknown";
				break;
		}
		
		return locationname;
	}
	
	/// <summary>
	/// Turns a chapter number into its title. Only 0 to 13 are mapped, and any other value returns
	/// an empty string.
	/// </summary>
	public string DetermineChapter(int tempchapter)
	{
		string chaptername = string.Empty;
		switch (tempchapter)
		{
			case 0:
				chaptername = "Ch.0 - Old Save File";
				break;
			case 1:
				chaptername = "Ch.1 - Alyssa, Super Spy";
				break;
			case 2:
				chaptername = "Ch.2 - Mistakes of the Past";
				break;
			case 3:
				chaptername = "Ch.3 - Fight the Power";
				break;
			case 4:
				chaptername = "Ch.4 - Escape!";
				break;
			case 5:
				chaptername = "Ch.5 - Festivities";
				break;
			case 6:
				chaptername = "Ch.6 - Heart of Astrea";
				break;
			case 7:
				chaptername = "Ch.7 - Relics & Rackets";
				break;
			case 8:
				chaptername = "Ch.8 - The Hivemind";
				break;
			case 9:
				chaptername = "Ch.9 - Amidst the Graves";
				break;
			case 10:
				chaptername = "Ch.10 - Accused!";
				break;
			case 11:
				chaptername = "Ch.11 - Old Enemies";
				break;
			case 12:
				chaptername = "Ch.12 - Ancient Power";
				break;
			case 13:
				chaptername = "Ch.13 - Cosmic Star Heroine";
				break;
		}
		
		return chaptername;
	}
	
	/// <summary>
	/// Places the eight slot icons and X overlays on render layer 11, in a 4-by-2 grid in world
	/// space. The columns are 36 apart at x 182 to 290, and the rows sit at y 220 and 195. Each
	/// object keeps its own z.
	/// </summary>
	public void SetTopAbilityPositions()
	{
		for (int i = 0; i < 8; i++)
		{
			// The cursor's layer is set on every pass even though it is the same object each time.
			// The result is simply that the cursor ends on layer 11 with the icons.
			theBattleMenuIcon[i].layer = 11;
			theBattleMenuIconX[i].layer = 11;
			theBattleMenuCursor.layer = 11;
		}
		theBattleMenuIcon[0].transform.position = new Vector3(182, 220, theBattleMenuIcon[0].transform.position.z);
		theBattleMenuIcon[1].transform.position = new Vector3(218, 220, theBattleMenuIcon[1].transform.position.z);
		theBattleMenuIcon[2].transform.position = new Vector3(254, 220, theBattleMenuIcon[2].transform.position.z);
		theBattleMenuIcon[3].transform.position = new Vector3(290, 220, theBattleMenuIcon[3].transform.position.z);
		
		theBattleMenuIcon[4].transform.position = new Vector3(182, 195, theBattleMenuIcon[4].transform.position.z);
		theBattleMenuIcon[5].transform.position = new Vector3(218, 195, theBattleMenuIcon[5].transform.position.z);
		theBattleMenuIcon[6].transform.position = new Vector3(254, 195, theBattleMenuIcon[6].transform.position.z);
		theBattleMenuIcon[7].transform.position = new Vector3(290, 195, theBattleMenuIcon[7].transform.position.z);
		
		theBattleMenuIconX[0].transform.position = new Vector3(182, 220, theBattleMenuIconX[0].transform.position.z);
		theBattleMenuIconX[1].transform.position = new Vector3(218, 220, theBattleMenuIconX[1].transform.position.z);
		theBattleMenuIconX[2].transform.position = new Vector3(254, 220, theBattleMenuIconX[2].transform.position.z);
		theBattleMenuIconX[3].transform.position = new Vector3(290, 220, theBattleMenuIconX[3].transform.position.z);
		
		theBattleMenuIconX[4].transform.position = new Vector3(182, 195, theBattleMenuIconX[4].transform.position.z);
		theBattleMenuIconX[5].transform.position = new Vector3(218, 195, theBattleMenuIconX[5].transform.position.z);
		theBattleMenuIconX[6].transform.position = new Vector3(254, 195, theBattleMenuIconX[6].transform.position.z);
		theBattleMenuIconX[7].transform.position = new Vector3(290, 195, theBattleMenuIconX[7].transform.position.z);
	}
	
	/// <summary>
	/// Redraws the eight slot icons from the character's abilities or from the satchel, depending
	/// on isability, and then lets the cursor update its look.
	/// </summary>
	public void UpdateTopAbilityBox()
	{
		// Update icons
		if (isability)
		{
			for (int i = 0; i < 8; i++)
			{
				// In ability mode, slots 4 to 6 always show the "Bash" icon, whatever the
				// character has stored there. This matches UpdateLeftDescription treating those
				// slots as "Random".
				if (i>=4 && i<=6)
				{
					theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().SetImage("Bash");
				}
				else if (theMyCharacter[who].AbilityName[i]!=string.Empty)
				{
					// The icon name is found through the same FindAbility index used for
					// descriptions. Empty slots get an empty image name.
					theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().SetImage(theAbility.GetComponent<AbilityData>().iconname[theAbility.GetComponent<AbilityData>().FindAbility(theMyCharacter[who].AbilityName[i])]);
				}
				else
				{
					theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().SetImage(string.Empty);
				}
			}
		}
		else // item
		{
			int temp = theMain.satchelsize;
			for (int i = 0; i < 8; i++)
			{
				// Slots at or above satchelsize are drawn as locked. For example, with a
				// satchelsize of 5, slots 5, 6 and 7 show "Item Lock" even if they hold a name.
				if (i>=temp)
				{
					theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().SetImage("Item Lock");
				}
				else if (theMain.satchel[i]!=string.Empty)
				{
					theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().SetImage(theAbility.GetComponent<AbilityData>().iconname[theAbility.GetComponent<AbilityData>().FindAbility(theMain.satchel[i])]);
				}
				else
				{
					theBattleMenuIcon[i].GetComponent<BattleMenuIcon>().SetImage(string.Empty);
				}
			}
		}
		
		// Update darkness via Cursor
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().AdjustCursorPositionAbility();
	}
	
	/// <summary>
	/// Puts the entry chosen in the lower list (resultstring) into the slot picked with the battle
	/// cursor (resultint). If the entry already sits in another slot, that slot receives the target
	/// slot's old content, so the two are swapped.
	/// </summary>
	public void SwapAbility()
	{
		string tempstring = theLowerMenu.GetComponent<MidscrollMenu>().resultstring;
		if (isability)
		{
			if (!isinsane)
			{
				for (int i = 0; i < 8; i++)
				{
					// Worked case: with slots A, B, C and B chosen into slot 0, slot 1 takes A and
					// then slot 0 is set to B, giving B, A, C.
					if (theMyCharacter[who].AbilityName[i] == tempstring)
					{
						theMyCharacter[who].AbilityName[i] = string.Empty;
						theMyCharacter[who].AbilityName[i] = theMyCharacter[who].AbilityName[theBattleMenuCursor.GetComponent<BattleMenuCursor>().resultint];
					}
				}
				
				theMyCharacter[who].AbilityName[theBattleMenuCursor.GetComponent<BattleMenuCursor>().resultint] = tempstring;
			}
			else
			{
				// In the insane state nothing is assigned, and only the "Random" description is
				// shown.
				UpdateLeftDescription("Random");
			}
		}
		else // item
		{
			for (int i = 0; i < 8; i++)
			{
				// The satchel edited here is the one on the GameControl object's GameController.
				// The trophy check below reads theMain.satchel instead.
				if (GameObject.Find("GameControl").GetComponent<GameController>().satchel[i] == tempstring)
				{
					GameObject.Find("GameControl").GetComponent<GameController>().satchel[i] = string.Empty;
					GameObject.Find("GameControl").GetComponent<GameController>().satchel[i] = GameObject.Find("GameControl").GetComponent<GameController>().satchel[theBattleMenuCursor.GetComponent<BattleMenuCursor>().resultint];
				}
			}
			
			GameObject.Find("GameControl").GetComponent<GameController>().satchel[theBattleMenuCursor.GetComponent<BattleMenuCursor>().resultint] = tempstring;
		}
		
		UpdateTopAbilityBox();
		
		// Check to see if they've all been slapped together
		if (theMain.satchel[0]!=string.Empty && theMain.satchel[1]!=string.Empty && theMain.satchel[2]!=string.Empty && theMain.satchel[3]!=string.Empty)
		{
			theMain.ActivateTrophy(13);
		}
		
		// The selection results are cleared and whichlayer is set back to 0, so a later pass does
		// not reuse this pick.
		theBattleMenuCursor.GetComponent<BattleMenuCursor>().resultint = -1;
		theLowerMenu.GetComponent<MidscrollMenu>().resultstring = string.Empty;
		theLowerMenu.GetComponent<MidscrollMenu>().resultint = -1;
		whichlayer = 0;
	}
}
