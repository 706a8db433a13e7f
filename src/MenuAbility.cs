/*
 * Drives the main menu's ability screen. The screen edits either a character's eight ability slots
 * or the shared eight-slot satchel, depending on the cursor's isability flag. Start caches the six
 * mid-list rows by scene name, and the public who field names the character GameObject that the
 * other methods read. MakeVisible and MakeInvisible show or hide the screen's parts. NextCharacter
 * and PreviousCharacter change who, then redraw the portrait, top icons, scroll list and list rows
 * in that order. CreateAbilityList fills the MidscrollMenu from level data, UpdateBottomDisplay
 * draws it, and SwapAbility writes the chosen entry into the cursor's slot.
 */
using UnityEngine;

public class MenuAbility : MonoBehaviour {

	private string characterattack;
	/// <summary>
	/// Name of the scene GameObject for the character being edited, such as "Sprite3". It must
	/// carry MyCharacter and CharSprite. NextCharacter and PreviousCharacter overwrite it.
	/// </summary>
	public string who;
	/// <summary>
	/// SwapAbility sets this to 0 on the ability layer after a swap; nothing in this class reads
	/// it.
	/// </summary>
	public int whichlayer;

	private GameObject DemoCharacter;
	
	/// <summary>
	/// Holds the AbilityMenuCursor, whose isability flag chooses between character abilities and
	/// the satchel.
	/// </summary>
	private GameObject theAbilityMenuCursor;	
	private GameObject theAbility;
	
	/// <summary>
	/// The MidscrollMenu holding the current list; its slots 0 to 5 map one-to-one onto the six mid
	/// rows cached below.
	/// </summary>
	private GameObject theLowerMenu;
	private GameObject [] theMidAbilityName;
	private GameObject [] theMidDot;
	private GameObject [] theMidIcon;
	private GameObject [] theMidAPBox;
	private GameObject [] theMidAbilitySlot;
	
	// Use this for initialization
	void Start () {
		// Sized 6 to match the six visible list rows; every loop over these arrays uses the same
		// bound, so the row count must change everywhere together.
		theMidAbilityName = new GameObject[6];
		theMidDot = new GameObject[6];
		theMidIcon = new GameObject[6];
		theMidAPBox = new GameObject[6];
		theMidAbilitySlot = new GameObject[6];
		
		theAbilityMenuCursor = GameObject.Find("MyAbilityMenuIconCursor");
		theAbility = GameObject.Find("MyAbilities");
		theLowerMenu = GameObject.Find("MyMainMenuAbilityMidAbilitySelector");
		// Rows are found by name with the index appended, so n = 2 gives
		// "MyMainMenuAbilityMidAbilityName2". A name not in the scene leaves null in that slot.
		for (int n = 0; n < 6; n++)
		{
			theMidAbilityName[n] = GameObject.Find("MyMainMenuAbilityMidAbilityName" + n);
			theMidDot[n] = GameObject.Find("MyMainMenuAbilityMidActiveDot" + n);
			theMidIcon[n] = GameObject.Find("MyMainMenuAbilityMidAbilityIcon" + n);
			theMidAPBox[n] = GameObject.Find("MyMainMenuAbilityMidAbilityAPBox" + n);
			theMidAbilitySlot[n] = GameObject.Find("MyMainMenuAbilityAbilitySlot" + n);
		}		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Refreshes the top icons and portrait before enabling anything, so they show the current who
	/// when they appear. Activating the cursor comes last.
	/// </summary>
	public void MakeVisible()
	{
		UpdateTopAbilityBox();
		UpdatePortrait();
		
		GetComponent<MeshRenderer>().enabled = true;
		
		GameObject.Find("MainMenuAbilityCharacterName").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityClipPortrait").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityLaser").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityTitle").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityLeftBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityLeftOverlay").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityTitle").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityAbilityList").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilitySkillBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityLeftAbilityName").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuAbilityLeftAbilityDescription").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		// Five stat lines on the left panel, matching the five vitalstat columns that
		// UpdateLeftDescription writes.
		for (int n = 0; n < 5; n++)
		{
			GameObject.Find("MyMainMenuAbilityLeftVitalStat" + n).GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		for (int n = 0; n < 6; n++)
		{
			GameObject.Find("MyMainMenuAbilityMidAbilityName" + n).GetComponent<DisplayData>().MakeVisiblePlusShadow();
			GameObject.Find("MyMainMenuAbilityMidActiveDot" + n).GetComponent<Visible>().MakeVisible();
			GameObject.Find("MyMainMenuAbilityMidAbilityIcon" + n).GetComponent<Visible>().MakeVisible();
			GameObject.Find("MyMainMenuAbilityMidAbilityNameColor" + n).GetComponent<DisplayData>().MakeVisiblePlusShadow();
			GameObject.Find("MyMainMenuAbilityAbilitySlot" + n).GetComponent<Visible>().MakeVisible();
		}
		// Eight top icons, the same count as the ability and satchel slots.
		for (int n = 0; n < 8; n++)
		{
			GameObject.Find("MyAbilityMenuIcon" + n).GetComponent<Visible>().MakeVisible();
		}
		GameObject.Find("MyAbilityMenuIconCursor").GetComponent<Visible>().MakeVisible();
		
		theAbilityMenuCursor.GetComponent<AbilityMenuCursor>().Activate();
	}
	
	/// <summary>
	/// Besides the parts MakeVisible shows, this also hides the mid selector and each icon's
	/// "Shadow" object.
	/// </summary>
	public void MakeInvisible()
	{
		// Disables the renderer, like MenuBackground.MakeInvisible which disables its own.
		GetComponent<MeshRenderer>().enabled = false;
		
		GameObject.Find("MainMenuAbilityCharacterName").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilityClipPortrait").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilityLaser").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilityTitle").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilityLeftBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilityLeftOverlay").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilityTitle").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilityAbilityList").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilitySkillBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuAbilityLeftAbilityName").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuAbilityLeftAbilityDescription").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		for (int n = 0; n < 5; n++)
		{
			GameObject.Find("MyMainMenuAbilityLeftVitalStat" + n).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for (int n = 0; n < 6; n++)
		{
			GameObject.Find("MyMainMenuAbilityMidAbilityName" + n).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			GameObject.Find("MyMainMenuAbilityMidActiveDot" + n).GetComponent<Visible>().MakeInvisible();
			GameObject.Find("MyMainMenuAbilityMidAbilityIcon" + n).GetComponent<Visible>().MakeInvisible();
			GameObject.Find("MyMainMenuAbilityMidAbilityNameColor" + n).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			GameObject.Find("MyMainMenuAbilityAbilitySlot" + n).GetComponent<Visible>().MakeInvisible();
		}
		GameObject.Find("MyMainMenuAbilityMidAbilitySelector").GetComponent<Visible>().MakeInvisible();
		for (int n = 0; n < 8; n++)
		{
			GameObject.Find("MyAbilityMenuIcon" + n).GetComponent<Visible>().MakeInvisible();
			GameObject.Find("MyAbilityMenuIcon" + n + "Shadow").GetComponent<Visible>().MakeInvisible();
		}
		GameObject.Find("MyAbilityMenuIconCursor").GetComponent<Visible>().MakeInvisible();
	}	
	
	/// <summary>
	/// Moves who to the sprite whose teamposition is one higher. All 20 objects "Sprite0" to
	/// "Sprite19" are scanned and the last match wins. If no sprite holds that position, it wraps
	/// to the sprite at position 0, so from position 3 with no position 4 it goes to 0.
	/// </summary>
	public void NextCharacter()
	{
		int temp = GameObject.Find(who).GetComponent<CharSprite>().teamposition;
		bool found = false;
		temp++;
		for (int n1 = 0; n1 < 20; n1++)
		{
			if (GameObject.Find("Sprite" + n1).GetComponent<CharSprite>().teamposition == temp)
			{
				found = true;
				who = "Sprite" + n1;				
			}
		}
		if (!found)
		{
			for (int n1 = 0; n1 < 20; n1++)
			{
				if (GameObject.Find("Sprite" + n1).GetComponent<CharSprite>().teamposition == 0)
				{
					who = "Sprite" + n1;
				}
			}			
		}
		UpdatePortrait();
		UpdateTopAbilityBox();
		// Rebuilds the list with isdefend true only when the cursor sits at row 2, choice 3. The
		// list must be rebuilt before UpdateBottomDisplay reads its slots.
		if (GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().row == 2 && GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().choicecursor == 3)
			CreateAbilityList(true);
		else
			CreateAbilityList(false);
		
		UpdateBottomDisplay();
		// Called last, after the portrait, icons and list already reflect the new who.
		GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().MenuControl("");
	}
	
	/// <summary>
	/// Steps teamposition down, wrapping -1 to 3, and repeats until some sprite holds that
	/// position, so gaps are skipped. From 3 with positions 0, 1 and 3 filled, it tries 2, finds
	/// nothing, then stops at 1.
	/// </summary>
	public void PreviousCharacter()
	{
		int temp = GameObject.Find(who).GetComponent<CharSprite>().teamposition;
		bool found = false;
		while (!found)
		{
			temp--;
			if (temp == -1)
				temp = 3;
			for (int n1 = 0; n1 < 20; n1++)
			{
				if (GameObject.Find("Sprite" + n1).GetComponent<CharSprite>().teamposition == temp)
				{
					found = true;
					who = "Sprite" + n1;
				}
			}
		}	
		UpdatePortrait();
		UpdateTopAbilityBox();
		if (GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().row == 2 && GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().choicecursor == 3)
			CreateAbilityList(true);
		else
			CreateAbilityList(false);

		UpdateBottomDisplay();
		GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().MenuControl("");
	}
	
	/// <summary>
	/// Only the names Alyssa, Dave and Chahn start new portrait and name animations, each named the
	/// same as myname; any other name leaves both on their previous animation.
	/// </summary>
	public void UpdatePortrait()
	{
		if (GameObject.Find(who).GetComponent<MyCharacter>().myname == "Alyssa")
		{
			GameObject.Find("MyMainMenuAbilityClipPortrait").GetComponent<BasicAnimation>().StartAnimation("Alyssa");
			GameObject.Find("MainMenuAbilityCharacterName").GetComponent<BasicAnimation>().StartAnimation(GameObject.Find(who).GetComponent<MyCharacter>().myname);
		}
		if (GameObject.Find(who).GetComponent<MyCharacter>().myname == "Dave")
		{
			GameObject.Find("MyMainMenuAbilityClipPortrait").GetComponent<BasicAnimation>().StartAnimation("Dave");
			GameObject.Find("MainMenuAbilityCharacterName").GetComponent<BasicAnimation>().StartAnimation(GameObject.Find(who).GetComponent<MyCharacter>().myname);
		}
		if (GameObject.Find(who).GetComponent<MyCharacter>().myname == "Chahn")
		{
			GameObject.Find("MyMainMenuAbilityClipPortrait").GetComponent<BasicAnimation>().StartAnimation("Chahn");
			GameObject.Find("MainMenuAbilityCharacterName").GetComponent<BasicAnimation>().StartAnimation(GameObject.Find(who).GetComponent<MyCharacter>().myname);
		}		
	}
	
	/// <summary>
	/// Fills the eight top icons: in ability mode from who's AbilityName slots, otherwise from the
	/// GameController satchel. A filled slot gets the iconname of the entry that
	/// AbilityData.FindAbility returns, so satchel items are looked up in the same table. An empty
	/// slot gets SetImage("").
	/// </summary>
	public void UpdateTopAbilityBox()
	{
		if (GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().isability)
		{
			// When who is empty, the ability branch does nothing and the previous icons stay.
			if (who != "")
			{
				for (int n = 0; n < 8; n++)
				{
					if (GameObject.Find(who).GetComponent<MyCharacter>().AbilityName[n] != "")
						GameObject.Find("MyAbilityMenuIcon" + n).GetComponent<BattleMenuIcon>().SetImage(GameObject.Find("MyAbilities").GetComponent<AbilityData>().iconname[GameObject.Find("MyAbilities").GetComponent<AbilityData>().FindAbility(GameObject.Find(who).GetComponent<MyCharacter>().AbilityName[n])]);
					else
						GameObject.Find("MyAbilityMenuIcon" + n).GetComponent<BattleMenuIcon>().SetImage("");
				}
			}	
		}
		else
		{
			int size = GameObject.Find("GameControl").GetComponent<GameController>().satchelsize;
			for (int n = 0; n < 8; n++)
			{
				// Slots at or past satchelsize show "Item Lock" whatever they hold; with
				// satchelsize 5, icons 5, 6 and 7 are locked.
				if (n >= size)
					GameObject.Find("MyAbilityMenuIcon" + n).GetComponent<BattleMenuIcon>().SetImage("Item Lock");
				else if (GameObject.Find("GameControl").GetComponent<GameController>().satchel[n] != "")
					GameObject.Find("MyAbilityMenuIcon" + n).GetComponent<BattleMenuIcon>().SetImage(GameObject.Find("MyAbilities").GetComponent<AbilityData>().iconname[GameObject.Find("MyAbilities").GetComponent<AbilityData>().FindAbility(GameObject.Find("GameControl").GetComponent<GameController>().satchel[n])]);
				else
					GameObject.Find("MyAbilityMenuIcon" + n).GetComponent<BattleMenuIcon>().SetImage("");
			}
		}
	}	
	
	/// <summary>
	/// Draws the six list rows from the MidscrollMenu's slots. An empty slot clears the name and
	/// hides the dot, icon and slot frame. A filled slot shows them with the entry's icon and an
	/// active or inactive dot.
	/// </summary>
	public void UpdateBottomDisplay()
	{
		for (int n = 0; n < 6; n++)
		{
			if (theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(n) == "")
			{
				theMidAbilityName[n].GetComponent<DisplayData>().SetText("");
				theMidDot[n].GetComponent<Visible>().MakeInvisible();
				theMidIcon[n].GetComponent<Visible>().MakeInvisible();
				theMidAbilitySlot[n].GetComponent<Visible>().MakeInvisible();
			}
			else
			{
				theMidAbilityName[n].GetComponent<DisplayData>().SetText(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(n));
				// Once set, equipped never goes back to false. After the eight checks, the dot
				// ends on "Active Dot" if any slot holds this entry, searching the character's
				// abilities or the satchel depending on isability.
				bool equipped = false;
				for (int a = 0; a < 8; a++)
				{
					if (GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().isability)
					{
						if (GameObject.Find(who).GetComponent<MyCharacter>().AbilityName[a] == theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(n))
							equipped = true;
					}
					else
					{
						if (GameObject.Find("GameControl").GetComponent<GameController>().satchel[a] == theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(n))
							equipped = true;
					}
					if (equipped)
						theMidDot[n].GetComponent<BasicAnimation>().StartAnimation("Active Dot");
					else
						theMidDot[n].GetComponent<BasicAnimation>().StartAnimation("Inactive Dot");
				}
				theMidDot[n].GetComponent<Visible>().MakeVisible();
				theMidIcon[n].GetComponent<Visible>().MakeVisible();
				theMidAbilitySlot[n].GetComponent<Visible>().MakeVisible();
				// The icon is looked up by name through AbilityData.FindAbility, the same way as
				// the top icons.
				GameObject.Find("MyMainMenuAbilityMidAbilityIcon" + n).GetComponent<BattleMenuIcon>().SetImage(GameObject.Find("MyAbilities").GetComponent<AbilityData>().iconname[GameObject.Find("MyAbilities").GetComponent<AbilityData>().FindAbility(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(n))]);
			}
		}
	}
	
	/// <summary>
	/// Refills the MidscrollMenu for who. LVData.Upgrade holds two entries per level for the
	/// character, and levels 0 through LV are read, so LV 3 gives up to 8 candidates. Only entries
	/// whose AbilityData.isdefend flag equals isdefend are added, each as its name plus its
	/// AbilityData index.
	/// </summary>
	public void CreateAbilityList(bool isdefend)
	{
		int theCharacter = 0;
		int level = 0;
		string thetemp = "";
		level = GameObject.Find(who).GetComponent<MyCharacter>().LV;
		theCharacter = GameObject.Find("LVDB").GetComponent<LVData>().FindCharacter(GameObject.Find(who).GetComponent<MyCharacter>().myname);
		theLowerMenu.GetComponent<MidscrollMenu>().Reset();
		theLowerMenu.GetComponent<MidscrollMenu>().Reset();
		for (int n = 0; n < level + 1; n++)
		{
			for (int b = 0; b < 2; b++)
			{
				thetemp = GameObject.Find("LVDB").GetComponent<LVData>().Upgrade[theCharacter,n,b];
				// Empty upgrade entries are skipped, so they never reach FindAbility.
				if (thetemp != "")
				{
					if (isdefend && theAbility.GetComponent<AbilityData>().isdefend[theAbility.GetComponent<AbilityData>().FindAbility(thetemp)] ||
						!isdefend && !theAbility.GetComponent<AbilityData>().isdefend[theAbility.GetComponent<AbilityData>().FindAbility(thetemp)])
					{
						theLowerMenu.GetComponent<MidscrollMenu>().NextString(thetemp);
						theLowerMenu.GetComponent<MidscrollMenu>().NextInt(theAbility.GetComponent<AbilityData>().FindAbility(thetemp));
					}
				}
			}
		}
		// Added whenever myname is Chahn and story[17] is set. It bypasses the isdefend filter, so
		// it appears in either list.
		if (GameObject.Find(who).GetComponent<MyCharacter>().myname == "Chahn" && GameObject.Find("GameControl").GetComponent<GameController>().story[17])
		{
			thetemp = "Purification Torch";
			theLowerMenu.GetComponent<MidscrollMenu>().NextString(thetemp);
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(theAbility.GetComponent<AbilityData>().FindAbility(thetemp));
		}
		// Reads slot 0 to test whether anything was added above; in that case only the defend list
		// gets a "Rest" entry.
		if (isdefend && theLowerMenu.GetComponent<MidscrollMenu>().choicestring[0] == "")
		{
			thetemp = "Rest";
			theLowerMenu.GetComponent<MidscrollMenu>().NextString(thetemp);
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(theAbility.GetComponent<AbilityData>().FindAbility(thetemp));
		}
	}
	
	/// <summary>
	/// Writes the list's resultstring into the slot that the cursor's resultint points at. If the
	/// entry already sits in another slot, that slot takes the target's old content, so the two
	/// swap: slots [A, B] with B moved into slot 0 become [B, A]. The same steps run on who's
	/// AbilityName array or on the satchel, chosen by isability.
	/// </summary>
	public void SwapAbility()
	{
		string movingreplacement = GameObject.Find("MyMainMenuAbilityMidAbilitySelector").GetComponent<MidscrollMenu>().resultstring;
		if (theAbilityMenuCursor.GetComponent<AbilityMenuCursor>().isability)
		{
			for (int n = 0; n < 8; n++)
			{
				if (GameObject.Find(who).GetComponent<MyCharacter>().AbilityName[n] == movingreplacement)
				{					
					GameObject.Find(who).GetComponent<MyCharacter>().AbilityName[n] = "";
					GameObject.Find(who).GetComponent<MyCharacter>().AbilityName[n] = GameObject.Find(who).GetComponent<MyCharacter>().AbilityName[GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().resultint];
				}
			}
			GameObject.Find(who).GetComponent<MyCharacter>().AbilityName[GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().resultint] = movingreplacement;
		}
		else
		{
			for (int n = 0; n < 8; n++)
			{
				if (GameObject.Find("GameControl").GetComponent<GameController>().satchel[n] == movingreplacement)
				{					
					GameObject.Find("GameControl").GetComponent<GameController>().satchel[n] = "";
					GameObject.Find("GameControl").GetComponent<GameController>().satchel[n] = GameObject.Find("GameControl").GetComponent<GameController>().satchel[GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().resultint];
				}
			}
			GameObject.Find("GameControl").GetComponent<GameController>().satchel[GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().resultint] = movingreplacement;
		}
		// Icons are redrawn before resultint is set back to -1. Then whichlayer is reset to 0 on
		// whichever layer, ability or item, is in use.
		UpdateTopAbilityBox();
		GameObject.Find("MyAbilityMenuIconCursor").GetComponent<AbilityMenuCursor>().resultint = -1;
		if (theAbilityMenuCursor.GetComponent<AbilityMenuCursor>().isability)
			GameObject.Find("MyMainMenuAbilityLayer").GetComponent<MenuAbility>().whichlayer = 0;
		else
			GameObject.Find("MyMainMenuItemLayer").GetComponent<MenuItemLayer>().whichlayer = 0;
	}
	
	/// <summary>
	/// Fills the left panel for one ability name. An empty name clears the title, description and
	/// five stat lines. Otherwise it shows the nickname, then the longdescription, or the short
	/// description when that is empty, then vitalstat[index, 0..4].
	/// </summary>
	public void UpdateLeftDescription(string ability)
	{
		if (ability == "")
		{
			GameObject.Find("MyMainMenuAbilityLeftAbilityName").GetComponent<DisplayData>().SetText("");
			GameObject.Find("MyMainMenuAbilityLeftAbilityDescription").GetComponent<DisplayData>().SetText("");
			for (int n = 0; n < 5; n++)
			{
				GameObject.Find("MyMainMenuAbilityLeftVitalStat" + n).GetComponent<DisplayData>().SetText("");
			}
		}
		else
		{
			int abilityindex = 0;
			abilityindex = theAbility.GetComponent<AbilityData>().FindAbility(ability);
			GameObject.Find("MyMainMenuAbilityLeftAbilityName").GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().nickname[abilityindex]);
			if (theAbility.GetComponent<AbilityData>().longdescription[abilityindex] != "")
				GameObject.Find("MyMainMenuAbilityLeftAbilityDescription").GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().longdescription[abilityindex]);
			else
				GameObject.Find("MyMainMenuAbilityLeftAbilityDescription").GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().description[abilityindex]);
			for (int n = 0; n < 5; n++)
			{
				GameObject.Find("MyMainMenuAbilityLeftVitalStat" + n).GetComponent<DisplayData>().SetText(theAbility.GetComponent<AbilityData>().vitalstat[abilityindex,n]);
			}
		}
	}
}
