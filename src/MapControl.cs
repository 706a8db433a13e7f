/*
 * Runs per-map scripting for an overworld scene by watching the party leader's position and story
 * flags. Update finds the leader among twenty sprites and turns its position into integer
 * coordinates. CheckWithinArea tests those coordinates, and scene-keyed switches use it to open
 * doors, start story or RxEvents events, and set flags in the GameController's story array, most
 * of them guarded so they run once. CheckForImmediateMap holds a larger per-scene table that also
 * moves NPCs and doors according to story state. Scene changes go through NextScene, which fades,
 * records the destination on the GameController and walks Sprite0 a step forward. SetTimer sets
 * isbusy, which pauses the automatic checks.
 */
using UnityEngine;

public class MapControl : MonoBehaviour {
	//Changing Scene
	public	int		test;					//Test the Opacity of FadeScreen.
	/// <summary>
	/// Within this class it is cleared only in Start and set by SetTimer. While it is true, Update
	/// skips CheckForAutoMap and the walk-in triggers. The event-target test and the Factory2 check
	/// still run.
	/// </summary>
	public	bool	isbusy;					//Checks if it should be monitoring anything. Lock the player input.
	private	float	timer;					//Gets Timer. for changing maps
	/// <summary>
	/// NextScene fills myscene, startx, starty and scenedirection together. Only myscene is copied
	/// on to GameController.nextscene.
	/// </summary>
	public	string	myscene;				//Next Scene
	public	int		startx;					//Starting position if possible
	public	int		starty;					//Starting position if possible
	public	string	scenedirection;			//Direction the character would be facing.
	private string	traveldirection;
	/// <summary>
	/// Set by SetTarget. While it is true, Update compares the leader's integer position with
	/// targetevent every frame and clears this flag on the first exact match.
	/// </summary>
	public	bool	isevent;
	/// <summary>
	/// Compared for exact equality with the truncated leaderx/leadery, so only whole-number targets
	/// can match. For example, (300,200) matches a leader standing at (300.7,200.2).
	/// </summary>
	public	Vector2	targetevent;
	
	//Access
	private	GameObject	myMain;			//For Accessing Game Control.
	/// <summary>
	/// This is the GameController component on myMain. The many
	/// myMain.GetComponent&lt;GameController&gt;() calls return this same component, so reads and
	/// writes through either reach one story array.
	/// </summary>
	private	GameController		theMain;			//The game engine.
	/// <summary>
	/// Filled in Start from objects named Sprite0 to Sprite19. Update calls
	/// GetComponent&lt;CharSprite&gt; on all twenty every frame, so each must exist by then.
	/// </summary>
	private	GameObject[]		theSprite;			//Every sprite should have its own script for going to direction.
	/// <summary>
	/// Receives Activate calls with event ids from both CheckForImmediateMap and CheckForAutoMap.
	/// </summary>
	private StoryEvents			theEvent;			//Access the story.
	private StoryCheck			theLoadMapCheck;	//Is used to do anything by the MapLoad.
	/// <summary>
	/// Used by the walk-in triggers in Update. Each trigger passes one of this object's events to
	/// NoChoices and then calls StartEvent, in that order.
	/// </summary>
	private	RxEvents			theRxEvent;			//Access Events.
	/// <summary>
	/// Public, but Start overwrites it with the FadeScreen found on FadeOut. The Police5 case reads
	/// its fadeColor alpha.
	/// </summary>
	public	FadeScreen			theFadeScreen;		//FadeScreen For Map Scripts
	
	//Starting Position
	public	int		leader;			//Starting Position.
	/// <summary>
	/// The leader's x position truncated to int. It is refreshed only on frames where the leader's
	/// position differs from lastleader, so between moves it keeps the value from the last move.
	/// </summary>
	public	int		leaderx;		//Starting Position.
	public	int		leadery;		//Starting Position.
	/// <summary>
	/// The leader position recorded at the last refresh of leaderx/leadery. Update resets it to
	/// (-1,-1,-1) to force a refresh on the next frame.
	/// </summary>
	public	Vector3 lastleader;		//When something has moved.
	/// <summary>
	/// Filled in Start from objects named NPC0 to NPC99. GameObject.Find returns null when no such
	/// object exists, and the scene cases index this array directly by number.
	/// </summary>
	public	GameObject[]		theNPC;			//All of the NPCs. useful for figuring out starting position.
	private	TextManager			theText;
	
	/// <summary>
	/// Caches components by object name. GameObject.Find only sees active objects, so GameControl,
	/// MyEvents, FadeOut, MapLoadCheck and MyTextManager must be active when Start runs.
	/// </summary>
	void Start () {
		isbusy = false;
		//find access to main.
		myMain		= GameObject.Find ("GameControl");
		theMain		= GameObject.Find ("GameControl").GetComponent<GameController>();
		theEvent	= GameObject.Find ("MyEvents").GetComponent<StoryEvents>();
		theRxEvent	= GameObject.Find ("MyEvents").GetComponent<RxEvents>();
		theFadeScreen = GameObject.Find ("FadeOut").GetComponent<FadeScreen>();
		theLoadMapCheck	 = GameObject.Find ("MapLoadCheck").GetComponent<StoryCheck>();
		theText = GameObject.Find ("MyTextManager").GetComponent<TextManager>();
		
		// The twenty slots here match the i < 20 sweep in Update that looks for the leader.
		theSprite = new GameObject[20];
		for (int i=0;i<20;i++){
			theSprite[i]=GameObject.Find ("Sprite"+i);
		}
		
		// One hundred slots are reserved. The highest index the scene cases use is 70, and the
		// Nightshade case loops over the first 50.
		theNPC = new GameObject[100];
		for (int i=0;i<100;i++)
		{
			theNPC[i]=GameObject.Find ("NPC"+i);
		}

	}

	public void SetTravelDirection(string direction)
	{
		traveldirection= direction;
	}

	/// <summary>
	/// Arms the arrival check in Update. When the leader's integer position equals (x,y), Update
	/// calls Finish on the StoryCheck attached to this same GameObject and then clears isevent.
	/// </summary>
	public void SetTarget(float x, float y)
	{
		targetevent = new Vector2(x,y);
		isevent = true;
	}
	
	/// <summary>
	/// Forwards a dialogue id to TextManager.ControlDialogue. The GhostCave1 walk-in trigger in
	/// Update uses this method.
	/// </summary>
	public void LetsDialogue(int whichtext)
	{
		
		theText.ControlDialogue (whichtext);
	}
	
	/// <summary>
	/// Sets the GameController's fadecondition to 1 before starting the fade. It then looks up the
	/// FadeScreen on the object named FadeOut again, the same object Start cached as theFadeScreen.
	/// </summary>
	public void FadeOut()
	{
		myMain.GetComponent<GameController>().fadecondition = 1;
		GameObject.Find ("FadeOut").GetComponent<FadeScreen>().FeadeIn();	//Fade Out
	}
	
	/// <summary>
	/// Finds the SoundEffects object on every call and passes the index and volume straight through
	/// to MySoundEffects.
	/// </summary>
	public void PlaySoundEffect(int which, float volume)
	{
		GameObject.Find ("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(which, volume);
	}
	
	/// <summary>
	/// Index-only overload. Most door blocks in CheckForImmediateMap call it with 1 right after
	/// OpenDoor.
	/// </summary>
	public void PlaySoundEffect(int which) {
		GameObject.Find ("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(which);
	}
	
	/// <summary>
	/// Starts a map change. It fades, records where the party should appear and face, hands the
	/// scene name to GameController.nextscene, then walks Sprite0 100 units in the facing
	/// direction. For example, "Left" with Sprite0 at (300,200) gives nextx = -100 and a
	/// RunToTarget target of (200,200).
	/// </summary>
	public void NextScene (string thescene, int x, int y, string direction){								//If Near Something, Could start the Battle or Dialogue or etc
		FadeOut ();																						//Fade Out	
		myscene = thescene;																				//Scene Name
		startx  = x;																					//Scene Starting X position
		starty  = y;																					//Scene Starting Y position
		scenedirection = direction;																		//where will the character will be facing.
		FadeOut ();
		// Only the scene name is pushed to the GameController here. startx, starty and
		// scenedirection stay on this component's public fields.
		myMain.GetComponent<GameController>().nextscene = myscene;
		
		//Moving forward a little.
		int		nextx=0;																					//nextx
		int		nexty=0;																					//nexty	
			//the position change should be 100, else ot would make collider issues.
		switch (direction){
		case ("Up"):	{ nexty = 100;  }
			break;
		case ("Down"):	{ nexty = -100; }
			break;
		case ("Left"):	{ nextx = -100; }
			break;
		case ("Right"):	{ nextx = 100;  }
			break;
		}
		
		// Sprite0 is looked up by name here regardless of which sprite Update chose as leader.
		GameObject.Find ("Sprite0").GetComponent<CharSprite>().RunToTarget(new Vector2(GameObject.Find ("Sprite0").transform.position.x+nextx,GameObject.Find ("Sprite0").transform.position.y+nexty));
	}
	
	/// <summary>
	/// Sets isbusy, which suspends CheckForAutoMap and the walk-in triggers in Update. The timer is
	/// reset to 0 in the same call.
	/// </summary>
	public void SetTimer()
	{
		timer = 0;
		isbusy = true;
	}
	
	//checks if within a particular area.
	private bool CheckWithinArea(int x1,int x2,int y1,int y2){
		// Bounds are inclusive on both axes and are compared with leaderx/leadery as Update last
		// set them. For example, leaderx 500 and leadery 40 against (500,621,0,1000) is inside.
		// With leader at -1 it returns false whatever the stored coordinates are.
		bool conditionok = false;
		if (leader!=-1){
			
			if ( leaderx>= x1 && leaderx <=x2 && leadery>=y1 && leadery<=y2){
				conditionok = true;
			}
			
		}
		return conditionok;
	}
	


	
	/// <summary>
	/// Runs one scene-specific block chosen by GameController.scenename. Blocks read story flags to
	/// move theNPC entries to fixed spots, and open doors found by name once the leader stands
	/// inside a rectangle. Flags from story[90] upward serve as each scene's one-shot door latches,
	/// so the same indices are reused from scene to scene. A scene name with no case does nothing.
	/// </summary>
	void CheckForImmediateMap(){
		switch (myMain.GetComponent<GameController>().scenename){
		case ("Police3"):	//Dave Replaces the Policeman in the background
			if (theMain.story[219]){
				// (-1000,-1000) with z 80 is the spot this file uses to take an NPC off the map,
				// as its own comments on removed NPCs show. The move repeats on every call while
				// the flag holds, so the NPC stays there.
				theNPC[2].transform.position= new Vector3(-1000,-1000, 80);
			}
			break;
		case ("Basement1"):
			// Sets story[90] the first time the leader is anywhere with y up to 893. No door is
			// involved in this scene.
			if (CheckWithinArea (0,1000,0,893) && !myMain.GetComponent<GameController>().story[90]){
				theMain.story[90] = true;
			}
			break;
		case ("Arcade1"):	//Deactivating Iru
			if (theMain.story[229]){
				theNPC[4].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("Lovecraft"):
			if (theMain.story[339]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("GhostTownEntry2"):	//replaces the thug to be in the back of the saloon.
			// NPC0 is placed at the saloon spot only after story[336] is set and before story[337]
			// is set.
			if (theMain.story[336] && !theMain.story[337]){
				theNPC[0].transform.position= new Vector3(212,240, 80);
			}
			break;
		case ("NewRhomuSaloon2"):
			//Activating Kana
			if (theMain.story[226]){
				theNPC[1].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("GehennaWarehouse"):
			// Typical door block: the leader must be in the area, latch story[90] must still be
			// false, and Door0 must exist. The latch is set first, then the door opens and sound 1
			// plays, so later calls in this scene skip the block.
			if (CheckWithinArea(280,419,559,695) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				
				PlaySoundEffect (1);
			}
			break;
		case ("GehennaShelter"):
			//Activating Yodi and removing Althea and Fastur.
			if (myMain.GetComponent<GameController>().story[222]){
				theNPC[13].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (myMain.GetComponent<GameController>().story[107]){
				theNPC[6].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("Ruins1"):
			if (myMain.GetComponent<GameController>().story[233]){
				theNPC[3].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("NuluupBase1"):
			// Two doors with separate latches, 90 and 91. Each rectangle is tested on its own, and
			// their y ranges (217–312 and 432–540) don't overlap, so at most one opens per call.
			if (CheckWithinArea (520,610,217,312) && !myMain.GetComponent<GameController>().story[90] && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			if (CheckWithinArea (532,623,432,540) && !myMain.GetComponent<GameController>().story[91] && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				
				PlaySoundEffect (1);
			}
			break;
		case ("NuluupBase2"):
			if (theMain.story[325]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			}
			
			if (CheckWithinArea (600,690,651,767) && !myMain.GetComponent<GameController>().story[90] && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			if (CheckWithinArea (608,690,385,503) && !myMain.GetComponent<GameController>().story[91] && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (300,380,467,590) && !myMain.GetComponent<GameController>().story[92] && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (305,383,726,849) && !myMain.GetComponent<GameController>().story[93] && GameObject.Find ("Door3")!=null){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NuluupBase3"):
			
			// Five bands spanning x 0–1000 each set NPC3's autoplayanim once, to "1" through "5",
			// under latches 90 to 94. Because leadery is an int, the bands 580–631, 632–702,
			// 703–749, 750–769 and 770–1000 meet without gaps. For example, a leader at y 640 sets
			// "2" if story[91] is still false.
			if (CheckWithinArea (0,1000,580,631) && !myMain.GetComponent<GameController>().story[90]){
				myMain.GetComponent<GameController>().story[90] = true;
				theNPC[3].GetComponent<CharSprite>().autoplayanim = "1";
			}
			if (CheckWithinArea (0,1000,632,702) && !myMain.GetComponent<GameController>().story[91]){
				myMain.GetComponent<GameController>().story[91] = true;
				theNPC[3].GetComponent<CharSprite>().autoplayanim = "2";
			}
			if (CheckWithinArea (0,1000,703,749) && !myMain.GetComponent<GameController>().story[92]){
				myMain.GetComponent<GameController>().story[92] = true;
				theNPC[3].GetComponent<CharSprite>().autoplayanim = "3";
			}
			if (CheckWithinArea (0,1000,750,769) && !myMain.GetComponent<GameController>().story[93]){
				myMain.GetComponent<GameController>().story[93] = true;
				theNPC[3].GetComponent<CharSprite>().autoplayanim = "4";
			}
			if (CheckWithinArea (0,1000,770,1000) && !myMain.GetComponent<GameController>().story[94]){
				myMain.GetComponent<GameController>().story[94] = true;
				theNPC[3].GetComponent<CharSprite>().autoplayanim = "5";
			}
			
			// NPC0 is moved away only while story[261] is set and story[95] is not. Nothing in
			// this case sets story[95].
			if (myMain.GetComponent<GameController>().story[261] && !myMain.GetComponent<GameController>().story[95]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);	
			}
			break;
		case ("WaterfallOutside2"):
			// This block has no latch, so story[320] is set again on every call while the leader's
			// y is 375 or less.
			if (CheckWithinArea (0,1000,0,375)){
				myMain.GetComponent<GameController>().story[320] = true;
			}
			break;
		case ("WaterfallOutside1"):
			if (theMain.story[208]){
				theNPC[2].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("NuluupBonusBase1"):
			if (myMain.GetComponent<GameController>().story[220]){
				theNPC[10].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("BasePlot"):
			// Inverse form: each NPC is moved away while its story flag is still false. Setting
			// the flag is what lets that NPC stay in place.
			if (!myMain.GetComponent<GameController>().story[202]){
				theNPC[4].transform.position = new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[203]){
				theNPC[8].transform.position = new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[207]){
				theNPC[6].transform.position = new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[208]){
				theNPC[2].transform.position = new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[209]){
				theNPC[9].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("RhomuBonusSwampForest1"):
			if (myMain.GetComponent<GameController>().story[221]){
				theNPC[8].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("GhostTown1"):
			// No area test here. While story[312] is false, Door3 is moved off the map once, under
			// latch 90, instead of being opened.
			if (!myMain.GetComponent<GameController>().story[312] && !myMain.GetComponent<GameController>().story[90]&& GameObject.Find ("Door3")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door3").transform.position= new Vector3(-1000,-1000, 80);
			}
			break;
		case ("Hive1"):
			if (CheckWithinArea (430,580,428,560) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (97,174,290,416) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (853,919,298,409) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			// Door3 opens once story[291] is set. Its latch is story[288] rather than one from the
			// 90s range, and there is no area test and no sound.
			if (myMain.GetComponent<GameController>().story[291] && !myMain.GetComponent<GameController>().story[288]){
				myMain.GetComponent<GameController>().story[288] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
			}
			break;
		case ("Hive2"):
			// Leaves exactly one of story[296], story[297] and story[298] true. 298 outranks 297,
			// and 296 is the fallback. For example, with 297 and 298 both true, 296 and 297 are
			// cleared and only 298 stays; with none true, 296 is set.
			if (myMain.GetComponent<GameController>().story[298]){
				myMain.GetComponent<GameController>().story[296] = false;
				myMain.GetComponent<GameController>().story[297] = false;
			} else if (myMain.GetComponent<GameController>().story[297]){
				myMain.GetComponent<GameController>().story[296] = false;
				myMain.GetComponent<GameController>().story[298] = false;
			} else {
				myMain.GetComponent<GameController>().story[296] = true;
				myMain.GetComponent<GameController>().story[297] = false; 
				myMain.GetComponent<GameController>().story[298] = false;
			}
			
			if (CheckWithinArea (460,600,887,1000) && !myMain.GetComponent<GameController>().story[90] && GameObject.Find ("Door9")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door9").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("Hive4C"):
			// Two mirrored pairs. While story[303] holds and story[305] does not, story[308] is
			// set on every call and Door0 is moved to a fixed spot once under latch 90. Flags 304,
			// 306 and 309 with Door1 under latch 91 work the same way.
			if (myMain.GetComponent<GameController>().story[303] && !myMain.GetComponent<GameController>().story[305]){
				myMain.GetComponent<GameController>().story[308] = true;
				if (!myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
					myMain.GetComponent<GameController>().story[90] = true;
					GameObject.Find ("Door0").transform.position= new Vector3(595,485, 80);
				}
			}
			
			if (myMain.GetComponent<GameController>().story[304] && !myMain.GetComponent<GameController>().story[306]){
				myMain.GetComponent<GameController>().story[309] = true;
				if (!myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
					myMain.GetComponent<GameController>().story[91] = true;
					GameObject.Find ("Door1").transform.position= new Vector3(412,485, 80);
				}
			}
			break;
		case ("Hive4A2"):
			// Same pattern as one Hive4C pair: story[310] is set while 300 holds and 307 doesn't,
			// and Door0 is moved once under latch 90.
			if (myMain.GetComponent<GameController>().story[300] && !myMain.GetComponent<GameController>().story[307]){
				myMain.GetComponent<GameController>().story[310] = true;
				if (!myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
					myMain.GetComponent<GameController>().story[90] = true;
					GameObject.Find ("Door0").transform.position= new Vector3(820,720, 80);
				}
			}
			break;
		case ("Hive5"):
			if (CheckWithinArea (508,617,880,1000) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("Hive6"):
			//Activate Lannie
			if (myMain.GetComponent<GameController>().story[287]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("Swamp2"):
			if (CheckWithinArea (216,275,108,210) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("Swamp4"):
			// Door0 opens once both story[285] and story[286] are set, latched by story[280], with
			// no area test.
			if (!myMain.GetComponent<GameController>().story[280] && myMain.GetComponent<GameController>().story[285] && myMain.GetComponent<GameController>().story[286]){
				myMain.GetComponent<GameController>().story[280] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
			}
			break;
		case ("NuluupOrsonOffice"):
			if (myMain.GetComponent<GameController>().story[202]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("NuluupGovt"):	//Monkey Head Being Eaten
			// While story[319] is set and story[266] is not, NPC6 gets the "Dead" animation, and
			// NPC6, NPC11 and NPC12 are moved to fixed spots. NPC6 is placed at z 90, the other
			// two at z 80.
			if (myMain.GetComponent<GameController>().story[319] && !myMain.GetComponent<GameController>().story[266]){
				theNPC[6].GetComponent<CharSprite>().autoplayanim = "Dead";
				theNPC[6].transform.position= new Vector3(812,451, 90);
				//des's hand
				theNPC[11].transform.position= new Vector3(825,428, 80);
				//zika's hand
				theNPC[12].transform.position= new Vector3(800,428, 80);
			}
			break;
		case ("NuluupBonusFastFood"):
			if (myMain.GetComponent<GameController>().story[230]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			}
			if (CheckWithinArea (474,565,305,430) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
			
				PlaySoundEffect (1);
			}
			break;
		case ("NuluupCity1"):
			if (CheckWithinArea (74,167,132,200) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (310,410,192,320) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (628,708,219,340) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (876,970,138,300) && !myMain.GetComponent<GameController>().story[93]  && GameObject.Find ("Door3")!=null){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (140,210,593,1000) && !myMain.GetComponent<GameController>().story[94]  && GameObject.Find ("Door4")!=null){
				myMain.GetComponent<GameController>().story[94] = true;
				GameObject.Find ("Door4").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (450,587,840,1000) && !myMain.GetComponent<GameController>().story[95]  && GameObject.Find ("Door5")!=null){
				myMain.GetComponent<GameController>().story[95] = true;
				GameObject.Find ("Door5").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NuluupCity2"):
			if (CheckWithinArea (136,226,185,320) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();

				PlaySoundEffect (1);
			}
			if (CheckWithinArea (394,483,196,320) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (314,390,650,1000) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NuluupCity3"):
			if (CheckWithinArea (224,309,255,1000) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NuluupCity4")://Activating Sapphire
			if (myMain.GetComponent<GameController>().story[231]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("NuluupFastFood"):
			if (!myMain.GetComponent<GameController>().story[90]){
				// The hatch opens once, either when story[274] and story[275] are both set or when
				// story[273] is false. The latch is set only when DoorInvestigate is found, so a
				// missing object leaves the check armed for later calls.
				if ((theMain.GetComponent<GameController>().story[274] && theMain.GetComponent<GameController>().story[275]) || !theMain.story[273]){
					if (GameObject.Find ("DoorInvestigate")!=null){//remove the back hatch
						myMain.GetComponent<GameController>().story[90] = true;
						GameObject.Find ("DoorInvestigate").GetComponent<SpriteObstruct>().OpenDoor();
					}
				}
			}
			break;
		case ("NuluupHotel1"):
			// Door0 in this scene uses latch story[92] instead of 90, and it also needs
			// story[271].
			if (CheckWithinArea (242,319,178,1000) && myMain.GetComponent<GameController>().story[271]&& !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NuluupPolice"):
			// Door0 here also needs story[266]. Doors 1 and 2 depend only on their areas and
			// latches.
			if (CheckWithinArea (440,520,120,224) && myMain.GetComponent<GameController>().story[266] && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			if (CheckWithinArea (426,520,580,690) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (642,730,636,743) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NuluupShrine1"):
			if (myMain.GetComponent<GameController>().story[232]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			}
			
			if (CheckWithinArea (240,322,204,1000) && !myMain.GetComponent<GameController>().story[90] && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("Camp"):
			if (myMain.GetComponent<GameController>().story[228]){
				theNPC[10].transform.position = new Vector3(-1000,-1000, 80);
			}
			// Door0 additionally needs story[252]. The other four doors in this scene depend only
			// on area and latch.
			if (CheckWithinArea (150,305,206,300) && myMain.GetComponent<GameController>().story[252] && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (526,660,585,747) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
			
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (370,508,444,583) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (600,1000,400,540) && !myMain.GetComponent<GameController>().story[93]  && GameObject.Find ("Door3")!=null){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			if (CheckWithinArea (539,1000,257,411) && !myMain.GetComponent<GameController>().story[94]  && GameObject.Find ("Door4")!=null){
				myMain.GetComponent<GameController>().story[94] = true;
				GameObject.Find ("Door4").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("LasRocasAboveGroundInside"):
			if (CheckWithinArea (532,676,674,1000) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			if (CheckWithinArea (308,411,772,1000) && !myMain.GetComponent<GameController>().story[93]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NewRhomuLasRocas"):
			// On the first call with story[203] false, the flag is set and story event 400 starts,
			// before the door check runs.
			if (!theMain.story[203]){
				theMain.story[203] = true;
				theEvent.Activate (400);
			}
			if (CheckWithinArea (135,279,736,1000) && !myMain.GetComponent<GameController>().story[90]   && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NewRhomuLasRocasBefore"):
			if (CheckWithinArea (135,279,736,1000) && !myMain.GetComponent<GameController>().story[90]   && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("LasRocasUndergroundInside"):
			if (CheckWithinArea (417,533,631,1000) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NewRhomuLasRocasSubway"):
			if (CheckWithinArea (470,590,660,1000) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			// Sets story[92] on every call while the leader's y is 692 or less. The Door0 check
			// above uses a different latch, story[90].
			if (CheckWithinArea (0,1000,0,692)){	//Ships Trip of Dream is gone
				theMain.story[92] = true;
			}
			break;
		case ("Subway1"):
			// Door0 also needs story[183], which the LasRocasUndergroundOutside case sets.
			if (CheckWithinArea (470,590,660,1000) && myMain.GetComponent<GameController>().story[183] && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (0,1000,0,692)){
				theMain.story[92] = true;
			}
			break;
		case ("Base1"):
			// The derived flags are set first (216 from 16, 235 from 74, and 225 from 81 together
			// with 262), so the move-away checks further on already see them in the same call.
			// RecruitTrophy is called on every call while 81 and 262 both hold.
			if (myMain.GetComponent<GameController>().story[16]){
				myMain.GetComponent<GameController>().story[216] = true;
			}
			
			if (myMain.GetComponent<GameController>().story[74]){
				myMain.GetComponent<GameController>().story[235] = true;
			}
			
			if (myMain.GetComponent<GameController>().story[81] && myMain.GetComponent<GameController>().story[262]){
				myMain.GetComponent<GameController>().story[225] = true;
				theMain.RecruitTrophy();
			}
			
			if (!myMain.GetComponent<GameController>().story[225]){
				theNPC[21].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[216]){
				theNPC[23].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[217]){
				theNPC[24].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[221]){
				theNPC[25].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (myMain.GetComponent<GameController>().story[262]){
				theNPC[20].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[207]){
				theNPC[19].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[222]){
				theNPC[26].transform.position= new Vector3(-1000,-1000, 80);
			}
			
			break;
		case ("Jungle4"):
			// Both objects are made invisible only while the shadow is still visible, so the calls
			// don't repeat once it has been hidden.
			if (myMain.GetComponent<GameController>().story[7] && GameObject.Find ("Spaceship Shadow")!=null && GameObject.Find ("Spaceship Shadow").GetComponent<Visible>().isvisible){
				GameObject.Find ("Spaceship Shadow").GetComponent<Visible>().MakeInvisible();
				GameObject.Find ("Launch Spaceship").GetComponent<Visible>().MakeInvisible();
			}
			break;
		case ("Lab5-2"):
			if (theMain.story[50]){
				GameObject.Find ("NPC0").transform.position= new Vector3(-1000,-1000, 80);
			}
			break;
			
		case ("Agency1"):	//Makeing the poster and Hareton disappear.
			if (theMain.story[47]){
				theNPC[35].transform.position = new Vector3(-1000,-1000, 80); //jumping flyer
				theNPC[36].transform.position = new Vector3(-1000,-1000, 80); //hareton
			}
			break;
		case ("Rebel1"):	//Removes the rebels.
			if (myMain.GetComponent<GameController>().story[157]){
				theNPC[68].transform.position = new Vector3(-1000,-1000, 80);
				theNPC[69].transform.position = new Vector3(-1000,-1000, 80);
				theNPC[70].transform.position = new Vector3(-1000,-1000, 80);		
			}
			break;
		case ("RebelBarrier1"):	//Removes the rebels.
			// Neither story[163] nor story[164] set: both NPC0 and NPC1 go. Both set: only NPC0
			// goes. Exactly one set: only NPC1 goes. The branch order matters because the both-set
			// case would also pass the final or-test.
			if (!myMain.GetComponent<GameController>().story[163] && !myMain.GetComponent<GameController>().story[164]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
				theNPC[1].transform.position = new Vector3(-1000,-1000, 80);
			} else if (myMain.GetComponent<GameController>().story[163] && myMain.GetComponent<GameController>().story[164]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			} else if (myMain.GetComponent<GameController>().story[163] || myMain.GetComponent<GameController>().story[164]){
				theNPC[1].transform.position = new Vector3(-1000,-1000, 80);
			}
			
			break;
		case ("RebelBarrier2"):
			// Both RebelBarrier2 and RebelBarrier3 clear winbattle[58] every time their block
			// runs.
			theMain.winbattle[58] = false;
			break;
		case ("RebelBarrier3"):
			theMain.winbattle[58] = false;
			break;
		case ("WorldAraenu1"):
			
			// Raises chapter to 4 when it is 3 or less and leaves higher chapters alone. For
			// example, 2 becomes 4 and 5 stays 5.
			if (theMain.chapter <= 3){
				theMain.chapter = 4;
			}
			
			if (!myMain.GetComponent<GameController>().story[256]){
				theNPC[0].transform.position= new Vector3(-1000,-1000, 80);
			}
			
			//OH! case for ender monologue.
			if (myMain.GetComponent<GameController>().story[145]){
				myMain.GetComponent<GameController>().story[334] = true;
			}
			
			
			
			
			
			//Activates the story thankfully played out in endgame.
			if (myMain.GetComponent<GameController>().story[256]){
				myMain.GetComponent<GameController>().story[143] = true;
			}
			
			//stops the game if you disobbey the cop while Ava is leaving.
			if (theMain.storyint[5]==2 && theMain.story[256]){
				// Only the value 2 moves to 3, and only while story[256] holds. Other values of
				// storyint[5] are left as they are.
				theMain.storyint[5]=3;
			}
			
			if (theMain.story[109] && theMain.story[262]){	//Activate Egbert's Problem.
				theMain.story[107] = true;
			}
			break;
		// Statement for statement the same as the Gehenna1 case that follows. The two scene names
		// behave alike only while both copies match.
		case ("Gehenna1-2"):
			
			if (theMain.story[256]){//activate Ava
				theMain.story[111] = true;
			}
			
			//Activate four crossing eyes
			if (theMain.story[227]){
				theNPC[21].transform.position = new Vector3(-1000,-1000, 80);
			}
			
			
			if (theMain.story[256]){
				theNPC[17].transform.position= new Vector3(-1000,-1000, 80);
				theNPC[18].transform.position= new Vector3(-1000,-1000, 80);
				theNPC[33].transform.position= new Vector3(-1000,-1000, 80);
			}
			
			
			
			if (CheckWithinArea (820,882,507,600) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (340,395,313,500) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			// Door2 needs the area, then either story[132] false or story[256] true, then latch
			// story[92] and the door object. The nested ifs test these in that order.
			if (CheckWithinArea (825,895,130,300)){
				if (!myMain.GetComponent<GameController>().story[132] || myMain.GetComponent<GameController>().story[256]){
					if (!myMain.GetComponent<GameController>().story[92] && GameObject.Find ("Door2")!=null){
						myMain.GetComponent<GameController>().story[92] = true;
						GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
						PlaySoundEffect (1);
					}
				}
			}
			
			if (CheckWithinArea (490,580,765,880) && !myMain.GetComponent<GameController>().story[93]  && GameObject.Find ("Door3")!=null){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			// Door4 also requires storyint[3] to equal exactly 4 and story[256] to be set.
			if (CheckWithinArea (100,170,168,300) && theMain.storyint[3]==4 && theMain.story[256] && !myMain.GetComponent<GameController>().story[94]  && GameObject.Find ("Door4")!=null){
				myMain.GetComponent<GameController>().story[94] = true;
				GameObject.Find ("Door4").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("Gehenna1"):
			
			if (theMain.story[256]){//activate Ava
				theMain.story[111] = true;
			}
			
			
			//Activate four crossing eyes
			if (theMain.story[227]){
				theNPC[21].transform.position = new Vector3(-1000,-1000, 80);
			}
			
			
			if (theMain.story[256]){
				theNPC[17].transform.position= new Vector3(-1000,-1000, 80);
				theNPC[18].transform.position= new Vector3(-1000,-1000, 80);
				theNPC[33].transform.position= new Vector3(-1000,-1000, 80);
			}
			
			
			
			if (CheckWithinArea (820,882,507,600) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (340,395,313,500) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			if (CheckWithinArea (825,895,130,300)){
				if (!myMain.GetComponent<GameController>().story[132] || myMain.GetComponent<GameController>().story[256]){
					if (!myMain.GetComponent<GameController>().story[92] && GameObject.Find ("Door2")!=null){
						myMain.GetComponent<GameController>().story[92] = true;
						GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
						PlaySoundEffect (1);
					}
				}
			}
			
			if (CheckWithinArea (490,580,765,880) && !myMain.GetComponent<GameController>().story[93]  && GameObject.Find ("Door3")!=null){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			if (CheckWithinArea (100,170,168,300) && theMain.storyint[3]==4 && theMain.story[256] && !myMain.GetComponent<GameController>().story[94]  && GameObject.Find ("Door4")!=null){
				myMain.GetComponent<GameController>().story[94] = true;
				GameObject.Find ("Door4").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("Nightshade"):
			if (theMain.story[218]){
				theNPC[32].transform.position = new Vector3(-1000,-1000, 80);
			}
			
			//Ava activation stuff
			if (theMain.story[256]){	//if it's the right choice.
				if (!theMain.story[98] && GameObject.Find ("Door3")!=null){
					GameObject.Find ("Door3").GetComponent<SpriteObstruct>().isactive = false;	//turn off Door3 if it's off.
				}
				
				if (theMain.story[111] && GameObject.Find ("Door2")!=null){
					GameObject.Find ("Door2").GetComponent<SpriteObstruct>().isactive = true;	//turn on Door2 if it's off.
					theMain.story[111] = false;
				}
				
				theNPC[17].transform.position= new Vector3(-1000,-1000, 80);			//Stop Showing Ellis
				theNPC[25].transform.position= new Vector3(-1000,-1000, 80);			//show kossuu later
				theNPC[34].transform.position= new Vector3(-1000,-1000, 80);			//Show Madoka & Sophie Later
				theNPC[35].transform.position= new Vector3(-1000,-1000, 80);			//Show Madoka & Sophie Later
				theNPC[37].transform.position= new Vector3(-1000,-1000, 80);			//Activate Miranda
			} 
			
			
			//Starts with Kossuu, Madoka, Sophie, and miranda get playeered. other days, activate Fire
			if (!theMain.story[111]){
				theMain.story[97] = true;									//Fire day on other day.
			} else {
				// One-time branch guarded by story[97]. When story[132] is false, NPC0 to NPC49
				// are all moved away first, then four NPCs are placed back at fixed spots with
				// facings 2, 2, 8 and 8.
				if (!theMain.story[97]){	//one time thing. Play Fire Day
					
					if (!theMain.story[132]){				//change place.
						for (int i=0;i<50;i++){
							theNPC[i].transform.position = new Vector3(-1000,-1000, 80);	//Stop Showing Fire
						}
						theNPC[25].transform.position= new Vector3(595,787, 80);			//show kossuu later
						theNPC[34].transform.position= new Vector3(605,747, 80);			//Show Madoka
						theNPC[35].transform.position= new Vector3(602,780, 80);			//Show Sophie
						theNPC[37].transform.position= new Vector3(672,801, 80);			//Activate Miranda
						theNPC[25].GetComponent<CharSprite>().facing= 2;
						theNPC[34].GetComponent<CharSprite>().facing= 2;
						theNPC[35].GetComponent<CharSprite>().facing= 8;
						theNPC[37].GetComponent<CharSprite>().facing= 8;
					}
					// Guarded by Find, so a scene without an NPC39 object is left alone.
					if (GameObject.Find ("NPC39")!=null){
						theNPC[39].transform.position = new Vector3(-1000,-1000, 80);	//NPC39 is removed
					}
					
					theMain.story[97] = true;									//Activate Fire Day
				}
				
				
				
				
				// Runs on every call while story[111] is set and story[132] is false, not only on
				// the one-time pass.
				if (!theMain.story[132] && GameObject.Find ("Door3")!=null){		//Make the door uncloseable.
					GameObject.Find ("Door3").GetComponent<SpriteObstruct>().ClosedDoor();
					
				}
			}
			
			
			// Door1 here uses latch story[91]. Nightshade has no Door0 block.
			if (CheckWithinArea (620,685,745,900) && !myMain.GetComponent<GameController>().story[91] && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("Slums2"):
			// One pass under story[90] while winbattle[42] is false. With storyint[5] equal to 2,
			// NPC5 is placed at (813,438). Any other value moves NPC5 away and sets its battle
			// field to 1.
			if (!theMain.winbattle[42] && !theMain.story[90]){
				theMain.story[90] = true;
				if (theMain.storyint[5]==2){
					GameObject.Find ("NPC5").transform.position= new Vector3(813,438, 80);
				} else {
					GameObject.Find ("NPC5").transform.position= new Vector3(-1000,-1000, 80);
					GameObject.Find ("NPC5").GetComponent<CharSprite>().battle = 1;
				}
			}
			
			break;
		case ("Police5"):
			// Door0 opens on the first call where the cached FadeScreen's fadeColor alpha is 0.5
			// or lower, under latch 90.
			if (!myMain.GetComponent<GameController>().story[90] && GameObject.Find ("Door0")!=null && theFadeScreen.fadeColor.a<=0.5f){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}

			break;
		case ("Festival1"):
			
			// NPC2 is placed only in the window after story[147] and before story[151]. Otherwise
			// it is moved away on every call.
			if (theMain.story[147] && !theMain.story[151]){		//recently got Toriel Festival flyer.
				theNPC[2].transform.position= new Vector3(95,290, 80);
			} else {
				theNPC[2].transform.position= new Vector2(-1000,-1000);	//remove her permenantly.
			}
			
			if (theMain.story[153]){				//drinking beer throwing party
				theNPC[62].transform.position = new Vector3(-1000,-1000, 80);	//NPC62 is removed
			}
			
			if (theMain.story[256]){
				theNPC[39].transform.position = new Vector3(-1000,-1000, 80);	//NPC39 is removed
				theNPC[52].transform.position = new Vector3(-1000,-1000, 80);	//NPC52 is removed
				theNPC[57].transform.position = new Vector3(-1000,-1000, 80);	//NPC57 is removed
				theNPC[59].transform.position = new Vector3(-1000,-1000, 80);	//NPC59 is removed
				theNPC[60].transform.position = new Vector3(-1000,-1000, 80);	//NPC60 is removed
			}
			
			if (theMain.story[217]){
				theNPC[58].transform.position= new Vector3(-1000,-1000, 80);
			}
			
			
			break;
			
		case ("GhostCave3"):	//Under the river water! Activate the Chest and Evo7's Machine!
			// Sets story[360], which the GhostCave4 case reads, and latches itself with story[95].
			if (myMain.GetComponent<GameController>().story[260] && !myMain.GetComponent<GameController>().story[95]){
				myMain.GetComponent<GameController>().story[360] = true;
				myMain.GetComponent<GameController>().story[95] = true;
			}
			break;
		case ("GhostCave4"):	//Completely basement thing. No Mecha soul Needed.
			//Makes Evo7 disappear.
			if (myMain.GetComponent<GameController>().story[360] && !myMain.GetComponent<GameController>().story[90]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
				myMain.GetComponent<GameController>().story[90] = true;
			}
			break;
			
		case ("Mecha5Inside"):
			if (CheckWithinArea (65,165,175,200) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();	//remove the back tube door
				PlaySoundEffect (1);
			}
			break;
		case ("Mecha7Inside"):
			if (CheckWithinArea (96,209,145,300) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();	//remove the back tube door
				PlaySoundEffect (1);
			}
			break;
		case ("Mecha8Inside"):
			if (CheckWithinArea (86,211,151,300) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();	//remove the back tube door
				PlaySoundEffect (1);
			}
			break;
		case ("BaseDungeon2"):
			if (CheckWithinArea (573,683,511,620) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("BaseDungeon3"):
			if (theMain.GetComponent<GameController>().story[175]){
				theNPC[0].transform.position = new Vector3(-1000,-1000, 80);
			}
			break;
		case ("BaseDungeon4"):
			if (theMain.GetComponent<GameController>().story[172]){
				// NPC4 is put at (879,708) on every call while story[172] holds.
				theNPC[4].transform.position = new Vector3(879,708, 80);
			}
			break;
		case ("BaseStore"):
			if (CheckWithinArea (100,183,125,193) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (331,448,165,1000) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("Base2"):
			// Same inverse pattern as BasePlot: each NPC stays only once its flag is set.
			if (!myMain.GetComponent<GameController>().story[223]){
				theNPC[13].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[227]){
				theNPC[14].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[229]){
				theNPC[15].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[230]){
				theNPC[16].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[233]){
				theNPC[18].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[218]){
				theNPC[20].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[219]){
				theNPC[21].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[202]){
				theNPC[9].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[203]){
				theNPC[12].transform.position= new Vector3(-1000,-1000, 80);
			}
			
			
			if (CheckWithinArea (573,683,511,620) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			// Door0 here also needs story[170], and its latch is story[90].
			if (CheckWithinArea (219,313,464,540) && myMain.GetComponent<GameController>().story[170] && !myMain.GetComponent<GameController>().story[90]){
				//transport upstairs
				myMain.GetComponent<GameController>().story[90] = true;
				//activate door 0
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (844,945,501,581) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			// Elevator B re-arm: story[95] is set whenever story[169] holds and the leader's y is
			// 530 or less. The next block fires in x 580–680, y 575–1000, clears story[95] and
			// opens the menu. For example, (600,500) arms it and moving to (600,600) triggers it
			// once; it won't fire again until the leader returns below y 531.
			if (CheckWithinArea (0,1000,0,530) && myMain.GetComponent<GameController>().story[169]){
				myMain.GetComponent<GameController>().story[95] = true;
			}
			if (CheckWithinArea (580,680,575,1000) && myMain.GetComponent<GameController>().story[169] && myMain.GetComponent<GameController>().story[95]){	//Start Elevator B!
				myMain.GetComponent<GameController>().story[95] = false;
				myMain.GetComponent<GameController>().StartStartElevatorMenuB();
			}
			
			break;
		case ("Base3"):
			// Same inverse hiding as Base2, each NPC kept only once its flag is set.
			if (!myMain.GetComponent<GameController>().story[224]){
				theNPC[9].transform.position= new Vector3(-1000,-1000, 80);
				
			}
			if (!myMain.GetComponent<GameController>().story[226]){
				theNPC[10].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[228]){
				theNPC[11].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[231]){
				theNPC[12].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[232]){
				theNPC[13].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[235]){
				theNPC[14].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[220]){
				theNPC[16].transform.position= new Vector3(-1000,-1000, 80);
			}
			if (!myMain.GetComponent<GameController>().story[208]){
				theNPC[7].transform.position= new Vector3(-1000,-1000, 80);
			}
			
			
			if (CheckWithinArea (465,542,469,520) && !myMain.GetComponent<GameController>().story[90]){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (310,400,250,350) && !myMain.GetComponent<GameController>().story[91]){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (485,580,280,375) && myMain.GetComponent<GameController>().story[167] && !myMain.GetComponent<GameController>().story[92]){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (163,260,505,590) && myMain.GetComponent<GameController>().story[168] && !myMain.GetComponent<GameController>().story[93]){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			// Same re-arm pattern for elevator C with story[94]: it arms anywhere in x 0–285, y
			// 0–533 and fires in x 163–260, y 563–650. The y ranges don't overlap, so the leader
			// must walk back to y 533 or below before it can fire again.
			if (CheckWithinArea (0,285,0,533)){
				myMain.GetComponent<GameController>().story[94] = true;
			}
			if (CheckWithinArea (163,260,563,650) && myMain.GetComponent<GameController>().story[94]){		//Start Elevator C!
				myMain.GetComponent<GameController>().story[94] = false;
				myMain.GetComponent<GameController>().StartStartElevatorMenuC();
			}
			break;
		case ("NewRhomuMain"):
			if (CheckWithinArea (537,665,826,1000) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			// Doors 1 to 3 also need story[180]. Doors 0, 4 and 5 need only their area and latch.
			if (CheckWithinArea (183,276,620,660) && myMain.GetComponent<GameController>().story[180] && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (189,274,750,1000) && myMain.GetComponent<GameController>().story[180] && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (191,283,272,330) && myMain.GetComponent<GameController>().story[180] && !myMain.GetComponent<GameController>().story[93]  && GameObject.Find ("Door3")!=null){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (599,661,84,150) && !myMain.GetComponent<GameController>().story[94]  && GameObject.Find ("Door4")!=null){
				myMain.GetComponent<GameController>().story[94] = true;
				GameObject.Find ("Door4").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (865,950,400,500) && !myMain.GetComponent<GameController>().story[95]  && GameObject.Find ("Door5")!=null){
				myMain.GetComponent<GameController>().story[95] = true;
				GameObject.Find ("Door5").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NewRhomuMain2"):
			if (CheckWithinArea (230,312,765,1000) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (626,723,750,1000) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (420,478,98,200) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NewRhomuMain3"):
			if (CheckWithinArea (603,765,580,1000)){
				// Door0 opens after either story[182] or story[183] is set, once the leader is
				// inside the area.
				if (myMain.GetComponent<GameController>().story[182] || theMain.story[183]){
					if (!myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
						myMain.GetComponent<GameController>().story[90] = true;
						GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
						PlaySoundEffect (1);
					}
				}
			}
			break;
		case ("NewRhomuSurface"):
			if (CheckWithinArea (198,311,448,1000) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NewRhomuHotel2"):
			if (CheckWithinArea (0,105,150,250) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("NewRhomuSheriffJail"):
			if (myMain.GetComponent<GameController>().story[224]){
				theNPC[7].transform.position= new Vector3(-1000,-1000, 80);
				
			}
			if (CheckWithinArea (64,138,207,297) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
			
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (64,138,328,415) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			break;
		case ("LasRocasUndergroundOutside"):
			// story[183] is set on every call. The Subway1 and NewRhomuMain3 door checks read it.
			myMain.GetComponent<GameController>().story[183] = true;
			// Door0 also needs story[203], which the NewRhomuLasRocas case and the Workshop5
			// trigger in Update set.
			if (CheckWithinArea (196,312,302,1000) && theMain.story[203] && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("MansionEntry"):
			// Every Mansion scene and ElevatorMansion set Sprite0's specialmapanim to "Party ",
			// with the trailing space exactly as written.
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			if (CheckWithinArea (254,350,220,300) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (286,383,464,1000) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (684,776,220,300) && !myMain.GetComponent<GameController>().story[93]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[93] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (644,742,464,1000) && !myMain.GetComponent<GameController>().story[94]  && GameObject.Find ("Door3")!=null){
				myMain.GetComponent<GameController>().story[94] = true;
				GameObject.Find ("Door3").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (460,559,330,430) && !myMain.GetComponent<GameController>().story[95]  && GameObject.Find ("Door4")!=null){
				myMain.GetComponent<GameController>().story[95] = true;
				GameObject.Find ("Door4").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (457,566,450,1000) && myMain.GetComponent<GameController>().story[197] && !myMain.GetComponent<GameController>().story[96]  && GameObject.Find ("Door5")!=null){
				myMain.GetComponent<GameController>().story[96] = true;
				GameObject.Find ("Door5").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("MansionDining"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			if (CheckWithinArea (464,557,627,1000) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("MansionGarden"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			break;
		case ("MansionParlor"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			if (CheckWithinArea (451,537,659,1000) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
		case ("MansionSecret"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			break;
		case ("MansionSecret2"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			break;
		case ("MansionOffice"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			break;
		case ("MansionLibrary"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			// story[99] is set on every call while the leader's y is 90 or more.
			if (CheckWithinArea (0,1000,90,1000)){
				myMain.GetComponent<GameController>().story[99] = true;
			}
		
		
			// Once story[195] is set, NPC7 is moved away and NPC28 is put at a fixed spot, on
			// every call.
			if (myMain.GetComponent<GameController>().story[195]){
				theNPC[7].transform.position= new Vector3(-1000,-1000, 80);	// Krazie
				theNPC[28].transform.position= new Vector3(192,355, 80);	//Snugs
			}
			break;
		case ("MansionLair"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			// The area covers 0–1000 on both axes, so Door0 opens the first time any leader
			// position inside that square is seen.
			if (CheckWithinArea (0,1000,0,1000) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
			
		case ("ElevatorMansion"):
			theSprite[0].GetComponent<CharSprite>().specialmapanim = "Party ";
			break;
		case ("Jail1"):
			
			// Sprite0 gets "Jail " while story[199] is false and an empty animation name once it
			// is set, on every call.
			if (!myMain.GetComponent<GameController>().story[199]){
				theSprite[0].GetComponent<CharSprite>().specialmapanim = "Jail ";
			} else {
				theSprite[0].GetComponent<CharSprite>().specialmapanim = "";
			}
			
			
			// Runs once under story[80]. NPCs are placed only if winbattle[164] is false, and
			// story[199] chooses the layout: four spread positions before it is set, a tight group
			// with "Battle Idle Left" after.
			if (!myMain.GetComponent<GameController>().story[80]){			//checks if battle happened. If not, transfer players
				myMain.GetComponent<GameController>().story[80] = true;
				
				if (!myMain.GetComponent<GameController>().winbattle[164]){
					
					if (!myMain.GetComponent<GameController>().story[199]){
					theNPC[0].transform.position= new Vector3(470,75, 80);
					theNPC[1].transform.position= new Vector3(660,75, 80);
					theNPC[2].transform.position= new Vector3(470,375, 80);
					theNPC[3].transform.position= new Vector3(660,375, 80);
					} else {
						theNPC[0].transform.position= new Vector3(730,250, 80);
					
						theNPC[1].transform.position= new Vector3(735,210, 80);
					
						theNPC[2].transform.position= new Vector3(685,245, 80);
						
						theNPC[3].transform.position= new Vector3(695,215, 80);
						
						theNPC[0].GetComponent<CharSprite>().autoplayanim= "Battle Idle Left";
						    
						theNPC[1].GetComponent<CharSprite>().autoplayanim= "Battle Idle Left";
						     
						theNPC[2].GetComponent<CharSprite>().autoplayanim= "Battle Idle Left";
					         
						theNPC[3].GetComponent<CharSprite>().autoplayanim= "Battle Idle Left";
					}
				}
			}
			// In this scene latches 92 and 91 guard Door9 and Door7.
			if (CheckWithinArea (461,566,490,599) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door9")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door9").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (290,388,912,1000) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door7")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door7").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			
			break;
		case ("Jail2"):
			if (CheckWithinArea (638,1000,863,1000) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (130,224,525,622) && !myMain.GetComponent<GameController>().story[91]  && GameObject.Find ("Door1")!=null){
				myMain.GetComponent<GameController>().story[91] = true;
				GameObject.Find ("Door1").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			if (CheckWithinArea (806,920,93,200) && !myMain.GetComponent<GameController>().story[92]  && GameObject.Find ("Door2")!=null){
				myMain.GetComponent<GameController>().story[92] = true;
				GameObject.Find ("Door2").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}

			break;
		case ("Casino1"):
			// story[244] is set on every call, before the door check.
			myMain.GetComponent<GameController>().story[244] = true;
			if (CheckWithinArea (75,176,908,1000) && !myMain.GetComponent<GameController>().story[90]  && GameObject.Find ("Door0")!=null){
				myMain.GetComponent<GameController>().story[90] = true;
				GameObject.Find ("Door0").GetComponent<SpriteObstruct>().OpenDoor();
				PlaySoundEffect (1);
			}
			break;
			
			

		case ("Agency2"):
			// Same placement as the Agency2 case in CheckForAutoMap.
			if (!myMain.GetComponent<GameController>().story[59] && !myMain.GetComponent<GameController>().story[60]){
				theNPC[1].transform.position= new Vector3(150,647, 80);
				theNPC[2].transform.position= new Vector3(180,647, 80);
			}
			
			break;
		}
	}




	/// <summary>
	/// Scene-keyed automatic events that Update calls every frame while isbusy is false, whether or
	/// not the leader moved. Each case sets its story flag before activating the event, so the next
	/// frame's call skips it. Unmatched scene names do nothing.
	/// </summary>
	void CheckForAutoMap(){
		switch (myMain.GetComponent<GameController>().scenename){
		case ("NuluupCity1"):
			if (!myMain.GetComponent<GameController>().story[265]){
				myMain.GetComponent<GameController>().story[265] = true;
				// Event ids go to StoryEvents.Activate. Some cases use the cached theEvent and
				// others look up MyEvents again, which returns the same component.
				theEvent.Activate (413);
			}
			break;
		case ("Factory1"):
			//Dave and Vacilious Event
			if (!myMain.GetComponent<GameController>().story[39]){
				myMain.GetComponent<GameController>().story[39] = true;
				theEvent.Activate (46);
			}
			break;
		case ("Start5"):
			//Sapphire and Fairy Gary Event
			if (!myMain.GetComponent<GameController>().story[36]){
				myMain.GetComponent<GameController>().story[36] = true;
				GameObject.Find ("MyEvents").GetComponent<StoryEvents>().Activate (42);
			}
			break;
		case ("Start7"):
			//Fairy Gary Event 2
			if (!myMain.GetComponent<GameController>().story[37]){
				myMain.GetComponent<GameController>().story[37] = true;
				// Sets story[38] alongside its own guard flag, story[37].
				myMain.GetComponent<GameController>().story[38] = true;
				GameObject.Find ("MyEvents").GetComponent<StoryEvents>().Activate (43);
			}
			break;
		case ("Lab1"):	//MasterPossianMSG
			if (!myMain.GetComponent<GameController>().story[19]){
				myMain.GetComponent<GameController>().story[19] = true;
				GameObject.Find ("MyEvents").GetComponent<StoryEvents>().Activate (24);
			}
			break;
		case ("Lab3"):	//Destroying the Lab Automaticly.
			
			break;
		case ("Lab5"):
			//Messeging Martinet
			if (!myMain.GetComponent<GameController>().story[50]){
				myMain.GetComponent<GameController>().story[50] = true;
				GameObject.Find ("MyEvents").GetComponent<StoryEvents>().Activate (57);
			}
			break;
		case ("Agency2"):	//SpawnerJuice
			// Not one-shot: NPC1 and NPC2 are put back at these spots every frame until story[59]
			// or story[60] is set.
			if (!myMain.GetComponent<GameController>().story[59] && !myMain.GetComponent<GameController>().story[60]){
				theNPC[1].transform.position= new Vector3(150,647, 80);
				theNPC[2].transform.position= new Vector3(180,647, 80);
			}
			break;
		case("Jungle1"):
			// Event 19 fires once the leader enters x 914–1025, y 278–407 after story[11] is set.
			// Setting story[12] stops it from firing again.
			if (myMain.GetComponent<GameController>().story[11] && !myMain.GetComponent<GameController>().story[12]){
				if (CheckWithinArea (914,1025,278,407)){
					myMain.GetComponent<GameController>().story[12] = true;
					theEvent.Activate (19);
				}
			}
			break;
		
		}
		
		
	}
	
	/// <summary>
	/// Per-frame order: find the leader, test the event target, run CheckForAutoMap, then refresh
	/// leaderx/leadery and run the walk-in triggers only if the leader moved, and finally run the
	/// Factory2 check. The target test comes before the refresh, so it sees the coordinates from
	/// the last frame on which the leader moved.
	/// </summary>
	void Update () {
		bool ischecked = false;
		// Reset every frame, so a party with no sprite at teamposition 0 leaves leader at -1 and
		// skips everything below.
		leader = -1;
		// The loop doesn't stop at the first match, so the highest-numbered sprite at teamposition
		// 0 wins. For example, Sprite2 and Sprite5 both at 0 give leader 5.
		for (int i =0;i<20;i++){	//sweeping for leader
			if (theSprite[i].GetComponent<CharSprite>().teamposition == 0){
				leader = i;
			}
		}
		
		if (leader!=-1){
			
			// Finish is called on the StoryCheck attached to this GameObject, not on
			// theLoadMapCheck.
			if (isevent && leader!=-1 && leaderx == targetevent.x && leadery == targetevent.y){ GetComponent<StoryCheck>().Finish(); isevent = false;}
			// Runs every frame while not busy and before the movement test, so automatic events
			// fire even when the leader stands still.
			if (!isbusy){CheckForAutoMap();}
		
			
			
			// Unity's Vector3 != uses an approximate comparison, so movements smaller than about
			// 1e-5 don't count as a move.
			if (lastleader!=theSprite[leader].transform.position){
				// The int cast truncates toward zero: 412.9 becomes 412 and -0.5 becomes 0.
				leaderx = (int) theSprite[leader].transform.position.x;
				leadery = (int) theSprite[leader].transform.position.y;					//check Starting Position.
				
				//check end of the world case
				if (!isbusy){
					if (myMain.GetComponent<GameController>().mode == "Map"){		//Makes sure Dialogue and Investigate don't get skipped.
					
						// Walk-in triggers, checked only on frames when the leader moved. Each
						// sets its story flag before calling NoChoices and StartEvent, so its
						// event starts once.
						switch (myMain.GetComponent<GameController>().scenename){
						case ("Beach1"):	//Crystalline gets met.
							if (CheckWithinArea (500,621,0,1000) && !theMain.story[200]){
								theMain.story[200] = true;
								theRxEvent.NoChoices (theRxEvent.MeetCrystal);
								theRxEvent.StartEvent ();
							}
							if (CheckWithinArea (150,250,0,1000) && !theMain.story[77]){
								theMain.story[77] = true;
								theRxEvent.NoChoices (theRxEvent.AdventurerTutorial);
								theRxEvent.StartEvent ();
							}
							break;
						case ("Beach2"):
							if (CheckWithinArea (190,325,0,1000) && !theMain.story[78]){
								theMain.story[78] = true;
								theRxEvent.NoChoices (theRxEvent.InsanityUniteTutorial);
								theRxEvent.StartEvent ();
							}
							break;	
						case ("Beach4"):
							if (CheckWithinArea (0,1000,395,1000)){
								if (!theMain.story[201]){
									theMain.story[201] = true;
									theRxEvent.NoChoices (theRxEvent.JackFrostBattle);
									theRxEvent.StartEvent ();
								}
								// New game plus adds a second, independent event under its own
								// flag. When both flags are still false, both events go through
								// NoChoices and StartEvent in the same frame, the normal one
								// first.
								if (theMain.newgameplus && !theMain.story[231]){
									theMain.story[231] = true;
									theRxEvent.NoChoices (theRxEvent.NGJackFrostBattle);
									theRxEvent.StartEvent ();
								}
							}
							break;
						case ("Workshop1"):
							if (CheckWithinArea (0,1000,170,198) && !theMain.story[74]){
								theMain.story[74] = true;
								// Plays the sound by name through NewSoundEffects, a different
								// component from the MySoundEffects that PlaySoundEffect uses.
								GameObject.Find ("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("OpenDoor");
							}
							break;
						case ("Workshop5"):
							if (CheckWithinArea (0,1000,200,1000)){
								if (!theMain.story[203]){
									theMain.story[203] = true;
									theRxEvent.NoChoices (theRxEvent.YuleLadsBattle);
									theRxEvent.StartEvent ();
								}
								if (theMain.newgameplus && !theMain.story[233]){
									theMain.story[233] = true;
									theRxEvent.NoChoices (theRxEvent.NGYuleLadBattle);
									theRxEvent.StartEvent ();
								}
							}
							break;
						case ("CandyDungeon4"):
							if (CheckWithinArea (640,775,350,500)){
								if (!theMain.story[204]){
									theMain.story[204] = true;
									theRxEvent.NoChoices (theRxEvent.MouseKing);
									theRxEvent.StartEvent ();
								}
								if (theMain.newgameplus && !theMain.story[234]){
									theMain.story[234] = true;
									theRxEvent.NoChoices (theRxEvent.NGMouseKingBattle);
									theRxEvent.StartEvent ();
								}
							}
							break;
						case ("Camp5"):
							if (CheckWithinArea (0,1000,185,1000)){
								if (!theMain.story[205]){
									theMain.story[205] = true;
									theRxEvent.NoChoices (theRxEvent.MariLwyd);
									theRxEvent.StartEvent ();
								}
								if (theMain.newgameplus && !theMain.story[235]){
									theMain.story[235] = true;
									theRxEvent.NoChoices (theRxEvent.NGMariLwydBattle);
									theRxEvent.StartEvent ();								
								}
							}
							break;
						case ("Street5"):
							if (CheckWithinArea (170,300,190,1000)){
								if (!theMain.story[206]){
									theMain.story[206] = true;
									theRxEvent.NoChoices (theRxEvent.DarkCaroler);
									theRxEvent.StartEvent ();
								}
								if (theMain.newgameplus && !theMain.story[236]){
									theMain.story[236] = true;
									theRxEvent.NoChoices (theRxEvent.NGDarkCarolers);
									theRxEvent.StartEvent ();
								}
							}
							break;
						case ("Cave5"):
							if (CheckWithinArea (750,1000,715,1000)){
								if (!theMain.story[207]){
									theMain.story[207] = true;
									theRxEvent.NoChoices (theRxEvent.GrylaBattle);
									theRxEvent.StartEvent ();
								}
								if (theMain.newgameplus && !theMain.story[237]){
									theMain.story[237] = true;
									theRxEvent.NoChoices (theRxEvent.NGGrylaBattle);
									theRxEvent.StartEvent ();
								}
							}
							break;
						case ("Tree9"):
							if (CheckWithinArea (0,1000,190,1000)){
								if (!theMain.story[208]){
									theMain.story[208] = true;
									theRxEvent.NoChoices (theRxEvent.KrampusBattle);
									theRxEvent.StartEvent ();
								}
								if (theMain.newgameplus && !theMain.story[238]){
									theMain.story[238] = true;
									theRxEvent.NoChoices (theRxEvent.NGKrampusBattle);
									theRxEvent.StartEvent ();
								}
							}
							break;
						case ("Future7"):
							if (CheckWithinArea (0,1000,315,1000)){
								if (!theMain.story[210]){
									theMain.story[210] = true;
									theRxEvent.NoChoices (theRxEvent.GhostChristmasFuture);
									theRxEvent.StartEvent ();
								}
								if (theMain.newgameplus && !theMain.story[240]){
									theMain.story[240] = true;
									theRxEvent.NoChoices (theRxEvent.NGOldOneSanta);
									theRxEvent.StartEvent ();
								}
							}
							break;
						case ("GhostCave1"):
							if (CheckWithinArea(342,420,100,245) && !myMain.GetComponent<GameController>().story[348]){
								myMain.GetComponent<GameController>().story[348] = true;
								// This trigger opens dialogue through LetsDialogue instead of
								// theRxEvent.
								LetsDialogue (10312);
							}
							break;
						}
					}
				}
				// Stored after the triggers, so a leader that stays put doesn't re-run them on the
				// next frame.
				lastleader = theSprite[leader].transform.position;
			}
			
			// Runs every frame whether or not the leader moved, using the coordinates from the
			// last refresh.
			switch (myMain.GetComponent<GameController>().scenename){
			case ("Factory2"):
				if (CheckWithinArea(780,880,333,443) && !myMain.GetComponent<GameController>().story[80]){
					ischecked = true;
				}
				break;

			}
			if (ischecked){
				// This value differs from the leader's position unless the leader sits exactly
				// there. The next frame therefore re-enters the moved branch, re-running the
				// refresh and walk-in triggers while the leader stays in x 780–880, y 333–443 and
				// story[80] is false.
				lastleader = new Vector3(-1,-1,-1);
			}
		}
	}
}
