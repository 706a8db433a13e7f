/*
 * Drives the main menu's equipment screen by caching scene objects by name in Start and then
 * positioning, showing, hiding and filling them. A first layer shows the current character's gear,
 * refreshed from the object named in who through DisplayData.UpdateValue. A second layer lists
 * seven items of one category, with rows, passives, programs, stat previews and description drawn
 * from the MidscrollMenu on theSubEquip and the EquipData tables on theEquipDB. Index 0 of the row
 * arrays serves both layers, so each layer's show method moves those objects before showing them.
 * Switching characters changes who and reruns the first-layer refresh.
 */
using UnityEngine;

public class MenuEquip : MonoBehaviour {
	/// <summary>
	/// Set back to 0 whenever the screen opens in MakeVisible; no other method here reads or
	/// changes it.
	/// </summary>
	public int whichlayer;
	/// <summary>
	/// Name of the scene object that holds the current character, of the form "Sprite" plus a
	/// number from 0 to 19 as built by the switching methods. Every refresh looks it up with
	/// GameObject.Find, so it must name an existing object that carries MyCharacter and CharSprite
	/// components.
	/// </summary>
	public string who;
	/// <summary>
	/// Category the second layer is showing; UpdatePassiveDescription treats only "Shield"
	/// specially, because shields keep programs and passives in two separate highlight menus.
	/// </summary>
	public string subequiptype;
	/// <summary>
	/// Only read for shields: 0 selects the program list's description, and any other value selects
	/// the passive list's description.
	/// </summary>
	public int currentpassivemenu;
	/// <summary>
	/// Counter moved by the switching methods (+1 in NextCharacter, -1 in PreviousCharacter), and
	/// overwritten in UpdateSubEquipSlots with the level requirement of the highlighted shield's
	/// first program.
	/// </summary>
	public int test;
	/// <summary>
	/// Holds the first program name of the highlighted shield after UpdateSubEquipSlots runs for
	/// "Shield".
	/// </summary>
	public string teststring;
	
	
	/// <summary>
	/// Seven-entry arrays hold one object per visible list row; index 0 doubles as the first-layer
	/// display of the slotted item, and the other rows appear only in the second layer.
	/// </summary>
	GameObject[] theWeaponName;
	GameObject[] theWeaponPower;
	GameObject[] theWeaponPassive;
	GameObject theWeaponPassiveDescription;
	
	
	/// <summary>
	/// Shield rows: a name plus two defense values, read from EffectValue columns 3 and 4 of each
	/// listed item.
	/// </summary>
	GameObject[] theShieldName;
	GameObject[] theShieldDef;
	GameObject[] theShieldMDef;
	GameObject[] theShieldPassive;
	/// <summary>
	/// Six program entries, laid out as a two-column grid on the first layer and as a single column
	/// on the second.
	/// </summary>
	GameObject[] theProgram;
	GameObject theShieldDescription;
	
	GameObject[] theAccessoryName;
	GameObject theAccessoryDescription;
	
	/// <summary>
	/// Two hyper texts shown only on the first layer, refreshed through UpdateValue like the slot
	/// texts.
	/// </summary>
	GameObject theHyperFirst;
	GameObject theHyperRepeat;
	
	/// <summary>
	/// Two support passive lines, filled only by UpdateEquipLayer1 and hidden by
	/// MakeInvisibleFirstLayer.
	/// </summary>
	GameObject[] theSupportPassive;
	
	GameObject[] theWeaponIcon;
	GameObject[] theWeaponAttackIcon;
	
	/// <summary>
	/// Dot markers beside passive and program lines; UpdateEquipLayer1 and UpdateSubVisibility show
	/// a dot only when its line has text.
	/// </summary>
	GameObject[] theWeaponPassiveDot;
	GameObject[] theProgramDot;
	GameObject[] theShieldIcon;
	GameObject[] theAccessoryIcon;
	GameObject[] theShieldPassiveDot;
	GameObject[] theDoubleDefIcon;
	
	/// <summary>
	/// Object carrying the EquipData tables; every lookup by item name goes through its FindEquip
	/// index first.
	/// </summary>
	GameObject theEquipDB;
	/// <summary>
	/// Carries the MidscrollMenu that lists items for the second layer; its cursor, topspot,
	/// choicestring and WhatsinSlot are the source of every second-layer row.
	/// </summary>
	GameObject theSubEquip;
	GameObject theSubEquipDescription;
	
	/// <summary>
	/// Scroll hints for the second-layer list, set by UpdateUpDownVisible and hidden by both hide
	/// methods.
	/// </summary>
	GameObject theUpArrow;
	GameObject theDownArrow;
	/// <summary>
	/// Three accessory passive lines that only the second layer shows.
	/// </summary>
	GameObject[] theAccessoryPassive;
	GameObject[] theAccessoryPassiveDot;
	
	/// <summary>
	/// Per-stat bonus previews for the highlighted item, filled by UpdateSubVisibility and visible
	/// only while ChangeStatPosition(false) is in effect.
	/// </summary>
	GameObject thePhysiqueMod;
	GameObject theHackitudeMod;
	GameObject theSparkeMod;
	GameObject theCunningMod;
	GameObject theMaxHPMod;
	
	/// <summary>
	/// The "+" signs drawn in front of each bonus preview.
	/// </summary>
	GameObject thePhysiquePlus;
	GameObject theHackitudePlus;
	GameObject theSparkePlus;
	GameObject theCunningPlus;
	GameObject theMaxHPPlus;
	
	/// <summary>
	/// Opens the screen on its first layer. The slot texts are refreshed before anything is shown,
	/// so the first visible frame already holds the current character's data. Portrait and stat
	/// positions follow. MakeVisibleFirstLayer runs last because it moves the shared index-0
	/// objects back to their first-layer spots after any earlier second-layer layout.
	/// </summary>
	public void MakeVisible () {
		whichlayer = 0;
		UpdateEquipLayer1();
		GetComponent<MeshRenderer>().enabled = true;
		UpdatePortrait();
		// Places the stat column at its first-layer x of 155, with fixed heights.
		AdjustStatPosition();
		GameObject.Find("MainMenuEquipCharacterName").GetComponent<Visible>().MakeVisible();
		// Points the status layer at the same character, so its data matches the equipment shown.
		GameObject.Find("MyMainMenuStatusLayer").GetComponent<MenuStatus>().SetUpWho(who);
		GameObject.Find("MyMainMenuCunningData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuHackitudeData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuLVData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuMaxHPData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuPhysiqueData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuSparkeData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipClipPortrait").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipLaser").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipLeftBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipRightBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipRightShadowBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipSelect").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipDefense").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipHyper").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipMagDefense").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipStatus").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipTitle").GetComponent<Visible>().MakeVisible();
		MakeVisibleFirstLayer();
	}
	
	/// <summary>
	/// Shows the scroll arrows for the seven-row list. The up arrow appears once the list is
	/// scrolled, that is when topspot is at least 1. The down arrow depends on the entry just below
	/// the last visible row. With topspot 3 the rows show entries 3 to 9 and index 10 is checked,
	/// so a non-empty string there means more items lie below. choicestring must have at least
	/// topspot + 8 entries for that index to exist.
	/// </summary>
	public void UpdateUpDownVisible () {
		int thetopspot = theSubEquip.GetComponent<MidscrollMenu>().topspot;
		if (thetopspot >= 1) {
			theUpArrow.GetComponent<Visible>().MakeVisible();
		}
		else {
			theUpArrow.GetComponent<Visible>().MakeInvisible();
		}
		if (theSubEquip.GetComponent<MidscrollMenu>().choicestring[theSubEquip.GetComponent<MidscrollMenu>().topspot + 7] == "") {
			theDownArrow.GetComponent<Visible>().MakeInvisible();
		}
		else {
			theDownArrow.GetComponent<Visible>().MakeVisible();
		}
	}
	
	/// <summary>
	/// Writes the item name into the current character's slot array and lets MyCharacter rebuild
	/// its equipment references before the first layer is refreshed, so the refreshed texts read
	/// the new gear. Slot 1 is the one UpdateEquipLayer1 reads the program set from.
	/// </summary>
	public void SwitchEquipment (int slot, string equipment) {
		GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[slot] = equipment;
		GameObject.Find(who).GetComponent<MyCharacter>().SetUpEquipmentReference();
		UpdateEquipLayer1();
	}
	
	/// <summary>
	/// Moves to the character at the next team position. Every object from Sprite0 to Sprite19 is
	/// checked, so all twenty must exist, and if several share a position the highest-numbered one
	/// wins. When nobody holds the next position, the search wraps to whoever holds position 0:
	/// from position 2 with no one at 3, the screen goes to position 0. If nobody holds position 0
	/// either, who stays unchanged.
	/// </summary>
	public void NextCharacter () {
		int currentpos = GameObject.Find(who).GetComponent<CharSprite>().teamposition;
		bool isfound = false;
		currentpos++;
		for (int i = 0; i < 20; i++) {
			if (GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == currentpos) {
				isfound = true;
				who = "Sprite" + i.ToString();
			}
		}
		if (isfound == false) {
			for (int j = 0; j < 20; j++) {
				if (GameObject.Find("Sprite" + j.ToString()).GetComponent<CharSprite>().teamposition == 0) {
					who = "Sprite" + j.ToString();
				}
			}
		}
		
		// Clears the old passive texts before the refresh, so lines the new character lacks do not
		// keep the previous character's names.
		ResetPassives();
		UpdatePortrait();
		UpdateEquipLayer1();
		GameObject.Find("MyMainMenuStatusLayer").GetComponent<MenuStatus>().SetUpWho(who);
		
		test++;
	}
	
	/// <summary>
	/// Blanks the three passive lines for accessory, shield and weapon, finding each object by
	/// name; dots, programs and support lines are left alone.
	/// </summary>
	public void ResetPassives () {
		for (int i = 0; i < 3; i++) {
			GameObject.Find("MyMainMenuEquipAccessoryPassive" + i.ToString()).GetComponent<DisplayData>().SetText("");
			GameObject.Find("MyMainMenuEquipShieldPassive" + i.ToString()).GetComponent<DisplayData>().SetText("");
			GameObject.Find("MyMainMenuEquipWeaponPassive" + i.ToString()).GetComponent<DisplayData>().SetText("");
		}
	}
	
	/// <summary>
	/// Steps back through team positions until one is held, wrapping from -1 to 3, so positions 0
	/// to 3 form the cycle. From position 0 it tries 3; if nobody is at 3 it tries 2, and so on. As
	/// in NextCharacter, the highest-numbered matching sprite wins, and each pass looks up all
	/// twenty Sprite objects.
	/// </summary>
	public void PreviousCharacter () {
		int currentpos = GameObject.Find(who).GetComponent<CharSprite>().teamposition;
		bool isfound = false;
		while (isfound == false) {
			currentpos--;
			if (currentpos == -1) {
				currentpos = 3;
			}
			for (int i = 0; i < 20; i++) {
				if (GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == currentpos) {
					isfound = true;
					who = "Sprite" + i.ToString();
				}
			}
		}
		
		ResetPassives();
		UpdatePortrait();
		UpdateEquipLayer1();
		GameObject.Find("MyMainMenuStatusLayer").GetComponent<MenuStatus>().SetUpWho(who);
		// Unlike NextCharacter, this also reruns the first-layer layout, repositioning and showing
		// the shared index-0 objects.
		MakeVisibleFirstLayer();
		
		test--;
	}
	
	/// <summary>
	/// Switches to the seven-row list for one category. It first moves the shared row objects into
	/// list positions for all three categories. It then shows the chosen category's objects and
	/// hides the other two sets, so only one set is visible. A category other than Weapon, Shield
	/// or Accessory skips the switch and shows only the shared frame, boxes and description. It
	/// ends by hiding the first-layer selector.
	/// </summary>
	public void MakeVisibleSecondLayer (string category) {
		for (int i = 0; i < 7; i++) {
			// Rows are 31 units apart, counting down from y 236: row 0 sits at 236 and row 6 at
			// 236 - 186 = 50. Icons sit 17 units below their text, and z -55 places the list apart
			// from the first layer's -30 and -40.
			theWeaponName[i].transform.localPosition = new Vector3(195, 236 - (31 * i), -55);
			theShieldName[i].transform.localPosition = new Vector3(195, 236 - (31 * i), -55);
			theAccessoryName[i].transform.localPosition = new Vector3(195, 236 - (31 * i), -55);
			theWeaponIcon[i].transform.localPosition = new Vector3(175, 219 - (31 * i), -55);
			theWeaponAttackIcon[i].transform.localPosition = new Vector3(285, 219 - (31 * i), -55);
			theWeaponPower[i].transform.localPosition = new Vector3(320, 236 - (31 * i), -55);
			// Defense and magic defense share a row, placed 3 units above and 8 units below the
			// name's height (239 and 228, against 236).
			theShieldDef[i].transform.localPosition = new Vector3(305, 239 - (31 * i), -55);
			theShieldMDef[i].transform.localPosition = new Vector3(305, 228 - (31 * i), -55);
			theShieldIcon[i].transform.localPosition = new Vector3(175, 219 - (31 * i), -55);
			theAccessoryIcon[i].transform.localPosition = new Vector3(175, 219 - (31 * i), -55);
			theDoubleDefIcon[i].transform.localPosition = new Vector3(293, 215 - (31 * i), -55);
		}
		// Passive lines are 16 units apart. Shield passives start at 142, below the six program
		// lines that start at 238. Weapon and accessory passives share the 238 start, since only
		// one category shows at a time.
		for (int i = 0; i < 3; i++) {
			theWeaponPassive[i].transform.localPosition = new Vector3(350, 238 - (16 * i), -55);
			theShieldPassive[i].transform.localPosition = new Vector3(350, 142 - (16 * i), -55);
			theAccessoryPassive[i].transform.localPosition = new Vector3(350, 238 - (16 * i), -55);
			theWeaponPassiveDot[i].transform.localPosition = new Vector3(340, 227 - (16 * i), -55);
			theShieldPassiveDot[i].transform.localPosition = new Vector3(340, 131 - (16 * i), -55);
		}
		// Programs 0 to 5 run from 238 down to 238 - 80 = 158, with each dot 11 units lower and 10
		// units to the left.
		for (int i = 0; i < 6; i++) {
			theProgram[i].transform.localPosition = new Vector3(350, 238 - (16 * i), -55);
			theProgramDot[i].transform.localPosition = new Vector3(340, 227 - (16 * i), -55);
		}
		GameObject.Find("MainMenuEquipSubHighlightEquip").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MainMenuEquipSubBase").GetComponent<Visible>().MakeVisible();
		// Each case starts the base and right-side animations named for its layout, then toggles
		// visibility; the Accessory case reuses the "Weapon Right Side" animation.
		switch (category) {
			case "Weapon":
				GameObject.Find("MainMenuEquipSubBase").GetComponent<BasicAnimation>().StartAnimation("Base Weapon");
				GameObject.Find("MainMenuEquipSubRightBoxes").GetComponent<BasicAnimation>().StartAnimation("Weapon Right Side");
				for (int i = 0; i < 7; i++) {
					theWeaponName[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
					theWeaponIcon[i].GetComponent<Visible>().MakeVisible();
					theWeaponAttackIcon[i].GetComponent<Visible>().MakeVisible();
					theWeaponPower[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				}
				for (int j = 0; j < 3; j++) {
					theWeaponPassive[j].GetComponent<DisplayData>().MakeVisiblePlusShadow();
					theWeaponPassiveDot[j].GetComponent<Visible>().MakeVisible();
				}
				for (int i = 0; i < 7; i++) {
					theShieldName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theShieldIcon[i].GetComponent<Visible>().MakeInvisible();
					theShieldDef[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theShieldMDef[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theDoubleDefIcon[i].GetComponent<Visible>().MakeInvisible();
				}
				for (int j = 0; j < 3; j++) {
					theShieldPassive[j].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theShieldPassiveDot[j].GetComponent<Visible>().MakeInvisible();
				}
				for (int j = 0; j < 6; j++) {
					theProgram[j].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theProgramDot[j].GetComponent<Visible>().MakeInvisible();
				}
				for (int i = 0; i < 7; i++) {
					theAccessoryName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theAccessoryIcon[i].GetComponent<Visible>().MakeInvisible();
				}
				break;
			case "Shield":
				GameObject.Find("MainMenuEquipSubBase").GetComponent<BasicAnimation>().StartAnimation("Base Shield");
				GameObject.Find("MainMenuEquipSubRightBoxes").GetComponent<BasicAnimation>().StartAnimation("Shield Right Side");
				for (int i = 0; i < 7; i++) {
					theShieldName[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
					theShieldIcon[i].GetComponent<Visible>().MakeVisible();
					theShieldDef[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
					theShieldMDef[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
					theDoubleDefIcon[i].GetComponent<Visible>().MakeVisible();
				}
				for (int j = 0; j < 3; j++) {
					theShieldPassive[j].GetComponent<DisplayData>().MakeVisiblePlusShadow();
					theShieldPassiveDot[j].GetComponent<Visible>().MakeVisible();
				}
				for (int j = 0; j < 6; j++) {
					theProgram[j].GetComponent<DisplayData>().MakeVisiblePlusShadow();
					theProgramDot[j].GetComponent<Visible>().MakeVisible();
				}
				for (int i = 0; i < 7; i++) {
					theWeaponName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theWeaponIcon[i].GetComponent<Visible>().MakeInvisible();
					theWeaponAttackIcon[i].GetComponent<Visible>().MakeInvisible();
					theWeaponPower[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
				}
				for (int j = 0; j < 3; j++) {
					theWeaponPassive[j].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theWeaponPassiveDot[j].GetComponent<Visible>().MakeInvisible();
				}
				for (int i = 0; i < 7; i++) {
					theAccessoryName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theAccessoryIcon[i].GetComponent<Visible>().MakeInvisible();
				}
				break;
			case "Accessory":
				for (int i = 0; i < 7; i++) {
					theAccessoryName[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
					theAccessoryIcon[i].GetComponent<Visible>().MakeVisible();
				}
				for (int j = 0; j < 3; j++) {
					theAccessoryPassive[j].GetComponent<DisplayData>().MakeVisiblePlusShadow();
				}
				GameObject.Find("MainMenuEquipSubBase").GetComponent<BasicAnimation>().StartAnimation("Base Acc");
				GameObject.Find("MainMenuEquipSubRightBoxes").GetComponent<BasicAnimation>().StartAnimation("Weapon Right Side");
				for (int i = 0; i < 7; i++) {
					theWeaponName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theWeaponIcon[i].GetComponent<Visible>().MakeInvisible();
					theWeaponAttackIcon[i].GetComponent<Visible>().MakeInvisible();
					theWeaponPower[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
				}
				for (int j = 0; j < 3; j++) {
					theWeaponPassive[j].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theWeaponPassiveDot[j].GetComponent<Visible>().MakeInvisible();
				}
				for (int i = 0; i < 7; i++) {
					theShieldName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theShieldIcon[i].GetComponent<Visible>().MakeInvisible();
					theShieldDef[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theShieldMDef[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theDoubleDefIcon[i].GetComponent<Visible>().MakeInvisible();
				}
				for (int j = 0; j < 3; j++) {
					theShieldPassive[j].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theShieldPassiveDot[j].GetComponent<Visible>().MakeInvisible();
				}
				for (int j = 0; j < 6; j++) {
					theProgram[j].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
					theProgramDot[j].GetComponent<Visible>().MakeInvisible();
				}
				break;
		}
		// Shown for every category after the switch, together with all seven row frame boxes;
		// UpdateSubVisibility later hides the boxes of empty rows.
		GameObject.Find("MainMenuEquipSubRightBoxes").GetComponent<Visible>().MakeVisible();
		theSubEquipDescription.GetComponent<DisplayData>().MakeVisiblePlusShadow();
		for (int i = 0; i < 7; i++) {
			GameObject.Find("MainMenuEquipSubLeftBox" + i.ToString()).GetComponent<Visible>().MakeVisible();
		}
		// The first-layer selector stays hidden while the list is open; MakeInvisibleSecondLayer
		// shows it again.
		GameObject.Find("MyMainMenuEquipSelect").GetComponent<Visible>().MakeInvisible();
	}
	/// <summary>
	/// Closes the list and restores the first-layer selector. Name and icon rows are hidden only
	/// from index 1, because index 0 of those arrays is the first layer's slotted-item display.
	/// Defense rows start at 0, since the first layer uses separate TopLayer objects for defense.
	/// Passive and program lines are hidden from 0 and come back only when MakeVisibleFirstLayer
	/// runs.
	/// </summary>
	public void MakeInvisibleSecondLayer () {
		GameObject.Find("MainMenuEquipSubHighlightEquip").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MainMenuEquipSubBase").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MainMenuEquipSubRightBoxes").GetComponent<Visible>().MakeInvisible();
		for (int i = 0; i < 7; i++) {
			GameObject.Find("MainMenuEquipSubLeftBox" + i.ToString()).GetComponent<Visible>().MakeInvisible();
		}
		for (int i = 1; i < 7; i++) {
			theWeaponName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theShieldName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theAccessoryName[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theWeaponIcon[i].GetComponent<Visible>().MakeInvisible();
			theShieldIcon[i].GetComponent<Visible>().MakeInvisible();
			theAccessoryIcon[i].GetComponent<Visible>().MakeInvisible();
			theWeaponAttackIcon[i].GetComponent<Visible>().MakeInvisible();
			theWeaponPower[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int i = 0; i < 7; i++) {
			theShieldDef[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theShieldMDef[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theDoubleDefIcon[i].GetComponent<Visible>().MakeInvisible();
		}
		for (int i = 0; i < 3; i++) {
			theWeaponPassive[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theShieldPassive[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theWeaponPassiveDot[i].GetComponent<Visible>().MakeInvisible();
			theShieldPassiveDot[i].GetComponent<Visible>().MakeInvisible();
			theAccessoryPassive[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int i = 0; i < 6; i++) {
			theProgram[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theProgramDot[i].GetComponent<Visible>().MakeInvisible();
		}
		GameObject.Find("MyMainMenuEquipSelect").GetComponent<Visible>().MakeVisible();
		theSubEquipDescription.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		theUpArrow.GetComponent<Visible>().MakeInvisible();
		theDownArrow.GetComponent<Visible>().MakeInvisible();
	}
	
	/// <summary>
	/// Moves the five stat values between two columns and picks what they display. With false, the
	/// values move to x 125, plain values are shown, and the bonus previews and plus signs appear
	/// beside them. With true, the values go back to x 155, the previews are hidden, and four stats
	/// show UpdateValueModded while MaxHP keeps UpdateValue in both cases. It sets world x and
	/// keeps y and z; the level value is not moved.
	/// </summary>
	public void ChangeStatPosition (bool isfirstlayer) {
		if (isfirstlayer == false) {
			GameObject.Find("MyMainMenuMaxHPData").transform.position = new Vector3(125, GameObject.Find("MyMainMenuMaxHPData").transform.position.y, GameObject.Find("MyMainMenuMaxHPData").transform.position.z);
			GameObject.Find("MyMainMenuPhysiqueData").transform.position = new Vector3(125, GameObject.Find("MyMainMenuPhysiqueData").transform.position.y, GameObject.Find("MyMainMenuPhysiqueData").transform.position.z);
			GameObject.Find("MyMainMenuHackitudeData").transform.position = new Vector3(125, GameObject.Find("MyMainMenuHackitudeData").transform.position.y, GameObject.Find("MyMainMenuHackitudeData").transform.position.z);
			GameObject.Find("MyMainMenuSparkeData").transform.position = new Vector3(125, GameObject.Find("MyMainMenuSparkeData").transform.position.y, GameObject.Find("MyMainMenuSparkeData").transform.position.z);
			GameObject.Find("MyMainMenuCunningData").transform.position = new Vector3(125, GameObject.Find("MyMainMenuCunningData").transform.position.y, GameObject.Find("MyMainMenuCunningData").transform.position.z);
			
			// In the list layout the base values are shown, with the highlighted item's bonus
			// written separately into the preview objects.
			GameObject.Find("MyMainMenuMaxHPData").GetComponent<DisplayData>().UpdateValue(who);
			GameObject.Find("MyMainMenuPhysiqueData").GetComponent<DisplayData>().UpdateValue(who);
			GameObject.Find("MyMainMenuSparkeData").GetComponent<DisplayData>().UpdateValue(who);
			GameObject.Find("MyMainMenuCunningData").GetComponent<DisplayData>().UpdateValue(who);
			GameObject.Find("MyMainMenuHackitudeData").GetComponent<DisplayData>().UpdateValue(who);
			thePhysiqueMod.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			theHackitudeMod.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			theSparkeMod.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			theCunningMod.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			theMaxHPMod.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			thePhysiquePlus.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			theHackitudePlus.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			theSparkePlus.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			theCunningPlus.GetComponent<DisplayData>().MakeVisiblePlusShadow();
			theMaxHPPlus.GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		else {
			GameObject.Find("MyMainMenuMaxHPData").transform.position = new Vector3(155, GameObject.Find("MyMainMenuMaxHPData").transform.position.y, GameObject.Find("MyMainMenuMaxHPData").transform.position.z);
			GameObject.Find("MyMainMenuPhysiqueData").transform.position = new Vector3(155, GameObject.Find("MyMainMenuPhysiqueData").transform.position.y, GameObject.Find("MyMainMenuPhysiqueData").transform.position.z);
			GameObject.Find("MyMainMenuHackitudeData").transform.position = new Vector3(155, GameObject.Find("MyMainMenuHackitudeData").transform.position.y, GameObject.Find("MyMainMenuHackitudeData").transform.position.z);
			GameObject.Find("MyMainMenuSparkeData").transform.position = new Vector3(155, GameObject.Find("MyMainMenuSparkeData").transform.position.y, GameObject.Find("MyMainMenuSparkeData").transform.position.z);
			GameObject.Find("MyMainMenuCunningData").transform.position = new Vector3(155, GameObject.Find("MyMainMenuCunningData").transform.position.y, GameObject.Find("MyMainMenuCunningData").transform.position.z);
			
			GameObject.Find("MyMainMenuMaxHPData").GetComponent<DisplayData>().UpdateValue(who);
			GameObject.Find("MyMainMenuPhysiqueData").GetComponent<DisplayData>().UpdateValueModded(who);
			GameObject.Find("MyMainMenuSparkeData").GetComponent<DisplayData>().UpdateValueModded(who);
			GameObject.Find("MyMainMenuCunningData").GetComponent<DisplayData>().UpdateValueModded(who);
			GameObject.Find("MyMainMenuHackitudeData").GetComponent<DisplayData>().UpdateValueModded(who);
			thePhysiqueMod.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theHackitudeMod.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theSparkeMod.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theCunningMod.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theMaxHPMod.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			thePhysiquePlus.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theHackitudePlus.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theSparkePlus.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theCunningPlus.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theMaxHPPlus.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
	}
	
	/// <summary>
	/// Returns how much of one passive the item in list row thecursor grants, or -1 when the row is
	/// empty or the item lacks that passive. The total starts at -1 and becomes 0 only when
	/// SearchForPassive finds an amount. So a found amount of 5 yields 0 + 5 = 5, a found 0 yields
	/// 0, and a miss (turned from -1 into 0) leaves -1 + 0 = -1. Callers use -1 to tell an absent
	/// passive from a real amount.
	/// </summary>
	public int CheckForEquipPassive (int thecursor, string whichpassive) {
		int totalpassivevalue = -1;
		int amountthispassive = 0;
		
		// An empty row skips the database lookup entirely and keeps the -1 result.
		if (theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(thecursor) != "") {
			amountthispassive = theEquipDB.GetComponent<EquipData>().SearchForPassive(theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(thecursor)), whichpassive);
			if (amountthispassive == -1) {
				amountthispassive = 0;
			}
			else if (totalpassivevalue == -1) {
				totalpassivevalue = 0;
			}
			totalpassivevalue = totalpassivevalue + amountthispassive;
		}
		
		return totalpassivevalue;
	}
	
	/// <summary>
	/// Refreshes what the list shows after the cursor or the contents change. Rows whose slot is
	/// empty lose their icon, values and frame box, and non-empty rows get them back. The dots
	/// beside the three passive lines, and for shields the six program dots, follow the highlighted
	/// item's EffectName and ProgramList entries. Finally the five stat previews are filled from
	/// CheckForEquipPassive for the highlighted row.
	/// </summary>
	public void UpdateSubVisibility (string category) {
		// The highlighted row's index, used for every per-item lookup below; the row loops use i
		// instead.
		int cursor = theSubEquip.GetComponent<MidscrollMenu>().cursor;
		int i;
		switch (category) {
			case "Weapon":
				for (i = 0; i < 7; i++) {
					if (theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i) == "") {
						theWeaponIcon[i].GetComponent<Visible>().MakeInvisible();
						theWeaponAttackIcon[i].GetComponent<Visible>().MakeInvisible();
						theWeaponPower[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
						GameObject.Find("MainMenuEquipSubLeftBox" + i.ToString()).GetComponent<Visible>().MakeInvisible();
					}
					else {
						theWeaponIcon[i].GetComponent<Visible>().MakeVisible();
						theWeaponAttackIcon[i].GetComponent<Visible>().MakeVisible();
						theWeaponPower[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
						GameObject.Find("MainMenuEquipSubLeftBox" + i.ToString()).GetComponent<Visible>().MakeVisible();
					}
				}
				// The dots follow the cursor row, not i, so all three describe the highlighted
				// item: its EffectName row holds up to three passive names, and an empty name
				// hides its dot.
				for (i = 0; i < 3; i++) {
					if (theEquipDB.GetComponent<EquipData>().EffectName
					[theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i] == "") {
						theWeaponPassiveDot[i].GetComponent<Visible>().MakeInvisible();
					}
					else {
						theWeaponPassiveDot[i].GetComponent<Visible>().MakeVisible();
					}
				}
				break;
            case "Shield":
                for (i = 0; i < 7; i++) {
					if (theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i) == "") {
						theShieldIcon[i].GetComponent<Visible>().MakeInvisible();
						theDoubleDefIcon[i].GetComponent<Visible>().MakeInvisible();
						theShieldDef[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
						theShieldMDef[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
						GameObject.Find("MainMenuEquipSubLeftBox" + i.ToString()).GetComponent<Visible>().MakeInvisible();
					}
					else {
						theShieldIcon[i].GetComponent<Visible>().MakeVisible();
						theShieldDef[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
						theShieldMDef[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
						GameObject.Find("MainMenuEquipSubLeftBox" + i.ToString()).GetComponent<Visible>().MakeVisible();
					}
				}
				for (i = 0; i < 3; i++) {
					if (theEquipDB.GetComponent<EquipData>().EffectName
					[theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i] == "") {
						theShieldPassiveDot[i].GetComponent<Visible>().MakeInvisible();
					}
					else {
						theShieldPassiveDot[i].GetComponent<Visible>().MakeVisible();
					}
				}
				// A shield's programs come in two steps. EquipProgramSet gives the item's program
				// set name, and FindProgramList turns that name into a row of ProgramList, whose
				// columns 0 to 5 match the six program dots.
				for (i = 0; i < 6; i++) {
					if (theEquipDB.GetComponent<EquipData>().ProgramList[theEquipDB.GetComponent<EquipData>().FindProgramList
					(theEquipDB.GetComponent<EquipData>().EquipProgramSet[theEquipDB.GetComponent<EquipData>().FindEquip
					(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))]), i] == "") {
						theProgramDot[i].GetComponent<Visible>().MakeInvisible();
					}
					else {
						theProgramDot[i].GetComponent<Visible>().MakeVisible();
					}
				}
				break;
            case "Accessory":
                for (i = 0; i < 7; i++) {
					if (theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i) == "") {
						theAccessoryIcon[i].GetComponent<Visible>().MakeInvisible();
						GameObject.Find("MainMenuEquipSubLeftBox" + i.ToString()).GetComponent<Visible>().MakeInvisible();
					}
					else {
						theAccessoryIcon[i].GetComponent<Visible>().MakeVisible();
						GameObject.Find("MainMenuEquipSubLeftBox" + i.ToString()).GetComponent<Visible>().MakeVisible();
					}
				}
				// Accessories reuse the weapon passive dots.
				for (i = 0; i < 3; i++) {
					if (theEquipDB.GetComponent<EquipData>().EffectName
					[theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i] == "") {
						theWeaponPassiveDot[i].GetComponent<Visible>().MakeInvisible();
					}
					else {
						theWeaponPassiveDot[i].GetComponent<Visible>().MakeVisible();
					}
				}
				break;
		}
		// Each stat preview is decided by CheckForEquipPassive. A result of -1 (absent, or an
		// empty row) writes a white "0"; a positive amount writes that number in a second colour;
		// an amount of exactly 0 leaves the previous text in place. An item granting 4 Physique
		// shows "+" and "4", and one without Physique shows "+" and "0". The lookup is repeated on
		// each of up to three calls per stat.
		if (CheckForEquipPassive(cursor, "Physique") != -1) {
			if (CheckForEquipPassive(cursor, "Physique") > 0) {
				thePhysiqueMod.GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor, "Physique").ToString(), new Color(0.619f, 0.992f, 0.219f, 1));
				thePhysiquePlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
			}
		}
		else {
			thePhysiqueMod.GetComponent<DisplayData>().SetText("0", new Color(1f, 1f, 1f, 1));
			thePhysiquePlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
		}
		
		if (CheckForEquipPassive(cursor, "Sparke") != -1) {
			if (CheckForEquipPassive(cursor, "Sparke") > 0) {
				theSparkeMod.GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor, "Sparke").ToString(), new Color(0.619f, 0.992f, 0.219f, 1));
				theSparkePlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
			}
		}
		else {
			theSparkeMod.GetComponent<DisplayData>().SetText("0", new Color(1f, 1f, 1f, 1));
			theSparkePlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
		}
		
		if (CheckForEquipPassive(cursor, "Hackitude") != -1) {
			if (CheckForEquipPassive(cursor, "Hackitude") > 0) {
				theHackitudeMod.GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor, "Hackitude").ToString(), new Color(0.619f, 0.992f, 0.219f, 1));
				theHackitudePlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
			}
		}
		else {
			theHackitudeMod.GetComponent<DisplayData>().SetText("0", new Color(1f, 1f, 1f, 1));
			theHackitudePlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
		}
		
		if (CheckForEquipPassive(cursor, "Cunning") != -1) {
			if (CheckForEquipPassive(cursor, "Cunning") > 0) {
				theCunningMod.GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor, "Cunning").ToString(), new Color(0.619f, 0.992f, 0.219f, 1));
				theCunningPlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
			}
		}
		else {
			theCunningMod.GetComponent<DisplayData>().SetText("0", new Color(1f, 1f, 1f, 1));
			theCunningPlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
		}
		
		if (CheckForEquipPassive(cursor, "MaxHP") != -1) {
			if (CheckForEquipPassive(cursor, "MaxHP") > 0) {
				theMaxHPMod.GetComponent<DisplayData>().SetText(CheckForEquipPassive(cursor, "MaxHP").ToString(), new Color(0.619f, 0.992f, 0.219f, 1));
				theMaxHPPlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
			}
		}
		else {
			theMaxHPMod.GetComponent<DisplayData>().SetText("0", new Color(1f, 1f, 1f, 1));
			theMaxHPPlus.GetComponent<DisplayData>().SetText("+", new Color(1f, 1f, 1f, 1));
		}
	}
	
    /// <summary>
    /// Fills the list texts for one category. Each of the seven rows gets its item name from
    /// WhatsinSlot and, for weapons and shields, numbers from that item's EffectValue. The passive,
    /// program and description texts all describe the highlighted item only. Every lookup goes
    /// through FindEquip, so each row's name must resolve to a valid index into EquipData's tables.
    /// </summary>
    public void UpdateSubEquipSlots (string category) {
        int cursor = theSubEquip.GetComponent<MidscrollMenu>().cursor;
        int i;
        string localpassiveequipstring = "";
        switch (category) {
            case "Weapon":
                for (i = 0; i < 7; i++) {
                    theWeaponName[i].GetComponent<DisplayData>().SetText(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i));
                    // Column 3 of EffectValue is the weapon's displayed power; for shields,
                    // columns 3 and 4 give the two defense values.
                    theWeaponPower[i].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().EffectValue
                    [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i)), 3].ToString());
                }
                for (i = 0; i < 3; i++) {
                    // Passive text follows three rules. An empty name is written as it is. A name
                    // with no entry in the passive info table (SearchForPassiveInfo returns -1),
                    // or whose PassiveAddValue is false, shows only the name. Otherwise the name
                    // gets "+" and the item's EffectValue in the same column, so a passive named P
                    // with the flag set and value 3 shows "P+3".
                    localpassiveequipstring = theEquipDB.GetComponent<EquipData>().EffectName
                    [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i];
					if (localpassiveequipstring == "") {
						theWeaponPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
					else if (theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(localpassiveequipstring) == -1) {
						theWeaponPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
					else if (theEquipDB.GetComponent<EquipData>().PassiveAddValue[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo
					(localpassiveequipstring)] == true) {
						theWeaponPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring + "+" + theEquipDB.GetComponent<EquipData>().EffectValue
																			 [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i].ToString());
					}
					else {
						theWeaponPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
                }
                // The description always follows the highlighted row, whatever rows were filled
                // above.
                theSubEquipDescription.GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().EquipDescription
                [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))]);
				break;
            case "Shield":
                for (i = 0; i < 7; i++) {
                    theShieldName[i].GetComponent<DisplayData>().SetText(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i));
                    theShieldDef[i].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().EffectValue
                    [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i)), 3].ToString());
                    theShieldMDef[i].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().EffectValue
                    [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i)), 4].ToString());
                }
                for (i = 0; i < 3; i++) {
                    localpassiveequipstring = theEquipDB.GetComponent<EquipData>().EffectName
                    [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i];
					if (localpassiveequipstring == "") {
						theShieldPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
					else if (theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(localpassiveequipstring) == -1) {
						theShieldPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
					else if (theEquipDB.GetComponent<EquipData>().PassiveAddValue[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo
					(localpassiveequipstring)] == true) {
						theShieldPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring + "+" + theEquipDB.GetComponent<EquipData>().EffectValue
																			 [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i].ToString());
					}
					else {
						theShieldPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
                }
                // Programs use the same three-way text rule as passives; each name comes from
                // column i of the item's program set row.
                for (i = 0; i < 6; i++) {
                    localpassiveequipstring = theEquipDB.GetComponent<EquipData>().ProgramList[theEquipDB.GetComponent<EquipData>().FindProgramList
                    (theEquipDB.GetComponent<EquipData>().EquipProgramSet[theEquipDB.GetComponent<EquipData>().FindEquip
                    (theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))]), i];
					// Slot 0's program name and level requirement are copied into teststring and
					// test.
					if (i == 0) {
						teststring = localpassiveequipstring;
					}
					// A non-empty program shows its dot, found by name; dots of empty programs are
					// not hidden here, since UpdateSubVisibility does that.
					if (localpassiveequipstring != "") {
						string whichprogramset = theEquipDB.GetComponent<EquipData>().EquipProgramSet[theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))];
						int levelreq = theEquipDB.GetComponent<EquipData>().ProgramReq[theEquipDB.GetComponent<EquipData>().FindProgramList(whichprogramset), i];
						if (i == 0) {
							test = levelreq;
						}
						GameObject.Find("MyMainMenuEquipShieldProgramDot" + i.ToString()).GetComponent<Visible>().MakeVisible();
					}
					if (localpassiveequipstring == "") {
						theProgram[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
					else if (theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(localpassiveequipstring) == -1) {
						theProgram[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
					else if (theEquipDB.GetComponent<EquipData>().PassiveAddValue[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo
					(localpassiveequipstring)] == true) {
						// The added value comes from the item's EffectValue at column i, the
						// program's own index.
						theProgram[i].GetComponent<DisplayData>().SetText(localpassiveequipstring + "+" + theEquipDB.GetComponent<EquipData>().EffectValue
																			 [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i].ToString());
					}
					else {
						theProgram[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
                    
                }
                theSubEquipDescription.GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().EquipDescription
                [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))]);
				break;
            case "Accessory":
                for (i = 0; i < 7; i++) {
                    theAccessoryName[i].GetComponent<DisplayData>().SetText(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(i));
                }
                for (i = 0; i < 3; i++) {
                    localpassiveequipstring = theEquipDB.GetComponent<EquipData>().EffectName
                    [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i];
					if (localpassiveequipstring == "") {
						theAccessoryPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
					else if (theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(localpassiveequipstring) == -1) {
						theAccessoryPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
					else if (theEquipDB.GetComponent<EquipData>().PassiveAddValue[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo
					(localpassiveequipstring)] == true) {
						theAccessoryPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring + "+" + theEquipDB.GetComponent<EquipData>().EffectValue
																			 [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor)), i].ToString());
					}
					else {
						theAccessoryPassive[i].GetComponent<DisplayData>().SetText(localpassiveequipstring);
					}
                }
                theSubEquipDescription.GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().EquipDescription
                [theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursor))]);
				break;
        }
    }
	
	/// <summary>
	/// Shows the description of the passive or program under the passive highlight. For shields,
	/// currentpassivemenu picks the list. A value of 0 reads ProgramDescription at the program set
	/// row and the first highlight's cursor; any other value reads PassiveDescription for the
	/// EffectName under the second highlight's cursor. Weapons and accessories always read
	/// PassiveDescription for the EffectName under the first highlight.
	/// </summary>
	public void UpdatePassiveDescription () {
		int cursorwho = theSubEquip.GetComponent<MidscrollMenu>().cursor;
		int thecursor = GameObject.Find("MyMainMenuEquipSubHighlightPassive").GetComponent<HighlightMenu>().cursor;
		// Index of the item on the list's highlighted row, shared by both branches.
		int currenteffect = theEquipDB.GetComponent<EquipData>().FindEquip(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(cursorwho));
		if (subequiptype == "Shield") {
			if (currentpassivemenu == 0) {
				theSubEquipDescription.GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().ProgramDescription
				[theEquipDB.GetComponent<EquipData>().FindProgramList(theEquipDB.GetComponent<EquipData>().EquipProgramSet[currenteffect]), thecursor]);
			}
			else {
				theSubEquipDescription.GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().PassiveDescription
				[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(theEquipDB.GetComponent<EquipData>().EffectName
				[currenteffect, GameObject.Find("MyMainMenuEquipSubHighlightPassiveSecond").GetComponent<HighlightMenu>().cursor])]);
			}
		}
		else {
			// The passive name must have an entry in the passive info table, since the
			// SearchForPassiveInfo result indexes PassiveDescription directly.
			theSubEquipDescription.GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<EquipData>().PassiveDescription
			[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(theEquipDB.GetComponent<EquipData>().EffectName
			[currenteffect, thecursor])]);
		}
	}
	
	/// <summary>
	/// Lays out and shows the first layer. The index-0 objects that the second layer moves are
	/// first put back at fixed first-layer spots, then shown. Text sits at z -30, while icons and
	/// dots sit at z -40, as do the accessory name and description. Passive and program dots are
	/// positioned but not shown here; UpdateEquipLayer1 decides their visibility from the texts.
	/// </summary>
	public void MakeVisibleFirstLayer () {
		theWeaponName[0].transform.localPosition = new Vector3(195, 241, -30);
		theWeaponPower[0].transform.localPosition = new Vector3(450, 241, -30);
		// Three passive columns 90 units apart (x 186, 276, 366), with weapon passives at y 224
		// and shield passives at 167; each dot sits 9 units left and 11 units lower.
		theWeaponPassive[0].transform.localPosition = new Vector3(186, 224, -30);
		theWeaponPassive[1].transform.localPosition = new Vector3(276, 224, -30);
		theWeaponPassive[2].transform.localPosition = new Vector3(366, 224, -30);
		theShieldName[0].transform.localPosition = new Vector3(195, 184, -30);
		theShieldPassive[0].transform.localPosition = new Vector3(186, 167, -30);
		theShieldPassive[1].transform.localPosition = new Vector3(276, 167, -30);
		theShieldPassive[2].transform.localPosition = new Vector3(366, 167, -30);
		// Programs form a two-by-three grid, with columns at x 201 and 336 and rows 11 units apart
		// at 133, 122 and 111; each dot sits 9 units left of and 11 units below its text.
		theProgram[0].transform.localPosition = new Vector3(201, 133, -30);
		theProgram[1].transform.localPosition = new Vector3(336, 133, -30);
		theProgram[2].transform.localPosition = new Vector3(201, 122, -30);
		theProgram[3].transform.localPosition = new Vector3(336, 122, -30);
		theProgram[4].transform.localPosition = new Vector3(201, 111, -30);
		theProgram[5].transform.localPosition = new Vector3(336, 111, -30);
		theAccessoryName[0].transform.localPosition = new Vector3(195, 72, -40);
		theAccessoryDescription.transform.localPosition = new Vector3(187, 47, -40);
		// Some objects are found again by name instead of through the cached arrays;
		// MyMainMenuEquipWeaponIcon0 is the same name Start cached as theWeaponIcon[0].
		GameObject.Find("MyMainMenuEquipWeaponIcon0").transform.localPosition = new Vector3(175, 224, -40);
		GameObject.Find("MyMainMenuEquipWeaponPassiveDot0").transform.localPosition = new Vector3(177, 213, -40);
		GameObject.Find("MyMainMenuEquipWeaponPassiveDot1").transform.localPosition = new Vector3(267, 213, -40);
		GameObject.Find("MyMainMenuEquipWeaponPassiveDot2").transform.localPosition = new Vector3(357, 213, -40);
		GameObject.Find("MyMainMenuEquipShieldIcon0").transform.localPosition = new Vector3(175, 167, -40);
		GameObject.Find("MyMainMenuEquipShieldPassiveDot0").transform.localPosition = new Vector3(177, 156, -40);
		GameObject.Find("MyMainMenuEquipShieldPassiveDot1").transform.localPosition = new Vector3(267, 156, -40);
		GameObject.Find("MyMainMenuEquipShieldPassiveDot2").transform.localPosition = new Vector3(357, 156, -40);
		GameObject.Find("MyMainMenuEquipShieldProgramDot0").transform.localPosition = new Vector3(192, 122, -40);
		GameObject.Find("MyMainMenuEquipShieldProgramDot1").transform.localPosition = new Vector3(327, 122, -40);
		GameObject.Find("MyMainMenuEquipShieldProgramDot2").transform.localPosition = new Vector3(192, 111, -40);
		GameObject.Find("MyMainMenuEquipShieldProgramDot3").transform.localPosition = new Vector3(327, 111, -40);
		GameObject.Find("MyMainMenuEquipShieldProgramDot4").transform.localPosition = new Vector3(192, 100, -40);
		GameObject.Find("MyMainMenuEquipShieldProgramDot5").transform.localPosition = new Vector3(327, 100, -40);
		GameObject.Find("MyMainMenuEquipAccessoryIcon0").transform.localPosition = new Vector3(175, 55, -40);
		// The attack icon moves far right to x 412, next to the power value at x 450.
		theWeaponAttackIcon[0].transform.localPosition = new Vector3(412, 224, -40);
		GameObject.Find("MyMainMenuEquipWeaponName0").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponPower0").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponPassive0").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponPassive1").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponPassive2").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldName0").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldDefTopLayer").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldMDefTopLayer").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldPassive0").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldPassive1").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldPassive2").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram0").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram1").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram2").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram3").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram4").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram5").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipAccessoryName0").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipHyperFirst").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipHyperRepeat").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipAccessoryDescription").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponIcon0").GetComponent<Visible>().MakeVisible();
		theWeaponAttackIcon[0].GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipShieldIcon0").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuEquipAccessoryIcon0").GetComponent<Visible>().MakeVisible();
	}
	
	/// <summary>
	/// Hides every first-layer text, icon and dot, including the character name, the two support
	/// lines and their dots, and the scroll arrows. Positions are left as they are, so the next
	/// show call lays them out again.
	/// </summary>
	public void MakeInvisibleFirstLayer () {
		GameObject.Find("MyMainMenuEquipWeaponName0").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponPower0").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponPassive0").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponPassive1").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponPassive2").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldName0").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MainMenuEquipCharacterName").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldDefTopLayer").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldMDefTopLayer").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldPassive0").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldPassive1").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipShieldPassive2").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram0").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram1").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram2").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram3").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram4").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipProgram5").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipAccessoryName0").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipHyperFirst").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipHyperRepeat").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipSupportPassive0").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipSupportPassive1").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipAccessoryDescription").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipWeaponIcon0").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipWeaponPassiveDot0").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipWeaponPassiveDot1").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipWeaponPassiveDot2").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldIcon0").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldPassiveDot0").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldPassiveDot1").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldPassiveDot2").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldProgramDot0").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldProgramDot1").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldProgramDot2").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldProgramDot3").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldProgramDot4").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipShieldProgramDot5").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipAccessoryIcon0").GetComponent<Visible>().MakeInvisible();
		
		GameObject.Find("MyMainMenuEquipSupportPassive0Dot").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipSupportPassive1Dot").GetComponent<Visible>().MakeInvisible();
		theUpArrow.GetComponent<Visible>().MakeInvisible();
		theDownArrow.GetComponent<Visible>().MakeInvisible();
		theWeaponAttackIcon[0].GetComponent<Visible>().MakeInvisible();
	}
	
	/// <summary>
	/// Sets the stat column to world x 155 and stacks the values 17 units apart from top to bottom:
	/// LV 217, MaxHP 200, Physique 183, Hackitude 166, Sparke 149, Cunning 132. The z of each value
	/// is kept.
	/// </summary>
	public void AdjustStatPosition () {
		GameObject.Find("MyMainMenuCunningData").transform.position = new Vector3(155, 132, GameObject.Find("MyMainMenuCunningData").transform.position.z);
		GameObject.Find("MyMainMenuHackitudeData").transform.position = new Vector3(155, 166, GameObject.Find("MyMainMenuHackitudeData").transform.position.z);
		GameObject.Find("MyMainMenuLVData").transform.position = new Vector3(155, 217, GameObject.Find("MyMainMenuLVData").transform.position.z);
		GameObject.Find("MyMainMenuMaxHPData").transform.position = new Vector3(155, 200, GameObject.Find("MyMainMenuMaxHPData").transform.position.z);
		GameObject.Find("MyMainMenuPhysiqueData").transform.position = new Vector3(155, 183, GameObject.Find("MyMainMenuPhysiqueData").transform.position.z);
		GameObject.Find("MyMainMenuSparkeData").transform.position = new Vector3(155, 149, GameObject.Find("MyMainMenuSparkeData").transform.position.z);
	}
	
	/// <summary>
	/// Refreshes the first layer for who. Each text object's DisplayData.UpdateValue reads the
	/// character itself, and the dots follow from the results: a passive or program dot is shown
	/// only when its text came back non-empty. The texts must therefore be updated before the dot
	/// loops run.
	/// </summary>
	public void UpdateEquipLayer1 () {
		theWeaponName[0].GetComponent<DisplayData>().UpdateValue(who);
		theWeaponPower[0].GetComponent<DisplayData>().UpdateValue(who);
		int i;
		for (i = 0; i < 3; i++) {
			theWeaponPassive[i].GetComponent<DisplayData>().UpdateValue(who);
			theShieldPassive[i].GetComponent<DisplayData>().UpdateValue(who);
		}
		for (i = 0; i < 6; i++) {
			theProgram[i].GetComponent<DisplayData>().UpdateValue(who);
		}
		for (i = 0; i < 2; i++) {
			theSupportPassive[i].GetComponent<DisplayData>().UpdateValue(who);
		}
		theShieldName[0].GetComponent<DisplayData>().UpdateValue(who);
		theAccessoryName[0].GetComponent<DisplayData>().UpdateValue(who);
		theAccessoryDescription.GetComponent<DisplayData>().UpdateValue(who);
		theHyperFirst.GetComponent<DisplayData>().UpdateValue(who);
		theHyperRepeat.GetComponent<DisplayData>().UpdateValue(who);
		// First-layer defense values use separate TopLayer objects, not index 0 of the
		// second-layer defense arrays.
		GameObject.Find("MyMainMenuEquipShieldDefTopLayer").GetComponent<DisplayData>().UpdateValue(who);
		GameObject.Find("MyMainMenuEquipShieldMDefTopLayer").GetComponent<DisplayData>().UpdateValue(who);
		GameObject.Find("MyMainMenuStatusLayer").GetComponent<MenuStatus>().SetUpWho(who);
		
		for (i = 0; i < 3; i++) {
			// currenttext is read right after the UpdateValue calls above, so it reflects the
			// current character.
			if (theWeaponPassive[i].GetComponent<DisplayData>().currenttext != "") {
				GameObject.Find("MyMainMenuEquipWeaponPassiveDot" + i.ToString()).GetComponent<Visible>().MakeVisible();
			}
			else {
				GameObject.Find("MyMainMenuEquipWeaponPassiveDot" + i.ToString()).GetComponent<Visible>().MakeInvisible();
			}
			if (theShieldPassive[i].GetComponent<DisplayData>().currenttext != "") {
				GameObject.Find("MyMainMenuEquipShieldPassiveDot" + i.ToString()).GetComponent<Visible>().MakeVisible();
			}
			else {
				GameObject.Find("MyMainMenuEquipShieldPassiveDot" + i.ToString()).GetComponent<Visible>().MakeInvisible();
			}
		}
		// Program texts decide the program dots; the program set is looked up through the item in
		// slot 1 of the character's equipment.
		for (i = 0; i < 6; i++) {
			if (theProgram[i].GetComponent<DisplayData>().currenttext != "") {
				string whichprogramset = theEquipDB.GetComponent<EquipData>().EquipProgramSet
				[theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[1])];
				int levelreq = theEquipDB.GetComponent<EquipData>().ProgramReq[theEquipDB.GetComponent<EquipData>().FindProgramList(whichprogramset), i];
				GameObject.Find("MyMainMenuEquipShieldProgramDot" + i.ToString()).GetComponent<Visible>().MakeVisible();
			}
			else {
				GameObject.Find("MyMainMenuEquipShieldProgramDot" + i.ToString()).GetComponent<Visible>().MakeInvisible();
			}
		}
		// This loop only hides support dots whose text is empty; it never shows them.
		for (i = 0; i < 2; i++) {
			if (theSupportPassive[i].GetComponent<DisplayData>().currenttext == "") {
				GameObject.Find("MyMainMenuEquipSupportPassive" + i.ToString() + "Dot").GetComponent<Visible>().MakeInvisible();
			}
		}
	}
	
	/// <summary>
	/// Starts the portrait and name animations named after the character's myname, then sets the
	/// weapon and accessory icons of all seven rows to that character's art. The loop's body is the
	/// whole switch, so the switch runs once per row. A name other than the three handled leaves
	/// the icons on their previous animation.
	/// </summary>
	public void UpdatePortrait () {
		// The animation names are the character's myname, so the portrait and name objects must
		// have animations with exactly those names.
		GameObject.Find("MyMainMenuEquipClipPortrait").GetComponent<BasicAnimation>().StartAnimation(GameObject.Find(who).GetComponent<MyCharacter>().myname);
		GameObject.Find("MainMenuEquipCharacterName").GetComponent<BasicAnimation>().StartAnimation(GameObject.Find(who).GetComponent<MyCharacter>().myname);
		string thewho = "";
		thewho = GameObject.Find(who).GetComponent<MyCharacter>().myname;
		for (int i = 0; i < 7; i++)
			switch (thewho) {
				case "Alyssa":
					GameObject.Find("MyMainMenuEquipWeaponIcon" + i.ToString()).GetComponent<BasicAnimation>().StartAnimation("Alyssa Weapon");
					GameObject.Find("MyMainMenuEquipAccessoryIcon" + i.ToString()).GetComponent<BasicAnimation>().StartAnimation("Alyssa Accessory");
				break;
				case "Chahn":
					GameObject.Find("MyMainMenuEquipWeaponIcon" + i.ToString()).GetComponent<BasicAnimation>().StartAnimation("Chahn Weapon");
					GameObject.Find("MyMainMenuEquipAccessoryIcon" + i.ToString()).GetComponent<BasicAnimation>().StartAnimation("Chahn Accessory");
				break;
				case "Dave":
					GameObject.Find("MyMainMenuEquipWeaponIcon" + i.ToString()).GetComponent<BasicAnimation>().StartAnimation("Dave Weapon");
					GameObject.Find("MyMainMenuEquipAccessoryIcon" + i.ToString()).GetComponent<BasicAnimation>().StartAnimation("Dave Accessory");
				break;
		}
	}
	
	/// <summary>
	/// Closes the whole equipment screen: the renderer, the stat values, the frame objects, every
	/// row's weapon, shield and accessory icon, and then all first-layer content through
	/// MakeInvisibleFirstLayer. Other second-layer objects are left to MakeInvisibleSecondLayer.
	/// </summary>
	public void MakeInvisible () {
		GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("MyMainMenuCunningData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuHackitudeData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuLVData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuMaxHPData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuPhysiqueData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuSparkeData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuEquipClipPortrait").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipLaser").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipLeftBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipRightBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipRightShadowBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipSelect").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipDefense").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipHyper").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipMagDefense").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipStatus").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipSupport").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuEquipTitle").GetComponent<Visible>().MakeInvisible();
		for (int i = 0; i < 7; i++) {
			// All seven rows' icons are hidden here, covering second-layer icons that
			// MakeInvisibleFirstLayer does not handle.
			GameObject.Find("MyMainMenuEquipWeaponIcon" + i.ToString()).GetComponent<Visible>().MakeInvisible();
			GameObject.Find("MyMainMenuEquipShieldIcon" + i.ToString()).GetComponent<Visible>().MakeInvisible();
			GameObject.Find("MyMainMenuEquipAccessoryIcon" + i.ToString()).GetComponent<Visible>().MakeInvisible();
		}
		MakeInvisibleFirstLayer();
	}
	
	/// <summary>
	/// Caches every object the screen uses by name, once, before the first frame. The array sizes
	/// set the limits the other methods loop over: seven list rows, three passive lines, six
	/// programs and two support lines. GameObject.Find returns only active objects, so all of these
	/// must be active in the scene when Start runs, and no public method here may be called before
	/// it.
	/// </summary>
	void Start () {
		theWeaponName = new GameObject[7];
		theWeaponPower = new GameObject[7];
		theWeaponPassive = new GameObject[3];
		theShieldName = new GameObject[7];
		theShieldDef = new GameObject[7];
		theShieldMDef = new GameObject[7];
		theShieldPassive = new GameObject[3];
		theProgram = new GameObject[6];
		theAccessoryName = new GameObject[7];
		theSupportPassive = new GameObject[2];
		theWeaponIcon = new GameObject[7];
		theWeaponAttackIcon = new GameObject[7];
		theProgramDot = new GameObject[6];
		theShieldPassiveDot = new GameObject[3];
		theWeaponPassiveDot = new GameObject[3];
		theAccessoryPassive = new GameObject[3];
		theAccessoryPassiveDot = new GameObject[3];
		theShieldIcon = new GameObject[7];
		theAccessoryIcon = new GameObject[7];
		theDoubleDefIcon = new GameObject[7];
		theWeaponPassiveDescription = GameObject.Find("MyMainMenuEquipWeaponPassiveDescription");
		theShieldDescription = GameObject.Find("MyMainMenuEquipShieldDescription");
		theAccessoryDescription = GameObject.Find("MyMainMenuEquipAccessoryDescription");
		theHyperFirst = GameObject.Find("MyMainMenuEquipHyperFirst");
		theHyperRepeat = GameObject.Find("MyMainMenuEquipHyperRepeat");
		theSubEquip = GameObject.Find("MainMenuEquipSubHighlightEquip");
		
		theUpArrow = GameObject.Find("MyMainMenuEquipSubUpArrow");
		theDownArrow = GameObject.Find("MyMainMenuEquipSubDownArrow");
		
		thePhysiqueMod = GameObject.Find("MyMainMenuPhysiqueModData");
		theHackitudeMod = GameObject.Find("MyMainMenuHackitudeModData");
		theSparkeMod = GameObject.Find("MyMainMenuSparkeModData");
		theCunningMod = GameObject.Find("MyMainMenuCunningModData");
		theMaxHPMod = GameObject.Find("MyMainMenuMaxHPModData");
		
		thePhysiquePlus = GameObject.Find("MyMainMenuPhysiquePlus");
		theHackitudePlus = GameObject.Find("MyMainMenuHackitudePlus");
		theSparkePlus = GameObject.Find("MyMainMenuSparkePlus");
		theCunningPlus = GameObject.Find("MyMainMenuCunningPlus");
		theMaxHPPlus = GameObject.Find("MyMainMenuMaxHPPlus");
		
		theSubEquipDescription = GameObject.Find("MyMainMenuEquipSubDescription");
		// Row objects are matched by name suffix, so row i of each array is the object whose name
		// ends in i; the attack icons use the AttackSword name stem.
		for (int i = 0; i < 7; i++) {
			theWeaponName[i] = GameObject.Find("MyMainMenuEquipWeaponName" + i.ToString());
			theWeaponPower[i] = GameObject.Find("MyMainMenuEquipWeaponPower" + i.ToString());
			theShieldName[i] = GameObject.Find("MyMainMenuEquipShieldName" + i.ToString());
			theShieldDef[i] = GameObject.Find("MyMainMenuEquipShieldDef" + i.ToString());
			theShieldMDef[i] = GameObject.Find("MyMainMenuEquipShieldMDef" + i.ToString());
			theAccessoryName[i] = GameObject.Find("MyMainMenuEquipAccessoryName" + i.ToString());
			
			theWeaponIcon[i] = GameObject.Find("MyMainMenuEquipWeaponIcon" + i.ToString());
			theWeaponAttackIcon[i] = GameObject.Find("MyMainMenuEquipAttackSword" + i.ToString());
			theShieldIcon[i] = GameObject.Find("MyMainMenuEquipShieldIcon" + i.ToString());
			theAccessoryIcon[i] = GameObject.Find("MyMainMenuEquipAccessoryIcon" + i.ToString());
			theDoubleDefIcon[i] = GameObject.Find("MainMenuEquipSubDoubleDefIcon" + i.ToString());
		}
		for (int i = 0; i < 3; i++) {
			theWeaponPassive[i] = GameObject.Find("MyMainMenuEquipWeaponPassive" + i.ToString());
			theShieldPassive[i] = GameObject.Find("MyMainMenuEquipShieldPassive" + i.ToString());
			
			theWeaponPassiveDot[i] = GameObject.Find("MyMainMenuEquipWeaponPassiveDot" + i.ToString());
			theShieldPassiveDot[i] = GameObject.Find("MyMainMenuEquipShieldPassiveDot" + i.ToString());
			theAccessoryPassive[i] = GameObject.Find("MyMainMenuEquipAccessoryPassive" + i.ToString());
		}
		for (int i = 0; i < 6; i++) {
			theProgram[i] = GameObject.Find("MyMainMenuEquipProgram" + i.ToString());
			theProgramDot[i] = GameObject.Find("MyMainMenuEquipShieldProgramDot" + i.ToString());
		}
		for (int i = 0; i < 2; i++) {
			theSupportPassive[i] = GameObject.Find("MyMainMenuEquipSupportPassive" + i.ToString());
		}
		// The equipment database is cached last; every list lookup depends on it.
		theEquipDB = GameObject.Find("MyEquipDB");
	}

	/// <summary>
	/// Nothing runs per frame; every refresh happens through the explicit method calls above.
	/// </summary>
	void Update () {
	
	}
}
