/*
 * Builds and launches the game's visual-novel scenes. Each scene is a parameterless method that
 * calls helpers such as Talk, BG, Battle, Story and EndVN in a fixed order. NoChoices wraps a
 * scene by storing it in myEvent, clearing the 100-slot tables and counters through ResetAction,
 * and then invoking it. StartGame, StartMeetCrystal and each case of TestEvents follow NoChoices
 * with StartEvent, so the reset and the scene's body always come before the start. TestEvents maps
 * numeric IDs to scenes so that one can be launched by number, while Start runs TestEvent through
 * NoChoices without calling StartEvent.
 */
using UnityEngine;

public partial class RxEvents : MonoBehaviour
{
	//VN code - runs system events.
	public bool eventisrunning = false;
	/// <summary>
	/// Set back to 0 by ResetAction, so its value never carries over from one scene wrapped by
	/// NoChoices into the next.
	/// </summary>
	public int currentevent = 0;
	/// <summary>
	/// Cleared to false by ResetAction before every scene built through NoChoices.
	/// </summary>
	public bool waitingtocontinue = false;
	public bool isbusy = false;
	/// <summary>
	/// Cleared to an empty string, together with savebattlesubmode, each time ResetAction runs.
	/// </summary>
	public string savebattlemode;
	public string savebattlesubmode;
	/// <summary>
	/// The action, actint and actstringa through actstringg arrays are parallel tables of 100
	/// slots, indexed 0 to 99, and ResetAction clears the same slot i in each of them. Their sizes
	/// must stay equal to the loop bound of 100 in ResetAction, or the loop will either overrun a
	/// shorter array or leave the tail of a longer one uncleared.
	/// </summary>
	public string[] action = new string[100];
	/// <summary>
	/// Uses -1 rather than 0 as its cleared value, so a slot holding 0 can be told apart from an
	/// empty slot.
	/// </summary>
	public int[] actint = new int[100];
	public string[] actstringa = new string[100];
	public string[] actstringb = new string[100];
	public string[] actstringc = new string[100];
	public string[] actstringd = new string[100];
	public string[] actstringe = new string[100];
	public string[] actstringf = new string[100];
	public string[] actstringg = new string[100];
	/// <summary>
	/// Three choice delegates per slot. ResetAction points every one of them at NA, so invoking a
	/// slot that was never filled runs an empty method instead of throwing on a null delegate.
	/// </summary>
	public CreateWhichEvent[] choicea = new CreateWhichEvent[100];
	public CreateWhichEvent[] choiceb = new CreateWhichEvent[100];
	public CreateWhichEvent[] choicec = new CreateWhichEvent[100];
	/// <summary>
	/// Holds the scene most recently passed to NoChoices; ResetAction does not touch it.
	/// </summary>
	private CreateWhichEvent myEvent;
	
	/// <summary>
	/// Another counter that ResetAction returns to 0 before each scene.
	/// </summary>
	public int currentcreate = 0;
	public TextBoxChoice theChoiceBox;
	public HighlightMenu theChoiceResult;
	/// <summary>
	/// Filled in Start; scene methods such as StartTheGame and StartMeetCrystal write through it,
	/// so it must be set before any of them runs.
	/// </summary>
	public GameController theMain;

	/// <summary>
	/// Looks up the GameController first, because TestEvent and later scenes may reach theMain. If
	/// no object named GameControl exists, GameObject.Find returns null and the GetComponent call
	/// throws. After the lookup, Start clears the tables and runs TestEvent once through NoChoices,
	/// with no StartEvent call.
	/// </summary>
	private void Start()
	{
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		ResetAction();
		NoChoices(TestEvent);
	}

	/// <summary>
	/// Returns every counter, flag and table slot to its empty state. eventisrunning and myEvent
	/// are left as they are, so a scene's running flag and the delegate about to be invoked both
	/// survive the reset.
	/// </summary>
	public void ResetAction()
	{
		currentcreate = 0;
		currentevent = 0;
		waitingtocontinue = false;
		savebattlemode = "";
		savebattlesubmode = "";
		
		isbusy = false;
		
		// Clears all 100 slots. Strings become "", actint becomes -1 and each choice delegate
		// becomes NA; for example, slot 5 ends as action[5] = "", actint[5] = -1 and choicea[5] =
		// NA.
		for(int i=0; i < 100 ; i++)
		{
			action[i] = "";
			actint[i] = -1;
			actstringa[i] = "";
			actstringb[i] = "";
			actstringc[i] = "";
			actstringd[i] = "";
			actstringe[i] = "";
			actstringf[i] = "";
			actstringg[i] = "";
			choicea[i] = NA;
			choiceb[i] = NA;
			choicec[i] = NA;
		}
	}

	//if there are no choices, the event is a log or battle, or this is some kind of pseudo-delegate event
	//similar to the trigger system where it maybe toggles something - we do run NoChoices still, but reset the action to null
	public void NoChoices(CreateWhichEvent testing)
	{
		// The delegate is stored before the reset and is not cleared by it, so the scene invoked
		// on the next line is the one passed in, running against freshly cleared tables.
		myEvent = testing;
		ResetAction();
		// Runs synchronously, so the whole body of the scene method executes here, before
		// NoChoices returns and before any caller reaches StartEvent.
		myEvent();
	}
	
	/// <summary>
	/// Empty default that ResetAction assigns to every choice slot, so that calling an unset choice
	/// does nothing.
	/// </summary>
	public void NA()
	{
	}


	//StartGame is called from the save file title screen
	//so "tutorial" events that need to occur at the very start of the first game come first
	public void StartGame()
	{
		// The scene's body has to run through NoChoices before StartEvent is called; swapping
		// these two lines would start the event while the tables still hold the previous scene's
		// state.
		NoChoices(StartTheGame);
		StartEvent();
	}

	//StartMeetCrystal starts the game after Cthulhu Saves Christmas (tutorial VN) is over.
	public void StartMeetCrystal()
	{
		// Both modes are set before NoChoices, so theMain already reads VN and Map while
		// MeetCrystal's body runs and again when StartEvent is called.
		theMain.mode = "VN";
		theMain.submode = "Map";
		NoChoices(MeetCrystal);
		StartEvent();
	}

	//starts a VN event by its ID number, e.g. to resume from the middle of a conversation
	//after a dialogue or battle interrupted it
	public void TestEvents(int whichevent)
	{
		// Each case runs one scene through NoChoices and then calls StartEvent; for example, 80
		// launches IntroToTown and 5 launches Baba1. IDs 57 to 74, negative values and anything
		// above 116 match no case, so nothing runs and the tables are not reset.
		switch(whichevent)
		{
			case 0:
				NoChoices(Crystal1);
				StartEvent();
				break;

			case 1:
				NoChoices(Crystal2);
				StartEvent();
				break;

			case 2:
				NoChoices(Crystal3);
				StartEvent();
				break;

			case 3:
				NoChoices(Crystal4);
				StartEvent();
				break;
			
			case 4:
				NoChoices(Crystal5);
				StartEvent();
				break;
			
			case 5:
				NoChoices(Baba1);
				StartEvent();
				break;
			
			case 6:
				NoChoices(Baba2);
				StartEvent();
				break;
			
			case 7:
				NoChoices(Baba3);
				StartEvent();
				break;
			
			case 8:
				NoChoices(Baba4);
				StartEvent();
				break;
			
			case 9:
				NoChoices(Baba5);
				StartEvent();
				break;
			
			case 10:
				NoChoices(Belsnickel1);
				StartEvent();
				break;
			
			case 11:
				NoChoices(Belsnickel2);
				StartEvent();
				break;
			
			case 12:
				NoChoices(Belsnickel3);
				StartEvent();
				break;
			
			case 13:
				NoChoices(Belsnickel4);
				StartEvent();
				break;
			
			case 14:
				NoChoices(Mall1);
				StartEvent();
				break;
			
			case 15:
				NoChoices(Mall2);
				StartEvent();
				break;
			
			case 16:
				NoChoices(Mall3);
				StartEvent();
				break;
			
			case 17:
				NoChoices(Mall4);
				StartEvent();
				break;
			
			case 18:
				NoChoices(PostOffice1);
				StartEvent();
				break;
			
			case 19:
				NoChoices(PostOffice2);
				StartEvent();
				break;
			
			case 20:
				NoChoices(PostOffice3);
				StartEvent();
				break;
			
			case 21:
				NoChoices(PostOffice4);
				StartEvent();
				break;
			
			case 22:
				NoChoices(MovieTheater1);
				StartEvent();
				break;
			
			case 23:
				NoChoices(MovieTheater2);
				StartEvent();
				break;
			
			case 24:
				NoChoices(MovieTheater3);
				StartEvent();
				break;
			
			case 25:
				NoChoices(MovieTheater4);
				StartEvent();
				break;
			
			case 26:
				NoChoices(Cultist1);
				StartEvent();
				break;

			case 27:
				NoChoices(Cultist2);
				StartEvent();
				break;
			
			case 28:
				NoChoices(Cultist3);
				StartEvent();
				break;
			
			case 29:
				NoChoices(Cultist4);
				StartEvent();
				break;
			
			case 30:
				NoChoices(SoupKitchen1);
				StartEvent();
				break;
				
			case 31:
				NoChoices(SoupKitchen2);
				StartEvent();
				break;
			
			case 32:
				NoChoices(CandyShop1);
				StartEvent();
				break;
			
			case 33:
				NoChoices(CandyShop2);
				StartEvent();
				break;
			
			case 34:
				NoChoices(Caroling1);
				StartEvent();
				break;
			
			case 35:
				NoChoices(Caroling2);
				StartEvent();
				break;
			
			case 36:
				NoChoices(IceSkating1);
				StartEvent();
				break;
			
			case 37:
				NoChoices(IceSkating2);
				StartEvent();
				break;
			
			case 38:
				NoChoices(Umi1);
				StartEvent();
				break;
			
			case 39:
				NoChoices(Umi2);
				StartEvent();
				break;
			
			case 40:
				NoChoices(Umi3);
				StartEvent();
				break;
			
			case 41:
				NoChoices(Dacre1);
				StartEvent();
				break;
			
			case 42:
				NoChoices(Dacre2);
				StartEvent();
				break;
			
			case 43:
				NoChoices(Dacre3);
				StartEvent();
				break;
			
			case 44:
				NoChoices(October1);
				StartEvent();
				break;
			
			case 45:
				NoChoices(October2);
				StartEvent();
				break;
			
			case 46:
				NoChoices(October3);
				StartEvent();
				break;
			
			case 47:
				NoChoices(Paws1);
				StartEvent();
				break;
			
			case 48:
				NoChoices(Paws2);
				StartEvent();
				break;
			
			case 49:
				NoChoices(Paws3);
				StartEvent();
				break;
			
			case 50:
				NoChoices(Expedition1);
				StartEvent();
				break;
			
			case 51:
				NoChoices(Expedition2);
				StartEvent();
				break;
			
			case 52:
				NoChoices(Expedition3);
				StartEvent();
				break;
			
			case 53:
				NoChoices(Expedition4);
				StartEvent();
				break;
			
			case 54:
				NoChoices(Expedition5);
				StartEvent();
				break;
			
			case 55:
				NoChoices(Expedition6);
				StartEvent();
				break;
			
			case 56:
				NoChoices(Expedition7);
				StartEvent();
				break;
			
			// IDs 75 to 116 hold the main story scenes. The number passed to Story inside a scene
			// equals its own case here: MeetCrystal calls Story(76) and sits at case 76, and
			// JackFrostBattle calls Story(79) and sits at case 79.
			case 75:
				NoChoices(StartTheGame);
				StartEvent();
				break;
			
			case 76:
				NoChoices(MeetCrystal);
				StartEvent();
				break;
			
			case 77:
				NoChoices(AdventurerTutorial);
				StartEvent();
				break;
			
			case 78:
				NoChoices(InsanityUniteTutorial);
				StartEvent();
				break;
			
			case 79:
				NoChoices(JackFrostBattle);
				StartEvent();
				break;
			
			case 80:
				NoChoices(IntroToTown);
				StartEvent();
				break;
			
			case 81:
				NoChoices(MeetBaba);
				StartEvent();
				break;
			
			case 82:
				NoChoices(SantasWorkshop);
				StartEvent();
				break;
			
			case 83:
				NoChoices(YuleLadsBattle);
				StartEvent();
				break;

			case 84:
				NoChoices(BabaInTown);
				StartEvent();
				break;
			
			case 85:
				NoChoices(MeetBelsnickel);
				StartEvent();
				break;
			
			case 86:
				NoChoices(LandOfSweets);
				StartEvent();
				break;
			
			case 87:
				NoChoices(MouseKing);
				StartEvent();
				break;
			
			case 88:
				NoChoices(BelsnickelInTown);
				StartEvent();
				break;
			
			case 89:
				NoChoices(ReindeerPlight);
				StartEvent();
				break;
			
			case 90:
				NoChoices(ReindeerWasteland);
				StartEvent();
				break;

			case 91:
				NoChoices(MariLwyd);
				StartEvent();
				break;
			
			case 92:
				NoChoices(DepressedCarolers);
				StartEvent();
				break;
			
			case 93:
				NoChoices(SilentStreets);
				StartEvent();
				break;
			
			case 94:
				NoChoices(FrozenStreets);
				StartEvent();
				break;
			
			case 95:
				NoChoices(DarkCaroler);
				StartEvent();
				break;
			
			case 96:	
				NoChoices(Blizzard);
				StartEvent();
				break;
			
			case 97:
				NoChoices(FreezingDay);
				StartEvent();
				break;
			
			case 98:
				NoChoices(ChristmasCave);
				StartEvent();
				break;
			
			case 99:
				NoChoices(GrylaBattle);
				StartEvent();
				break;
			
			case 100:
				NoChoices(PartyDiscouraged);
				StartEvent();
				break;
			
			case 101:
				NoChoices(SantaDiscovered);
				StartEvent();
				break;
			
			case 102:
				NoChoices(WorldChristmasTree);
				StartEvent();
				break;
			
			case 103:
				NoChoices(KrampusBattle);
				StartEvent();
				break;
			
			case 104:
				NoChoices(StillNotChristmas);
				StartEvent();
				break;
			
			case 105:	
				NoChoices(MastermindBehindItAll);
				StartEvent();
				break;
			
			case 106:
				NoChoices(ApocalypticChristmasFuture);
				StartEvent();
				break;
			
			case 107:
				NoChoices(GhostChristmasFuture);
				StartEvent();
				break;
			
			case 108:
				NoChoices(ActuallyChristmas);
				StartEvent();
				break;
			
			case 109:
				NoChoices(ChristmasCrystal);
				StartEvent();
				break;
			
			case 110:
				NoChoices(ChristmasBaba);
				StartEvent();
				break;
			
			case 111:
				NoChoices(ChristmasBelsnickel);
				StartEvent();
				break;
			
			case 112:
				NoChoices(ChristmasMall);
				StartEvent();
				break;
			
			case 113:
				NoChoices(ChristmasPO);
				StartEvent();
				break;
			
			case 114:
				NoChoices(ChristmasMovie);
				StartEvent();
				break;
			
			case 115:
				NoChoices(ChristmasCultists);
				StartEvent();
				break;
			
			case 116:
				NoChoices(ChristmasEnding);
				StartEvent();
				break;
		}
	}
	
	public void TestEvent()
	{
		// The first argument to Talk names the speaker. It is empty for narration and often ends
		// in a mood word, as in "Cthulhu Angry".
		Talk("", "You decide to talk to Mira.");
		Talk("Baba", "Cthulhu Saves Christmas is going to be the best game ever. It'll be so awesome. And it'll sell a billion copies. And they'll make an anime.");
		Talk("Baba", "Seriously, this is way easier to implement!");
		Talk("Cthulhu", "Booyah!");

		// Takes a prompt, then three label and method pairs. The three handler methods are only
		// passed as delegates here; none of them runs during this call.
		ChoiceBox("Whatcha going do?", "Talk to Mira", TestEventAlyssa, "Talk to Tessa", TestEventLauren, "Talk to Nadia", TestEventArete);
	}
	
	/// <summary>
	/// Handler passed with the label "Talk to Mira"; it shows a single narration line.
	/// </summary>
	public void TestEventAlyssa()
	{
		Talk("", "Choice Mira!");
	}
	
	/// <summary>
	/// Handler passed with the label "Talk to Tessa"; it shows a single narration line.
	/// </summary>
	public void TestEventLauren()
	{
		Talk("", "Choice Tessa!");
	}
	
	/// <summary>
	/// Handler passed with the label "Talk to Nadia"; it shows a single narration line.
	/// </summary>
	public void TestEventArete()
	{
		Talk("", "Choice Nadia!");
	}
	
	public void StartTheGame()
	{
		// Set before anything else in the opening scene, so a game begun from here always starts
		// with newgameplus off.
		theMain.newgameplus = false;
		ShowMapVN();
		TitleSong("Mysterious Sim");

		// Background IDs step through 7500 to 7513 in order, one or two Talk lines apiece, with
		// each BG call placed just before the lines it accompanies.
		BG(7500);
		EndFade();
		Talk("", "Twas the night before Christmas, when all through R'lyeh, not a creature was fighting, no one in a fray.");
		BG(7501);
		Talk("", "No stockings were hung by the chimney with care, they all had been naughty, no St. Nicholas there.");
		BG(7502);
		Talk("", "Cthulhu was nestled all snug in non-euclidean space, with visions of destruction lighting up his cold face.");
		BG(7503);
		Sound("PresentFalls");
		Talk("", "When out on the altar, there arose such a clatter, that Cthulhu toppled out of bed to see what was the matter.");
		BG(7504);
		Talk("Cthulhu Angry", "There shall be no more poetry in MY game, narrator.");
		Talk("", "I promise nothing.");
		BG(7505);
		Talk("Cthulhu Surprise", "But what's this? A present? From Santa? This cannot be. Goodness knows I've been anything but good this year.");
		Talk("", "And yet, it WAS a present and it did have a tag indicating that it was from Santa.");
		BG(7506);
		Talk("", "Cthulhu opens the present.");
		BG(7507);
		Sound("LosePower");

		Talk("Cthulhu Angry", "Yeaaaaargh! What foul sorcery is this?");
		BG(7508);
		Talk("", "A dark mist envelops Cthulhu, stripping his power away from him.");
		Talk("Cthulhu Angry", "Not my power! That's one of my favorite things!");
		BG(7509);
		Talk("Cthulhu Worry", "Without my power, how am I supposed to destroy the world? No! This shall not stand!");
		BG(7510);
		Talk("Cthulhu Angry", "I shall have my revenge. I will not rest until the blood of Santa adorns my blade.");
		Talk("", "Excuse me, but I do believe this is a family friendly game.");
		BG(7511);
		Talk("Cthulhu Cocky", "Do I look family friendly to you?");
		Talk("", "Plus the game is literally called \"Cthulhu Saves Christmas.\"");
		BG(7512);
		Talk("Cthulhu Happy", "And save it I shall! Santa has lost his marbles. He must be stopped!");
		BG(7513);
		Talk("Cthulhu Laugh", "To the surface world! My quest for vengeance begins!");

		// The map change to Beach1 and ShowMap sit between StartFade and EndFade, and EndVN comes
		// last, after the map is already showing.
		StartFade();
		FixVNMenu();
		SwitchMap("Beach1",46);
		ShowMap();
		EndFade();
		EndVN();
	}
	
	public void MeetCrystal()
	{
		//blank screen, show map and then start talking
		BG(13);
		// Scenes that begin on the map call BG(13) and ShowMapVN before their first Talk, as
		// MeetCrystal, AdventurerTutorial, InsanityUniteTutorial and JackFrostBattle all do here.
		ShowMapVN();

		Talk("", "On the beachy shore bordered by the cliffs of insanity, Cthulhu spots a maiden beset by horrible monsters.");
		Talk("", "A tutorial battle approaches!");

		Talk("", "Basic Tutorial 1! Recharge! Items! Hyper!");
		// Tutorial backgrounds 7600 to 7604 advance in step with the tutorial lines.
		BG(7600);
		Talk("", "Most character abilities can be used once and then they're disabled. Use a defend command like Rest to recharge your character abilities!");
		BG(7601);
		Talk("", "Items are shared by the party. They are recharged at the start of battle, but cannot be recharged mid-battle.");
		BG(7602);
		Talk("", "Characters gain a Hyper Point each turn. When a character reaches their max hyper amount, they go into Hyper Mode!");
		BG(7603);
		Talk("", "In Hyper mode, abilities are enhanced. They may deal more damage, have more targets, or other bonuses.");
		BG(7604);
		Talk("", "Plan ahead and make sure you have a powerful ability ready to take advantage of Hyper Mode!");
		// EndTalk closes the dialogue before Battle(0); every line after Battle(0) is the
		// post-battle half of the same scene.
		EndTalk();
		Battle(0);
		
		// Story(76) matches this scene's ID in TestEvents, and it comes before MapStuff(0),
		// ShowMap2 and EndFade.
		Story(76);
		MapStuff(0);
		ShowMap2();
		EndFade();
		Talk("Crystal Grin", "Thank you!");
		Talk("Crystal Surprise", "Oh my gingerbread! You're Cthulhu, right?");
		Talk("Cthulhu Cocky", "Just look at me. These tentacles & wings don't lie!");
		Talk("Crystal Pensive", "I know granting boons is not in your nature, but I'm sure yule make an exception for me. I need your help!");
		Talk("Cthulhu Thinking", "Hard pass.");
		Talk("Crystal Certain", "Don't get your tinsel in a twist! I just need a teensy, tiny favor and I'll be sure to make it worth your while.");
		Talk("Cthulhu Unsure", "I doubt that, but continue.");
		Talk("Crystal Laugh", "I am the Snow Maiden, Crystal Claus, defender of the winter highlands and spreader of holiday joy.");
		Talk("Crystal Certain", "I need your help to rescue my grandfather, Santa Claus.");
		Talk("Cthulhu Laugh", "You're kidding, right?");
		Talk("", "Have you seen the title of this videogame? She's not kidding.");
		Talk("Crystal Sad1", "The League of Christmas Evil has kidnapped Santa Claus.");
		Talk("Cthulhu Cocky", "So pay the ransom fee and be done.");
		Talk("Crystal Angry2", "They don't want money, they want Santa out of the way, so they can take over the holiday for themselves.");
		Talk("Crystal Concern2", "They have been sending anti-presents, packages that when opened give the recipient the opposite of what they most desire.");
		Talk("Cthulhu Worry", "That must be why I felt my power draining.");
		Talk("Crystal Distraught", "If they were powerful enough to kidnap Santa, they must be packing some serious firepower.");
		Talk("Crystal Sly", "And since your name is literally in the title, you have to be super strong, right?");
		Talk("Cthulhu Happy", "True! I am indeed mighty even when operating at less than optimal levels!");
		Talk("Crystal Smile2", "If you help me rescue Santa, I guarantee that yule be permanently on Santa's good list. No more coal. Actual presents.");
		Talk("Cthulhu Concern", "And if I were to wish for the power to destroy the world?");
		Talk("Crystal Certain", "I'll make sure it's granted.");
		Talk("Cthulhu Thinking", "Really? Santa is going to give me the power to destroy the world? That feels off-brand.");
		Talk("Crystal Grin", "He might have reservations, but I'm sure when I explain to him what happens at the beginning of Cthulhu Saves the World, he'll be fine with it.");
		Talk("Cthulhu Laugh", "You have a deal! I shall save Christmas, only to destroy it! Mwahahahaha!");
		
		// MapStuff(1) follows the dialogue, whereas MapStuff(0) ran before it; the party-joined
		// line and Trophy(8) come after it, and EndVN closes the scene.
		MapStuff(1);
		Talk("", "Cthulhu and Crystal Claus have joined forces!");
		Trophy(8);
		EndVN();
	}

	public void AdventurerTutorial()
	{
		//blank screen, show map and then start talking
		BG(13);
		ShowMapVN();
		
		// Narration only, with backgrounds 7700 to 7704 and no battle; the scene ends with EndVN.
		Talk("", "Basic Tutorial 2! Running! Menu! Save! Encounters!");
		Talk("", "Hold the cancel button while moving to run faster.");
		Talk("", "Or you can go to the Other Settings menu and set running as the default.");
		BG(7700);
		Talk("", "Press the main menu button and you can adjust your equipped abilities, change your equipment, and more!");
		BG(7701);
		Talk("", "Don't forget to save often! The save menu can be found in the system sub-menu (in the main menu).");
		BG(7702);
		Talk("", "While traveling in dangerous areas, the encounter meter will fill up. When full, you'll be attacked!");
		Talk("", "If you press the confirm button quickly when a battle is about to start, you can avoid the battle!");
		BG(7703);
		Talk("", "After defeating a certain number of enemies in a single region, the encounter meter will stop filling up, allowing you to explore freely.");
		Talk("", "You'll also get some bonus XP when you clear out all enemies in an area.");
		BG(7704);
		Talk("", "If you're feeling bloodlusty (or just want more XP), you can start a battle manually from the main menu.");
		Talk("", "Do the bare minimum, destroy everything in sight, or anything in between. The choice is yours!");
		EndVN();
	}

	public void InsanityUniteTutorial()
	{
		//blank screen, show map and then start talking
		BG(13);
		ShowMapVN();

		// Backgrounds 7800 and 7801 go with the two halves of the text, and EndTalk closes the
		// dialogue before Battle(10).
		Talk("", "Basic Tutorial 3! Insanity abilities and unite moves!");
		BG(7800);
		Talk("", "Each character can equip 4 regular abilities and 1 recharge ability. In the remaining 3 slots are your insanity abilities.");
		Talk("", "Insanity abilities aren't chosen. They just pop up randomly from abilities you don't have equipped.");
		Talk("", "As you LV-Up, you'll gain more abilities, including some that only have a chance to appear as insanity abilities.");
		Talk("", "Don't like the current insanity ability set? Whenever you recharge your abilities, the game rerolls for new insanity abilities.");
		BG(7801);
		Talk("", "One more thing! Now that you have 2 characters in your party, you can use unite abilities.");
		Talk("", "Each Unite ability can only be used once per battle and cannot be recharged.");
		Talk("", "Unite abilities start out weak but the longer the battle progresses, the more powerful they become.");
		Talk("Unite abilities gain 10% charge each turn, maxing out at 100% charge on a character's 10th turn.");
		Talk("", "Using a Unite ability while Hyper gives it an extra 20% charge beyond the listed amount. It's like you used it 2 turns later.");
		Talk("", "The extra charge cannot exceed the unite's ability 100% charge cap, but can be used for more powerful unites earlier in the battle.");
		Talk("", "That is all for now. We now return you to your scheduled battle, already in progress.");
		EndTalk();
		Battle(10);
		
		//blank screen, carry on with VN
		BG(13);
		// After Battle(10) the screen returns to BG(13), then EndFade and Random run before EndVN
		// closes the scene.
		EndFade();
		Random();
		EndVN();
	}

	public void JackFrostBattle()
	{
		//blank screen, show map and then start talking
		BG(13);
		ShowMapVN();
	
		// Unlike the other tutorials, this scene opens with story dialogue and only reaches the
		// ailment text partway through; the background 7900 is shown for that text and BG(13)
		// follows it.
		Talk("Crystal Angry2", "Jack Frost! So you're the one who is up to snow good! Release my grandfather!");
		Talk("Jack Frost", "Ho ho ho! The League of Christmas Evil has lived in the shadow of that old coot for far too long! Now it's our time to shine!");
		Talk("Cthulhu Silly", "If by shine, you mean the Japanese word for \"to die\" then you are correct.");
		Talk("Crystal Embarrass", "...");
		Talk("Cthulhu Unsure", "It's a JRPG, you have to admit some of the players are familiar with melodramatic Japanese battle cries.");
		Talk("Jack Frost", "I don't have to admit anything! That's the point! With the big man out of the picture, I'm in charge.");
		Talk("Cthulhu Angry", "You talk big, but this early in the game? There's no way that you have the stats to back that up.");
		Talk("", "Basic Tutorial 4! Ailments!");
		Talk("Cthulhu Laugh", "See! We're not even out of the tutorial yet!");
		Talk("Jack Frost", "I'm a tutorial boss? This cannot be!!");
		Talk("", "Ahem. Where was I?");
		Talk("", "Basic Tutorial 4! Ailments!");
		BG(7900);
		Talk("", "There are 7 ailments - Insanity, Stun, Disarm, Poison, Charm, Enrage, and Vulnerable.");
		Talk("", "The first and most important ailment is Insanity. Make an enemy insane and they'll take more damage from dark attacks and deal slightly more damage.");
		Talk("", "Insanity always succeeds, but other ailments aren't guaranteed. You may need multiple attempts to wear down an enemy's ailment HP.");
		Talk("", "Stun skips a turn. Disarm lowers attack. Poison takes damage each turn. These ailments are easier to inflict when the enemy is sane.");
		Talk("", "Charm attacks allies. Vulnerable lowers defense. Enrage lowers AoE damage and is easily taunted. These ailments are easier to inflict against insane enemies.");
		Talk("", "One last thing! Each time you inflict an ailment on an enemy, the enemy gains \"ailment HP\" for that ailment making it harder to inflict again.");
		BG(13);
		Talk("Cthulhu Cocky", "Zzzzzz... are you done? So boring.");
		Talk("", "I was just doing my job.");
		Talk("Crystal Concern", "Don't be sad, narrator! I'm sure with the power of the tutorial of ailments, we're sure to win this battle!");
		Talk("Jack Frost", "Ho ho ho! Enough tutorializing! Let's fight!");
		// As in MeetCrystal, EndTalk comes just before the battle call, here Battle(1), and the
		// lines after it form the post-battle part of the scene.
		EndTalk();
		Battle(1);
		
		//carry on with VN after the battle
		EndFade();
		Talk("Jack Frost", "I can't believe I lost to a tentacle man and Santa's little brat.");
		Talk("Crystal Evil Grin", "We sleigh-ed you and don't you forget it!");
		Talk("Cthulhu Angry", "Enough idle chat. Tell us about the League of Christmas Evil!");
		Talk("Jack Frost", "Ho, ho, ho! You are too weak to deal with the other seven, I mean, six members of the League of Christmas Evil.");
		Talk("Crystal Distraught", "Tell us which league member has Santa Claus!");
		Talk("Jack Frost", "Never! You're just going to have to interrogate them all yourself.");
		Talk("Cthulhu Sad", "There's no chance that the next league villain we fight has the Claus, is there?");
		Talk("", "The players who spent good money on this game would be rather disappointed if that was the case.");
		Talk("Cthulhu Thinking", "They probably got this game in one of those ten million games for a penny bundles. Let them be disappointed.");
		Talk("Jack Frost", "Since I've been defeated, I might as well give you a tip.");
		Talk("Jack Frost", "You'll never rescue Santa unless you master the power of R'lyehtionships.");
		Talk("Crystal Thinking", "Don't you mean relationships?");
		Talk("Cthulhu Happy", "It's my game. I'm from R'lyeh. The terrible pun stays.");
		Talk("Jack Frost", "Spend time with different people in town to improve your R'lyehtionships and get cool stuff.");
		Talk("Cthulhu Laugh", "I like cool stuff.");
		Talk("Jack Frost", "Defeat the other Christmas League of Evil members, forge lasting R'lyehtionships with others, and you just may rescue Santa.");
		Talk("Cthulhu Cocky", "Whatever. You can't tell me what to do. If I rescue Santa, it'll be on my own terms.");
		Talk("Jack Frost", "What's this feeling?");
		Talk("Jack Frost", "Oh, I see.");
		Talk("Jack Frost", "I'm being summoned away into a different RPG franchise.");
		Talk("Jack Frost", "Heeeee hoooooooooo...");
		
		//set the story flag and give the "you've got a team" trophy
		Story(79);
		// Trophy(0) follows Story(79), the same number as this scene's case in TestEvents.
		Trophy(0);
		Talk("Crystal Laugh", "Now that that's over with, let's head to Christmas Land!");
		// Ends with SwitchEvent(0) rather than EndVN, unlike StartTheGame, MeetCrystal and the two
		// tutorial scenes.
		SwitchEvent(0);
	}
	
	/// <summary>
	/// One line of dialogue followed by NextDay; it has no case in TestEvents.
	/// </summary>
	public void TestTheVN()
	{		
		Talk("Crystal Evil Grin", "I wonder what would happen if I stick his hand in this bowl of water...");
		NextDay();
	}

}
