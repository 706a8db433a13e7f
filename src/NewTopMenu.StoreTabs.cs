/*
 * Drives the shop screen of NewTopMenu: it fills storetabs for buying or selling, draws the three
 * tab images and their darken overlays, and fills the right-hand panel for the item under the
 * lower MidscrollMenu cursor. Buy mode gets one tab per store from DetermineStoreTabs, and sell
 * mode gets a fixed three from DetermineStoreTabsSell. The sell swaps then step through the
 * storetabs and currenttab these leave behind. On the shield tab the left and right swaps step
 * through party members by team position instead, which changes who. Most redraws end in
 * UpdateStoreRight, which re-runs ChangeStorePortrait and SwitchStoreSubEquipType itself, so who,
 * subequiptype, currenttab and the cursor are shared state that each step reads back.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour {
	
	/// <summary>
	/// Picks the character whose portrait and stats the shop shows. It reads the equipment category
	/// of the item under the lower menu cursor and matches it against each of the 20 character
	/// names plus " Weapon" or " Accessory". When several match, the last index wins. When none
	/// match, who keeps its earlier value, so a category of any other form leaves the previous
	/// character shown. SetStats and UpdateAbilityPortrait then redraw from the chosen who.
	/// </summary>
	public void ChangeStorePortrait()
	{
		string tempchar = theEquipDB.GetComponent<NewEquipData>().EquipCategory[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(theLowerMenu.GetComponent<MidscrollMenu>().cursor))];
		for(int i = 0; i < 20; i++)
		{
			if(tempchar == theMyCharacter[i].myname + " Weapon" || tempchar == theMyCharacter[i].myname + " Accessory")
			{
				who = i;
			}
		}
		SetStats(true);
		UpdateAbilityPortrait();
	}
	
	/// <summary>
	/// Lays out and redraws the three store tabs. Tab slots 0, 1 and 2 use images 35, 32 and 6 at x
	/// 203, 270 and 337 (560 minus each offset) and y 249. The darken overlays 46, 48 and 49 sit at
	/// the same spots with z -32 against the tab's -31. ChangeStorePortrait runs first, so who
	/// matches the highlighted item before any later UpdateStoreRight.
	/// </summary>
	public void ReadjustStoreSwap()
	{
		theImage[35].transform.localPosition = new Vector3(560-357,260-11,-31);
		theImage[32].transform.localPosition = new Vector3(560-290,260-11,-31); 
		theImage[6].transform.localPosition = new Vector3(560-223,260-11,-31);
		theImage[46].GetComponent<BasicAnimation>().SetLocationFrame(560-357,260-11,-32,"Shop_BuyTab_Darken1a");
		theImage[48].GetComponent<BasicAnimation>().SetLocationFrame(560-290,260-11,-32,"Shop_BuyTab_Darken1a"); 
		theImage[49].GetComponent<BasicAnimation>().SetLocationFrame(560-223,260-11,-32,"Shop_BuyTab_Darken1a");
		
		ChangeStorePortrait();
		int wheretoshow = 0;
		int whatdarken = 0;
		// Maps each tab slot to its tab image and darken image, then starts the tab's animation by
		// its name. Weapon has no case, so no animation is started for a Weapon tab.
		for(int i = 0; i < 3; i++)
		{
			switch(i)
			{
				case 0: wheretoshow = 35; whatdarken = 46; break;
				case 1: wheretoshow = 32; whatdarken = 48; break;
				case 2: wheretoshow = 6; whatdarken = 49; break;
			}
			switch(storetabs[i])
			{
				case "Shield": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyShieldTab1a"); break;
				case "Accessory": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyAccessoryTab1a"); break;
				case "Item": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyItemTab1a"); break;
			}
			// Slot 0 is hidden when it holds Weapon and shown otherwise, and its darken overlay is
			// left for SwitchStoreSubEquipType to set. Slots 1 and 2 hide both images when empty,
			// which is how a store with fewer than three tabs shows fewer.
			if(i == 0)
			{
				if(storetabs[i] == "Weapon")
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeInvisible ();
				}
				else
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeVisible ();
				}
			}
			else
			{
				if(storetabs[i] == string.Empty)
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeInvisible ();
					theImage[whatdarken].GetComponent<Visible>().MakeInvisible ();
				}
				else
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeVisible ();
					theImage[whatdarken].GetComponent<Visible>().MakeVisible ();
				}
			}
		}
	}
	
	/// <summary>
	/// On the shield tab, left steps to the previous party member by team position, wrapping from 0
	/// to 3. Example: who sits at position 0, so position 3 is tried first; if no sprite holds 3,
	/// position 2 is tried next, and so on. Among the 20 sprites, the last one holding the tried
	/// position becomes who. The loop ends only once some sprite holds a position from 0 to 3. Any
	/// other sub-type does nothing.
	/// </summary>
	public void LeftTabStoreSwap()
	{
		if(subequiptype == "Shield")
		{
			bool foundnextperson = false;
			int tp = 0;
			tp = theSprite[who].teamposition;
			while(foundnextperson == false)
			{
				if(tp == 0)
				{
					tp = 3;
				}
				else
				{
					tp -= 1;
				}
				
				for(int i = 0; i < 20; i++)
				{
					if(theSprite[i].teamposition == tp)
					{
						who = i;
						foundnextperson = true;
					}
				}
			}
			
			// Redraws the tabs, then the detail panel and character icons for the new who.
			// ReadjustStoreSwap calls ChangeStorePortrait, which overwrites who again if the
			// highlighted item's category names a character's weapon or accessory.
			ReadjustStoreSwap();
			UpdateStoreRight();
			SetEquipCharacterIconStore();
		}
	}
	
	/// <summary>
	/// Mirror of LeftTabStoreSwap that steps to the next team position, wrapping from 3 to 0. It
	/// uses the same last-match rule and needs some sprite in positions 0 to 3 in the same way.
	/// </summary>
	public void RightTabStoreSwap()
	{
		if(subequiptype == "Shield")
		{
			bool foundnextperson = false;
			int tp = 0;
			tp = theSprite[who].teamposition;
			while(foundnextperson == false)
			{
				if(tp == 3)
				{
					tp = 0;
				}
				else
				{
					tp += 1;
				}
				
				for(int i = 0; i < 20; i++)
				{
					if(theSprite[i].teamposition == tp)
					{
						who = i;
						foundnextperson = true;
					}
				}
			}
			ReadjustStoreSwap();
			UpdateStoreRight();
			SetEquipCharacterIconStore();
		}
	}
	
	/// <summary>
	/// Moves currenttab one tab to the left, wrapping from 0 to 2 and skipping empty tabs. Example:
	/// with tabs Weapon, Shield and Accessory and currenttab 0, it lands on 2. With a single filled
	/// tab it comes back to that same tab. At least one tab must be non-empty, or the loop never
	/// ends.
	/// </summary>
	public void LeftTabStoreSellSwap()
	{
		bool foundnext = false;
		while(foundnext == false)
		{
			if(currenttab == 0)
			{
				currenttab = 2;
			}
			else
			{
				currenttab -= 1;
			}
			
			if(storetabs[currenttab] != string.Empty)
			{
				foundnext = true;
			}
		}
		// The sell list is rebuilt for the new sub-type before the cursor is reset and the screen
		// redrawn, because ReadjustStoreSwap and UpdateStoreRight read the item under the cursor.
		subequiptype = storetabs[currenttab];
		DetermineSellList();
		
		// The cursor goes back to row 0 so it points at the first entry of the rebuilt list.
		theLowerMenu.GetComponent<MidscrollMenu>().cursor = 0;
		theLowerMenu.GetComponent<MidscrollMenu>().UpdatePosition();
		MakeVisibleEquipSubLayer(subequiptype);
		ReadjustStoreSwap();
		// Moves the effect icons for the new sub-type and sets the darken overlays. It also sets
		// currenttab again from storetabs, which matches the chosen index as long as no two tabs
		// share a name.
		SwitchStoreSubEquipType(storetabs[currenttab]);
		UpdateStoreRight();
		SetEquipCharacterIconStore();
		RemoveNothing();
	}
	
	/// <summary>
	/// Mirror of LeftTabStoreSellSwap moving right, wrapping from 2 to 0, with the same skipping of
	/// empty tabs and the same redraw order.
	/// </summary>
	public void RightTabStoreSellSwap()
	{
		bool foundnext = false;
		while(foundnext == false)
		{
			if(currenttab == 2)
			{
				currenttab = 0;
			}
			else
			{
				currenttab += 1;
			}
			
			if(storetabs[currenttab] != string.Empty)
			{
				foundnext = true;
			}
		}
		subequiptype = storetabs[currenttab];
		DetermineSellList();
		
		theLowerMenu.GetComponent<MidscrollMenu>().cursor = 0;
		theLowerMenu.GetComponent<MidscrollMenu>().UpdatePosition();
		MakeVisibleEquipSubLayer(subequiptype);
		ReadjustStoreSwap();
		SwitchStoreSubEquipType(storetabs[currenttab]);
		UpdateStoreRight();
		SetEquipCharacterIconStore();
		RemoveNothing();
	}
	
	/// <summary>
	/// If the cursor sits on an empty slot, it moves back one row. Only one step is taken, so this
	/// relies on the slot just above being filled.
	/// </summary>
	public void CheckForValidMenuPosition()
	{
		if(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(theLowerMenu.GetComponent<MidscrollMenu>().cursor) == string.Empty)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().cursor -= 1;
			theLowerMenu.GetComponent<MidscrollMenu>().UpdatePosition();
		}
	}
	
	/// <summary>
	/// Writes the game to the given slot, then redraws the save slots.
	/// </summary>
	public void Save(int whichslot)
	{
		theSaveLoad.SaveMyData(whichslot);
		MakeVisibleSaveSlots();
	}
	
	/// <summary>
	/// Records the sub-type and positions its effect icons. Images 28 to 30 stand 16 units apart at
	/// x 337, and the top row's y depends on the sub-type. Weapon gives 197, 181 and 165 (645 -
	/// 28*16 = 197), Shield gives 133, 117 and 101, and Accessory gives 229, 213 and 197. Any other
	/// sub-type leaves them where they were.
	/// </summary>
	public void SwitchStoreSubEquipType(string newsubtype)
	{
		subequiptype = newsubtype;
		
		for(int i = 28; i < 31; i++)
		{
			switch(subequiptype)
			{
				case "Weapon": theImage[i].transform.localPosition = new Vector3(560-223,645-(i*16),-22); break;
				case "Shield": theImage[i].transform.localPosition = new Vector3(560-223,581-(i*16),-22); break;
				case "Accessory": theImage[i].transform.localPosition = new Vector3(560-223,677-(i*16),-22); break;
			}
		}
		
		// Shield also lays out images 38 to 43, from y 229 (837 - 38*16) down to 149.
		// UpdateStoreRight hides these for Weapon and Accessory.
		if(subequiptype == "Shield")
		{
			for(int i = 38; i < 44; i++)
			{
				theImage[i].transform.localPosition = new Vector3(560-223,837-(i*16),-22);
			}
		}
		
		// currenttab becomes the last tab whose name equals the new sub-type. If none matches, it
		// keeps its value.
		for(int i = 0; i < 3; i++)
		{
			if(storetabs[i] == newsubtype)
			{
				currenttab = i;
			}
		}
		
		// Every other non-empty tab gets its darken overlay, while the current tab and empty tabs
		// have theirs hidden. Example: with tabs Weapon, Shield and Accessory and currenttab 1,
		// overlays 46 and 49 show and 48 is hidden.
		int whatdarken = 0;
		for(int i = 0; i < 3; i++)
		{
			switch(i)
			{
				case 0: whatdarken = 46; break;
				case 1: whatdarken = 48; break;
				case 2: whatdarken = 49; break;
			}
			if(i != currenttab && storetabs[i] != string.Empty)
			{
				theImage[whatdarken].GetComponent<Visible>().MakeVisible ();
			}
			else
			{
				theImage[whatdarken].GetComponent<Visible>().MakeInvisible();
			}
		}
	}
	
	/// <summary>
	/// Fills the right-hand panel for the item under the lower menu cursor: list row colours, stat
	/// comparison, effect lines, description, price and stat bonuses. It first re-runs
	/// ChangeStorePortrait and SwitchStoreSubEquipType, so who, the icon layout and the darken
	/// overlays are refreshed on every call.
	/// </summary>
	public void UpdateStoreRight()
	{
		int cursor = theLowerMenu.GetComponent<MidscrollMenu>().cursor;
		string temptext = string.Empty;
		// Set when a Weapon or Accessory effect name is non-empty. It decides whether the lower
		// menu arrow is shown.
		bool storepassive = false;
		ChangeStorePortrait();
		SwitchStoreSubEquipType(subequiptype);
		Color tempcolor = new Color(1,1,1,1);
		switch(subequiptype)
		{
			case "Weapon":
				// Column 3 of EffectValue is compared between the highlighted weapon and the one
				// in who's slot 0. The value is green when higher, white when equal and red when
				// lower. Example: 12 against 9 shows 12 in green in theText[20].
				int defaultv = theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)),3];
				int origv = theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theMyCharacter[who].EquipmentSlotted[0]),3];
				if(defaultv > origv)
				{
					tempcolor = new Color(158f/255f,253f/255f,56f/255f,1);
				}
				else if(defaultv == origv)
				{
					tempcolor = new Color(1,1,1,1);
				}
				else
				{
					tempcolor = new Color(248f/255f,0/255f,0/255f,1);
				}
				
				theText[20].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)),3].ToString(),tempcolor);
				theText[20].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				// Colours the seven visible rows. In store mode 1, a row whose price exceeds
				// theMain.money is grey; every other row is white.
				for(int i = 0; i < 7; i++)
				{
					if(whichstoremode == 1)
					{
						if(theEquipDB.GetComponent<NewEquipData>().EquipCost[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i))] > theMain.money)
						{
							tempcolor = new Color(0.5f,0.5f,0.5f,1);
						}
						else
						{
							tempcolor = new Color(1,1,1,1);
						}
					}
					else
					{
						tempcolor = new Color(1,1,1,1);
					}
					theText[13+i].GetComponent<DisplayData>().SetText(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i),tempcolor);
				}
				
				// Each of the three effect names of the highlighted item gets a line and an icon
				// at image 28+i. A name SearchForPassiveInfo cannot find (-1) keeps its icon but
				// has its text hidden. A found name whose PassiveAddValue is true shows as
				// name+value, using column i of EffectValue; a value of 5 gives "name+5".
				for(int i = 0; i < 3; i++)
				{
					temptext = theEquipDB.GetComponent<NewEquipData>().EffectName[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)),i];
					if(temptext == string.Empty)
					{
						theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
						theImage[28+i].GetComponent<Visible>().MakeInvisible();
					}
					else
					{
						theImage[28+i].GetComponent<Visible>().MakeVisible();
						storepassive = true;
						if(theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(temptext) == -1)
						{
							theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
							theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
						}
						else
						{
							if(theEquipDB.GetComponent<NewEquipData>().PassiveAddValue[theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(temptext)] == true)
							{
								theSmallText[i].GetComponent<DisplayData>().SetText(temptext+"+" + theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)),i].ToString(),new Color(1,1,1,1));
								theSmallText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
							}
							else
							{
								theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
								theSmallText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
							}
						}
					}
				}
				theSmallText[4].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<NewEquipData>().EquipDescription[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))],new Color(1,1,1,1));
				// Images 38 to 43 belong to the shield layout and are hidden here.
				for(int i = 0; i < 6; i++)
				{
					theImage[38+i].GetComponent<Visible>().MakeInvisible();
				}
			break;
			// Shield rows show two numbers each: column 3 in theSmallText[5+i] and column 4 in
			// theSmallText[12+i]. The single number in theText[20] is hidden at the end of this
			// case.
			case "Shield":
				for(int i = 0; i < 7; i++)
				{
					// canafford is only true in mode 1 for affordable rows. Outside that case, the
					// stat numbers keep the grey or white colour from the price check instead of
					// the compare colour.
					bool canafford = false;
					if(whichstoremode == 1)
					{
						if(theEquipDB.GetComponent<NewEquipData>().EquipCost[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i))] > theMain.money)
						{
							tempcolor = new Color(0.5f,0.5f,0.5f,1);
						}
						else
						{
							tempcolor = new Color(1,1,1,1);
							canafford = true;
						}
					}
					else
					{
						tempcolor = new Color(1,1,1,1);
					}
					
					theText[13+i].GetComponent<DisplayData>().SetText(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i), tempcolor);
					if(canafford)
					{
						// defaultv and origv are the variables declared in the Weapon section. A
						// switch block shares one scope, and both are assigned here before they
						// are read. The comparison is against the item in who's slot 1.
						defaultv = theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i)),3];
						origv = theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theMyCharacter[who].EquipmentSlotted[1]),3];
						if(defaultv > origv)
						{
							tempcolor = new Color(158f/255f,253f/255f,56f/255f,1);
						}
						else if(defaultv == origv)
						{
							tempcolor = new Color(1,1,1,1);
						}
						else
						{
							tempcolor = new Color(248f/255f,0/255f,0/255f,1);
						}
					}
					theSmallText[5+i].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i)),3].ToString(), tempcolor);
					if(canafford)
					{
						// Column 4 gets its own comparison, so one row can show a green column 3
						// and a red column 4.
						defaultv = theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i)),4];
						origv = theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theMyCharacter[who].EquipmentSlotted[1]),4];
						if(defaultv > origv)
						{
							tempcolor = new Color(158f/255f,253f/255f,56f/255f,1);
						}
						else if(defaultv == origv)
						{
							tempcolor = new Color(1,1,1,1);
						}
						else
						{
							tempcolor = new Color(248f/255f,0/255f,0/255f,1);
						}
					}
					theSmallText[12+i].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i)),4].ToString(), tempcolor);
				}
				
				// Shield effect lines hide both text and icon for an empty or unknown name. They
				// never set storepassive, so the lower menu arrow stays hidden for shields.
				for(int i = 0; i < 3; i++)
				{
					temptext = theEquipDB.GetComponent<NewEquipData>().EffectName[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)),i];
					if(temptext == string.Empty)
					{
						theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
						theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
						theImage[28+i].GetComponent<Visible>().MakeInvisible();
					}
					else if(theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(temptext) == -1)
					{
						theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
						theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
						theImage[28+i].GetComponent<Visible>().MakeInvisible();
					}
					else if(theEquipDB.GetComponent<NewEquipData>().PassiveAddValue[theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(temptext)] == true)
					{
						theSmallText[i].GetComponent<DisplayData>().SetText(temptext+"+" + theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)),i].ToString(),new Color(1,1,1,1));
						theSmallText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
						theImage[28+i].GetComponent<Visible>().MakeVisible();
					}
					else
					{
						theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
						theSmallText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
						theImage[28+i].GetComponent<Visible>().MakeVisible();
					}
				}
				theSmallText[4].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<NewEquipData>().EquipDescription[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))],new Color(1,1,1,1));
				theText[20].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			break;
			// Accessory rows work like Weapon rows but without the single compared number, and
			// theText[20] is hidden at the end.
			case "Accessory":
				for(int i = 0; i < 7; i++)
				{
					if(whichstoremode == 1)
					{
						if(theEquipDB.GetComponent<NewEquipData>().EquipCost[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i))] > theMain.money)
						{
							tempcolor = new Color(0.5f,0.5f,0.5f,1);
						}
						else
						{
							tempcolor = new Color(1,1,1,1);
						}
					}
					else
					{
						tempcolor = new Color(1,1,1,1);
					}
					theText[13+i].GetComponent<DisplayData>().SetText(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i),tempcolor);
				}
				
				for(int i = 0; i < 3; i++)
				{
					temptext = theEquipDB.GetComponent<NewEquipData>().EffectName[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)),i];
					if(temptext == string.Empty)
					{
						theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
						theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
						theImage[28+i].GetComponent<Visible>().MakeInvisible();
					}
					else
					{
						theImage[28+i].GetComponent<Visible>().MakeVisible();
						storepassive = true;
						if(theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(temptext) == -1)
						{
							theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
							theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
						}
						else
						{
							if(theEquipDB.GetComponent<NewEquipData>().PassiveAddValue[theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(temptext)] == true)
							{
								theSmallText[i].GetComponent<DisplayData>().SetText(temptext+"+" + theEquipDB.GetComponent<NewEquipData>().EffectValue[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)),i].ToString(),new Color(1,1,1,1));
								theSmallText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
							}
							else
							{
								theSmallText[i].GetComponent<DisplayData>().SetText(temptext,new Color(1,1,1,1));
								theSmallText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
							}
						}
					}
				}
				theSmallText[4].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<NewEquipData>().EquipDescription[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))],new Color(1,1,1,1));
				for(int i = 0; i < 6; i++)
				{
					theImage[38+i].GetComponent<Visible>().MakeInvisible();
				}
				theText[20].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			break;
		}
		
		// The arrow is placed at (155, 11) only when some Weapon or Accessory effect line was
		// filled.
		if(storepassive)
		{
			theLowerMenuArrow.GetComponent<BasicAnimation>().SetLocationFrame(560-405,560-549,-1,"Right Arrow");
			theLowerMenuArrow.GetComponent<Visible>().MakeVisible();
		}
		else
		{
			theLowerMenuArrow.GetComponent<Visible>().MakeInvisible();
		}
		
		// In store mode 1, the price of the highlighted item turns red when it exceeds
		// theMain.money; in any other mode it is white.
		if(whichstoremode == 1)
		{
			if(theEquipDB.GetComponent<NewEquipData>().EquipCost[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))] > theMain.money)
			{
				tempcolor = new Color(248f/255f,0/255f,0/255f,1);
			}
			else
			{
				tempcolor = new Color(1,1,1,1);
			}
			
		}
		else
		{
			tempcolor = new Color(1,1,1,1);
		}
		theText[27].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<NewEquipData>().EquipCost[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(),tempcolor);
		
		// Each stat has a value text and a plus sign: Physique uses 3 and 22, Sparke 7 and 24,
		// Hackitude 5 and 23, Cunning 9 and 25, and HP 12 and 21. A result of -1 hides both texts.
		// A positive result shows in green with a "+", so 4 reads as "+" and "4". Any other
		// result, such as 0, changes neither text, so both keep what the last call showed.
		if(CheckForEquipPassive(cursor,"Physique") != -1)
		{
			if(CheckForEquipPassive(cursor,"Physique") > 0)
			{
				theText[3].GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor,"Physique").ToString(),new Color(158f/255f,253f/255f,56f/255f,1));
				theText[3].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				theText[22].GetComponent<DisplayData>().SetText("+",new Color(158f/255f,253f/255f,56f/255f,1));
				theText[22].GetComponent<DisplayData>().MakeVisiblePlusShadow();
			}
		}
		else
		{
			theText[3].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theText[22].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		
		if(CheckForEquipPassive(cursor,"Sparke") != -1)
		{
			if(CheckForEquipPassive(cursor,"Sparke") > 0)
			{
				theText[7].GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor,"Sparke").ToString(),new Color(158f/255f,253f/255f,56f/255f,1));
				theText[7].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				theText[24].GetComponent<DisplayData>().SetText("+",new Color(158f/255f,253f/255f,56f/255f,1));
				theText[24].GetComponent<DisplayData>().MakeVisiblePlusShadow();
			}
		}
		else
		{
			theText[7].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theText[24].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		
		if(CheckForEquipPassive(cursor,"Hackitude") != -1)
		{
			if(CheckForEquipPassive(cursor,"Hackitude") > 0)
			{
				theText[5].GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor,"Hackitude").ToString(),new Color(158f/255f,253f/255f,56f/255f,1));
				theText[5].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				theText[23].GetComponent<DisplayData>().SetText("+",new Color(158f/255f,253f/255f,56f/255f,1));
				theText[23].GetComponent<DisplayData>().MakeVisiblePlusShadow();
			}
		}
		else
		{
			theText[5].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theText[23].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		
		if(CheckForEquipPassive(cursor,"Cunning") != -1)
		{
			if(CheckForEquipPassive(cursor,"Cunning") > 0)
			{
				theText[9].GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor,"Cunning").ToString(),new Color(158f/255f,253f/255f,56f/255f,1));
				theText[9].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				theText[25].GetComponent<DisplayData>().SetText("+",new Color(158f/255f,253f/255f,56f/255f,1));
				theText[25].GetComponent<DisplayData>().MakeVisiblePlusShadow();
			}
		}
		else
		{
			theText[9].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theText[25].GetComponent<DisplayData>().MakeInvisiblePlusShadow();			
		}
		
		if(CheckForEquipPassive(cursor,"HP") != -1)
		{
			if(CheckForEquipPassive(cursor,"HP") > 0)
			{
				theText[12].GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor,"HP").ToString(),new Color(158f/255f,253f/255f,56f/255f,1));
				theText[12].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				theText[21].GetComponent<DisplayData>().SetText("+",new Color(158f/255f,253f/255f,56f/255f,1));
				theText[21].GetComponent<DisplayData>().MakeVisiblePlusShadow();
			}
		}
		else
		{
			theText[12].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theText[21].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
	}
	
	/// <summary>
	/// Passes the item name and then its FindEquip index to the lower menu, one right after the
	/// other.
	/// </summary>
	public void NextMerchandise(string merchandise)
	{
		theLowerMenu.GetComponent<MidscrollMenu>().NextString(merchandise);
		theLowerMenu.GetComponent<MidscrollMenu>().NextInt(theEquipDB.GetComponent<NewEquipData>().FindEquip(merchandise));
	}
	
	/// <summary>
	/// Writes a tab name at currenttab and advances it. Callers therefore set currenttab to 0
	/// before the first call, as DetermineStoreTabs does.
	/// </summary>
	public void NextTab(string whichtab)
	{
		storetabs[currenttab] = whichtab;
		currenttab += 1;
	}
	
	/// <summary>
	/// Sell mode always offers the same three tabs, Weapon, Shield and Accessory, and starts on the
	/// first.
	/// </summary>
	public void DetermineStoreTabsSell()
	{
		currenttab = 0;
		storetabs[0] = "Weapon";
		storetabs[1] = "Shield";
		storetabs[2] = "Accessory";
		int wheretoshow = 0;
		int whatdarken = 0;
		for(int i = 0; i < 3; i++)
		{
			switch(i)
			{
				case 0: wheretoshow = 35; whatdarken = 46; break;
				case 1: wheretoshow = 32; whatdarken = 48; break;
				case 2: wheretoshow = 6; whatdarken = 49; break;
			}
			switch(storetabs[i])
			{
				case "Shield": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyShieldTab1a"); break;
				case "Accessory": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyAccessoryTab1a"); break;
				case "Item": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyItemTab1a"); break;
			}
			// Unlike ReadjustStoreSwap, this hides slot 0's darken overlay here because slot 0 is
			// the starting tab. Slots 1 and 2 are never empty in this method, so both of their
			// images show.
			if(i == 0)
			{
				if(storetabs[i] == "Weapon")
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeInvisible ();
				}
				else
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeVisible ();
				}
				theImage[whatdarken].GetComponent<Visible>().MakeInvisible ();
			}
			else
			{
				if(storetabs[i] == string.Empty)
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeInvisible ();
					theImage[whatdarken].GetComponent<Visible>().MakeInvisible ();
				}
				else
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeVisible ();
					theImage[whatdarken].GetComponent<Visible>().MakeVisible ();
				}
			}
		}
	}
	
	/// <summary>
	/// Buy mode clears all three tabs and adds one tab for the store. An even whichstore from 0 to
	/// 16 gives Shield, and an odd one from 1 to 17 gives Weapon. Any value outside 0 to 17 leaves
	/// all three tabs empty.
	/// </summary>
	public void DetermineStoreTabs()
	{
		currenttab = 0;
		for(int i = 0; i < 3; i++)
		{
			storetabs[i] = string.Empty;
		}
		
		switch(whichstore)
		{
			case 0: NextTab("Shield"); break;
			case 1: NextTab("Weapon"); break;
			case 2: NextTab("Shield"); break;
			case 3: NextTab("Weapon"); break;
			case 4: NextTab("Shield"); break;
			case 5: NextTab("Weapon"); break;
			case 6: NextTab("Shield"); break;
			case 7: NextTab("Weapon"); break;
			case 8: NextTab("Shield"); break;
			case 9: NextTab("Weapon"); break;
			case 10: NextTab("Shield"); break;
			case 11: NextTab("Weapon"); break;
			case 12: NextTab("Shield"); break;
			case 13: NextTab("Weapon"); break;
			case 14: NextTab("Shield"); break;
			case 15: NextTab("Weapon"); break;
			case 16: NextTab("Shield"); break;
			case 17: NextTab("Weapon"); break;
		}
		
		// The redraw matches DetermineStoreTabsSell. With only slot 0 filled, slots 1 and 2 hide
		// both their tab and their overlay.
		int wheretoshow = 0;
		int whatdarken = 0;
		for(int i = 0; i < 3; i++)
		{
			switch(i)
			{
				case 0: wheretoshow = 35; whatdarken = 46; break;
				case 1: wheretoshow = 32; whatdarken = 48; break;
				case 2: wheretoshow = 6; whatdarken = 49; break;
			}
			switch(storetabs[i])
			{
				case "Shield": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyShieldTab1a"); break;
				case "Accessory": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyAccessoryTab1a"); break;
				case "Item": theImage[wheretoshow].GetComponent<BasicAnimation>().StartAnimation("Shop_BuyItemTab1a"); break;
			}
			if(i == 0)
			{
				if(storetabs[i] == "Weapon")
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeInvisible ();
				}
				else
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeVisible ();
				}
				theImage[whatdarken].GetComponent<Visible>().MakeInvisible ();
			}
			else
			{
				if(storetabs[i] == string.Empty)
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeInvisible ();
					theImage[whatdarken].GetComponent<Visible>().MakeInvisible ();
				}
				else
				{
					theImage[wheretoshow].GetComponent<Visible>().MakeVisible ();
					theImage[whatdarken].GetComponent<Visible>().MakeVisible ();
				}
			}
		}
		// NextTab left currenttab at 1, so it is set back to the one filled tab. Example:
		// whichstore 7 gives Weapon in slot 0, two empty tabs, and currenttab 0.
		currenttab = 0;
	}
}
