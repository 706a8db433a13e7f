/*
 * Fills and drives the shop, support and story-selection parts of the top menu, all by writing
 * into shared scene objects rather than returning values. SetUpVNMenu fills the lower scrolling
 * menu with the story entries currently on offer, gated by the story flags and the day count. The
 * icon methods switch top-layer icons between idle and cursor animations. The store methods track
 * the current screen in whichstoremode, which ActivateStore, ActivateSell and TopLayerActivate set
 * and ChangeStoreTitleDisplay and MakeVisibleStore read. The store methods also share
 * subequiptype, who, whichstore and storetabs, so each entry point sets those before it calls the
 * layout methods that read them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class NewTopMenu : MonoBehaviour
{
	public void SetUpVNMenu()
	{
		int storysize = 0;
		// Clears the previous entries so the list is rebuilt from scratch on every call. Every
		// branch below adds one entry as a label through NextString and then its story index
		// through NextInt, always in that order, so the two stay paired.
		theLowerMenu.GetComponent<MidscrollMenu>().Reset();
		
		// Each if/else-if chain offers at most one entry per location, the first index in the
		// chain whose flag is still false and whose day gate is met. For example, with story[0]
		// and story[1] true, story[2] false and day 10, no branch matches because index 2 needs
		// day 14 and the later branches need higher days. At day 30 the same flags offer index 2.
		if (theMain.story[0] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Crystal");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(0);
			storysize++;
		}
		else if (theMain.story[1] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Crystal");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(1);
			storysize++;
		}
		else if (theMain.story[2] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Crystal");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(2);
			storysize++;
		}
		else if (theMain.story[3] == false && theMain.day >= 28)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Crystal");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(3);
			storysize++;
		}
		else if (theMain.story[4] == false && theMain.day >= 42)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Crystal");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(4);
			storysize++;
		}
		
		// Baba entries start at day 7. Indices 5 and 6 share that gate, so both can be reached
		// from day 7, one after the other.
		if (theMain.story[5] == false && theMain.day >= 7)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Baba");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(5);
			storysize++;
		}
		else if (theMain.story[6] == false && theMain.day >= 7)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Baba");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(6);
			storysize++;
		}
		else if (theMain.story[7] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Baba");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(7);
			storysize++;
		}
		else if (theMain.story[8] == false && theMain.day >= 28)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Baba");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(8);
			storysize++;
		}
		else if (theMain.story[9] == false && theMain.day >= 42)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Baba");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(9);
			storysize++;
		}

		// Belsnickel entries 10 and 11 both open at day 14, and later ones open at days 21 and 35.
		if (theMain.story[10] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Belsnickel");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(10);
			storysize++;
		}
		else if (theMain.story[11] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Belsnickel");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(11);
			storysize++;
		}
		else if (theMain.story[12] == false && theMain.day >= 21)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Belsnickel");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(12);
			storysize++;
		}
		else if (theMain.story[13] == false && theMain.day >= 35)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Belsnickel");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(13);
			storysize++;
		}
		
		// Mall, Post Office and Movies follow one pattern. Their first two entries have no day
		// gate, so they are offered from day 0, and the later two need days 14 and 35.
		if (theMain.story[14] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Mall");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(14);
			storysize++;
		}		
		else if (theMain.story[15] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Mall");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(15);
			storysize++;
		}
		else if (theMain.story[16] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Mall");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(16);
			storysize++;
		}
		else if (theMain.story[17] == false && theMain.day >= 35)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Mall");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(17);
			storysize++;
		}

		if (theMain.story[18] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Post Office");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(18);
			storysize++;
		}		
		else if (theMain.story[19] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Post Office");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(19);
			storysize++;
		}
		else if (theMain.story[20] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Post Office");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(20);
			storysize++;
		}
		else if (theMain.story[21] == false && theMain.day >= 35)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Post Office");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(21);
			storysize++;
		}

		if (theMain.story[22] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Movies");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(22);
			storysize++;
		}			
		else if (theMain.story[23] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Movies");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(23);
			storysize++;
		}
		else if (theMain.story[24] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Movies");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(24);
			storysize++;
		}
		else if (theMain.story[25] == false && theMain.day >= 35)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Movies");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(25);
			storysize++;
		}

		// Assembly opens at day 7 for its first two entries, then at days 21 and 35.
		if (theMain.story[26] == false && theMain.day >= 7)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Assembly");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(26);
			storysize++;
		}
		else if (theMain.story[27] == false && theMain.day >= 7)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Assembly");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(27);
			storysize++;
		}
		else if (theMain.story[28] == false && theMain.day >= 21)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Assembly");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(28);
			storysize++;
		}
		else if (theMain.story[29] == false && theMain.day >= 35)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Assembly");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(29);
			storysize++;
		}
		
		// Soup Kitchen has only two entries and no day gate. Once both flags are true, this
		// location adds nothing.
		if (theMain.story[30] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Soup Kitchen");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(30);
			storysize++;
		}
		else if (theMain.story[31] == false)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Soup Kitchen");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(31);
			storysize++;
		}
		
		// Candy Shop needs day 14 for both of its entries.
		if (theMain.story[32] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Candy Shop");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(32);
			storysize++;
		}		
		else if (theMain.story[33] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Candy Shop");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(33);
			storysize++;
		}

		// Caroling needs day 21 for both of its entries.
		if (theMain.story[34] == false && theMain.day >= 21)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Caroling");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(34);
			storysize++;
		}		
		else if (theMain.story[35] == false && theMain.day >= 21)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Caroling");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(35);
			storysize++;
		}

		// Ice Skating needs day 35 for both of its entries.
		if (theMain.story[36] == false && theMain.day >= 35)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Ice Skating");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(36);
			storysize++;
		}		
		else if (theMain.story[37] == false && theMain.day >= 35)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Ice Skating");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(37);
			storysize++;
		}
		
		// This chain is gated at days 14, 28 and 42. Its last entry, index 40, is labelled "Umi"
		// instead of "Beach". The next three chains do the same: indices 43, 46 and 49 use their
		// own labels.
		if (theMain.story[38] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Beach");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(38);
			storysize++;
		}		
		else if (theMain.story[39] == false && theMain.day >= 28)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Beach");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(39);
			storysize++;
		}
		else if (theMain.story[40] == false && theMain.day >= 42)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Umi");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(40);
			storysize++;
		}
		
		if (theMain.story[41] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Park");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(41);
			storysize++;
		}		
		else if (theMain.story[42] == false && theMain.day >= 28)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Park");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(42);
			storysize++;
		}
		else if (theMain.story[43] == false && theMain.day >= 42)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Dacre");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(43);
			storysize++;
		}

		if (theMain.story[44] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Graveyard");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(44);
			storysize++;
		}		
		else if (theMain.story[45] == false && theMain.day >= 28)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Graveyard");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(45);
			storysize++;
		}
		else if (theMain.story[46] == false && theMain.day >= 42)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("October");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(46);
			storysize++;
		}
		
		if (theMain.story[47] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Pet Store");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(47);
			storysize++;
		}		
		else if (theMain.story[48] == false && theMain.day >= 28)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Pet Store");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(48);
			storysize++;
		}
		else if (theMain.story[49] == false && theMain.day >= 42)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Paws");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(49);
			storysize++;
		}	

		// Newest to oldest
		if (theMain.story[63] == false && theMain.day >= 95)
		{
			// The Expedition chain is checked from index 63 down to 50, so it offers the
			// highest-indexed unseen entry whose day has come, not the earliest. For example, with
			// flags 50 to 63 all false and day 30, indices 63 through 55 fail their day gates and
			// index 54 (day 28) is offered, passing over 50 to 53.
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(63);
			storysize++;
		}
		else if (theMain.story[62] == false && theMain.day >= 88)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(62);
			storysize++;
		}
		else if (theMain.story[61] == false && theMain.day >= 81)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(61);
			storysize++;
		}
		else if (theMain.story[60] == false && theMain.day >= 74)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(60);
			storysize++;
		}
		else if (theMain.story[59] == false && theMain.day >= 67)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(59);
			storysize++;
		}
		else if (theMain.story[58] == false && theMain.day >= 60)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(58);
			storysize++;
		}
		else if (theMain.story[57] == false && theMain.day >= 53)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(57);
			storysize++;
		}
		else if (theMain.story[56] == false && theMain.day >= 42)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(56);
			storysize++;
		}
		else if (theMain.story[55] == false && theMain.day >= 35)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(55);
			storysize++;
		}
		else if (theMain.story[54] == false && theMain.day >= 28)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(54);
			storysize++;
		}
		else if (theMain.story[53] == false && theMain.day >= 21)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(53);
			storysize++;
		}
		else if (theMain.story[52] == false && theMain.day >= 14)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(52);
			storysize++;
		}
		else if (theMain.story[51] == false && theMain.day >= 7)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(51);
			storysize++;
		}		
		else if (theMain.story[50] == false)
		{
			// Index 50 has no day gate, so it is what the chain falls back to when no later
			// Expedition entry qualifies.
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Expedition");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(50);
			storysize++;
		}
		
		if (theMain.story[64] == false && theMain.day >= 53)
		{
			// Future entries open at days 53, 74 and 95, in index order from 64.
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Future");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(64);
			storysize++;
		}
		else if (theMain.story[65] == false && theMain.day >= 74)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Future");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(65);
			storysize++;
		}
		else if (theMain.story[66] == false && theMain.day >= 95)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Future");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(66);
			storysize++;
		}
		
		if (theMain.story[67] == false && theMain.day >= 53)
		{
			// Indices 67 to 73 are single entries, each with its own if, so several can appear at
			// once. Their gates rise by 7 days per index, from day 53 for 67 to day 95 for 73.
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Jack Frost");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(67);
			storysize++;
		}

		if (theMain.story[68] == false && theMain.day >= 60)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Yule Cat");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(68);
			storysize++;
		}

		if (theMain.story[69] == false && theMain.day >= 67)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Mouse King");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(69);
			storysize++;
		}

		if (theMain.story[70] == false && theMain.day >= 74)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Mari Lwyd");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(70);
			storysize++;
		}

		if (theMain.story[71] == false && theMain.day >= 81)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Bel");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(71);
			storysize++;
		}

		if (theMain.story[72] == false && theMain.day >= 88)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Gryla");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(72);
			storysize++;
		}

		if (theMain.story[73] == false && theMain.day >= 95)
		{
			theLowerMenu.GetComponent<MidscrollMenu>().NextString("Krampus");
			theLowerMenu.GetComponent<MidscrollMenu>().NextInt(73);
			storysize++;
		}
		
		// Set after the list is filled. It controls how many rows the scrolling menu shows at
		// once.
		theLowerMenu.GetComponent<MidscrollMenu>().onscreenatonce = 6;
	}

	/// <summary>
	/// Plays the idle animation for top-layer slots 0 to 8. Any other value matches no case and
	/// changes nothing.
	/// </summary>
	private void UpdateTopLayerIconInactive(int whichslot)
	{
		switch (whichslot)
		{
		case 0:
			theTopLayerMenuIcon[0].GetComponent<BasicAnimation>().StartAnimation("Menu Ability");
			break;
		case 1:
			theTopLayerMenuIcon[1].GetComponent<BasicAnimation>().StartAnimation("Menu Equip");
			break;
		case 2:
			theTopLayerMenuIcon[2].GetComponent<BasicAnimation>().StartAnimation("Menu Item");
			break;
		case 3:
			theTopLayerMenuIcon[3].GetComponent<BasicAnimation>().StartAnimation("Menu Shop");
			break;
		case 4:
			theTopLayerMenuIcon[4].GetComponent<BasicAnimation>().StartAnimation("Menu Save");
			break;
		case 5:
			theTopLayerMenuIcon[5].GetComponent<BasicAnimation>().StartAnimation("Menu Battle");
			break;			
		case 6:
			theTopLayerMenuIcon[6].GetComponent<BasicAnimation>().StartAnimation("Menu Tutorial");
			break;
		case 7:
			theTopLayerMenuIcon[7].GetComponent<BasicAnimation>().StartAnimation("Menu Audio");
			break;
		case 8:
			theTopLayerMenuIcon[8].GetComponent<BasicAnimation>().StartAnimation("Menu Difficulty");
			break;			
		}
	}
	
	/// <summary>
	/// Plays the cursor version of the slot's animation, moves the glow onto that icon and sets the
	/// help text. Unlike UpdateTopLayerIconInactive, this method indexes
	/// theTopLayerMenuIcon[whichslot] directly on the glow line. whichslot must therefore be a
	/// valid index into that array, even though the switches ignore values outside 0 to 8.
	/// </summary>
	private void UpdateTopLayerIconActive(int whichslot)
	{
		switch (whichslot)
		{
		case 0:
			theTopLayerMenuIcon[0].GetComponent<BasicAnimation>().StartAnimation("Menu Ability Cursor");
			break;
		case 1:
			theTopLayerMenuIcon[1].GetComponent<BasicAnimation>().StartAnimation("Menu Equip Cursor");
			break;
		case 2:
			theTopLayerMenuIcon[2].GetComponent<BasicAnimation>().StartAnimation("Menu Item Cursor");
			break;
		case 3:
			theTopLayerMenuIcon[3].GetComponent<BasicAnimation>().StartAnimation("Menu Shop Cursor");
			break;
		case 4:
			theTopLayerMenuIcon[4].GetComponent<BasicAnimation>().StartAnimation("Menu Save Cursor");
			break;
		case 5:
			theTopLayerMenuIcon[5].GetComponent<BasicAnimation>().StartAnimation("Menu Battle Cursor");
			break;			
		case 6:
			theTopLayerMenuIcon[6].GetComponent<BasicAnimation>().StartAnimation("Menu Tutorial Cursor");
			break;	
		case 7:
			theTopLayerMenuIcon[7].GetComponent<BasicAnimation>().StartAnimation("Menu Audio Cursor");
			break;
		case 8:
			theTopLayerMenuIcon[8].GetComponent<BasicAnimation>().StartAnimation("Menu Difficulty Cursor");
			break;			
		}
		
		// Only x and y are taken from the icon. The glow keeps its own z, so its depth relative to
		// the icons stays the same.
		theTopLayerIconGlow.transform.position = new Vector3(theTopLayerMenuIcon[whichslot].transform.position.x, theTopLayerMenuIcon[whichslot].transform.position.y, theTopLayerIconGlow.transform.position.z);
		
		// The one-line description for the highlighted slot goes into theSmallText[1]. Slots
		// outside 0 to 8 leave the previous text in place.
		switch (whichslot)
		{
		case 0:
			theSmallText[1].GetComponent<DisplayData>().SetText("Equip abilities");
			break;
		case 1:
			theSmallText[1].GetComponent<DisplayData>().SetText("Equip equipment");
			break;
		case 2:
			theSmallText[1].GetComponent<DisplayData>().SetText("Equip items");
			break;
		case 3:
			theSmallText[1].GetComponent<DisplayData>().SetText("Party chat");
			break;
		case 4:
			theSmallText[1].GetComponent<DisplayData>().SetText("Save");
			break;
		case 5:
			theSmallText[1].GetComponent<DisplayData>().SetText("Battle");
			break;			
		case 6:
			theSmallText[1].GetComponent<DisplayData>().SetText("Tutorials");
			break;	
		case 7:
			theSmallText[1].GetComponent<DisplayData>().SetText("Audio Settings");
			break;
		case 8:
			theSmallText[1].GetComponent<DisplayData>().SetText("Other Settings");
			break;			
		}
	}
	
	public void MakeVisibleSupport()
	{
		// Runs before the show calls so the name and description fields already hold the current
		// support's text when they appear.
		DetermineSupportNames();
		theSupportName.GetComponent<DisplayData>().MakeVisiblePlusShadow();
		theSupportDescription.GetComponent<DisplayData>().MakeVisiblePlusShadow();
		theSupportBox.GetComponent<Visible>().MakeVisible();
		theSupportIcon.GetComponent<Visible>().MakeVisible();
	}

	public void MakeInvisibleSupport()
	{
		theSupportName.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		theSupportDescription.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		theSupportBox.GetComponent<Visible>().MakeInvisible();
		theSupportIcon.GetComponent<Visible>().MakeInvisible();
	}

	public void MakeVisibleSupportSelect()
	{
		theSupportBoxSelect.GetComponent<Visible>().MakeVisible();
	}

	public void MakeInvisibleSupportSelect()
	{
	}
	
	public void ActivateSell()
	{
		// Sell tabs are worked out first because the first tab, storetabs[0], becomes the starting
		// category. storetabs must therefore hold at least one entry.
		DetermineStoreTabsSell();
		subequiptype = storetabs[0];
		// Mode 2 is set before MakeVisibleStore runs, so that method shows the halved sell price
		// and ChangeStoreTitleDisplay picks the sell title.
		whichstoremode = 2;
		DetermineSellList();
		// The cursor is moved back to the first row of the new sell list before the position is
		// redrawn.
		theLowerMenu.GetComponent<MidscrollMenu>().cursor = 0;
		theLowerMenu.GetComponent<MidscrollMenu>().UpdatePosition();
		MakeVisibleEquipSubLayer(subequiptype);
		// The tabs are worked out again after the equipment sub-layer is shown, in the same order
		// ActivateStore uses.
		DetermineStoreTabsSell();
		MakeVisibleStore();
		SwitchStoreSubEquipType(subequiptype);
		UpdateStoreRight();
		ChangeStoreTitleDisplay();
		
		RemoveNothing();
	}
		
	/// <summary>
	/// Returns to the store's top-level choice prompt. Every value of whichstore currently gets the
	/// same greeting.
	/// </summary>
	public void TopLayerActivate()
	{
		switch (whichstore)
		{
		case 0:
			theChoiceBox.ActivateStore("How can I help you?");
			break;
		case 1:
			theChoiceBox.ActivateStore("How can I help you?");
			break;
		case 2:
			theChoiceBox.ActivateStore("How can I help you?");
			break;
		default:
			theChoiceBox.ActivateStore("How can I help you?");
			break;
		}
		// Mode 0 makes the title below show the shop-menu banner in place of the buy or sell one.
		whichstoremode = 0;  
		ChangeStoreTitleDisplay();
	}

	public void ActivateStore(int thewhichstore)
	{
		// Sets the same 110 word-wrap width that MakeVisibleStore applies to this text.
		theSmallText[4].GetComponent<DisplayData>().ChangeWordWrap(110);
		// The first party character (index 0) is used for slot text, icons and stats when a store
		// opens.
		who = 0;
		// whichstore is stored before the tab and buy-list calls, so any of them that read it see
		// the store being opened.
		whichstore = thewhichstore;
		DetermineStoreTabs();
		subequiptype = storetabs[0];
		DetermineBuyList();
		theLowerMenu.GetComponent<MidscrollMenu>().cursor = 0;
		// Both the cursor and the scroll offset are reset, so the buy list opens at its first row
		// and is not scrolled.
		theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
		theLowerMenu.GetComponent<MidscrollMenu>().UpdatePosition();
		MakeVisibleEquipSubLayer(subequiptype);
		DetermineStoreTabs();
		MakeVisibleStore();
		SwitchStoreSubEquipType(subequiptype);
		UpdateStoreRight();
		// MakeVisibleStore drew the title with whatever mode was current on entry. The mode is
		// therefore set here and the title is redrawn right after it.
		whichstoremode = 1;  // start out with 1 as a failsafe
		ChangeStoreTitleDisplay();
	}

	/// <summary>
	/// Picks the banner from whichstoremode: 0 for menu, 1 for buy, 2 for sell. All three use the
	/// same position and depth. Any other value leaves the current frame unchanged.
	/// </summary>
	public void ChangeStoreTitleDisplay()
	{
		switch (whichstoremode)
		{
		case 0:  // Menu
			theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(161,243,-20,"Shop_ShopTitle1a");
			break;
		case 1:  // Buy
			theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(161,243,-20,"Shop_BuyTitle1a");
			break;
		case 2:  // Sell
			theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(161,243,-20,"Shop_SellTitle1a");
			break;
		}		
	}

	public void MakeVisibleStore()
	{
		theSmallText[4].GetComponent<DisplayData>().ChangeWordWrap(110);
		
		// theLayer gets its frame before MakeVisible and is hidden again just after it. That keeps
		// it hidden in the store even though MakeVisible is called.
		theLayer.GetComponent<BasicAnimation>().SetLocationFrame(0,0,0,"MainMenu_select_slots");
		
		MakeVisible();
		theLayer.GetComponent<Visible>().MakeInvisible();
		
		// Displays
		theImage[0].GetComponent<BasicAnimation>().SetLocationFrame(17, 21, -31, "MainMenu_laser");
		// Sets the left-hand box artwork. Images 0 to 5 are made visible together further down.
		theImage[1].GetComponent<BasicAnimation>().SetLocationFrame(17, 18, -30, "equipmenu_leftboxes");
		ChangeStoreTitleDisplay();
		// An empty frame name is passed here for image 3.
		theImage[3].GetComponent<BasicAnimation>().SetLocationFrame(161,222,-11, "");
		theImage[4].GetComponent<BasicAnimation>().SetLocationFrame(169,24,-10, "submenuselectequip2");
		theImage[5].GetComponent<BasicAnimation>().SetLocationFrame(27,116,-40,"equipment_leftstats1");
		// Sets the cost label beside the price text. It is made visible near the end of this
		// method.
		theImage[45].GetComponent<BasicAnimation>().SetLocationFrame(70,45,-31,"Shop_BuyCostCredits1a");
		// The three tab images sit at x 203, 270 and 337, which is 67 units apart, on row y 249.
		theImage[35].transform.localPosition = new Vector3(203, 249, -31);
		theImage[32].transform.localPosition = new Vector3(270, 249, -31);
		theImage[6].transform.localPosition = new Vector3(337, 249, -31);
		// The equipped-item icon and its name text are placed first. RefreshCurrentEquipStore then
		// fills them in for the current character and category.
		theImage[44].transform.localPosition = new Vector3(25, 84, -31);
		theText[29].transform.localPosition = new Vector3(45, 85, -31);
		RefreshCurrentEquipStore();
		theImage[44].GetComponent<Visible>().MakeVisible();
		theText[29].GetComponent<DisplayData>().MakeVisiblePlusShadow();

		// Each tab gets a darkening overlay at the same x and y but z -32, against the tabs' -31,
		// so overlay and tab occupy the same spot.
		theImage[46].GetComponent<BasicAnimation>().SetLocationFrame(203, 249, -32, "Shop_BuyTab_Darken1a");
		theImage[48].GetComponent<BasicAnimation>().SetLocationFrame(270, 249, -32, "Shop_BuyTab_Darken1a");
		theImage[49].GetComponent<BasicAnimation>().SetLocationFrame(337, 249, -32, "Shop_BuyTab_Darken1a");
														
		// Stat text is laid out in two columns at x 126 and 154. The rows are 17 apart, from y 202
		// down to 117. The loop below shows only indices 0 to 8, so 9 and 12 are positioned here
		// but not made visible by this method.
		theText[0].transform.localPosition = new Vector3(126, 202, -99);
		theText[1].transform.localPosition = new Vector3(126, 185, -99);
		theText[2].transform.localPosition = new Vector3(126, 168, -99);
		theText[3].transform.localPosition = new Vector3(154, 168, -99);
		theText[4].transform.localPosition = new Vector3(126, 151, -99);
		theText[5].transform.localPosition = new Vector3(154, 151, -99);
		theText[6].transform.localPosition = new Vector3(126, 134, -99);
		theText[7].transform.localPosition = new Vector3(154, 134, -99);
		theText[8].transform.localPosition = new Vector3(126, 117, -99);
		theText[9].transform.localPosition = new Vector3(154, 117, -99);
		theText[12].transform.localPosition = new Vector3(154, 185, -99);
		
		// Price text (27) and money text (28) share x 160, one above the other.
		theText[27].transform.localPosition = new Vector3(160, 47, -31);
		theText[28].transform.localPosition = new Vector3(160, 28, -31);
		theClipPortrait.GetComponent<Visible>().MakeVisible();
					
		// Configures the lower list for the store: rows start at y 213, are 31 apart, and use menu
		// type 5. UpdatePosition then applies these values.
		theLowerMenu.GetComponent<MidscrollMenu>().ystart = 213;
		theLowerMenu.GetComponent<MidscrollMenu>().yvariance = 31;
		theLowerMenu.GetComponent<MidscrollMenu>().type = 5;
		theLowerMenu.GetComponent<MidscrollMenu>().UpdatePosition();
				
		// Stats and the character icon are set after the list is configured.
		SetStats(true);
		SetEquipCharacterIconStore();
		
		UpdateAbilityPortrait();
		// Anchoring is set before each text is shown, so it appears at its final position.
		for (int i = 0; i < 9; i++)
		{
			theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerRight");
			theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		for (int i = 27; i < 29; i++)
		{
			theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerRight");
			theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		for (int i = 0; i < 6; i++)
		{
			theImage[i].GetComponent<Visible>().MakeVisible();
		}
		theImage[45].GetComponent<Visible>().MakeVisible();

		// The price comes from the entry under the lower menu's cursor. WhatsinSlot gives that
		// entry, FindEquip turns it into an index, and EquipCost is read at that index.
		int thecost = 0;
		if (whichstoremode == 2)
		{
			thecost = theEquipDB.GetComponent<NewEquipData>().EquipCost[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(theLowerMenu.GetComponent<MidscrollMenu>().cursor))];
			// In sell mode the price is halved and truncated by the int cast. For example, a cost
			// of 75 gives 37.5, shown as 37.
			thecost = (int)(thecost * 0.5f);
			theText[27].GetComponent<DisplayData>().SetText(thecost.ToString(), new Color(1.0f, 1.0f, 1.0f, 1.0f));
		}
		else
		{
			// In modes 0 and 1 the full listed cost is shown.
			theText[27].GetComponent<DisplayData>().SetText(theEquipDB.GetComponent<NewEquipData>().EquipCost[theEquipDB.GetComponent<NewEquipData>().FindEquip(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(theLowerMenu.GetComponent<MidscrollMenu>().cursor))].ToString(), new Color(1.0f, 1.0f, 1.0f, 1.0f));
		}
		theText[28].GetComponent<DisplayData>().SetText(theMain.money.ToString(), new Color(1.0f, 1.0f, 1.0f, 1.0f));
	
		theSmallText[4].GetComponent<DisplayData>().MakeVisiblePlusShadow();
	}
	
	/// <summary>
	/// Updates only the money text, with the same colour MakeVisibleStore uses, and leaves the rest
	/// of the store display as it is.
	/// </summary>
	public void RefreshMoneyDisplay()
	{
		theText[28].GetComponent<DisplayData>().SetText(theMain.money.ToString(), new Color(1.0f, 1.0f, 1.0f, 1.0f));
	
	}
	
	/// <summary>
	/// Shows what the selected character (who) has equipped in the category named by subequiptype.
	/// It fills the name in theText[29] and plays the matching animation on theImage[44].
	/// </summary>
	public void RefreshCurrentEquipStore()
	{
		Color goingcolor = new Color(1,1,1,1);
		int whichslot = 0;
		string themychar = "";
		themychar = theMyCharacter[who].myname;
		
		// Maps the category to an equipment slot: Weapon is 0, Shield is 1 and Accessory is 2. Any
		// other string leaves slot 0, so the weapon name is shown while the icon animation below
		// is left unchanged.
		switch (subequiptype)
		{
		case "Weapon":
			whichslot = 0;
			break;
		case "Shield":
			whichslot = 1;
			break;
		case "Accessory":
			whichslot = 2;
			break;
		}
		
		theText[29].GetComponent<DisplayData>().SetText(theMyCharacter[who].EquipmentSlotted[whichslot], goingcolor);
		// Weapon and accessory animations are per character, built by putting the character's
		// myname in front. For example, myname "Hero" gives "Hero Weapon". Shield uses one shared
		// animation for every character.
		switch (subequiptype)
		{
		case "Weapon":
			theImage[44].GetComponent<BasicAnimation>().StartAnimation(themychar + " Weapon");
			break;
		case "Shield":
			theImage[44].GetComponent<BasicAnimation>().StartAnimation("Shield");
			break;
		case "Accessory":
			theImage[44].GetComponent<BasicAnimation>().StartAnimation(themychar + " Accessory");
			break;
		}
	}
}
