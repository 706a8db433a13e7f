/*
 * Builds the top menu's party and equipment screens by switching shared arrays of images, texts,
 * small texts and highlights on and off, moving them into place and filling them from the
 * character, item, ability and equipment tables. The scrolling lower menu is the shared list: the
 * item and ability builders fill it with name and index pairs, and the display methods read its
 * visible slots and cursor back by name. Opening the equipment sub-screen sets positions first,
 * then fills the slot texts, then hides rows whose slot is empty. The passive-description methods
 * then write over the same small-text fields that the slot update wrote, so leaving the passive
 * menu calls the slot update again.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour
{
	private void SetUpPartyPortraits()
	{
		// Maps each of the four party positions to a sprite index; -1 marks an empty position.
		int[] array = new int[4];
		int num = 0;
		for (int i = 0; i < 4; i++)
		{
			array[i] = -1;
		}
		// Each sprite's teamposition must be -1 or 0–3, or the write below goes out of range. If
		// two sprites claim the same position, the higher index wins. The sprite index is also
		// used as the character index, so theSprite[j] and theMyCharacter[j] must describe the
		// same member.
		for (int j = 0; j < 20; j++)
		{
			if (this.theSprite[j].teamposition != -1)
			{
				array[this.theSprite[j].teamposition] = j;
			}
		}
		for (int k = 0; k < 4; k++)
		{
			// An empty position hides its whole column: three images, the XP bar clip, both small
			// texts and the vertical portrait.
			if (array[k] == -1)
			{
				this.theImage[10 + k].GetComponent<Visible>().MakeInvisible();
				this.theImage[14 + k].GetComponent<Visible>().MakeInvisible();
				this.theImage[18 + k].GetComponent<Visible>().MakeInvisible();
				this.theClipImage[k].GetComponent<Visible>().MakeInvisible();
				this.theSmallText[3 + k].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
				this.theSmallText[7 + k].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
				this.theVerticalPortrait[k].GetComponent<Visible>().MakeInvisible();
			}
			else
			{
				this.theSmallText[3 + k].GetComponent<DisplayData>().ChangeAnchor("LowerRight");
				// Shows the XP still needed for the next level. For example, with NextXP 120 and
				// xp 95 the text reads "25".
				this.theSmallText[3 + k].GetComponent<DisplayData>().SetText((this.theMyCharacter[array[k]].NextXP - this.theMyCharacter[array[k]].xp).ToString(), new Color(1f, 1f, 1f, 1f));
				this.theSmallText[7 + k].GetComponent<DisplayData>().SetText("LV " + this.theMyCharacter[array[k]].LV.ToString(), new Color(1f, 1f, 1f, 1f));
				this.theImage[10 + k].GetComponent<BasicAnimation>().StartAnimation(this.theMyCharacter[array[k]].myname + " Top");
				string myname = this.theMyCharacter[array[k]].myname;
				// Picks the portrait animation by character name. There is no default case, so an
				// unlisted name leaves the vertical portrait in whatever animation and visibility
				// it already had.
				switch (myname)
				{
				case "Cthulhu":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("Cthulhu Portrait");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Crystal":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("Crystal Portrait");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Baba":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("Baba Portrait");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Belsnickel":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("Belsnickel Portrait");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Alyssa":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Alyssa1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Arete":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Arete1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Chahn":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Chahn1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Clarke":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Clarke1b");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Dave":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Dave1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Finn":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Fin1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Lauren":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Lauren1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Orson":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Orson1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Psybe":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Psybe1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Sue":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Sue1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				case "Zxorv":
					this.theVerticalPortrait[k].GetComponent<BasicAnimation>().StartAnimation("VerticalPortrait_Zxorv1");
					this.theVerticalPortrait[k].GetComponent<Visible>().MakeVisible();
					break;
				}
				this.theClipImage[k].GetComponent<XPBarStart>().SetUpMainMenu(array[k]);
				this.theImage[10 + k].GetComponent<Visible>().MakeVisible();
				this.theImage[14 + k].GetComponent<Visible>().MakeVisible();
				this.theImage[18 + k].GetComponent<Visible>().MakeVisible();
				this.theClipImage[k].GetComponent<Visible>().MakeVisible();
				this.theSmallText[3 + k].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				this.theSmallText[7 + k].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				// Counts filled positions so the highlight below offers only as many entries as
				// there are members.
				num++;
			}
		}
		this.theHighlight[1].GetComponent<HighlightMenu>().SetUpPositions(41, 150, 74, true);
		this.theHighlight[1].GetComponent<HighlightMenu>().SetUp(num);
	}

	/// <summary>
	/// Adds every owned item to the lower menu: item IDs 0–99 with a quantity above zero, in ID
	/// order.
	/// </summary>
	public void CreateItemList()
	{
		this.theLowerMenu.GetComponent<MidscrollMenu>().Reset();
		for (int i = 0; i < 100; i++)
		{
			if (this.theMain.GetComponent<GameController>().itemquantity[i] > 0)
			{
				// Each name is followed by its item ID, so the menu receives matching name and
				// index pairs.
				this.theLowerMenu.GetComponent<MidscrollMenu>().NextString(this.theItemDB.GetComponent<ItemData>().name[i]);
				this.theLowerMenu.GetComponent<MidscrollMenu>().NextInt(i);
			}
		}
	}

	/// <summary>
	/// Lists the selected character's unlocked abilities in the lower menu. It walks the level
	/// table from row 0 through the current level inclusive, two entries per row. For example, at
	/// LV 3 it reads rows 0–3 and so checks up to 8 entries.
	/// </summary>
	public void CreateAbilityList()
	{
		int num = 0;
		int num2 = 0;
		string text = string.Empty;
		num2 = this.theMyCharacter[this.who].LV;
		// Row index of this character in the level tables; the character is chosen by the shared
		// who field.
		num = this.theLVDB.FindCharacter(this.theMyCharacter[this.who].myname);
		this.theLowerMenu.GetComponent<MidscrollMenu>().Reset();
		for (int i = 0; i < num2 + 1; i++)
		{
			for (int j = 0; j < 2; j++)
			{
				// Insane mode reads its names from the separate InsaneUpgrade table.
				if (!this.isinsane)
				{
					text = this.theLVDB.Upgrade[num, i, j];
				}
				else
				{
					text = this.theLVDB.InsaneUpgrade[num, i, j];
				}
				// An empty table entry means no ability at that level and column.
				if (text != string.Empty)
				{
					// Defend mode lists only abilities flagged as defend. Otherwise normal mode
					// takes abilities that are neither defend nor insane, and insane mode takes
					// those flagged insane. Each accepted name is pushed with its ability index,
					// the same name and index pairing CreateItemList uses.
					if (this.isdefend && this.theAbility.GetComponent<AbilityData>().isdefend[this.theAbility.GetComponent<AbilityData>().FindAbility(text)])
					{
						this.theLowerMenu.GetComponent<MidscrollMenu>().NextString(text);
						this.theLowerMenu.GetComponent<MidscrollMenu>().NextInt(this.theAbility.GetComponent<AbilityData>().FindAbility(text));
					}
					else if ((!this.isdefend && !this.isinsane && !this.theAbility.GetComponent<AbilityData>().isdefend[this.theAbility.GetComponent<AbilityData>().FindAbility(text)] && !this.theAbility.GetComponent<AbilityData>().insaneability[this.theAbility.GetComponent<AbilityData>().FindAbility(text)]) || (this.isinsane && this.theAbility.GetComponent<AbilityData>().insaneability[this.theAbility.GetComponent<AbilityData>().FindAbility(text)]))
					{
						this.theLowerMenu.GetComponent<MidscrollMenu>().NextString(text);
						this.theLowerMenu.GetComponent<MidscrollMenu>().NextInt(this.theAbility.GetComponent<AbilityData>().FindAbility(text));
					}
				}
			}
		}
	}

	/// <summary>
	/// Refreshes the six visible rows of the lower menu from whatever name sits in each slot.
	/// </summary>
	public void UpdateBottomDisplay()
	{
		for (int i = 0; i < 6; i++)
		{
			// An empty slot hides the row's text, dot, icon and backdrop image so that stale
			// entries from a longer list disappear.
			if (this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i) == string.Empty)
			{
				this.theText[7 + i].GetComponent<DisplayData>().SetText(string.Empty);
				this.theImage[13 + i].GetComponent<Visible>().MakeInvisible();
				this.theMidIcon[i].GetComponent<Visible>().MakeInvisible();
				this.theImage[7 + i].GetComponent<Visible>().MakeInvisible();
			}
			else
			{
				this.theText[7 + i].GetComponent<DisplayData>().SetText(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i), new Color(1f, 1f, 1f, 1f));
				bool flag = false;
				// Compares the slot's name with the eight equipped names: the character's
				// abilities in ability mode, the satchel otherwise. The flag stays true once
				// matched, so the last animation set is the yellow dot if any of the eight match
				// and the gray dot if none do.
				for (int j = 0; j < 8; j++)
				{
					if (this.isability)
					{
						if (this.theMyCharacter[this.who].AbilityName[j] == this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i))
						{
							flag = true;
						}
					}
					else if (this.theMain.satchel[j] == this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i))
					{
						flag = true;
					}
					if (flag)
					{
						this.theImage[13 + i].GetComponent<BasicAnimation>().StartAnimation("ability_activeabilityyellowdot");
					}
					else
					{
						this.theImage[13 + i].GetComponent<BasicAnimation>().StartAnimation("ability_non_abilitygraydot");
					}
				}
				this.theImage[13 + i].GetComponent<Visible>().MakeVisible();
				this.theMidIcon[i].GetComponent<Visible>().MakeVisible();
				this.theImage[7 + i].GetComponent<Visible>().MakeVisible();
				// The icon is looked up by the slot's name in the ability table.
				this.theMidIcon[i].GetComponent<BattleMenuIcon>().SetImage(this.theAbility.GetComponent<AbilityData>().iconname[this.theAbility.GetComponent<AbilityData>().FindAbility(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i))]);
			}
		}
	}

	/// <summary>
	/// Opens the main equipment screen. Broad ranges of every element array are hidden first, then
	/// the layout is positioned, and then the base ranges are shown again. The single images and
	/// texts re-hidden near the end must come after those show loops, or the loops would make them
	/// visible again.
	/// </summary>
	public void MakeVisibleEquipLayer()
	{
		// Narrows the wrap width of small text 4, which the passive description methods later
		// write into.
		this.theSmallText[4].GetComponent<DisplayData>().ChangeWordWrap(110);
		base.GetComponent<BasicAnimation>().StartAnimation("EquipMenuBG2b");
		for (int i = 1; i < 3; i++)
		{
			this.theHighlight[i].GetComponent<Visible>().MakeInvisible();
		}
		for (int j = 12; j < 26; j++)
		{
			this.theSmallText[j].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int k = 19; k < 35; k++)
		{
			this.theText[k].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int l = 25; l < 50; l++)
		{
			this.theImage[l].GetComponent<Visible>().MakeInvisible();
		}
		this.theLowerMenu.GetComponent<Visible>().MakeInvisible();
		this.theLowerMenuArrow.GetComponent<Visible>().MakeInvisible();
		this.theUpArrow.GetComponent<Visible>().MakeInvisible();
		this.theDownArrow.GetComponent<Visible>().MakeInvisible();
		this.SetStats(false);
		this.SetEquipCharacterIcon(true);
		this.SetEquipMenuPositions();
		this.DisablePartyPortraits();
		this.UpdateAbilityPortrait();
		// Resets the equipment highlight to the first of its three entries before it is shown.
		this.theHighlight[0].GetComponent<HighlightMenu>().cursor = 0;
		this.theHighlight[0].GetComponent<HighlightMenu>().SetUp(3);
		this.theHighlight[0].GetComponent<HighlightMenu>().type = 1;
		// Only highlight 0 is shown here; highlights 1 and 2 were hidden above.
		for (int m = 0; m < 1; m++)
		{
			this.theHighlight[m].GetComponent<Visible>().MakeVisible();
		}
		for (int n = 0; n < 25; n++)
		{
			this.theImage[n].GetComponent<Visible>().MakeVisible();
		}
		for (int num = 0; num < 19; num++)
		{
			this.theText[num].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		for (int num2 = 0; num2 < 12; num2++)
		{
			this.theSmallText[num2].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		this.theImage[0].GetComponent<Visible>().MakeInvisible();
		this.theImage[1].GetComponent<Visible>().MakeInvisible();
		this.theImage[4].GetComponent<Visible>().MakeInvisible();
		for (int num3 = 15; num3 < 21; num3++)
		{
			this.theImage[num3].GetComponent<Visible>().MakeInvisible();
		}
		this.theImage[2].GetComponent<Visible>().MakeInvisible();
		this.theImage[8].GetComponent<Visible>().MakeInvisible();
		this.theImage[10].GetComponent<Visible>().MakeInvisible();
		this.theImage[11].GetComponent<Visible>().MakeInvisible();
		this.theText[13].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		this.theText[15].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		this.theText[16].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		this.MakeInvisibleTopLayerIcons();
		// Runs after the visibility passes so that the equipment details it fills are not reset by
		// them.
		this.DetermineEquipmentInfo();
		this.theClipPortrait.GetComponent<Visible>().MakeVisible();
	}

	/// <summary>
	/// Opens the list of candidate equipment for one type ("Weapon", "Shield" or "Accessory").
	/// Positioning comes first, then the slot texts are filled, and then rows with empty slots are
	/// hidden.
	/// </summary>
	public void MakeVisibleEquipSubLayer(string whichtype)
	{
		for (int i = 9; i < 26; i++)
		{
			this.theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		// Hides all three highlights, including the passive-menu highlights 1 and 2.
		for (int j = 0; j < 3; j++)
		{
			this.theHighlight[j].GetComponent<Visible>().MakeInvisible();
		}
		// Small texts 0 and 1 hold the passive and equipment descriptions that UpdateSubEquipSlots
		// writes.
		this.theSmallText[0].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		this.theSmallText[1].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		this.SetEquipSubPositions(whichtype);
		this.theImage[4].GetComponent<Visible>().MakeInvisible();
		this.theImage[31].GetComponent<Visible>().MakeVisible();
		this.theImage[32].GetComponent<Visible>().MakeVisible();
		// Shows the seven slot frames (images 7–13) and the seven matching images 14–20.
		// UpdateEquipSubVisibility later hides the rows whose slot is empty.
		for (int k = 7; k < 14; k++)
		{
			this.theImage[k].GetComponent<Visible>().MakeVisible();
		}
		for (int l = 14; l < 21; l++)
		{
			this.theImage[l].GetComponent<Visible>().MakeVisible();
		}
		for (int m = 21; m < 28; m++)
		{
			if (whichtype == "Accessory")
			{
				this.theImage[m].GetComponent<Visible>().MakeInvisible();
			}
			else
			{
				this.theImage[m].GetComponent<Visible>().MakeVisible();
			}
		}
		this.theImage[29].GetComponent<Visible>().MakeInvisible();
		this.theImage[30].GetComponent<Visible>().MakeInvisible();
		this.theText[12].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		for (int n = 21; n < 29; n++)
		{
			this.theImage[n].GetComponent<Visible>().MakeInvisible();
		}
		this.theLowerMenu.GetComponent<Visible>().MakeVisible();
		this.UpdateSubEquipSlots(whichtype);
		this.UpdateEquipSubVisibility(whichtype);
	}

	/// <summary>
	/// Places the sub-screen elements for one equipment type and switches the stats display into
	/// its sub-screen form. Only "Shield", "Weapon" and "Accessory" choose a header frame; any
	/// other string leaves image 31 unchanged.
	/// </summary>
	public void SetEquipSubPositions(string whichtype)
	{
		this.SetStats(true);
		if (whichtype == "Shield")
		{
			this.theImage[31].GetComponent<BasicAnimation>().SetLocationFrame(168, 20, -18, "ArmorSubMenu2a");
			this.theImage[35].GetComponent<Visible>().MakeInvisible();
		}
		if (whichtype == "Weapon")
		{
			this.theImage[31].GetComponent<BasicAnimation>().SetLocationFrame(168, 20, -18, "WepSubMenu2a");
			this.theImage[35].GetComponent<Visible>().MakeInvisible();
		}
		if (whichtype == "Accessory")
		{
			this.theImage[31].GetComponent<BasicAnimation>().SetLocationFrame(168, 20, -18, "AccessoryrSubMenu2a");
			this.theImage[35].GetComponent<Visible>().MakeInvisible();
		}
		this.theImage[32].GetComponent<BasicAnimation>().SetLocationFrame(0, 0, -31, "Weapon_submenu1b");
		this.theUpArrow.GetComponent<BasicAnimation>().SetLocationFrame(244, 239, -30, "Up Arrow");
		this.theDownArrow.GetComponent<BasicAnimation>().SetLocationFrame(244, 20, -30, "Down Arrow");
		// Stacks the seven slot frames 31 units apart: image 7 sits at y 215 and image 13 at y 29.
		for (int i = 7; i < 14; i++)
		{
			this.theImage[i].GetComponent<BasicAnimation>().SetLocationFrame(173, 432 - i * 31, -21, "Equip_Sub_Shield_Slot1");
		}
		// Places the second image of each row at y 655 - 31j, so image 14 is at 221 and image 20
		// at 35, level with its frame.
		for (int j = 14; j < 21; j++)
		{
			this.theImage[j].transform.localPosition = new Vector3(178f, (float)(655 - j * 31), -22f);
		}
		// Stat labels sit at x 124 and their values at x 154, in rows 17 units apart from y 202
		// down to 117. Text 12 takes the value spot beside text 1.
		this.theText[0].transform.localPosition = new Vector3(124f, 202f, -99f);
		this.theText[1].transform.localPosition = new Vector3(124f, 185f, -99f);
		this.theText[2].transform.localPosition = new Vector3(124f, 168f, -99f);
		this.theText[3].transform.localPosition = new Vector3(154f, 168f, -99f);
		this.theText[4].transform.localPosition = new Vector3(124f, 151f, -99f);
		this.theText[5].transform.localPosition = new Vector3(154f, 151f, -99f);
		this.theText[6].transform.localPosition = new Vector3(124f, 134f, -99f);
		this.theText[7].transform.localPosition = new Vector3(154f, 134f, -99f);
		this.theText[8].transform.localPosition = new Vector3(124f, 117f, -99f);
		this.theText[9].transform.localPosition = new Vector3(154f, 117f, -99f);
		this.theText[12].transform.localPosition = new Vector3(154f, 185f, -99f);
		// Right-anchoring the values keeps numbers of different widths aligned on their right
		// edge.
		for (int k = 0; k < 10; k++)
		{
			this.theText[k].GetComponent<DisplayData>().ChangeAnchor("LowerRight");
		}
		this.theText[12].GetComponent<DisplayData>().ChangeAnchor("LowerRight");
		// Places the "+" texts 21–25 at x 126 on the stat rows: text 21 at 542 - 357 = 185 and
		// text 25 at 117.
		for (int l = 21; l < 26; l++)
		{
			this.theText[l].transform.localPosition = new Vector3(126f, (float)(542 - 17 * l), -99f);
		}
		// Item-name texts 13–19 follow the slot frames, from y 222 down to y 36, left-anchored.
		for (int m = 13; m < 20; m++)
		{
			this.theText[m].transform.localPosition = new Vector3(196f, (float)(625 - m * 31), -99f);
			this.theText[m].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
		}
		// Of texts 20–26, only text 20 is moved, and only for weapons.
		for (int n = 20; n < 27; n++)
		{
			switch (whichtype)
			{
			case "Weapon":
				if (n == 20)
				{
					this.theText[n].transform.localPosition = new Vector3(450f, 220f, -99f);
					this.theText[n].GetComponent<DisplayData>().ChangeAnchor("LowerRight");
				}
				break;
			}
		}
		// Spaces small texts 0–2 16 units apart from a start height that depends on the type.
		// Texts 0 and 1 are then moved to fixed spots below, so only small text 2 keeps a
		// type-dependent height: 162 for Weapon, 98 for Shield and 194 for Accessory.
		for (int num = 0; num < 3; num++)
		{
			switch (whichtype)
			{
			case "Weapon":
				this.theSmallText[num].transform.localPosition = new Vector3(346f, (float)(194 - num * 16), -30f);
				this.theSmallText[num].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
				break;
			case "Shield":
				this.theSmallText[num].transform.localPosition = new Vector3(346f, (float)(130 - num * 16), -30f);
				this.theSmallText[num].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
				break;
			case "Accessory":
				this.theSmallText[num].transform.localPosition = new Vector3(346f, (float)(226 - num * 16), -30f);
				this.theSmallText[num].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
				break;
			}
		}
		this.theSmallText[0].transform.localPosition = new Vector3(340f, 235f, -30f);
		this.theSmallText[0].GetComponent<DisplayData>().ChangeAnchor("UpperLeft");
		this.theSmallText[1].transform.localPosition = new Vector3(340f, 158f, -30f);
		this.theSmallText[1].GetComponent<DisplayData>().ChangeAnchor("UpperLeft");
		this.theLowerMenu.GetComponent<BasicAnimation>().StartAnimation("Equip Sub Select");
	}

	/// <summary>
	/// Hides or shows each of the seven rows by whether its slot is empty. It then fills the stat
	/// values from the equipment entry under the lower menu's cursor.
	/// </summary>
	public void UpdateEquipSubVisibility(string whichtype)
	{
		// The cursor indexes the visible slots; its name is looked up in the equipment table for
		// every value below.
		int cursor = this.theLowerMenu.GetComponent<MidscrollMenu>().cursor;
		this.SetEquipCharacterIcon(false);
		this.UpdateUpDownVisible();
		// The three cases are identical: each row's frame, second image and name text follow
		// whether its slot holds a name.
		switch (whichtype)
		{
		case "Weapon":
			for (int i = 0; i < 7; i++)
			{
				if (this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i) == string.Empty)
				{
					this.theImage[14 + i].GetComponent<Visible>().MakeInvisible();
					this.theImage[7 + i].GetComponent<Visible>().MakeInvisible();
					this.theText[13 + i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
				}
				else
				{
					this.theImage[14 + i].GetComponent<Visible>().MakeVisible();
					this.theImage[7 + i].GetComponent<Visible>().MakeVisible();
					this.theText[13 + i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				}
			}
			break;
		case "Shield":
			for (int j = 0; j < 7; j++)
			{
				if (this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(j) == string.Empty)
				{
					this.theImage[14 + j].GetComponent<Visible>().MakeInvisible();
					this.theImage[7 + j].GetComponent<Visible>().MakeInvisible();
					this.theText[13 + j].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
				}
				else
				{
					this.theImage[14 + j].GetComponent<Visible>().MakeVisible();
					this.theImage[7 + j].GetComponent<Visible>().MakeVisible();
					this.theText[13 + j].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				}
			}
			break;
		case "Accessory":
			for (int k = 0; k < 7; k++)
			{
				if (this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(k) == string.Empty)
				{
					this.theImage[14 + k].GetComponent<Visible>().MakeInvisible();
					this.theImage[7 + k].GetComponent<Visible>().MakeInvisible();
					this.theText[13 + k].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
				}
				else
				{
					this.theImage[14 + k].GetComponent<Visible>().MakeVisible();
					this.theImage[7 + k].GetComponent<Visible>().MakeVisible();
					this.theText[13 + k].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				}
			}
			break;
		}
		this.theText[3].GetComponent<DisplayData>().SetText("255", new Color(1f, 1f, 1f, 1f));
		this.theText[3].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		// Text 12 gets MaxHP, and texts 3, 5, 7 and 9 get Power, Speed, Healing and Ailment. These
		// are the value positions set in SetEquipSubPositions.
		this.theText[12].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().MaxHP[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theText[3].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().Power[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theText[5].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().Speed[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theText[7].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().Healing[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theText[9].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().Ailment[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		// Texts 21–25 show a "+" before each stat row.
		this.theText[21].GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1f));
		this.theText[21].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		this.theText[22].GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1f));
		this.theText[22].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		this.theText[23].GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1f));
		this.theText[23].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		this.theText[24].GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1f));
		this.theText[24].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		this.theText[25].GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1f));
		this.theText[25].GetComponent<DisplayData>().MakeVisiblePlusShadow();
	}

	/// <summary>
	/// Returns the total value of one passive on the equipment in the given slot, or -1 if none was
	/// found. A lookup result of -1 counts as not found and adds nothing; the first found value
	/// turns -1 into 0 before it is added.
	/// </summary>
	public int CheckForEquipPassive(int thecursor, string whichpassive)
	{
		int num = -1;
		int num2 = 0;
		// An empty slot skips the direct lookup for the named passive.
		if (this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(thecursor) != string.Empty)
		{
			num2 = this.theEquipDB.GetComponent<NewEquipData>().SearchForPassive(this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(thecursor)), whichpassive);
			if (num2 == -1)
			{
				num2 = 0;
			}
			else if (num == -1)
			{
				num = 0;
			}
			num += num2;
		}
		// Each of the four named stats also adds the item's "Stats" passive. For example, Physique
		// 3 plus Stats 2 gives 5; Stats 2 alone gives 2; neither gives -1.
		if (whichpassive == "Physique" || whichpassive == "Hackitude" || whichpassive == "Cunning" || whichpassive == "Sparke")
		{
			num2 = this.theEquipDB.GetComponent<NewEquipData>().SearchForPassive(this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(thecursor)), "Stats");
			if (num2 == -1)
			{
				num2 = 0;
			}
			else if (num == -1)
			{
				num = 0;
			}
			num += num2;
		}
		return num;
	}

	/// <summary>
	/// Fills the sub-screen text fields from the equipment under the cursor. These are the passive
	/// and item descriptions, the six defence values and the names in the seven visible slots.
	/// </summary>
	public void UpdateSubEquipSlots(string whichtype)
	{
		int cursor = this.theLowerMenu.GetComponent<MidscrollMenu>().cursor;
		string text = string.Empty;
		// The passive description shown by default is for the item's first effect, in column 0 of
		// EffectName.
		this.theSmallText[0].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().PassiveDescription[this.theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(this.theEquipDB.GetComponent<NewEquipData>().EffectName[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), 0])], new Color(1f, 1f, 1f, 1f));
		this.theSmallText[1].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().EquipDescription[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))], new Color(1f, 1f, 1f, 1f));
		// text is empty, so each defence value gets only a "+" prefix; for example, PhysDef 4
		// shows "+4".
		this.theSmallText[3].GetComponent<DisplayData>().SetText(text + "+" + this.theEquipDB.GetComponent<NewEquipData>().PhysDef[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theSmallText[4].GetComponent<DisplayData>().SetText(text + "+" + this.theEquipDB.GetComponent<NewEquipData>().FireDef[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theSmallText[5].GetComponent<DisplayData>().SetText(text + "+" + this.theEquipDB.GetComponent<NewEquipData>().AirDef[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theSmallText[6].GetComponent<DisplayData>().SetText(text + "+" + this.theEquipDB.GetComponent<NewEquipData>().DarkDef[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theSmallText[7].GetComponent<DisplayData>().SetText(text + "+" + this.theEquipDB.GetComponent<NewEquipData>().IceDef[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		this.theSmallText[8].GetComponent<DisplayData>().SetText(text + "+" + this.theEquipDB.GetComponent<NewEquipData>().EarthDef[this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))].ToString(), new Color(1f, 1f, 1f, 1f));
		// The three cases are identical: each copies the seven visible slot names into texts
		// 13–19.
		switch (whichtype)
		{
		case "Weapon":
			for (int i = 0; i < 7; i++)
			{
				this.theText[13 + i].GetComponent<DisplayData>().SetText(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i), new Color(1f, 1f, 1f, 1f));
			}
			break;
		case "Shield":
			for (int j = 0; j < 7; j++)
			{
				this.theText[13 + j].GetComponent<DisplayData>().SetText(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(j), new Color(1f, 1f, 1f, 1f));
			}
			break;
		case "Accessory":
			for (int k = 0; k < 7; k++)
			{
				this.theText[13 + k].GetComponent<DisplayData>().SetText(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(k), new Color(1f, 1f, 1f, 1f));
			}
			break;
		}
		this.theLowerMenuArrow.GetComponent<Visible>().MakeInvisible();
	}

	/// <summary>
	/// Replaces small text 4 with the description of the passive the player has highlighted. Small
	/// text 4 is the field UpdateSubEquipSlots fills with the FireDef value, so that value is
	/// hidden until the slots are refreshed.
	/// </summary>
	public void UpdatePassiveDescription()
	{
		int cursor = this.theLowerMenu.GetComponent<MidscrollMenu>().cursor;
		int cursor2 = this.theHighlight[1].GetComponent<HighlightMenu>().cursor;
		int num = this.theEquipDB.GetComponent<NewEquipData>().FindEquip(this.theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(cursor));
		// Shields take the effect column from highlight 2's cursor, and only when
		// currentpassivemenu is not 0; other types take it from highlight 1's cursor.
		if (this.subequiptype == "Shield")
		{
			if (this.currentpassivemenu != 0)
			{
				this.theSmallText[4].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().PassiveDescription[this.theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(this.theEquipDB.GetComponent<NewEquipData>().EffectName[num, this.theHighlight[2].GetComponent<HighlightMenu>().cursor])], new Color(1f, 1f, 1f, 1f));
				// Clears and hides small text 25 each time a shield passive is shown.
				this.theSmallText[25].GetComponent<DisplayData>().SetText(string.Empty);
				this.theSmallText[25].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			}
		}
		else
		{
			this.theSmallText[4].GetComponent<DisplayData>().SetText(this.theEquipDB.GetComponent<NewEquipData>().PassiveDescription[this.theEquipDB.GetComponent<NewEquipData>().SearchForPassiveInfo(this.theEquipDB.GetComponent<NewEquipData>().EffectName[num, cursor2])], new Color(1f, 1f, 1f, 1f));
		}
	}

	/// <summary>
	/// Leaves the passive selection by hiding both passive highlights and small text 25. It then
	/// refreshes the slots, which rewrites small texts 0–8 and so restores the defence value that
	/// UpdatePassiveDescription wrote over in small text 4.
	/// </summary>
	public void EndEquipPassiveMenu()
	{
		for (int i = 1; i < 3; i++)
		{
			this.theHighlight[i].GetComponent<Visible>().MakeInvisible();
		}
		this.theSmallText[25].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		this.UpdateSubEquipSlots(this.subequiptype);
	}
}
