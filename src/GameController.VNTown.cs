/*
 * Turns story state into what the visual-novel town screen shows. SetLockedPartySlots converts up
 * to four character names into numeric codes and stores them in storyint[10] through storyint[13],
 * the squad slots listed in the comment below. SetUpDay reads the day counter. Depending on the
 * day, it opens the town menu through SetUpVNTownMenu, or it hands a scripted event to the
 * RxEvents component on the "MyEvents" object and starts it. Every method finds its scene objects
 * by name with GameObject.Find on each call, so those objects must exist in the loaded scene;
 * otherwise Find returns null and the GetComponent call throws.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour {

	/* STORYINT LIST
	
	10: Squad Slot 1
	11: Squad Slot 2
	12: Squad Slot 3
	13: Squad Slot 4
	
	*/
	
	public void SetLockedPartySlots(string slota, string slotb, string slotc)
	{
		// The three-slot form forwards string.Empty as the fourth name. No case label below is
		// empty, so storyint[13] keeps the -1 written by the reset loop.
		SetLockedPartySlots(slota, slotb, slotc, string.Empty);
	}
	
	/// <summary>
	/// Writes one code per slot into storyint[10] through storyint[13]. All four switches map the
	/// same eleven names to codes 0 through 10, for example Alyssa to 0 and Finn to 10. Matching is
	/// exact and case-sensitive. A name may appear in more than one slot, and both slots then get
	/// the same code. Example: ("Orson", "Sue", "Finn", "Lauren") stores 2, 6, 10 and 1. storyint
	/// needs at least 14 elements, or these writes throw IndexOutOfRangeException.
	/// </summary>
	public void SetLockedPartySlots(string slota, string slotb, string slotc, string slotd)
	{
		// The reset runs before any switch. Without it, a slot whose name matches no case would
		// keep a code from an earlier call. With it, that slot ends at -1. This includes a null
		// argument, because a C# string switch sends null past every case label.
		for(int i = 10; i < 14; i++)
		{
			storyint[i] = -1;
		}
		
		// Only storyint[10] is written here. For example, "Clarke" stores 3, and an unknown name
		// leaves the -1.
		switch(slota)
		{
			case "Alyssa":
				storyint[10] = 0;
			break;
			case "Lauren":
				storyint[10] = 1;
			
			break;
			case "Orson":
				storyint[10] = 2;
			break;
			case "Clarke":
				storyint[10] = 3;
			
			break;
			case "Chahn":
				storyint[10] = 4;
			break;
			case "Dave":
				storyint[10] = 5;
			
			break;
			case "Sue":
				storyint[10] = 6;
			break;
			case "Psybe":
				storyint[10] = 7;
			
			break;
			case "Zxorv":
				storyint[10] = 8;
			
			break;
			case "Arete":
				storyint[10] = 9;
			break;
			case "Finn":
				storyint[10] = 10;
			
			break;
		}
		
		// Uses the same name-to-code table as the first slot but writes storyint[11]. A change to
		// the name list has to be repeated in all four switches, or the same character gets
		// different codes in different slots.
		switch(slotb)
		{
			case "Alyssa":
				storyint[11] = 0;
			break;
			case "Lauren":
				storyint[11] = 1;
			
			break;
			case "Orson":
				storyint[11] = 2;
			break;
			case "Clarke":
				storyint[11] = 3;
			
			break;
			case "Chahn":
				storyint[11] = 4;
			break;
			case "Dave":
				storyint[11] = 5;
			
			break;
			case "Sue":
				storyint[11] = 6;
			break;
			case "Psybe":
				storyint[11] = 7;
			
			break;
			case "Zxorv":
				storyint[11] = 8;
			
			break;
			case "Arete":
				storyint[11] = 9;
			break;
			case "Finn":
				storyint[11] = 10;
			
			break;
		}
		
		
		// The third slot writes storyint[12]. For example, "Finn" stores 10, the highest code any
		// slot can hold.
		switch(slotc)
		{
			case "Alyssa":
				storyint[12] = 0;
			break;
			case "Lauren":
				storyint[12] = 1;
			
			break;
			case "Orson":
				storyint[12] = 2;
			break;
			case "Clarke":
				storyint[12] = 3;
			
			break;
			case "Chahn":
				storyint[12] = 4;
			break;
			case "Dave":
				storyint[12] = 5;
			
			break;
			case "Sue":
				storyint[12] = 6;
			break;
			case "Psybe":
				storyint[12] = 7;
			
			break;
			case "Zxorv":
				storyint[12] = 8;
			
			break;
			case "Arete":
				storyint[12] = 9;
			break;
			case "Finn":
				storyint[12] = 10;
			
			break;
		}
		
		// The fourth slot writes storyint[13]. When the call comes through the three-argument
		// overload, no case matches and this slot stays -1.
		switch(slotd)
		{
			case "Alyssa":
				storyint[13] = 0;
			break;
			case "Lauren":
				storyint[13] = 1;
			
			break;
			case "Orson":
				storyint[13] = 2;
			break;
			case "Clarke":
				storyint[13] = 3;
			
			break;
			case "Chahn":
				storyint[13] = 4;
			break;
			case "Dave":
				storyint[13] = 5;
			
			break;
			case "Sue":
				storyint[13] = 6;
			break;
			case "Psybe":
				storyint[13] = 7;
			
			break;
			case "Zxorv":
				storyint[13] = 8;
			
			break;
			case "Arete":
				storyint[13] = 9;
			break;
			case "Finn":
				storyint[13] = 10;
			
			break;
		}
	}
	
	/// <summary>
	/// Opens the town menu with a fade. It activates the NewTopMenu on "MyNewMainMenu" and builds
	/// its menu. It then switches mode to "VN" with submode "Menu Fade End" and sets isfadeout on
	/// the FadeScreen found on "FadeOut". SetUpDay calls this for four of every seven days,
	/// starting at day 2.
	/// </summary>
	public void SetUpVNTownMenu()
	{
		// SetActivate(true) is called before SetUpVNMenu. The next line looks up the same object
		// again, so each call here searches the scene by name.
		GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
		GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetUpVNMenu();
		
		// mode and submode are set together. The "Menu Fade End" submode is what separates this
		// path from the no-fade variant, which leaves submode untouched.
		mode = "VN";
		submode = "Menu Fade End";
		
		// Only the flag is set here. Nothing in this method waits for the fade to complete before
		// returning.
		GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadeout = true;
	}
	
	/// <summary>
	/// Does the same menu setup and mode change as SetUpVNTownMenu. The difference is that submode
	/// keeps whatever value it already had and "FadeOut" is never looked up, so that object does
	/// not have to exist for this call.
	/// </summary>
	public void SetUpVNTownMenuNoFade()
	{
		GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
		GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetUpVNMenu();
		
		mode = "VN";
	}
	
	/// <summary>
	/// Chooses the day's content from day. Day 0 only sets submode to "VN", and day 1 starts
	/// IntroToTown. From day 2 the days run in seven-day cycles: four town-menu days, then three
	/// event days. For example, days 2 to 5 are menu days and days 6 to 8 are MeetBaba,
	/// SantasWorkshop and BabaInTown. This runs through day 50. Day 51 starts NGStart. Days 52 to
	/// 101 then repeat the layout of days 1 to 50 shifted by 51, using the NG-prefixed events, so
	/// day 57 (6 + 51) runs NGMeetBaba. A negative day or one above 101 matches no case, and the
	/// method changes nothing.
	/// </summary>
	public void SetUpDay () {

		
			switch(day)
			{
			// Day 0 opens neither the menu nor an event. Only submode changes, and mode keeps
			// whatever value it held.
			case 0: submode = "VN";
			break;
			
			// Every event day follows one pattern. First, NoChoices receives a CreateWhichEvent
			// delegate bound to the named RxEvents method. Then StartEvent is called on the same
			// component. The delegate is always passed before StartEvent, so a new event day
			// should keep that order.
			case 1: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().IntroToTown));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();

			break;
			// Menu days use the fading setup, so each of them leaves submode at "Menu Fade End"
			// and sets the fade flag.
			case 2: SetUpVNTownMenu();
			break;
			case 3: SetUpVNTownMenu();
			break;
			case 4: SetUpVNTownMenu();
			break;
			case 5: SetUpVNTownMenu();
			break;
			// Days 6 to 8 form the first three-event block. The next block is days 13 to 15, seven
			// days later, and each later block follows the same spacing.
			case 6: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().MeetBaba));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 7: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().SantasWorkshop));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 8: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().BabaInTown));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 9: SetUpVNTownMenu();
			break;
			case 10: SetUpVNTownMenu();
			break;
			case 11: SetUpVNTownMenu();
			break;
			case 12: SetUpVNTownMenu();
			break;
			case 13: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().MeetBelsnickel));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 14: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().LandOfSweets));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 15: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().BelsnickelInTown));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 16: SetUpVNTownMenu();
			break;
			case 17: SetUpVNTownMenu();
			break;
			case 18: SetUpVNTownMenu();
			break;
			case 19: SetUpVNTownMenu();
			break;
			case 20: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().ReindeerPlight));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 21: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().ReindeerWasteland));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 22: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().DepressedCarolers));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			
			case 23: SetUpVNTownMenu();
			break;
			case 24: SetUpVNTownMenu();
			break;
			case 25: SetUpVNTownMenu();
			break;
			case 26: SetUpVNTownMenu();
			break;
			case 27: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().SilentStreets));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 28: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().FrozenStreets));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 29: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().Blizzard));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 30: SetUpVNTownMenu();
			break;
			case 31: SetUpVNTownMenu();
			break;
			case 32: SetUpVNTownMenu();
			break;
			case 33: SetUpVNTownMenu();
			break;
			case 34: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().FreezingDay));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 35: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChristmasCave));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 36: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().PartyDiscouraged));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 37: SetUpVNTownMenu();
			break;
			case 38: SetUpVNTownMenu();
			break;
			case 39: SetUpVNTownMenu();
			break;
			case 40: SetUpVNTownMenu();
			break;
			case 41: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().SantaDiscovered));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 42: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().WorldChristmasTree));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 43: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().StillNotChristmas));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 44: SetUpVNTownMenu();
			break;
			case 45: SetUpVNTownMenu();
			break;
			case 46: SetUpVNTownMenu();
			break;
			case 47: SetUpVNTownMenu();
			break;
			case 48: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().MastermindBehindItAll));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 49: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().ApocalypticChristmasFuture));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 50: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().ActuallyChristmas));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			// Day 51 starts NGStart, which has no counterpart in the first run because day 0 only
			// sets submode. From here on, each day mirrors the day 51 earlier.
			case 51: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGStart));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			// Corresponds to day 1: 52 - 51 = 1, so NGIntroToTown takes the place of IntroToTown.
			case 52: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGIntroToTown));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			// Example of the shift: day 53 is a menu day because day 2 is (53 - 51 = 2).
			case 53: SetUpVNTownMenu();
			break;
			case 54: SetUpVNTownMenu();
			break;
			case 55: SetUpVNTownMenu();
			break;
			case 56: SetUpVNTownMenu();
			break;
			case 57: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGMeetBaba));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 58: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGSantaWorkshop));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 59: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGBabaInTown));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 60: SetUpVNTownMenu();
			break;
			case 61: SetUpVNTownMenu();
			break;
			case 62: SetUpVNTownMenu();
			break;
			case 63: SetUpVNTownMenu();
			break;
			case 64: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGMeetBelsnickel));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 65: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGLandofSweets));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 66: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGBelsnickel));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 67: SetUpVNTownMenu();
			break;
			case 68: SetUpVNTownMenu();
			break;
			case 69: SetUpVNTownMenu();
			break;
			case 70: SetUpVNTownMenu();
			break;
			case 71: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGReindeerPlight));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 72: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGReindeerWasteland));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 73: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGDepressedCarolers));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 74: SetUpVNTownMenu();
			break;
			case 75: SetUpVNTownMenu();
			break;
			case 76: SetUpVNTownMenu();
			break;
			case 77: SetUpVNTownMenu();
			break;
			case 78: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGSilentStreets));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 79: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGFrozenStreets));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 80: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGBlizzard));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 81: SetUpVNTownMenu();
			break;
			case 82: SetUpVNTownMenu();
			break;
			case 83: SetUpVNTownMenu();
			break;
			case 84: SetUpVNTownMenu();
			break;
			case 85: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGFreezing));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 86: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChristmasCave));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 87: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGPartyDiscouraged));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 88: SetUpVNTownMenu();
			break;
			case 89: SetUpVNTownMenu();
			break;
			case 90: SetUpVNTownMenu();
			break;
			case 91: SetUpVNTownMenu();
			break;
			case 92: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGSantaDiscovered));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 93: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGWorldChristmasTree));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 94: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGStillNotChristmas));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 95: SetUpVNTownMenu();
			break;
			case 96: SetUpVNTownMenu();
			break;
			case 97: SetUpVNTownMenu();
			break;
			case 98: SetUpVNTownMenu();
			break;
			case 99: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGMastermind));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			case 100: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGApocalypticChristmasFuture));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			// Day 101 mirrors day 50, but unlike the other days after 51 it binds the same
			// ActuallyChristmas method as day 50 rather than an NG-prefixed one.
			case 101: GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(new RxEvents.CreateWhichEvent(GameObject.Find("MyEvents").GetComponent<RxEvents>().ActuallyChristmas));
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
			break;
			}
		
		
	}
	

}
