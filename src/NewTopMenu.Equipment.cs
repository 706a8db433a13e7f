/*
 * Drives the equipment and item screens of the top menu and picks a replayable battle for the
 * current scene. Two layout methods place the shared theImage, theText and theSmallText slots, and
 * the fill methods then write into those same slots, so what an index means depends on which
 * layout ran last. All character data is read through the who index into theMyCharacter. The
 * selector and icon methods work with theLowerMenu's scroll list and the subequiptype string. The
 * CheckBattle overloads return a battle index only when every listed battle is marked won in
 * theMain.winbattle, and DetermineVRBattle chooses which indexes to pass by scene name.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour
{
	public void SetStats(bool hastwovalues)
	{
		int theStat1 = 0;
		int theStat2 = 0;
		// Without a second value, slots 0-2, 4, 6 and 8 show the computed totals and small text
		// 3-8 show the six resistances with a "%" suffix.
		if (!hastwovalues)
		{
			theText[0].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().LV.ToString(), new Color(1,1,1,1));
			theText[1].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().TrueMaxHP().ToString(), new Color(1,1,1,1));
			theText[2].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().TruePower().ToString(), new Color(1,1,1,1));
			theText[4].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().TrueSpeed().ToString(), new Color(1,1,1,1));
			theText[6].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().TrueHealing().ToString(), new Color(1,1,1,1));
			theText[8].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().TrueAilment().ToString(), new Color(1,1,1,1));
			theSmallText[3].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().DetermineEquipmentPhysRes().ToString()+"%", new Color(1,1,1,1));
			theSmallText[4].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().DetermineEquipmentFireRes().ToString()+"%", new Color(1,1,1,1));
			theSmallText[5].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().DetermineEquipmentAirRes().ToString()+"%", new Color(1,1,1,1));
			theSmallText[6].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().DetermineEquipmentDarkRes().ToString()+"%", new Color(1,1,1,1));
			theSmallText[7].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().DetermineEquipmentIceRes().ToString()+"%", new Color(1,1,1,1));
			theSmallText[8].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().DetermineEquipmentEarthRes().ToString()+"%", new Color(1,1,1,1));
			// Text slots 3, 5, 7 and 9 sit at the same coordinates as 2, 4, 6 and 8 in
			// SetEquipMenuPositions, so they are blanked here to leave only one value per row.
			theText[3].GetComponent<DisplayData>().SetText(string.Empty);
			theText[5].GetComponent<DisplayData>().SetText(string.Empty);
			theText[7].GetComponent<DisplayData>().SetText(string.Empty);
			theText[9].GetComponent<DisplayData>().SetText(string.Empty);
		}
		else
		{
			// This branch writes only the six main slots from the raw fields. It does not touch
			// slots 3, 5, 7 and 9 or the resistance small text, so whatever those held before
			// stays on screen.
			theText[0].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().LV.ToString(), new Color(1,1,1,1));
			theText[1].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().MaxHP.ToString(), new Color(1,1,1,1));
			theText[2].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().Power.ToString(), new Color(1,1,1,1));
			theText[4].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().Speed.ToString(), new Color(1,1,1,1));
			theText[6].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().Healing.ToString(), new Color(1,1,1,1));
			theText[8].GetComponent<DisplayData>().SetText(theMyCharacter[who].GetComponent<MyCharacter>().Ailment.ToString(), new Color(1,1,1,1));
		}
		// A HyperFirstInterval of -1 shows "Unknown" and "?". A value from 1 to 5 gets an ordinal
		// label. Any other value leaves theText[10] as it was but still rewrites theText[11].
		if (theMyCharacter[who].GetComponent<MyCharacter>().HyperFirstInterval != -1)
		{
			switch(theMyCharacter[who].GetComponent<MyCharacter>().HyperFirstInterval)
			{
			case 1:
				theText[10].GetComponent<DisplayData>().SetText("1st turn", new Color(1,1,1,1));
				break;
			case 2:
				theText[10].GetComponent<DisplayData>().SetText("2nd turn", new Color(1,1,1,1));
				break;
			case 3:
				theText[10].GetComponent<DisplayData>().SetText("3rd turn", new Color(1,1,1,1));
				break;
			case 4:
				theText[10].GetComponent<DisplayData>().SetText("4th turn", new Color(1,1,1,1));
				break;
			case 5:
				theText[10].GetComponent<DisplayData>().SetText("5th turn", new Color(1,1,1,1));
				break;
			}
			// For example, with HyperFirstInterval 2 and HyperInterval 3, the two rows read "2nd
			// turn" and "Repeat every 3 turns".
			theText[11].GetComponent<DisplayData>().SetText("Repeat every "+theMyCharacter[who].GetComponent<MyCharacter>().HyperInterval + " turns", new Color(1,1,1,1));
		}
		else
		{
			theText[10].GetComponent<DisplayData>().SetText("Unknown", new Color(1,1,1,1));
			theText[11].GetComponent<DisplayData>().SetText("Repeat every ? turns", new Color(1,1,1,1));
		}
	}
	
	/// <summary>
	/// Scrolls the lower list to the satchel entry at index temp and shows the list. Like the
	/// ability selector, it ends by setting whichlayer to 1.
	/// </summary>
	public void ActivateItemMidSelector(int temp)
	{
		theLowerMenu.GetComponent<MidscrollMenu>().MoveToPosition(theMain.satchel[temp]);
		theLowerMenu.GetComponent<Visible>().MakeVisible();
		whichlayer = 1;
	}
	
	/// <summary>
	/// Opens the lower list for ability slot temp. Slots 4 to 6 inclusive do not look up the
	/// character's ability; they jump to whatever the list holds in its first slot and refresh the
	/// left description from it.
	/// </summary>
	public void ActivateAbilityMidSelector(int temp)
	{
		// For example, temp 5 lands on WhatsinSlot(0), while temp 2 moves to
		// theMyCharacter[who].AbilityName[2].
		if (temp >= 4 && temp <= 6)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().MoveToPosition(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(0));
			UpdateLeftDescription(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(0));
			theLowerMenu.GetComponent<Visible>().MakeVisible();
		}
		else
		{
			theLowerMenu.GetComponent<MidscrollMenu>().MoveToPosition(theMyCharacter[who].AbilityName[temp]);
			theLowerMenu.GetComponent<Visible>().MakeVisible();
		}
		whichlayer = 1;
	}

	/// <summary>
	/// Sets the equipment type icons for the current character, using animation names built from
	/// myname. On the first layer it sets the three slotted rows (images 7, 9 and 21). Otherwise it
	/// sets all seven list-row icons (images 14 to 20) for the type in subequiptype.
	/// </summary>
	public void SetEquipCharacterIcon(bool isfirstlayer)
	{
		string theEquipChara = string.Empty;

		theEquipChara = theMyCharacter[who].myname;
		if (isfirstlayer)
		{
			//just overwrite slotted equipment
			switch(theEquipChara)
			{
			// A name other than the four cases listed leaves images 7, 9 and 21 on whatever
			// animation they already had.
			case "Cthulhu":
				theImage[7].GetComponent<BasicAnimation>().StartAnimation("Cthulhu Weapon");
				theImage[9].GetComponent<BasicAnimation>().StartAnimation("Cthulhu Armor");
				theImage[21].GetComponent<BasicAnimation>().StartAnimation("Cthulhu Acc");
				break;
			case "Crystal":
				theImage[7].GetComponent<BasicAnimation>().StartAnimation("Crystal Weapon");
				theImage[9].GetComponent<BasicAnimation>().StartAnimation("Crystal Armor");
				theImage[21].GetComponent<BasicAnimation>().StartAnimation("Crystal Acc");
				break;
			case "Baba":
				theImage[7].GetComponent<BasicAnimation>().StartAnimation("Baba Weapon");
				theImage[9].GetComponent<BasicAnimation>().StartAnimation("Baba Armor");
				theImage[21].GetComponent<BasicAnimation>().StartAnimation("Baba Acc");
				break;
			case "Belsnickel":
				theImage[7].GetComponent<BasicAnimation>().StartAnimation("Belsnickel Weapon");
				theImage[9].GetComponent<BasicAnimation>().StartAnimation("Belsnickel Armor");
				theImage[21].GetComponent<BasicAnimation>().StartAnimation("Belsnickel Acc");
				break;
			}
		}
		else
		{
			// Every row gets the same icon, because the choice depends only on the character and
			// subequiptype, not on the row's item. Example: myname "Baba" with subequiptype
			// "Shield" starts "Baba Armor" on images 14 through 20.
			for (int i = 14; i < 21; i++)
			{
				switch (subequiptype)
				{
				case "Weapon":
					theImage[i].GetComponent<BasicAnimation>().StartAnimation(theEquipChara+" Weapon");
					break;
				// The "Shield" type uses the " Armor" animation suffix. A subequiptype outside the
				// three cases changes no icon.
				case "Shield":
					theImage[i].GetComponent<BasicAnimation>().StartAnimation(theEquipChara+" Armor");
					break;
				case "Accessory":
					theImage[i].GetComponent<BasicAnimation>().StartAnimation(theEquipChara+" Acc");
					break;
				}
			}
		}

	}
	
	/// <summary>
	/// Store variant of the row icons. For each of the seven visible list slots i, theImage[14+i]
	/// gets the icon for the item in that slot. The icon comes from the EquipCategory entry at the
	/// index FindEquip returns for the item's name. For example, slot 3 drives theImage[17].
	/// </summary>
	public void SetEquipCharacterIconStore()
	{
		string theEquipEquip = string.Empty;
		for (int i = 0; i < 7; i++)
		{
			switch (subequiptype)
			{
			case "Weapon":
				// An empty slot hides its icon instead of looking it up, so FindEquip is only
				// called with a non-empty name.
				if (theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i) != string.Empty)
				{
					theEquipEquip = theEquipDB.GetComponent<NewEquipData>().EquipCategory[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i))];
					theImage[14+i].GetComponent<BasicAnimation>().StartAnimation(theEquipEquip);
					theImage[14+i].GetComponent<Visible>().MakeVisible();
				}
				else
				{
					theImage[14+i].GetComponent<Visible>().MakeInvisible();
				}
				break;
			case "Shield":
				// Shield rows always get the generic "Shield" animation, whatever item is in the
				// slot, and their visibility is not changed here.
				theImage[14+i].GetComponent<BasicAnimation>().StartAnimation("Shield");
				break;
			case "Accessory":
				if (theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i) != string.Empty)
				{
					theEquipEquip = theEquipDB.GetComponent<NewEquipData>().EquipCategory[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i))];
					theImage[14+i].GetComponent<BasicAnimation>().StartAnimation(theEquipEquip);
					theImage[14+i].GetComponent<Visible>().MakeVisible();
				}
				else
				{
					theImage[14+i].GetComponent<Visible>().MakeInvisible();
				}
				break;
			}
		}
	}

	/// <summary>
	/// Writes the names in the character's three equipment slots next to the slot icons, then
	/// clears the detail texts and hides the images around them.
	/// </summary>
	public void DetermineEquipmentInfo()
	{
		string theEquip = string.Empty;

		int truepower = 0;

		// Slot 0, 1 and 2 go to text 12, 14 and 17. In the equipment layout these sit at y 224,
		// 168 and 111, one unit above icon images 7, 9 and 21 at y 223, 167 and 110.
		theText[12].GetComponent<DisplayData>().SetText(theMyCharacter[who].EquipmentSlotted[0], new Color(1,1,1,1));
		theText[14].GetComponent<DisplayData>().SetText(theMyCharacter[who].EquipmentSlotted[1], new Color(1,1,1,1));
		theText[17].GetComponent<DisplayData>().SetText(theMyCharacter[who].EquipmentSlotted[2], new Color(1,1,1,1));
		theText[18].GetComponent<DisplayData>().SetText(string.Empty);

		// Clears small text 0-2 and 9-11 and hides images 12-14 and 22-24, the BlueDot markers.
		// This runs before anything else fills them for a newly chosen item.
		for (int i = 0; i < 3; i++)
		{
			theSmallText[0+i].GetComponent<DisplayData>().SetText(string.Empty);
			theImage[12+i].GetComponent<Visible>().MakeInvisible();
		}
		for (int i = 0; i < 3; i++)
		{
			theSmallText[9+i].GetComponent<DisplayData>().SetText(string.Empty);
			theImage[22+i].GetComponent<Visible>().MakeInvisible();
		}
	}
	
	public void SetEquipSecondPosition(string equiptype)
	{
	}

	
	/// <summary>
	/// Lays out the equipment screen. It places the images by calling SetLocationFrame with a
	/// position, a depth and a frame name, and places the text through transform.localPosition. It
	/// then sets a text anchor for each slot, so that numbers line up on the right and names on the
	/// left.
	/// </summary>
	public void SetEquipMenuPositions()
	{
		//turn off and on (turned off in middle of animation so stops animation)
		theLayer.GetComponent<BasicAnimation>().SetLocationFrame(0,0,0,string.Empty);
		theLayer.GetComponent<Visible>().MakeInvisible();
		
		SetTopAbilityPositions();
		
		theClipPortrait.transform.localPosition = new Vector3(16,191,-10);

		theImage[0].GetComponent<BasicAnimation>().SetLocationFrame(17,21,-20,("MainMenu_laser"));
		theImage[1].GetComponent<BasicAnimation>().SetLocationFrame(17,18,-30,"equipmenu_leftboxes");
		theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(104,241,-20,"equiptitle");
		theImage[3].GetComponent<BasicAnimation>().SetLocationFrame(90,220,-11,string.Empty);
		theImage[4].GetComponent<BasicAnimation>().SetLocationFrame(169,24,-20,"equipmenu_rightsideslots_wShadow");
		theImage[5].GetComponent<BasicAnimation>().SetLocationFrame(27,116,-40,"equipment_leftstats1");
		theImage[6].GetComponent<BasicAnimation>().SetLocationFrame(25,91,-50,"equipment_hyperimage");
		// Images 7, 9 and 21 get no frame here; SetEquipCharacterIcon fills them with the
		// character's weapon, armor and accessory icons.
		theImage[7].GetComponent<BasicAnimation>().SetLocationFrame(175,223,-55,string.Empty);
		theImage[9].GetComponent<BasicAnimation>().SetLocationFrame(175,167,-40,string.Empty);
		theImage[21].GetComponent<BasicAnimation>().SetLocationFrame(175,110,-40,string.Empty);
		// The three BlueDots are 84 units apart (x 182, 266, 350). Small text 9-11 below sits 8
		// units to the right of each dot (x 190, 274, 358).
		theImage[22].GetComponent<BasicAnimation>().SetLocationFrame(182,214,-40,"BlueDot");
		theImage[23].GetComponent<BasicAnimation>().SetLocationFrame(266,214,-40,"BlueDot");
		theImage[24].GetComponent<BasicAnimation>().SetLocationFrame(350,214,-40,"BlueDot");
		
		theText[0].transform.localPosition = new Vector3(155,202,-99);
		theText[1].transform.localPosition = new Vector3(155,185,-99);
		theText[2].transform.localPosition = new Vector3(155,168,-99);
		// Each odd slot from 3 to 9 shares exact coordinates with the even slot before it, so the
		// two overlap on one stat row. Rows step down by 17 units, from y 202 for level to y 117.
		theText[3].transform.localPosition = new Vector3(155,168,-99);
		theText[4].transform.localPosition = new Vector3(155,151,-99);
		theText[5].transform.localPosition = new Vector3(155,151,-99);
		theText[6].transform.localPosition = new Vector3(155,134,-99);
		theText[7].transform.localPosition = new Vector3(155,134,-99);
		theText[8].transform.localPosition = new Vector3(155,117,-99);
		theText[9].transform.localPosition = new Vector3(155,117,-99);
		// Text 10 and 11 are the hyper-turn lines that SetStats writes, placed beside the hyper
		// image at y 91.
		theText[10].transform.localPosition = new Vector3(71,91,-99);
		theText[11].transform.localPosition = new Vector3(24,76,-99);
		theText[12].transform.localPosition = new Vector3(195,224,-99);
		theText[13].transform.localPosition = new Vector3(450,224,-99);
		theText[14].transform.localPosition = new Vector3(195,168,-99);
		theText[15].transform.localPosition = new Vector3(407,168,-99);
		theText[16].transform.localPosition = new Vector3(450,168,-99);
		theText[17].transform.localPosition = new Vector3(195,111,-99);
		theText[18].transform.localPosition = new Vector3(185,34,-99);
		
		theSmallText[0].transform.localPosition = new Vector3(190,154,-30);
		theSmallText[1].transform.localPosition = new Vector3(274,154,-30);
		theSmallText[2].transform.localPosition = new Vector3(358,154,-30);
		// The six resistance texts form a 3 by 2 grid: x 51, 92 and 133 on rows y 48 and 28. They
		// run in the same order SetStats writes them: physical, fire and air, then dark, ice and
		// earth.
		theSmallText[3].transform.localPosition = new Vector3(51,48,-30);
		theSmallText[4].transform.localPosition = new Vector3(92,48,-30);
		theSmallText[5].transform.localPosition = new Vector3(133,48,-30);
		theSmallText[6].transform.localPosition = new Vector3(51,28,-30);
		theSmallText[7].transform.localPosition = new Vector3(92,28,-30);
		theSmallText[8].transform.localPosition = new Vector3(133,28,-30);
		theSmallText[9].transform.localPosition = new Vector3(190,211,-30);
		theSmallText[10].transform.localPosition = new Vector3(274,211,-30);
		theSmallText[11].transform.localPosition = new Vector3(358,211,-30);
		
		//CHANGE ANCHOR OF EACH TEXT
		for (int i = 0; i < 9; i++)
		{
			// Slots 0-8 are the stat numbers at x 155, anchored on the lower right so their right
			// edges line up whatever the number of digits.
			theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerRight");
		}
		for (int i = 9; i < 19; i++)
		{
			// From slot 9 up, everything is left-anchored except 13, 15 and 16. Those sit at x
			// 407-450, on the right side of the slot rows, so they are right-anchored.
			if (i == 13 || i == 15 || i == 16)
			{
				theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerRight");
			}
			else
			{
				theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
			}
		}
		for (int i = 0; i < 12; i++)
		{
			theSmallText[i].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
		}
		
		// The clip image is given the same x and y (16, 191) as theClipPortrait above, so the two
		// stay aligned.
		theClipImage[0].GetComponent<BasicAnimation>().SetLocationFrame(16,191,-1,string.Empty);
		
	}
	
	/// <summary>
	/// Puts an equipment name into slot 0, 1 or 2 of the current character, in the same order
	/// DetermineEquipmentInfo displays them. The refresh call comes after the write, so it runs
	/// against the updated slot array.
	/// </summary>
	public void SwitchEquipment(int slot, string equipment)
	{
		theMyCharacter[who].EquipmentSlotted[slot] = equipment;
		theMyCharacter[who].SetUpEquipmentReference();
	}
	
	#region Hidden Items
	/// <summary>
	/// Returns battlea if it is marked won in theMain.winbattle; otherwise it returns -1.
	/// </summary>
	public int CheckBattle(int battlea)
	{
		int battlechosen = -1;
		if (theMain.winbattle[battlea])
		{
			battlechosen = battlea;
		}
		return battlechosen;
	}
	/// <summary>
	/// Returns -1 unless both battles are won; one unwon battle blocks the other too. When both are
	/// won, one of them is picked with equal chance.
	/// </summary>
	public int CheckBattle(int battlea, int battleb)
	{
		int battlechosen = -1;
		if (theMain.winbattle[battlea] && theMain.winbattle[battleb])
		{
			// With integers, Random.Range excludes its upper bound, so (0,2) gives only 0 or 1.
			// The three- and four-argument overloads work the same way with (0,3) and (0,4).
			switch (Random.Range(0,2))
			{
			case 0:
				battlechosen = battlea;
				break;
			case 1:
				battlechosen = battleb;
				break;
			}
		}
		return battlechosen;
	}
	public int CheckBattle(int battlea, int battleb, int battlec)
	{
		int battlechosen = -1;
		if (theMain.winbattle[battlea] && theMain.winbattle[battleb] && theMain.winbattle[battlec])
		{
			switch (Random.Range(0,3))
			{
			case 0:
				battlechosen = battlea;
				break;
			case 1:
				battlechosen = battleb;
				break;
			case 2:
				battlechosen = battlec;
				break;
			}
		}
		return battlechosen;
	}
	/// <summary>
	/// Example: with 32, 33, 34 and 36 all won, each has a one-in-four chance of being returned. If
	/// 34 is not won, the result is -1.
	/// </summary>
	public int CheckBattle(int battlea, int battleb, int battlec, int battled)
	{
		int battlechosen = -1;
		if (theMain.winbattle[battlea] && theMain.winbattle[battleb] && theMain.winbattle[battlec] && theMain.winbattle[battled])
		{
			switch (Random.Range(0,4))
			{
			case 0:
				battlechosen = battlea;
				break;
			case 1:
				battlechosen = battleb;
				break;
			case 2:
				battlechosen = battlec;
				break;
			case 3:
				battlechosen = battled;
				break;
			}
		}
		return battlechosen;
	}

	/// <summary>
	/// Maps theMain.scenename to the battle indexes that can come back in that scene, and lets
	/// CheckBattle decide. A scene missing from the switch returns -1.
	/// </summary>
	public int DetermineVRBattle()
	{
		int battlechosen = -1;
		
		switch (theMain.scenename)
		{
		case "Start1":
			battlechosen = CheckBattle(11);
			break;
		case "Start4":
			battlechosen = CheckBattle(13,14,15);
			break;
			
		case "Jungle1":
			battlechosen = CheckBattle(1);
			break;
		case "Jungle2":
			battlechosen = CheckBattle(2,3,10);
			break;
		case "Jungle3":
			battlechosen = CheckBattle(4);
			break;
			
		case "Lab2":
			battlechosen = CheckBattle(5,6,7);
			break;
			
		case "Lab5":
			battlechosen = CheckBattle(21,22);
			break;
			
		case "Agency3":
			battlechosen = CheckBattle(24,25);
			break;
			
		case "AgencyVault":
			battlechosen = CheckBattle(28);
			break;
			
		case "Factory2":
			battlechosen = CheckBattle(29,30,31);
			break;
		case "Factory4":
			battlechosen = CheckBattle(32,33,34,36);
			break;
			
		// Factory5 uses the same pool as Factory2 (29, 30, 31), so either scene can return the
		// same battle.
		case "Factory5":
			battlechosen = CheckBattle(29,30,31);
			break;
			
		case "RebelBarrier2":
			battlechosen = CheckBattle(56);
			break;

		case "RebelBarrier3":
			battlechosen = CheckBattle(55);
			break;

		case "Scene1":
			battlechosen = CheckBattle(38,39,40);
			break;
			
		case "Slums2":
			battlechosen = CheckBattle(41);
			break;
			
		case "Slums4":
			battlechosen = CheckBattle(43);
			break;
			
		case "SlumsInterior":
			battlechosen = CheckBattle(44);
			break;
			
		case "AraenuBonusWarehouse1":
			battlechosen = CheckBattle(45,46);
			break;
		case "AraenuBonusWarehouse2":
			battlechosen = CheckBattle(47,48);
			break;
			
		case "AraenuBonusTower1":
			battlechosen = CheckBattle(49,50);
			break;
		case "AraenuBonusTower2":
			battlechosen = CheckBattle(51,52,53);
			break;
			
		case "Arcade1":
			battlechosen = CheckBattle(59,60);
			break;
			
		case "Arcade2":
			battlechosen = CheckBattle(61,62,63);
			break;
			
		case "Police1":
			battlechosen = CheckBattle(65,66,67);
			break;
			
		case "Police2":
			battlechosen = CheckBattle(69,70);
			break;
			
		case "Police3":
			battlechosen = CheckBattle(68);
			break;
			
		case "RhomuBonusCave1":
			battlechosen = CheckBattle(72);
			break;
			
		case "RhomuBonusCave2":
			battlechosen = CheckBattle(73);
			break;
			
		case "Swamp1":
			battlechosen = CheckBattle(75,76);
			break;
			
		case "Swamp2":
			battlechosen = CheckBattle(77,78);
			break;
			
		case "Swamp3":
			battlechosen = CheckBattle(79,80);
			break;
		case "Swamp4":
			battlechosen = CheckBattle(82,83,84);
			break;
			
		case "RhomuBonusSwampForest1":
			battlechosen = CheckBattle(85,86,87);
			break;
			
		case "Tunnel1":
			battlechosen = CheckBattle(90,91);
			break;
			
		case "Tunnel2":
			battlechosen = CheckBattle(89);
			break;
		// "Tunnel2 Sue" shares battle 89 with "Tunnel2".
		case "Tunnel2 Sue":
			battlechosen = CheckBattle(89);
			break;
			
		case "Tunnel3":
			battlechosen = CheckBattle(92,93);
			break;
			
		case "Tunnel4":
			battlechosen = CheckBattle(94,95);
			break;
			
		case "Sue2":
			battlechosen = CheckBattle(99,100);
			break;
			
		case "Sue3":
			battlechosen = CheckBattle(101,102,103);
			break;
			
		case "WaterfallInside1":
			battlechosen = CheckBattle(105);
			break;
			
		case "WaterfallInside3":
			battlechosen = CheckBattle(107,108);
			break;
		case "WaterfallInside4":
			battlechosen = CheckBattle(106);
			break;
			
		case "WaterfallOutside1":
			battlechosen = CheckBattle(109);
			break;
			
		case "NuluupBonusForest1":
			battlechosen = CheckBattle(114,115,116);
			break;
			
		case "NuluupBonusBase1":
			battlechosen = CheckBattle(118,119,120);
			break;
			
		case "Basement2":
			battlechosen = CheckBattle(123);
			break;
			
		case "Ruins1":
			battlechosen = CheckBattle(125);
			break;
			
		case "Ruins2":
			battlechosen = CheckBattle(126,127);
			break;
			
		case "Ruins3":
			battlechosen = CheckBattle(128);
			break;
			
		case "Ruins4":
			battlechosen = CheckBattle(129);
			break;
			
		case "Ruins5":
			battlechosen = CheckBattle(130);
			break;
			
		case "Ruins6":
			battlechosen = CheckBattle(131);
			break;
			
		case "Final1":
			battlechosen = CheckBattle(134);
			break;
			
		case "Final2":
			battlechosen = CheckBattle(135,136);
			break;
			
		case "Final3":
			battlechosen = CheckBattle(137);
			break;
			
		case "Final4":
			battlechosen = CheckBattle(138,139);
			break;
			
		case "Final5":
			battlechosen = CheckBattle(140,141,142,143);
			break;
			
		case "Mecha3Inside":
			battlechosen = CheckBattle(151);
			break;
			
		case "Mecha4Inside":
			battlechosen = CheckBattle(152);
			break;
			
		case "BaseDungeon1":
			battlechosen = CheckBattle(160);
			break;
			
		case "BaseDungeon2":
			battlechosen = CheckBattle(161,193);
			break;
			
		// BaseDungeon4 is listed but makes no CheckBattle call, so it returns -1 just as an
		// unlisted scene would.
		case "BaseDungeon4":
			break;
			
		case "Jail1":
			battlechosen = CheckBattle(164,165);
			break;
			
		case "Jail2":
			battlechosen = CheckBattle(166,167);
			break;
			
		case "Casino1":
			battlechosen = CheckBattle(168,169,170);
			break;
			
		case "Casino2":
			battlechosen = CheckBattle(171);
			break;
			
		case "Hive1":
			battlechosen = CheckBattle(175);
			break;
			
		case "Hive2":
			battlechosen = CheckBattle(176);
			break;
			
		case "Hive3East":
			battlechosen = CheckBattle(177);
			break;
			
		case "Hive3West":
			battlechosen = CheckBattle(178);
			break;
			
		case "Hive4C":
			battlechosen = CheckBattle(179);
			break;
			
		case "Hive4B":
			battlechosen = CheckBattle(180);
			break;

		case "Hive4A2":
			battlechosen = CheckBattle(181);
			break;

		case "GhostTownInside4":
			battlechosen = CheckBattle(184);
			break;
			
		case "GhostCave1":
			battlechosen = CheckBattle(185,186);
			break;
			
		case "GhostCave2":
			battlechosen = CheckBattle(187,188);
			break;
			
		case "GhostCave3":
			battlechosen = CheckBattle(189);
			break;
			
		case "NuluupBase2":
			battlechosen = CheckBattle(191);
			break;
		}
		// The counter is bumped on every call, whether or not a battle was chosen.
		test += 1;

		return battlechosen;
	}
	#endregion


	//items
	public void SetItemMenuPositions()
	{
		//turn off and on (turned off in middle of animation so stops animation)
		theLayer.GetComponent<BasicAnimation>().SetLocationFrame(0,0,0,string.Empty);
		// This is the item-screen layout, which reuses the image and text slots of the equipment
		// layout for other widgets. Like the equipment layout, it first resets theLayer and hides
		// it, then calls SetTopAbilityPositions before placing anything.
		theLayer.GetComponent<Visible>().MakeInvisible();
		
		SetTopAbilityPositions();
		
		theImage[0].GetComponent<BasicAnimation>().SetLocationFrame(17,21,-20,("MainMenu_laser"));
		theImage[1].GetComponent<BasicAnimation>().SetLocationFrame(17,18,-30,"abilitymenu_leftside_boxgradient");
		theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(104,241,-20,"ItemMenu_MenuName");
		theImage[4].GetComponent<BasicAnimation>().SetLocationFrame(19,110,-40,"abilitymenu_abilityName_leftside");
		theImage[5].GetComponent<BasicAnimation>().SetLocationFrame(168,186,-20,"ItemMenu_ItemTab");
		theImage[6].GetComponent<BasicAnimation>().SetLocationFrame(169,17,-10,"ability_middlebox_slotspageWIDE");
		// Six slot backgrounds run from y 160 down to y 25 in steps of 27. The item icons (images
		// 13-18), the mid icons and text 7-12 follow the same 27-unit spacing with fixed offsets,
		// so row n of each lines up.
		theImage[7].GetComponent<BasicAnimation>().SetLocationFrame(179,160,-40,"AbilitySlot1a");
		theImage[8].GetComponent<BasicAnimation>().SetLocationFrame(179,133,-40,"AbilitySlot1a");
		theImage[9].GetComponent<BasicAnimation>().SetLocationFrame(179,106,-40,"AbilitySlot1a");
		theImage[10].GetComponent<BasicAnimation>().SetLocationFrame(179,79,-40,"AbilitySlot1a");
		theImage[11].GetComponent<BasicAnimation>().SetLocationFrame(179,52,-40,"AbilitySlot1a");
		theImage[12].GetComponent<BasicAnimation>().SetLocationFrame(179,25,-40,"AbilitySlot1a");
		theImage[13].GetComponent<BasicAnimation>().SetLocationFrame(184,169,-60,string.Empty);
		theImage[14].GetComponent<BasicAnimation>().SetLocationFrame(184,142,-60,string.Empty);
		theImage[15].GetComponent<BasicAnimation>().SetLocationFrame(184,115,-60,string.Empty);
		theImage[16].GetComponent<BasicAnimation>().SetLocationFrame(184,88,-60,string.Empty);
		theImage[17].GetComponent<BasicAnimation>().SetLocationFrame(184,61,-60,string.Empty);
		theImage[18].GetComponent<BasicAnimation>().SetLocationFrame(184,34,-60,string.Empty);

		// Each mid icon sits 3 units above its slot background and 16 units to the right of it (x
		// 195 against 179).
		theMidIcon[0].transform.localPosition = new Vector3(195,163,-60);
		theMidIcon[1].transform.localPosition = new Vector3(195,136,-60);
		theMidIcon[2].transform.localPosition = new Vector3(195,109,-60);
		theMidIcon[3].transform.localPosition = new Vector3(195,82,-60);
		theMidIcon[4].transform.localPosition = new Vector3(195,55,-60);
		theMidIcon[5].transform.localPosition = new Vector3(195,28,-60);
		
		//CHANGE ANCHOR OF EACH TEXT
		theText[0].GetComponent<DisplayData>().ChangeAnchor("UpperCenter");
		// Text 0 is the centred heading at x 92. Text 1 to 6 form a left-aligned block, with 2 to
		// 6 stepping down 17 units from y 104.
		for (int i = 1; i < 7; i++)
		{
			theText[i].GetComponent<DisplayData>().ChangeAnchor("UpperLeft");
		}
		theText[0].transform.localPosition = new Vector3(92,212,-60);
		theText[1].transform.localPosition = new Vector3(26,194,-60);
		theText[2].transform.localPosition = new Vector3(25,104,-60);
		theText[3].transform.localPosition = new Vector3(25,87,-60);
		theText[4].transform.localPosition = new Vector3(25,70,-60);
		theText[5].transform.localPosition = new Vector3(25,53,-60);
		theText[6].transform.localPosition = new Vector3(25,36,-60);
		for (int i = 7; i < 13; i++)
		{
			theText[i].GetComponent<DisplayData>().ChangeAnchor("UpperLeft");
		}
		theText[7].transform.localPosition = new Vector3(225,177,-60);
		theText[8].transform.localPosition = new Vector3(225,150,-60);
		theText[9].transform.localPosition = new Vector3(225,123,-60);
		theText[10].transform.localPosition = new Vector3(225,96,-60);
		theText[11].transform.localPosition = new Vector3(225,69,-60);
		theText[12].transform.localPosition = new Vector3(225,42,-60);
		
		// The list's yvariance of 27 matches the row spacing above, and ystart matches the list's
		// own y of 157. The list therefore moves in whole rows over the slot backgrounds.
		theLowerMenu.transform.localPosition = new Vector3(176,157,-11);
		theLowerMenu.GetComponent<MidscrollMenu>().ystart = 157;
		theLowerMenu.GetComponent<MidscrollMenu>().yvariance = 27;
		theHighlight[0].GetComponent<BasicAnimation>().SetLocationFrame(0,102,0,"Horizontal Select");
		theLowerMenu.GetComponent<BasicAnimation>().StartAnimation("Horizontal Select");
		// The list type is set last, after its position, spacing and highlight animation are in
		// place.
		theLowerMenu.GetComponent<MidscrollMenu>().type = 0;
	}
}
