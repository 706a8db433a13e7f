/*
 * Drives one character sprite through map walking, scripted movement and battle animation; it may
 * be a party member or an NPC. Start caches shared scene objects by name, and MapStart applies
 * story state. Each frame, Update runs the per-sprite move script through UpdateCommands, moves
 * the sprite in UpdateMoveDirection and picks a directional animation on the child SpriteVisual.
 * The script is three parallel 100-slot arrays (whichmove, moveA, movevalue) indexed by
 * currentmove. Public methods such as SetMoveRoutine, AttackTarget or JumpToStartBattle fill slots
 * and set currentmove, and UpdateCommands consumes them. Followers replay the leader's recorded
 * positions from a 400-slot ring buffer in GameController, and wandering NPCs walk between linked
 * nodes chosen at random.
 */
using System;
using System.Linq;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Color = UnityEngine.Color;
using Rect = UnityEngine.Rect;
using Random = UnityEngine.Random;

/// <summary>
/// MonoBehaviour that expects a child named MySpriteVisual carrying SpriteVisual. Methods that call
/// them also expect MyCharacter, ZLevel, WanderData and StoryCheck components on the same object,
/// plus GameControl, MyAbilities, MyBattle, MyMapControl, MyEvents, PressABox and EncounterMeter
/// objects in the scene.
/// </summary>
public class CharSprite : MonoBehaviour {
	#region Variables Instanciation
	//this is a generic sprite
	public bool NPCHasCharacter;
	/// <summary>
	/// Distance measured by the most recent CheckInteractDistance call, kept on the component so it
	/// can be inspected.
	/// </summary>
	public float currentinteractdistance;
	/// <summary>
	/// Inclusive radius in world units that CheckInteractDistance compares against; a distance
	/// exactly equal to it counts as in range.
	/// </summary>
	public int Interactdistance;
	//if the sprites visual isn't set to load galse then this must go to true before it will walk
	public bool isvisualloaded;
	//bool to stop the sprite when necessary
	public bool ispaused;
	//if the visual should be on upon load
	public bool startwithvisual;
	//if the sprite is a character in the party
	public bool isplayerchar;
	//movement variables
	public float originalxmovement;
	/// <summary>
	/// Step computed in UpdateMoveDirection before any collision nudging. The leader's probe loop
	/// restores the unmodified x step from originalxmovement when a diagonal retry moves on to
	/// shrinking y. ResetNPCMovement zeroes both values.
	/// </summary>
	public float originalymovement;
	//direction variables
	public int walkstatus; //0-stand 1-walk 2-run 3-slide
	/// <summary>
	/// Keypad-style look direction: 2 down, 4 left, 6 right, 8 up. Every animation picker branches
	/// on exactly these four values, so any other value starts no animation.
	/// </summary>
	public int facing;
	/// <summary>
	/// Copy of facing taken in Update before leader input. UpdateMoveDirection reads it to keep a
	/// diagonal walk on its previous axis.
	/// </summary>
	public int lastfacing;
	/// <summary>
	/// When true, UpdateMoveDirection leaves the current animation alone. Scripted battle steps,
	/// Draw and autoplayanim set it so the walking code cannot replace their animation. Walk, Run
	/// and CanMove steps clear it again.
	/// </summary>
	public bool dontchangeanim;
	/// <summary>
	/// Analog stick value read in Update for the leader only. It is zeroed below a combined
	/// magnitude of 0.25 or while input is disabled.
	/// </summary>
	public Vector2 stickInput;
	/// <summary>
	/// Movement code on a numeric keypad grid (7 8 9 / 4 5 6 / 1 2 3), where 5 means no movement.
	/// Update resets it to 5 each frame, and it is built up by adding -1/+1 for x and -3/+3 for y.
	/// For example, up plus left gives 5+3-1 = 7.
	/// </summary>
	public int direction;
	//boolean to contain whether or not the sprite is follow the leader on map
	public bool isfollowingnow;
	//bool used for forcing followers to a certain position
	public bool dontfollow;
	//current frame of the animation that's playing if needed
	public int currentframe;
	//contains the name of the current frame to play. this is used for addincal animations on drawing
	//such as if you were to have an xml animation for the drawing for a certain character
	public string framename;
	//obstruction variables
	public int minxobst;
	/// <summary>
	/// Offsets of the obstruction box relative to the sprite position, stored by SetObstruction.
	/// WithinXY, CheckAreaWithin and the GetXAbsolute/GetYAbsolute methods add the truncated
	/// transform position to them.
	/// </summary>
	public int maxxobst;
	public int minyobst;
	public int maxyobst;
	//contains which slot from the leaders position they should be following
	public int currentfollowslot;
	//these are animations that the sprite plays when in stand positions.
	//if there is no animation it just plays normal and should play idle fidgety and look around animations
	public string specialbattleanim;
	/// <summary>
	/// Prefix glued directly onto map animation names with no separator, so it must carry its own
	/// trailing space, as in the "World " check in UpdateMoveDirection. specialbattleanim, by
	/// contrast, gets a space inserted before the suffix.
	/// </summary>
	public string specialmapanim;
	//how long the sprite has been following in seconds
	private float followtimer;
	//temp variables for test code
	public string testbutton;
	//contains sequance of movement that the character should do
	public int currentmove;
	/// <summary>
	/// Seconds spent on the current script slot. UpdateCommands adds deltaTime while a step is
	/// active and resets it to 0 whenever a step completes; Wait compares it with movevalue.
	/// </summary>
	private float currentmovetimer;
	/// <summary>
	/// When "Battle", Update skips map wandering, leader input and follower replay and runs the
	/// hurt and death animation handling instead. EndBattle clears it.
	/// </summary>
	public string mode;
	/// <summary>
	/// Turns off the leader's wall checks in CheckForWallY and stops the encounter meter from
	/// counting distance. Many battle and run steps set it; EndBattle and EndTransition clear it.
	/// </summary>
	public bool canwalkthroughwalls;
	/// <summary>
	/// Reapplied every frame in Update, so canwalkthroughwalls stays set for this sprite whatever
	/// else clears it.
	/// </summary>
	public bool alwaysignorewalls;
	/// <summary>
	/// Position before the latest step. Its distance to the new position is added to the encounter
	/// meter.
	/// </summary>
	public Vector3 lastposition;
	public int lastdirection;
	public bool isnpc;
	/// <summary>
	/// Vertical offset added to a target's y when hit particles are spawned on it.
	/// </summary>
	public int height;
	public int leftsize;
	public int rightsize;
	/// <summary>
	/// Index into GameController.winbattle. A nonzero value ties the sprite to a battle: it enables
	/// map wandering, switches FaceNearestEnemy to scanning party sprites and hides the NPC once
	/// that battle is won.
	/// </summary>
	public int battle;
	public int battledistance;
	public bool joinbattle;
	public bool givechase;
	public int chasespeed;
	public bool lineofsight;
	public int sightdistance;
	/// <summary>
	/// When set, the first wall check switches canwalkthroughwalls on, and it stays on from then.
	/// </summary>
	public bool isobstruction;
	public string song;
	public int wanderx1;
	public int wanderx2;
	public int wandery1;
	public int wandery2;
	/// <summary>
	/// Pause length in seconds before the next look-around when israndompause is set; NextWander
	/// rolls it.
	/// </summary>
	public float nextwander;
	/// <summary>
	/// Gates UpdateWander. WanderLookAround clears it while the look-around runs, and NextWander
	/// sets it again.
	/// </summary>
	public bool canwander;
	public float wandertimer;
	//values of closest target enemy
	public float facex;
	/// <summary>
	/// Offset from this sprite to the target chosen by the Face methods. The component with the
	/// larger absolute value decides the facing.
	/// </summary>
	public float facey;
	/// <summary>
	/// Smallest distance found in the last FaceTalking or FaceNearestEnemy scan, which starts from
	/// 100000000 so the first candidate always wins.
	/// </summary>
	public float closestdistance;
	/// <summary>
	/// Distances per sprite index 0..19 recorded by the last scan; Start allocates exactly 20
	/// entries.
	/// </summary>
	public float[] listofdistances;
	//for monitoring number
	public int test;
	public float testfloat;
	public string teststring;
	public int testint;
	/// <summary>
	/// Set when a Battle Idle step completes, cleared when a battle script is started.
	/// </summary>
	public bool Moved;
	public bool isplayinghurtanim;
	public bool isjumpup;
	public bool isjumping;
	public bool isjumpdown;
	public float jumpheight;
	private string scene;
	/// <summary>
	/// Latch that makes StartDying run only once per death; IsDead clears it.
	/// </summary>
	public bool isdyinganim;
	public float dieshade;
	public float dietimer;
	public bool windance;
	/// <summary>
	/// Win sequence step driven in Update: 0 waits for Start Win to end, 1 loops, 2 waits for
	/// Finish Win to end, 3 is done. StartWin jumps straight to 3 when the character cannot win.
	/// </summary>
	public int winstep;
	/// <summary>
	/// Records a FinishWin call that arrived before the loop had started, so Update repeats the
	/// call once winstep reaches 1.
	/// </summary>
	public bool waitingtofinishwin;
	//wander variables
	public int currentwander;
	/// <summary>
	/// currentwander is the node last reached and targetwander the node being walked to. Both index
	/// xposition and yposition.
	/// </summary>
	public int targetwander;
	/// <summary>
	/// Handed to WanderData.Initialize in Start when it is not empty.
	/// </summary>
	public string initwanderdata;
	//set of up to 15 numbers for where the sprite wants to walk to
	public int[] xposition;
	/// <summary>
	/// Coordinates of up to 15 wander nodes, allocated in Start before WanderData fills them.
	/// </summary>
	public int[] yposition;
	/// <summary>
	/// For each of the 15 nodes, up to five linked node indices, with -1 marking an empty link.
	/// NextWander counts links as the entries that are not -1.
	/// </summary>
	public int[,] nextnode;
	/// <summary>
	/// Per node, chooses 20 points per link instead of 50 points shared among the links. With
	/// integer rounding aside, both give each link the same chance.
	/// </summary>
	public bool[] isevenchance;
	public bool israndompause;
	public float minpause;
	public float maxpause;
	/// <summary>
	/// When set, arriving at a node starts WanderLookAround before the next walk.
	/// </summary>
	public bool ispauseonnode;
	/// <summary>
	/// Replaces the normal walk speed when out of battle and slot 99 holds EndWander.
	/// </summary>
	public int wanderspeed;
	//used for determining which event is activated for what.
	public string interacttype;
	/// <summary>
	/// Interaction values stored together by SetDialogue.
	/// </summary>
	public int dialogue;
	public int altdialogue;
	public int altrequirement;
	public bool isstoryevent;
	/// <summary>
	/// When set and the sprite is paused, Update calls FaceTalking every frame so the sprite turns
	/// toward the leader.
	/// </summary>
	public bool faceleader;
	/// <summary>
	/// Set by FinishAttack. ActivateIncoming clears both flags when it fires.
	/// </summary>
	public bool attackisdone;
	/// <summary>
	/// Set after hit effects are spawned, by FinishProjectile, FinishProjectileDrone or
	/// CreateRepeatVisual.
	/// </summary>
	public bool attackwaiting;
	//particle objects
	public bool usecharparticle;
	public GameObject myparticle;
	public GameObject myparticlemisc;
	/// <summary>
	/// Reference to the particle prefab assigned in the Inspector, taken in Start when one is set.
	/// </summary>
	public GameObject myparticlebackup;
	public GameObject[] myparticleitem;
	public GameObject myparticleprogram;
	public GameObject myclone;
	/// <summary>
	/// CreateRepeatVisual sets it to -100 after spawning its effects.
	/// </summary>
	public float onenemydelay;
	public float particledelay;
	public bool particlewaiting;
	public string autoplayanim;
	//objects for defending
	public bool isdefending;
	
	/// <summary>
	/// Limits ActivateIncoming to firing once per attack; the attack-start methods clear it.
	/// </summary>
	public bool hasincomingactivated;
	/// <summary>
	/// Flash delay of the current ability, or 100 when the ability does not flash on the enemy.
	/// </summary>
	public float IncomingDelay;
	/// <summary>
	/// -1 for sprites outside the party, 0 for the leader that reads input, 1..3 for followers.
	/// Followers lag the leader by a slot count proportional to this value, and RunToEndBattle adds
	/// it to the target y.
	/// </summary>
	public int teamposition = -1;
	//debug test------------------------------------------------------------
	//movement codes
	public string[] whichmove = new string[100];
	/// <summary>
	/// Target x and y for Walk, Run, Jump and similar steps in the same slot.
	/// </summary>
	public Vector2[] moveA =new Vector2[100];
	/// <summary>
	/// Numeric argument per slot: the facing code for Face and the duration in seconds for Wait.
	/// </summary>
	public float[] movevalue = new float[100];



	//private objects
	private GameObject theMain;
	private GameObject theAbilities;
	private GameObject theBattle;
	private GameObject theMapControl;
	private GameObject theTimeBar;
	private GameObject thePressA;
	private GameObject theEvents;
	/// <summary>
	/// Child MySpriteVisual. Start assigns it only when isvisualloaded; otherwise LoadVisual does.
	/// Most animation calls go through it.
	/// </summary>
	public GameObject theVisual;
	/// <summary>
	/// Set in Update when the leader may not take input (not on the map, talking, menu open or
	/// event running). UpdateMoveLeader then ignores keys and stick.
	/// </summary>
	public bool disableinputmovement;
	/// <summary>
	/// Makes Update skip all per-sprite work. IsDead or a won battle sets it; positive HP or VR
	/// battle mode clear it.
	/// </summary>
	public bool disabled;
	/// <summary>
	/// Its randomwalk total grows by the distance walked while walls are respected.
	/// </summary>
	private Encounter theEncounter;
	#endregion
	#region Main Methods
	// Use this for initialization
	void Start ()
	{
		// isvisualloaded mirrors startwithvisual. When it is false, the visual lookup below is
		// skipped and Update does nothing until LoadVisual runs.
		if(startwithvisual)
		{
			isvisualloaded = true;
		}
		else
		{
			isvisualloaded = false;
		}

		if(myparticle != null)
		{
			// Keeps the starting particle prefab before anything reassigns myparticle.
			myparticlebackup = myparticle;
		}

		specialbattleanim = string.Empty;
		specialmapanim = string.Empty;
		attackisdone = false;
		attackwaiting = false;
		test = 0;
		isplayinghurtanim = false;
		
		// Sized for the Sprite0..Sprite19 scans in FaceTalking and FaceNearestEnemy.
		listofdistances = new float[20];
		
			canwalkthroughwalls = false;
		
		mode = string.Empty;
		isfollowingnow = false;
		walkstatus = 0;
		//initially points you down
		facing = 2;
		// Follow replay restarts from slot 0 of the leader ring buffer.
		followtimer = 0.0f;
		currentfollowslot = 0;
		
		// Sets the frame rate target for the whole application, not just this sprite; every
		// instance writes the same value.
		Application.targetFrameRate = 60;
		
		dontchangeanim = false;
		isdyinganim = false;

		//new test code
		currentmove = 0;
		Moved = false;
		
		//for wandering purposes
		xposition = new int[15];
		// Arrays for 15 wander nodes with up to five links each. They are allocated before
		// WanderData.Initialize below fills them, so that call must come after this point.
		yposition = new int[15];
		isevenchance = new bool[15];
		nextnode = new int[15,5];
		
		// An empty initwanderdata skips wander setup; a non-empty value requires a WanderData
		// component on this object.
		if(initwanderdata != string.Empty)
		{
			this.GetComponent<WanderData>().Initialize(initwanderdata);
		}

		// Looked up by name once and cached. GameObject.Find returns null when no object has the
		// name, and the later GetComponent calls would then throw.
		theMain = GameObject.Find("GameControl");
		theAbilities = GameObject.Find("MyAbilities");
		theBattle = GameObject.Find("MyBattle");
		theMapControl = GameObject.Find("MyMapControl");
		theTimeBar = GameObject.Find("MyNewTimeBar");
		thePressA = GameObject.Find("PressABox");
		theEvents = GameObject.Find("MyEvents");
		if(isvisualloaded)
		{
			// Expects a direct child named exactly MySpriteVisual.
			theVisual = transform.Find("MySpriteVisual").gameObject;
		}
		myparticlemisc = GameObject.Find("SpecialEffects");
		// Every scene that contains a sprite needs an EncounterMeter object with an Encounter
		// component, or Start throws here.
		theEncounter = GameObject.Find("EncounterMeter").GetComponent<Encounter>();

		//call if loaded at start
		MapStart();
	}
	#endregion
	#region Public Methods
	#region Particle
	/// <summary>
	/// Toggles the ZLevel component on this object. Both methods throw if the component is missing.
	/// </summary>
	public void DisableZLevel()
	{
		this.GetComponent<ZLevel>().enabled = false;
	}
	public void EnableZLevel()
	{
		this.GetComponent<ZLevel>().enabled = true;
	}
	#endregion
	/// <summary>
	/// Applies story state to specific named NPCs, using scenename and the story flags from
	/// GameController. Start calls it once after the scene objects are cached.
	/// </summary>
	public void MapStart()
	{
		var currentscene = theMain.GetComponent<GameController>().scenename;
		// With story flag 11 set in Jungle1, NPC3 through NPC12 drop their routines and hold a
		// fixed pose.
		if(currentscene == "Jungle1" && theMain.GetComponent<GameController>().story[11])
		{
			if(name == "NPC3" || name == "NPC4" || name == "NPC5" || name == "NPC6" || name == "NPC7" || name == "NPC8" || name == "NPC9" || name == "NPC10" || name == "NPC11" || name == "NPC12")
			{
				// Clearing the whole script drops any routine, so the sprite stays where it is.
				for(int i = 0;i < 100; i++)
				{
					whichmove[i] = string.Empty;
					currentmove = 0;
				}
				//hold at the dead position
				if(theMain.GetComponent<GameController>().isnoblood)
				{
					// Update restarts autoplayanim every frame and locks dontchangeanim, so this
					// pose persists.
					autoplayanim = "Dead No Blood";
				}
				else
				{
					autoplayanim = "Dead";
				}
				// NPC10 is either placed at a fixed spot in the wounded pose or, once story flag
				// 16 is set, moved to (-1000,-1000), far outside the play area.
				if(name == "NPC10")
				{
					if(!theMain.GetComponent<GameController>().story[16])
					{
						autoplayanim = "Wounded";
						transform.position = new Vector3(226, 227, transform.position.z);
					}
					else
					{
						transform.position = new Vector3(-1000, -1000, transform.position.z);
					}
				}
			}
		}
		// In Jungle2, NPC7 is placed at its spot until story flag 17 is set, then moved off-screen
		// the same way.
		if(currentscene == "Jungle2")
		{
			if(name == "NPC7")
			{
				if(!theMain.GetComponent<GameController>().story[17])
				{
					transform.position = new Vector3(876, 411, transform.position.z);
				}
				else
				{
					transform.position = new Vector3(-1000, -1000, transform.position.z);
				}
			}
		}
		// In Agency1, NPC0..NPC2 keep their x and y but get z 40.
		if(currentscene == "Agency1")
		{
			if(name == "NPC0" || name == "NPC1" || name == "NPC2")
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, 40);
			}
		}
	}
	/// <summary>
	/// Each Vector2 packs (min, max) for one axis, and both values are truncated to int. For
	/// example, theXObst (-6.5, 5.9) stores -6 and 5.
	/// </summary>
	public void SetObstruction(Vector2 theXObst, Vector2 theYObst)
	{
		minxobst = (int)theXObst.x;
		maxxobst = (int)theXObst.y;
		minyobst = (int)theYObst.x;
		maxyobst = (int)theYObst.y;
	}
	/// <summary>
	/// Clears the stored step and points the sprite down. It does not touch the move script.
	/// </summary>
	public void ResetNPCMovement()
	{
		originalxmovement = 0;
		originalymovement = 0;
		facing = 2;
	}

	
	/// <summary>
	/// Clears the hurt flag and restarts the resting battle animation for the current facing. With
	/// specialbattleanim set it uses the prefixed idle or hurt set; otherwise it uses defend or
	/// idle, or hurt when life is low. It needs theVisual and MyCharacter.
	/// </summary>
	public void Revive()
	{
		isplayinghurtanim = false;
		if(specialbattleanim != string.Empty)
		{
			//Hit
			if(!GetComponent<MyCharacter>().IsLowLife())
			{
				// Each branch matches one of facings 2, 4, 6 and 8 only; any other facing leaves
				// the animation unchanged.
				if(facing == 2)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Down");
				}
				if(facing == 4)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Left");
				}
				if(facing == 6)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Right");
				}
				if(facing == 8)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Up");
				}
			}
			else
			{
				if(facing == 2)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Hurt Down");
				}
				
				if(facing == 4)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Hurt Left");
				}
				
				if(facing == 6)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Hurt Right");
				}
				
				if(facing == 8)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Hurt Up");
				}
			}
		}
		else
		{
			//Hit
			if(!GetComponent<MyCharacter>().IsLowLife())
			{
				if(facing == 2)
				{
					// A defending character shows the defend pose in place of idle.
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Down");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Down");
					}
				}
				if(facing == 4)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Left");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Left");
					}
				}
				if(facing == 6)
				{
					if(isdefending)
					{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Right");
					}
					else
					{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Right");
					}
				}
				if(facing == 8)
				{
					if(isdefending)
					{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Up");
					}
					else
					{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Up");
					}
				}
			}
			else
			{
				if(facing == 2)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Down");
				}
				
				if(facing == 4)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Left");
				}
				
				if(facing == 6)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Right");
				}
				
				if(facing == 8)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Up");
				}
			}
		}
		
	}
	/// <summary>
	/// Stores the interaction settings in one call; it starts no dialogue itself.
	/// </summary>
	public void SetDialogue(string theInteracttype, int theDialogue, int theAltdialogue, int theAltrequirement, bool theIsStoryEvent, bool theFaceLeader)
	{
		interacttype = theInteracttype;
		dialogue = theDialogue;
		altdialogue = theAltdialogue;
		altrequirement = theAltrequirement;
		isstoryevent = theIsStoryEvent;
		faceleader = theFaceLeader;
	}
	
	//set the next movement for the character. Used for NPC's presumably
	//whichmove 99 should always call for End
	public void SetUpMove(int which, string action, int movementa, int movementb, float themovevalue)
	{
		// Writes slot which, which must be 0..99 or the array access throws. The two ints become
		// moveA x and y, and themovevalue goes to movevalue, where Face and Wait read it.
		whichmove[which] = action;
		moveA[which].x = movementa;
		moveA[which].y = movementb;
		movevalue[which] = themovevalue;
	}
	
	public void SetMoveRoutine(int which)
	{
		// Loads one of the hard-coded looping routines into slots from 0 upward; each ends with
		// Repeat, which UpdateCommands turns into a jump back to slot 0. Face values are facing
		// codes and Wait values are seconds. Unknown numbers change nothing. currentmove is not
		// set, so with currentmove 0 the routine starts on the next frame.
		switch(which)
		{
			//Purim House 1
		case 1:
			// Trace: walk to (840,536), turn right (6), wait 1.6 s, walk to (775,536), turn left
			// (4), wait 4 s, then Repeat returns to slot 0. Repeat's own value is not read.
			SetUpMove(0, "Walk", 840, 536, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 1.6f);
			SetUpMove(3, "Walk", 775, 536, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 4f);
			SetUpMove(6, "Repeat", 0, 0, 1.6f);
			break;
		case 2:
			//Purim House 2
			SetUpMove(0, "Walk", 758, 399, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1.33f);
			SetUpMove(3, "Face", 0, 0, 4f);
			SetUpMove(4, "Wait", 0, 0, 1.33f);
			SetUpMove(5, "Face", 0, 0, 8f);
			SetUpMove(6, "Wait", 0, 0, 1.33f);
			SetUpMove(7, "Walk", 799, 399, 0f);
			SetUpMove(8, "Face", 0, 0, 2f);
			SetUpMove(9, "Wait", 0, 0, 1.33f);
			SetUpMove(10, "Face", 0, 0, 6f);
			SetUpMove(11, "Wait", 0, 0, 1.33f);
			SetUpMove(12, "Face", 0, 0, 8f);
			SetUpMove(13, "Wait", 0, 0, 1.33f);
			SetUpMove(14, "Repeat", 0, 0, 0f);
			break;
		case 3:
			SetUpMove(0, "Walk", 687, 547, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1.33f);
			SetUpMove(3, "Face", 0, 0, 6f);
			SetUpMove(4, "Wait", 0, 0, 1.33f);
			SetUpMove(5, "Walk", 605, 547, 0f);
			SetUpMove(6, "Face", 0, 0, 4f);
			SetUpMove(7, "Wait", 0, 0, 1.33f);
			SetUpMove(8, "Repeat", 0, 0, 0f);
			break;
		case 4:
			SetUpMove(0, "Walk", 743, 414, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1.33f);
			SetUpMove(3, "Walk", 743, 491, 0f);
			SetUpMove(4, "Walk", 843, 491, 0f);
			SetUpMove(5, "Face", 0, 0, 4f);
			SetUpMove(6, "Wait", 0, 0, 1.33f);
			SetUpMove(7, "Walk", 843, 566, 0f);
			SetUpMove(8, "Walk", 873, 566, 0f);
			SetUpMove(9, "Face", 0, 0, 8f);
			SetUpMove(10, "Wait", 0, 0, 1.33f);
			SetUpMove(11, "Walk", 843, 566, 0f);
			SetUpMove(12, "Walk", 843, 491, 0f);
			SetUpMove(13, "Walk", 743, 491, 0f);
			SetUpMove(14, "Walk", 743, 414, 0f);
			SetUpMove(15, "Walk", 772, 414, 0f);
			SetUpMove(16, "Face", 0, 0, 6f);
			SetUpMove(17, "Wait", 0, 0, 1.33f);
			SetUpMove(18, "Repeat", 0, 0, 0f);
			break;
		case 5:
			SetUpMove(0, "Walk", 554, 517, 0f);
			SetUpMove(1, "Face", 0, 0, 4f);
			SetUpMove(2, "Wait", 0, 0, 1.33f);
			SetUpMove(3, "Walk", 554, 554, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 1.33f);
			SetUpMove(6, "Walk", 580, 554, 0f);
			SetUpMove(7, "Walk", 580, 517, 0f);
			SetUpMove(8, "Repeat", 0, 0, 0f);
			break;
		case 6:
			SetUpMove(0, "Walk", 525, 612, 0f);
			SetUpMove(1, "Walk", 525, 449, 0f);
			SetUpMove(2, "Walk", 373, 449, 0f);
			SetUpMove(3, "Walk", 373, 612, 0f);
			SetUpMove(4, "Repeat", 0, 0, 0f);
			break;
		case 7:
			SetUpMove(0, "Walk", 195, 419, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1.33f);
			SetUpMove(3, "Walk", 141, 419, 0f);
			SetUpMove(4, "Face", 0, 0, 2f);
			SetUpMove(5, "Wait", 0, 0, 1.33f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 8:
			SetUpMove(0, "Walk", 698, 458, 0f);
			SetUpMove(1, "Face", 0, 0, 8f);
			SetUpMove(2, "Wait", 0, 0, 1.33f);
			SetUpMove(3, "Walk", 698, 439, 0f);
			SetUpMove(4, "Face", 0, 0, 2f);
			SetUpMove(5, "Wait", 0, 0, 1.33f);
			SetUpMove(6, "Walk", 649, 439, 0f);
			SetUpMove(7, "Face", 0, 0, 2f);
			SetUpMove(8, "Wait", 0, 0, 1.33f);
			SetUpMove(9, "Walk", 649, 458, 0f);
			SetUpMove(10, "Face", 0, 0, 8f);
			SetUpMove(11, "Wait", 0, 0, 1.33f);
			SetUpMove(12, "Repeat", 0, 0, 0f);
			break;
		case 9:
			SetUpMove(0, "Walk", 856, 381, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 2.5f);
			SetUpMove(3, "Walk", 794, 348, 0f);
			SetUpMove(4, "Face", 0, 0, 2f);
			SetUpMove(5, "Wait", 0, 0, 3.5f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 10:
			SetUpMove(0, "Walk", 673, 178, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 3f);
			SetUpMove(3, "Walk", 718, 220, 0f);
			SetUpMove(4, "Face", 0, 0, 6f);
			SetUpMove(5, "Wait", 0, 0, 3f);
			SetUpMove(6, "Walk", 673, 178, 0f);
			SetUpMove(7, "Face", 0, 0, 2f);
			SetUpMove(8, "Wait", 0, 0, 3f);
			SetUpMove(9, "Walk", 616, 139, 0f);
			SetUpMove(10, "Face", 0, 0, 2f);
			SetUpMove(11, "Wait", 0, 0, 3f);
			SetUpMove(12, "Repeat", 0, 0, 0f);
			break;
		case 11:
			SetUpMove(0, "Walk", 270, 627, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 3f);
			SetUpMove(3, "Walk", 165, 627, 0f);
			SetUpMove(4, "Face", 0, 0, 2f);
			SetUpMove(5, "Wait", 0, 0, 2f);
			SetUpMove(6, "Face", 0, 0, 4f);
			SetUpMove(7, "Wait", 0, 0, 2f);
			SetUpMove(8, "Face", 0, 0, 8f);
			SetUpMove(9, "Wait", 0, 0, 2f);
			SetUpMove(10, "Repeat", 0, 0, 0f);
			break;
		case 12:
			SetUpMove(0, "Walk", 423, 232, 0f);
			SetUpMove(1, "Walk", 242, 232, 0f);
			SetUpMove(2, "Repeat", 0, 0, 0f);
			break;
		case 13:
			SetUpMove(0, "Walk", 330, 767, 0f);
			SetUpMove(1, "Face", 0, 0, 4f);
			SetUpMove(2, "Wait", 0, 0, 0.6f);
			SetUpMove(3, "Face", 0, 0, 2f);
			SetUpMove(4, "Wait", 0, 0, 0.8f);
			SetUpMove(5, "Walk", 470, 767, 0f);
			SetUpMove(6, "Face", 0, 0, 6f);
			SetUpMove(7, "Wait", 0, 0, 2.5f);
			SetUpMove(8, "Walk", 414, 767, 0f);
			SetUpMove(9, "Face", 0, 0, 2f);
			SetUpMove(10, "Wait", 0, 0, 4f);
			SetUpMove(11, "Repeat", 0, 0, 0f);
			break;
		case 14:
			SetUpMove(0, "Walk", 631, 752, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 2f);
			SetUpMove(3, "Walk", 587, 752, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 2f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 15:
			SetUpMove(0, "Walk", 698, 588, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 0.5f);
			// Run moves at speed 130 instead of walking at 75, and plays the run animation.
			SetUpMove(3, "Run", 698, 678, 0f);
			SetUpMove(4, "Face", 0, 0, 8f);
			SetUpMove(5, "Wait", 0, 0, 0.7f);
			SetUpMove(6, "Face", 0, 0, 2f);
			SetUpMove(7, "Wait", 0, 0, 4f);
			SetUpMove(8, "Repeat", 0, 0, 0f);
			break;
		case 16:
			SetUpMove(0, "Run", 520, 573, 0f);
			SetUpMove(1, "Run", 520, 518, 0f);
			SetUpMove(2, "Repeat", 0, 0, 0f);
			break;
		case 17:
			SetUpMove(0, "Walk", 695, 88, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 0.5f);
			SetUpMove(3, "Face", 0, 0, 4f);
			SetUpMove(4, "Wait", 0, 0, 0.5f);
			SetUpMove(5, "Face", 0, 0, 6f);
			SetUpMove(6, "Wait", 0, 0, 0.5f);
			SetUpMove(7, "Walk", 695, 202, 0f);
			SetUpMove(8, "Face", 0, 0, 8f);
			SetUpMove(9, "Wait", 0, 0, 0.5f);
			SetUpMove(10, "Face", 0, 0, 6f);
			SetUpMove(11, "Wait", 0, 0, 0.5f);
			SetUpMove(12, "Face", 0, 0, 4f);
			SetUpMove(13, "Wait", 0, 0, 0.5f);
			SetUpMove(14, "Repeat", 0, 0, 0f);
			break;
		case 18:
			SetUpMove(0, "Walk", 535, 176, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1f);
			SetUpMove(3, "Walk", 535, 238, 0f);
			SetUpMove(4, "Face", 0, 0, 8f);
			SetUpMove(5, "Wait", 0, 0, 1f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 19:
			SetUpMove(0, "Walk", 740, 445, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 1f);
			SetUpMove(3, "Walk", 660, 445, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 1f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 20:
			SetUpMove(0, "Walk", 560, 572, 0f);
			SetUpMove(1, "Walk", 510, 572, 0f);
			SetUpMove(2, "Repeat", 0, 0, 0f);
			break;
		case 21:
			SetUpMove(0, "Walk", 320, 585, 0f);
			SetUpMove(1, "Walk", 320, 630, 0f);
			SetUpMove(2, "Walk", 270, 630, 0f);
			SetUpMove(3, "Walk", 270, 585, 0f);
			SetUpMove(4, "Repeat", 0, 0, 0f);
			break;
		case 22:
			SetUpMove(0, "Walk", 270, 585, 0f);
			SetUpMove(1, "Walk", 320, 585, 0f);
			SetUpMove(2, "Walk", 320, 630, 0f);
			SetUpMove(3, "Walk", 270, 630, 0f);
			SetUpMove(4, "Repeat", 0, 0, 0f);
			break;
		case 23:
			SetUpMove(0, "Walk", 443, 670, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1f);
			SetUpMove(3, "Face", 0, 0, 4f);
			SetUpMove(4, "Wait", 0, 0, 0.75f);
			SetUpMove(5, "Face", 0, 0, 6f);
			SetUpMove(6, "Wait", 0, 0, 0.75f);
			SetUpMove(7, "Walk", 443, 705, 0f);
			SetUpMove(8, "Face", 0, 0, 8f);
			SetUpMove(9, "Wait", 0, 0, 2f);
			SetUpMove(10, "Repeat", 0, 0, 0f);
			break;
		case 24:
			SetUpMove(0, "Walk", 658, 168, 0f);
			SetUpMove(1, "Face", 0, 0, 8f);
			SetUpMove(2, "Wait", 0, 0, 3f);
			SetUpMove(3, "Walk", 620, 168, 0f);
			SetUpMove(4, "Face", 0, 0, 8f);
			SetUpMove(5, "Wait", 0, 0, 3f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 25:
			SetUpMove(0, "Walk", 333, 170, 0f);
			SetUpMove(1, "Face", 0, 0, 8f);
			SetUpMove(2, "Wait", 0, 0, 3.5f);
			SetUpMove(3, "Walk", 369, 170, 0f);
			SetUpMove(4, "Face", 0, 0, 8f);
			SetUpMove(5, "Wait", 0, 0, 3.5f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 26:
			SetUpMove(0, "Walk", 665, 315, 0f);
			SetUpMove(1, "Walk", 720, 370, 0f);
			SetUpMove(2, "Walk", 720, 525, 0f);
			SetUpMove(3, "Walk", 585, 660, 0f);
			SetUpMove(4, "Walk", 400, 660, 0f);
			SetUpMove(5, "Walk", 280, 540, 0f);
			SetUpMove(6, "Walk", 280, 375, 0f);
			SetUpMove(7, "Walk", 340, 315, 0f);
			SetUpMove(8, "Repeat", 0, 0, 0f);
			break;
		case 27:
			SetUpMove(0, "Walk", 500, 365, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1f);
			SetUpMove(3, "Face", 0, 0, 8f);
			SetUpMove(4, "Wait", 0, 0, 1f);
			SetUpMove(5, "Walk", 580, 365, 0f);
			SetUpMove(6, "Face", 0, 0, 2f);
			SetUpMove(7, "Wait", 0, 0, 1f);
			SetUpMove(8, "Walk", 500, 365, 0f);
			SetUpMove(9, "Face", 0, 0, 2f);
			SetUpMove(10, "Wait", 0, 0, 1f);
			SetUpMove(11, "Face", 0, 0, 8f);
			SetUpMove(12, "Wait", 0, 0, 1f);
			SetUpMove(13, "Walk", 410, 365, 0f);
			SetUpMove(14, "Face", 0, 0, 2f);
			SetUpMove(15, "Wait", 0, 0, 1f);
			SetUpMove(16, "Repeat", 0, 0, 0f);
			break;
		case 28:
			SetUpMove(0, "Walk", 885, 370, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 1.5f);
			SetUpMove(3, "Walk", 775, 370, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 1.5f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 29:
			SetUpMove(0, "Walk", 890, 55, 0f);
			SetUpMove(1, "Face", 0, 0, 4f);
			SetUpMove(2, "Wait", 0, 0, 1f);
			SetUpMove(3, "Face", 0, 0, 6f);
			SetUpMove(4, "Wait", 0, 0, 1f);
			SetUpMove(5, "Walk", 890, 190, 0f);
			SetUpMove(6, "Face", 0, 0, 4f);
			SetUpMove(7, "Wait", 0, 0, 1f);
			SetUpMove(8, "Face", 0, 0, 6f);
			SetUpMove(9, "Wait", 0, 0, 1f);
			SetUpMove(10, "Repeat", 0, 0, 0f);
			break;
		case 30:
			SetUpMove(0, "Walk", 640, 765, 0f);
			SetUpMove(1, "Face", 0, 0, 8f);
			SetUpMove(2, "Wait", 0, 0, 1f);
			SetUpMove(3, "Face", 0, 0, 2f);
			SetUpMove(4, "Wait", 0, 0, 1f);
			SetUpMove(5, "Walk", 720, 765, 0f);
			SetUpMove(6, "Face", 0, 0, 6f);
			SetUpMove(7, "Wait", 0, 0, 1f);
			SetUpMove(8, "Repeat", 0, 0, 0f);
			break;
		case 31:
			SetUpMove(0, "Walk", 460, 670, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 3f);
			SetUpMove(3, "Face", 0, 0, 6f);
			SetUpMove(4, "Wait", 0, 0, 3f);
			SetUpMove(5, "Walk", 460, 780, 0f);
			SetUpMove(6, "Face", 0, 0, 8f);
			SetUpMove(7, "Wait", 0, 0, 3f);
			SetUpMove(8, "Face", 0, 0, 6f);
			SetUpMove(9, "Wait", 0, 0, 3f);
			SetUpMove(10, "Repeat", 0, 0, 0f);
			break;
		case 32:
			SetUpMove(0, "Walk", 500, 500, 0f);
			SetUpMove(1, "Walk", 500, 640, 0f);
			SetUpMove(2, "Repeat", 0, 0, 0f);
			break;
		case 33:
			SetUpMove(0, "Run", 440, 280, 0f);
			SetUpMove(1, "Run", 440, 380, 0f);
			SetUpMove(2, "Repeat", 0, 0, 0f);
			break;
		case 34:
			SetUpMove(0, "Walk", 290, 220, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 2.5f);
			SetUpMove(3, "Walk", 180, 220, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 2.5f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 35:
			SetUpMove(0, "Walk", 660, 320, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 6f);
			SetUpMove(3, "Walk", 520, 320, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 6f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 36:
			SetUpMove(0, "Walk", 660, 355, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 1.5f);
			SetUpMove(3, "Walk", 370, 355, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 1.5f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 37:
			SetUpMove(0, "Walk", 235, 380, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1.2f);
			SetUpMove(3, "Walk", 235, 650, 0f);
			SetUpMove(4, "Face", 0, 0, 8f);
			SetUpMove(5, "Wait", 0, 0, 1.2f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 38:
			SetUpMove(0, "Walk", 420, 670, 0f);
			SetUpMove(1, "Face", 0, 0, 4f);
			SetUpMove(2, "Wait", 0, 0, 1f);
			SetUpMove(3, "Walk", 420, 610, 0f);
			SetUpMove(4, "Face", 0, 0, 2f);
			SetUpMove(5, "Wait", 0, 0, 1f);
			SetUpMove(6, "Walk", 310, 610, 0f);
			SetUpMove(7, "Face", 0, 0, 4f);
			SetUpMove(8, "Wait", 0, 0, 1f);
			// Face followed directly by Walk turns only briefly, because the walk sets its own
			// facing from the path on later frames.
			SetUpMove(9, "Face", 0, 0, 8f);
			SetUpMove(10, "Walk", 310, 670, 0f);
			SetUpMove(11, "Face", 0, 0, 8f);
			SetUpMove(12, "Wait", 0, 0, 1f);
			SetUpMove(13, "Face", 0, 0, 4f);
			SetUpMove(14, "Wait", 0, 0, 1f);
			SetUpMove(15, "Walk", 680, 670, 0f);
			SetUpMove(16, "Face", 0, 0, 6f);
			SetUpMove(17, "Wait", 0, 0, 1f);
			SetUpMove(18, "Repeat", 0, 0, 0f);
			break;
		case 39:
			SetUpMove(0, "Walk", 610, 227, 0f);
			SetUpMove(1, "Walk", 710, 227, 0f);
			SetUpMove(2, "Repeat", 0, 0, 0f);
			break;
		case 40:
			SetUpMove(0, "Walk", 600, 332, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 3f);
			SetUpMove(3, "Walk", 335, 332, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 4.5f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 41:
			SetUpMove(0, "Walk", 425, 325, 0f);
			SetUpMove(1, "Face", 0, 0, 8f);
			SetUpMove(2, "Wait", 0, 0, 4f);
			SetUpMove(3, "Walk", 425, 230, 0f);
			SetUpMove(4, "Face", 0, 0, 2f);
			SetUpMove(5, "Wait", 0, 0, 4f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 42:
			SetUpMove(0, "Walk", 680, 222, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 2f);
			SetUpMove(3, "Walk", 580, 222, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 2f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 43:
			// Opening with a Wait delays the first walk by movevalue seconds, and the delay comes
			// again each time the routine loops.
			SetUpMove(0, "Wait", 0, 0, 0.5f);
			SetUpMove(1, "Walk", 550, 120, 0f);
			SetUpMove(2, "Face", 0, 0, 6f);
			SetUpMove(3, "Wait", 0, 0, 2f);
			SetUpMove(4, "Walk", 240, 120, 0f);
			SetUpMove(5, "Face", 0, 0, 4f);
			SetUpMove(6, "Wait", 0, 0, 1.5f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 44:
			SetUpMove(0, "Wait", 0, 0, 2.5f);
			SetUpMove(1, "Walk", 380, 660, 0f);
			SetUpMove(2, "Face", 0, 0, 4f);
			SetUpMove(3, "Wait", 0, 0, 2.5f);
			SetUpMove(4, "Walk", 740, 660, 0f);
			SetUpMove(5, "Face", 0, 0, 6f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 45:
			SetUpMove(0, "Wait", 0, 0, 1f);
			SetUpMove(1, "Walk", 460, 440, 0f);
			SetUpMove(2, "Face", 0, 0, 8f);
			SetUpMove(3, "Wait", 0, 0, 1f);
			SetUpMove(4, "Walk", 460, 240, 0f);
			SetUpMove(5, "Face", 0, 0, 2f);
			SetUpMove(6, "Wait", 0, 0, 0.1f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 46:
			SetUpMove(0, "Wait", 0, 0, 1.5f);
			SetUpMove(1, "Walk", 520, 588, 0f);
			SetUpMove(2, "Face", 0, 0, 4f);
			SetUpMove(3, "Wait", 0, 0, 1.5f);
			SetUpMove(4, "Walk", 605, 588, 0f);
			SetUpMove(5, "Face", 0, 0, 6f);
			SetUpMove(6, "Wait", 0, 0, 0.1f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 47:
			SetUpMove(0, "Wait", 0, 0, 0.5f);
			SetUpMove(1, "Walk", 530, 910, 0f);
			SetUpMove(2, "Face", 0, 0, 6f);
			SetUpMove(3, "Wait", 0, 0, 0.5f);
			SetUpMove(4, "Walk", 430, 910, 0f);
			SetUpMove(5, "Face", 0, 0, 4f);
			SetUpMove(6, "Wait", 0, 0, 0.1f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 48:
			SetUpMove(0, "Wait", 0, 0, 0.3f);
			SetUpMove(1, "Walk", 490, 160, 0f);
			SetUpMove(2, "Walk", 520, 190, 0f);
			SetUpMove(3, "Walk", 730, 190, 0f);
			SetUpMove(4, "Face", 0, 0, 6f);
			SetUpMove(5, "Wait", 0, 0, 1f);
			SetUpMove(6, "Face", 0, 0, 8f);
			SetUpMove(7, "Wait", 0, 0, 0.5f);
			SetUpMove(8, "Walk", 520, 190, 0f);
			SetUpMove(9, "Walk", 490, 160, 0f);
			SetUpMove(10, "Walk", 210, 160, 0f);
			SetUpMove(11, "Face", 0, 0, 4f);
			SetUpMove(12, "Wait", 0, 0, 0.5f);
			SetUpMove(13, "Face", 0, 0, 2f);
			SetUpMove(14, "Wait", 0, 0, 0.8f);
			SetUpMove(15, "Face", 0, 0, 8f);
			SetUpMove(16, "Wait", 0, 0, 0.3f);
			SetUpMove(17, "Repeat", 0, 0, 0f);
			break;
		case 49:
			SetUpMove(0, "Wait", 0, 0, 0.5f);
			SetUpMove(1, "Walk", 492, 470, 0f);
			SetUpMove(2, "Face", 0, 0, 8f);
			SetUpMove(3, "Wait", 0, 0, 0.8f);
			SetUpMove(4, "Walk", 492, 250, 0f);
			SetUpMove(5, "Face", 0, 0, 2f);
			SetUpMove(6, "Wait", 0, 0, 0.3f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 50:
			SetUpMove(0, "Wait", 0, 0, 0.8f);
			SetUpMove(1, "Walk", 622, 510, 0f);
			SetUpMove(2, "Face", 0, 0, 2f);
			SetUpMove(3, "Wait", 0, 0, 1.3f);
			SetUpMove(4, "Face", 0, 0, 6f);
			SetUpMove(5, "Wait", 0, 0, 1f);
			SetUpMove(6, "Walk", 622, 705, 0f);
			SetUpMove(7, "Face", 0, 0, 8f);
			SetUpMove(8, "Wait", 0, 0, 1f);
			SetUpMove(9, "Face", 0, 0, 4f);
			SetUpMove(10, "Wait", 0, 0, 0.5f);
			SetUpMove(11, "Repeat", 0, 0, 0f);
			break;
		case 51:
			SetUpMove(0, "Wait", 0, 0, 0.2f);
			SetUpMove(1, "Walk", 420, 590, 0f);
			SetUpMove(2, "Face", 0, 0, 6f);
			SetUpMove(3, "Wait", 0, 0, 1f);
			SetUpMove(4, "Walk", 120, 590, 0f);
			SetUpMove(5, "Face", 0, 0, 4f);
			SetUpMove(6, "Wait", 0, 0, 0.8f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 52:
			SetUpMove(0, "Wait", 0, 0, 0.6f);
			SetUpMove(1, "Walk", 100, 570, 0f);
			SetUpMove(2, "Face", 0, 0, 4f);
			SetUpMove(3, "Wait", 0, 0, 1.4f);
			SetUpMove(4, "Walk", 440, 570, 0f);
			SetUpMove(5, "Face", 0, 0, 6f);
			SetUpMove(6, "Wait", 0, 0, 0.8f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 53:
			// Routines 53 and 54 queue identical steps.
			SetUpMove(0, "Walk", 735, 142, 0f);
			SetUpMove(1, "Walk", 820, 142, 0f);
			SetUpMove(2, "Walk", 735, 142, 0f);
			SetUpMove(3, "Walk", 735, 440, 0f);
			SetUpMove(4, "Repeat", 0, 0, 0f);
			break;
		case 54:
			SetUpMove(0, "Walk", 735, 142, 0f);
			SetUpMove(1, "Walk", 820, 142, 0f);
			SetUpMove(2, "Walk", 735, 142, 0f);
			SetUpMove(3, "Walk", 735, 440, 0f);
			SetUpMove(4, "Repeat", 0, 0, 0f);
			break;
		case 55:
			SetUpMove(0, "Wait", 0, 0, 0.6f);
			SetUpMove(1, "Walk", 540, 150, 0f);
			SetUpMove(2, "Face", 0, 0, 6f);
			SetUpMove(3, "Wait", 0, 0, 1.4f);
			SetUpMove(4, "Walk", 200, 150, 0f);
			SetUpMove(5, "Face", 0, 0, 4f);
			SetUpMove(6, "Wait", 0, 0, 0.8f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 56:
			SetUpMove(0, "Wait", 0, 0, 0.3f);
			SetUpMove(1, "Walk", 557, 300, 0f);
			SetUpMove(2, "Face", 0, 0, 2f);
			SetUpMove(3, "Wait", 0, 0, 1.8f);
			SetUpMove(4, "Walk", 557, 570, 0f);
			SetUpMove(5, "Face", 0, 0, 8f);
			SetUpMove(6, "Wait", 0, 0, 1.5f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 57:
			SetUpMove(0, "Wait", 0, 0, 0.5f);
			SetUpMove(1, "Walk", 377, 142, 0f);
			SetUpMove(2, "Face", 0, 0, 2f);
			SetUpMove(3, "Wait", 0, 0, 1f);
			SetUpMove(4, "Walk", 377, 208, 0f);
			SetUpMove(5, "Face", 0, 0, 8f);
			SetUpMove(6, "Wait", 0, 0, 0.5f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 58:
			SetUpMove(0, "Wait", 0, 0, 0.5f);
			SetUpMove(1, "Walk", 275, 150, 0f);
			SetUpMove(2, "Face", 0, 0, 2f);
			SetUpMove(3, "Wait", 0, 0, 1f);
			SetUpMove(4, "Walk", 275, 230, 0f);
			SetUpMove(5, "Face", 0, 0, 8f);
			SetUpMove(6, "Wait", 0, 0, 0.5f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 59:
			SetUpMove(0, "Wait", 0, 0, 0.2f);
			SetUpMove(1, "Walk", 690, 602, 0f);
			SetUpMove(2, "Face", 0, 0, 6f);
			SetUpMove(3, "Wait", 0, 0, 1f);
			SetUpMove(4, "Walk", 610, 602, 0f);
			SetUpMove(5, "Face", 0, 0, 4f);
			SetUpMove(6, "Wait", 0, 0, 0.8f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 60:
			SetUpMove(0, "Wait", 0, 0, 1.2f);
			SetUpMove(1, "Walk", 260, 680, 0f);
			SetUpMove(2, "Face", 0, 0, 2f);
			SetUpMove(3, "Wait", 0, 0, 2f);
			SetUpMove(4, "Walk", 260, 855, 0f);
			SetUpMove(5, "Face", 0, 0, 8f);
			SetUpMove(6, "Wait", 0, 0, 0.8f);
			SetUpMove(7, "Repeat", 0, 0, 0f);
			break;
		case 61:
			SetUpMove(0, "Wait", 0, 0, 1f);
			SetUpMove(1, "Walk", 282, 406, 0f);
			SetUpMove(2, "Walk", 216, 406, 0f);
			SetUpMove(3, "Walk", 216, 155, 0f);
			SetUpMove(4, "Face", 0, 0, 6f);
			SetUpMove(5, "Wait", 0, 0, 1f);
			SetUpMove(6, "Walk", 216, 406, 0f);
			SetUpMove(7, "Walk", 282, 406, 0f);
			SetUpMove(8, "Walk", 282, 680, 0f);
			SetUpMove(9, "Face", 0, 0, 6f);
			SetUpMove(10, "Wait", 0, 0, 0.5f);
			SetUpMove(11, "Repeat", 0, 0, 0f);
			break;
		case 62:
			SetUpMove(0, "Wait", 0, 0, 1f);
			SetUpMove(1, "Walk", 730, 437, 0f);
			SetUpMove(2, "Walk", 804, 363, 0f);
			SetUpMove(3, "Walk", 804, 152, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 1f);
			SetUpMove(6, "Walk", 804, 363, 0f);
			SetUpMove(7, "Walk", 730, 437, 0f);
			SetUpMove(8, "Walk", 730, 670, 0f);
			SetUpMove(9, "Face", 0, 0, 4f);
			SetUpMove(10, "Wait", 0, 0, 0.5f);
			SetUpMove(11, "Repeat", 0, 0, 0f);
			break;
		case 63:
			// There are no Face steps here, so during the waits the sprite keeps the facing its
			// last walk gave it.
			SetUpMove(0, "Walk", 420, 105, 0f);
			SetUpMove(1, "Wait", 0, 0, 1.5f);
			SetUpMove(2, "Walk", 320, 105, 0f);
			SetUpMove(3, "Wait", 0, 0, 1.5f);
			SetUpMove(4, "Repeat", 0, 0, 0f);
			break;
		case 64:
			SetUpMove(0, "Walk", 632, 423, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 1.5f);
			SetUpMove(3, "Walk", 175, 423, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 1.5f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 65:
			SetUpMove(0, "Walk", 460, 166, 0f);
			SetUpMove(1, "Walk", 460, 255, 0f);
			SetUpMove(2, "Walk", 518, 255, 0f);
			SetUpMove(3, "Walk", 518, 166, 0f);
			SetUpMove(4, "Walk", 707, 166, 0f);
			SetUpMove(5, "Face", 0, 0, 6f);
			SetUpMove(6, "Wait", 0, 0, 1.2f);
			SetUpMove(7, "Walk", 518, 166, 0f);
			SetUpMove(8, "Walk", 518, 255, 0f);
			SetUpMove(9, "Walk", 460, 255, 0f);
			SetUpMove(10, "Walk", 460, 166, 0f);
			SetUpMove(11, "Walk", 249, 166, 0f);
			SetUpMove(12, "Face", 0, 0, 4f);
			SetUpMove(13, "Wait", 0, 0, 1.2f);
			SetUpMove(14, "Repeat", 0, 0, 0f);
			break;
		case 66:
			SetUpMove(0, "Walk", 546, 383, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1.5f);
			SetUpMove(3, "Walk", 546, 538, 0f);
			SetUpMove(4, "Face", 0, 0, 8f);
			SetUpMove(5, "Wait", 0, 0, 1.5f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 67:
			SetUpMove(0, "Walk", 409, 202, 0f);
			SetUpMove(1, "Face", 0, 0, 6f);
			SetUpMove(2, "Wait", 0, 0, 2f);
			SetUpMove(3, "Walk", 270, 202, 0f);
			SetUpMove(4, "Face", 0, 0, 4f);
			SetUpMove(5, "Wait", 0, 0, 2f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 68:
			SetUpMove(0, "Walk", 447, 231, 0f);
			SetUpMove(1, "Face", 0, 0, 2f);
			SetUpMove(2, "Wait", 0, 0, 1f);
			SetUpMove(3, "Walk", 447, 339, 0f);
			SetUpMove(4, "Face", 0, 0, 8f);
			SetUpMove(5, "Wait", 0, 0, 1f);
			SetUpMove(6, "Repeat", 0, 0, 0f);
			break;
		case 69:
			SetUpMove(0, "Walk", 296, 178, 0f);
			SetUpMove(1, "Walk", 141, 178, 0f);
			SetUpMove(2, "Repeat", 0, 0, 0f);
			break;
		}
	}
	
	/// <summary>
	/// Binds the child visual and sets the flag that lets Update run at all. It is used when the
	/// visual did not load in Start.
	/// </summary>
	public void LoadVisual()
	{
		theVisual = transform.Find("MySpriteVisual").gameObject;
		isvisualloaded = true;
	}
	//get where you should be placing particles
	public float GetCenterY()
	{
		// Vertical centre of the visual's renderer bounds in world space, used as a particle
		// anchor.
		float ypos = 0;
		ypos = transform.Find("MySpriteVisual").GetComponent<Renderer>().bounds.center.y;
		return ypos;
	}
	//sets a pending animation
	public void SetPendingAnimation(string whichanimation)
	{
		// Forwards to the first SpriteVisual found on this object or its children.
		GetComponentInChildren<SpriteVisual>().SetPending(whichanimation);
	}
	//called from cleanup after battles to reset sprites movement gets set to none
	public void Flee()
	{
		//reset the move
		for(int i = 0;i < 100;i++)
		{
			// Clears every script slot and returns to slot 0, so the sprite idles until a new
			// script is set.
			whichmove[i] = string.Empty;
		}
		currentmove = 0;
	}
	//When trigger communicates that the animation is complete. Sets attackisdone to true and returns the player
	public void FinishAttack()
	{
		// Only sets the flag; ActivateIncoming clears it again when the hit fires.
		attackisdone = true;
		
	}
	
	/// <summary>
	/// Spawns myparticle on each target held by the MyRepeatEffect3 object rather than on this
	/// character's own target list, and sets each effect up with the given animation. It flashes
	/// each target when the ability says so, plays the ability's target sound once, then records
	/// IncomingDelay and sets attackwaiting.
	/// </summary>
	public void FinishProjectileDrone(string enemyanimeffect)
	{
		// Requires a MyRepeatEffect3 object whose target array has at least 10 entries.
		var repeateffect = GameObject.Find("MyRepeatEffect3");
		for(int i = 0;i < 10;i++)
		{
			if(repeateffect.GetComponent<RepeatEffect>().target[i] != null)
			{
				
				// Effect position is target x, then target y - 1 + target height, at z 79. For
				// example, a target at (300,200) with height 24 gets (300,223,79).
				myclone = ((GameObject)Instantiate(myparticle, new Vector3(repeateffect.GetComponent<RepeatEffect>().target[i].transform.position.x, (repeateffect.GetComponent<RepeatEffect>().target[i].transform.position.y - 1) + repeateffect.GetComponent<RepeatEffect>().target[i].GetComponent<CharSprite>().height, 79f), Quaternion.identity));
				myclone.GetComponent<OnEnemyFX>().SetUp(enemyanimeffect, name, 0.30f);

				// The ability index is found again from attackname on each lookup; flashonenemy
				// and flashdelay are parallel arrays in AbilityData.
				if(theAbilities.GetComponent<AbilityData>().flashonenemy[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
				{
					repeateffect.GetComponent<RepeatEffect>().target[i].GetComponent<MyCharacter>().SetupFlash(theAbilities.GetComponent<AbilityData>().flashdelay[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)]);
				}
			}
			
		}
		GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(theAbilities.GetComponent<AbilityData>().soundeffecttarget[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)]);

		// Abilities that flash pass their flash delay on; all others store 100.
		if(theAbilities.GetComponent<AbilityData>().flashonenemy[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
		{
			IncomingDelay = theAbilities.GetComponent<AbilityData>().flashdelay[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)];
		}
		else
		{
			IncomingDelay = 100;
		}
		attackwaiting = true;
		
	}
	public void CloneInit()
	{

	}
	
	//the FX has been fired.
	public void FinishProjectile()
	{
		// Walks this character's ten target names, skipping null or empty ones, and spawns one hit
		// effect per named target, set up with the ability's on-enemy visual.
		for(int i = 0;i < 10; i++)
		{
			// Targets are found by GameObject name on each use, so target names have to match
			// exactly one object in the scene.
			if(GetComponent<MyCharacter>().target[i] != string.Empty && GetComponent<MyCharacter>().target[i] != null)
			{
				
				if(usecharparticle)
				{
					myclone = ((GameObject)Instantiate(myparticle, new Vector3(GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.x, (GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.y - 1) + GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<CharSprite>().height, 79f), Quaternion.identity));
				}
				else
				{
					myclone = ((GameObject)Instantiate(myparticlemisc, new Vector3(GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.x, (GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.y - 1) + GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<CharSprite>().height, 79f), Quaternion.identity));
				}
				myclone.GetComponent<OnEnemyFX>().SetUp(theAbilities.GetComponent<AbilityData>().onenemyeffectvisual[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)], name, 0.30f);
				
				if(theAbilities.GetComponent<AbilityData>().flashonenemy[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
				{
					GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().SetupFlash(theAbilities.GetComponent<AbilityData>().flashdelay[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)]);
				}
				
			}
			// For circle-shaped attacks, setting i to 10 ends the loop after the first slot, so
			// only target[0] gets an effect. A character whose myname is API Mage is excepted and
			// hits every target.
			if(GetComponent<MyCharacter>().teststring == "Circle Small" || GetComponent<MyCharacter>().teststring == "Circle Medium" || GetComponent<MyCharacter>().teststring == "Circle Large")
			{
				if(GetComponent<MyCharacter>().myname != "API Mage")
				{
					i = 10;
				}
			}
		}
		// The sound plays once, after all effects are spawned.
		GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(theAbilities.GetComponent<AbilityData>().soundeffecttarget[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)]);
		
		if(theAbilities.GetComponent<AbilityData>().flashonenemy[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
		{
			IncomingDelay = theAbilities.GetComponent<AbilityData>().flashdelay[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)];
		}
		else
		{
			IncomingDelay = 100;
		}
		attackwaiting = true;
	}
	/// <summary>
	/// Same as FinishProjectile, but uses the caller's effect name and stops circle attacks after
	/// the first slot for every character. It does not set attackwaiting.
	/// </summary>
	public void FinishProjectile(string enemyanimeffect)
	{
		for(int i = 0;i < 10; i++)
		{
			if(GetComponent<MyCharacter>().target[i] != string.Empty && GetComponent<MyCharacter>().target[i] != null)
			{
				
				if(usecharparticle)
				{
					myclone = ((GameObject)Instantiate(myparticle, new Vector3(GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.x, (GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.y - 1) + GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<CharSprite>().height, 79f), Quaternion.identity));
				}
				else
				{
					myclone = ((GameObject)Instantiate(myparticlemisc, new Vector3(GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.x, (GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.y - 1) + GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<CharSprite>().height, 79f), Quaternion.identity));
				}
				myclone.GetComponent<OnEnemyFX>().SetUp(enemyanimeffect, name, 0.30f);
				
				if(theAbilities.GetComponent<AbilityData>().flashonenemy[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
				{
					GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().SetupFlash(theAbilities.GetComponent<AbilityData>().flashdelay[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)]);
				}
				
			}
			if(GetComponent<MyCharacter>().teststring == "Circle Small" || GetComponent<MyCharacter>().teststring == "Circle Medium" || GetComponent<MyCharacter>().teststring == "Circle Large")
			{
				i = 10;
			}
		}
		GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(theAbilities.GetComponent<AbilityData>().soundeffecttarget[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)]);
		
		if(theAbilities.GetComponent<AbilityData>().flashonenemy[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
		{
			IncomingDelay = theAbilities.GetComponent<AbilityData>().flashdelay[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)];
		}
		else
		{
			IncomingDelay = 100;
		}
	}
	//Just pause the movement until move changes to something else. Usually from attack / defend menu
	public void WaitForIt()
	{
		// Parks the script on slot 1 with Busy, a step UpdateCommands has no branch for. The
		// sprite stays there, with its animation locked, until another method changes currentmove.
		currentmove = 1;
		isplayinghurtanim = false;
		whichmove[1] = "Busy";
	}
	
	//This is used for attack moves that end up backing up the player a little bit. Run back to the designated spot afterward
	public void RunToTargetEndTransition(Vector2 destination)
	{
		// Two-step script: run to destination in slot 98, then EndTransition in slot 99 releases
		// the MapControl and GateData busy flags and ends.
		currentmove = 98;
		whichmove[98] = "Run";
		moveA[98].x = destination.x;
		moveA[98].y = destination.y;
		whichmove[99] = "EndTransition";
	}

	//Runs to the target destination. Usually for after attacks where the player will be back at home
	public void RunToTarget(Vector2 destination)
	{
		// Like RunToTargetEndTransition, but it ends with CanMove, which only unlocks animation
		// changes before ending.
		currentmove = 98;
		whichmove[98] = "Run";
		moveA[98].x = destination.x;
		moveA[98].y = destination.y;
		whichmove[99] = "CanMove";
	}
	
	//This is used for random wandering for  map AI. This will pause on arrival to look at nodes
	public void WanderToTarget(Vector2 destination)
	{
		// Walks to the node; EndWander then decides between looking around and choosing the next
		// node.
		currentmove = 98;
		whichmove[98] = "Walk";
		moveA[98].x = destination.x;
		moveA[98].y = destination.y;
		whichmove[99] = "EndWander";
		
	}
	//jumps to start battle, but doesn't actually attack the enemy target
	public void JumpToStartBattleLeader(Vector2 destination)
	{
		//reset the move
		for(int i = 0;i < 100;i++)
		{
			// Clears the script and enters battle mode with walls off. It then queues Follow
			// Leader (94), Run to destination (95), Face Nearest Enemy, Draw, Battle Idle and End,
			// so the sprite first trails the leader's recorded path until caught up.
			whichmove[i] = string.Empty;
		}
		
		
		
		mode = "Battle";
		Moved = false;
		canwalkthroughwalls = true;
		isfollowingnow = false;
		currentmove = 94;
		// UpdateFollowBattle advances past this slot once no recorded leader positions remain to
		// replay.
		whichmove[94] = "Follow Leader";
		moveA[94].x = 0;
		moveA[94].y = 0;
		movevalue[94] = 0f;
		
		whichmove[95] = "Run";
		moveA[95].x = destination.x;
		moveA[95].y = destination.y;
		movevalue[95] = 0f;
		
		whichmove[96] = "Face Nearest Enemy";
		
		whichmove[97] = "Draw";
		
		
		whichmove[98] = "Battle Idle";
		whichmove[99] = "End";
	}
	/// <summary>
	/// Skips movement: it starts at the Draw step with candraw forced on, then idles and ends.
	/// </summary>
	public void SummonAnimation()
	{
		mode = "Battle";
		Moved = false;
		canwalkthroughwalls = true;
		isfollowingnow = false;
		
		currentmove = 97;
		GetComponent<MyCharacter>().candraw = true;
		whichmove[97] = "Draw";
		
		whichmove[98] = "Battle Idle";
		whichmove[99] = "End";
	}
	//This is called from the encounter meter SetSceneAction and is split into two parts
	//The first part just runs the player towards where they need to be on the screen at the starting location off screen
	//Once there, the visual will get set to active and play the a jumping animation for instance
	//whichmove 98 is the idle
	//whichmove 99 always needs to be "End" constant
	//so set whichmove 94 and 95 only to run to the position
	public void JumpToStartBattle(Vector2 destination, Vector2 waypoint)
	{
		//reset the move
		for(int i = 0;i < 100;i++)
		{
			// Clears the script, enters battle mode with walls off, runs through waypoint and then
			// to destination, faces the nearest enemy, draws, idles and ends.
			whichmove[i] = string.Empty;
		}
		
		mode = "Battle";
		Moved = false;
		canwalkthroughwalls = true;
		isfollowingnow = false;
		currentmove = 94;
		whichmove[94] = "Run";
		moveA[94].x = waypoint.x;
		moveA[94].y = waypoint.y;
		movevalue[94] = 0f;
		
		
		whichmove[95] = "Run";
		moveA[95].x = destination.x;
		moveA[95].y = destination.y;
		movevalue[95] = 0f;
		
		whichmove[96] = "Face Nearest Enemy";
		
		whichmove[97] = "Draw";
		
		
		whichmove[98] = "Battle Idle";
		whichmove[99] = "End";
	}
	
	//This is called from the encounter meter SetSceneAction and is split into two parts
	//The first part just runs the player towards where they need to be on the screen at the starting location off screen
	//Once there, the visual will get set to active and play the a jumping animation for instance
	//whichmove 98 is the idle
	//whichmove 99 always needs to be "End" constant
	//so set whichmove 94 and 95 only to run to the position
	public void JumpToStartBattle(Vector2 destination)
	{
		//reset the move
		for(int i = 0;i < 100;i++)
		{
			// After the assignments below, the script starts at slot 95: run to destination, face
			// the nearest enemy, draw, idle and end. The Run first written to slot 99 is replaced
			// by End.
			whichmove[i] = string.Empty;
		}
		
		currentmove = 99;
		whichmove[99] = "Run";
		moveA[99].x = destination.x;
		moveA[99].y = destination.y;
		movevalue[99] = 0f;
		
		
		//almost an exact duplicate of the code above with the exception of the fact that it jumps
		//straight into the battle depending on whether or not you win or lose
		//jump to start battle
		
		mode = "Battle";
		Moved = false;
		canwalkthroughwalls = true;
		isfollowingnow = false;
		currentmove = 95;
		whichmove[95] = "Run";
		moveA[95].x = destination.x;
		moveA[95].y = destination.y;
		movevalue[95] = 0f;
		
		whichmove[96] = "Face Nearest Enemy";
		
		whichmove[97] = "Draw";
		
		
		whichmove[98] = "Battle Idle";
		whichmove[99] = "End";
	}
	
	//if attacking a specific enemy then you'll need to hypothetically run towards the enemy first
	//this is similar to jump to start battle, except that it jumps to the left and right instead
	//of running straight towards the enemy. However, the hang time is high
	public void ClawGrabAttackTarget(Vector2 destination)
	{
		// Runs to one unit below destination, faces the target and attacks. The Grab step then
		// calls Grab on target[0]. Switching specialbattleanim to Grab makes later idle and draw
		// animations use the Grab set. Battle Idle in 97 comes before End Sequence in 98, which
		// hands control to the ATB submode.
		isjumping = false;
		hasincomingactivated = false;
		currentmove = 92;
		whichmove[92] = "Run";
		moveA[92].x = destination.x;
		moveA[92].y = destination.y - 1;
		whichmove[93] = "Face Enemy";
		whichmove[94] = "Start Attack";
		whichmove[95] = "Attack";
		//get the grab animation instead
		specialbattleanim = "Grab";
		whichmove[96] = "Grab";

		
		//basically call end
		whichmove[98] = "End Sequence";
		whichmove[97] = "Battle Idle";
	}
	/// <summary>
	/// Starts at 91. Bum Rush Charge plays the charge animation and advances at once. Bum Rush Run
	/// at 93 moves with walkstatus 3 (speed 130), walls off and the loop animation. After the
	/// attack steps, the sprite jumps back to the position recorded at call time.
	/// </summary>
	public void BumRush(Vector2 destination)
	{
		isjumping = false;
		hasincomingactivated = false;
		currentmove = 91;
		
		//not exactly jumping, but basically it simulates a jump for vertical values
		//waistup for grabbing raising
		whichmove[91] = "Bum Rush Charge";
		
		//the jumping around legs
		whichmove[92] = "Bum Rush Loop";

		
		whichmove[93] = "Bum Rush Run";
		moveA[93].x = destination.x;
		moveA[93].y = destination.y;



		whichmove[94] = "Start Attack";
		whichmove[95] = "Attack";
		
		
		
		//run back to original position
		whichmove[96] = "Jump";
		// The return point is captured now, before the sprite has moved.
		moveA[96].x = transform.position.x;
		moveA[96].y = transform.position.y;

		whichmove[97] = "Battle Idle";
		whichmove[98] = "End Sequence";
	}
	
	/// <summary>
	/// Start Unite plays a unite animation chosen by MyCharacter.myname. End Unite holds until that
	/// animation stops, then Battle Idle runs. No End Sequence step is queued.
	/// </summary>
	public void UniteAttack()
	{
		isjumping = false;
		hasincomingactivated = false;
		currentmove = 96;
		
		
		//not exactly jumping, but basically it simulates a jump for vertical values
		whichmove[96] = "Start Unite";
		
		whichmove[97] = "End Unite";
		whichmove[98] = "Battle Idle";
		
	}
	
	/// <summary>
	/// Starts at 89. The charge step sets z 40, and Rising waits for the Avenge Me animation. The
	/// first Run climbs 280 units straight up, Falling teleports over the destination's x, and the
	/// second Run drops onto the destination. The attack, a Jump home and Avenge Dead (HP 0)
	/// follow. Example: at (100,50) against (400,60): up to (100,330), snap to (400,330), run to
	/// (400,60).
	/// </summary>
	public void AvengeMe(Vector2 destination)
	{
		isjumping = false;
		hasincomingactivated = false;
		currentmove = 89;
		
		//prepare yourself by making the neccessary animations
		whichmove[89] = "Avenge Me Charge";
		
		//start your jump bob animation
		whichmove[90] = "Avenge Me Rising";
		
		//start running to the x point of the player, let them get a head start

		whichmove[91] = "Avenge Me Run";
		moveA[91].x = transform.position.x;
		// Avenge Me Run moves with walkstatus 4, speed 300, with walls off.
		moveA[91].y = transform.position.y + 280;

		//begin chasing them
		whichmove[92] = "Avenge Me Falling";
		moveA[92].x = destination.x;
		moveA[92].y = transform.position.y + 280;

		//run towards your hit target with the body motion to catch up
		whichmove[93] = "Avenge Me Run";
		moveA[93].x = destination.x;
		moveA[93].y = destination.y;
		

		//start your attack
		whichmove[94] = "Start Attack";
		whichmove[95] = "Attack";
		
		
		//reset yourself back to where they were while they are doing it
		whichmove[96] = "Jump";
		moveA[96].x = transform.position.x;
		moveA[96].y = transform.position.y;
		//do whatever you do on avenge dead
		whichmove[97] = "Avenge Dead";
		//end as well
		whichmove[98] = "End Sequence";
	}
	
	//This starts to run the player to the determined enemy character if neccessary to complete the
	//requested attack
	public void AttackTarget(Vector2 destination, bool walktarget, string whichattack)
	{
		// With walktarget, runs to destination, faces the enemy, attacks and returns home. A
		// canjump character returns with a Jump. Otherwise it returns with a Run plus Face Enemy,
		// which moves Battle Idle and End Sequence one slot later (98/99 instead of 97/98).
		// Without walktarget it attacks in place.
		isjumping = false;
		hasincomingactivated = false;
		
		
		currentmove = 92;
		if(walktarget)
		{
			whichmove[92] = "Run";
			moveA[92].x = destination.x;
			moveA[92].y = destination.y;
			whichmove[93] = "Face Enemy";
			whichmove[94] = "Start Attack";
			whichmove[95] = "Attack";
			if(GetComponent<MyCharacter>().canjump)
			{
				//jumps back into position
				whichmove[96] = "Jump";
				
				//End
				whichmove[98] = "End Sequence";
				whichmove[97] = "Battle Idle";
			}
			else
			{
				//runs back into position
				whichmove[96] = "Run";
				
				//turns back towards enemy
				whichmove[97] = "Face Enemy";
				
				//End
				whichmove[99] = "End Sequence";
				whichmove[98] = "Battle Idle";
			}
			moveA[96].x = transform.position.x;
			moveA[96].y = transform.position.y;
		}
		else
		{
			// A self-targeted attack skips Face Enemy by starting at slot 93.
			if(GetComponent<MyCharacter>().target[0] == name)
			{
				currentmove = 93;
			}
			whichmove[92] = "Face Enemy";
			whichmove[93] = "Start Attack";
			whichmove[94] = "Attack";
			//same as avenge
			whichmove[96] = "End Sequence";
			whichmove[95] = "Battle Idle";
		}
		
		
	}
	
	
	/// <summary>
	/// Queues one to three Face/Wait pairs from slot 90, then EndWanderLookAround after the last
	/// pair. With three looks the pairs fill 90..95 and the end marker sits at 96.
	/// </summary>
	public void WanderLookAround()
	{
		//generate number of times to look around 1-3
		int lookcount = UnityEngine.Random.Range(1, 4);
		int whichnode = 90;
		// canwander stays false until NextWander runs, so UpdateWander cannot start a second
		// look-around part way through.
		canwander = false;
		dontchangeanim = false;
		for(int i = 0; i < 100;i++)
		{
			whichmove[currentmove] = string.Empty;
		}
		for(int i = 0;i < lookcount;i++)
		{
			whichmove[whichnode] = "Face";
			// Integer Random.Range excludes its upper bound, so 1..4 times 2 gives a facing of 2,
			// 4, 6 or 8.
			movevalue[whichnode] = UnityEngine.Random.Range(1, 5) * 2;
			whichnode++;
			whichmove[whichnode] = "Wait";
			// Range(1,6) yields 1..5, so each wait is 0.7, 0.9, 1.1, 1.3 or 1.5 seconds.
			movevalue[whichnode] = 0.5f + (UnityEngine.Random.Range(1,6) * 0.2f);
			whichnode++;
		}
		whichmove[whichnode] = "EndWanderLookAround";
		
		currentmove = 90;
		
		
	}
	
	//when a sprite is wandering this moves it to the next node to walk towards
	public void NextWander()
	{
		// Picks the next node at random among currentwander's links and queues a walk to it
		// through WanderToTarget. Weights go to the first totalfreechance entries of the row, so
		// links are expected to be packed at the front.
		int whichnode = currentwander;

		canwander = true;
		//checks to see which node is next in the array
		int[] freechance = new int[5];
		int totalfreechance = 0;
		int wanderchance = 0;
		
		//get the free chance
		
		for(int i = 0;i < 5; i++)
		{
			// Counts the links that are not -1.
			if(nextnode[currentwander,i] != -1)
			{
				totalfreechance++;
			}
			freechance[i] = 0;
		}
		
		// Even chance gives 20 points per link. Otherwise 50 is split by integer division: three
		// links get 16 each, 48 in total. Either way each link has the same chance.
		if(isevenchance[currentwander])
		{
			for(int i = 0;i < totalfreechance;i++)
			{
				freechance[i] = 20;
			}
			wanderchance = totalfreechance * 20;
		}
		else
		{
			wanderchance = 0;
			for(int i = 0;i < totalfreechance;i++)
			{
				freechance[i] = 50/totalfreechance;
				wanderchance += freechance[i];
			}
		}
		
		
		// Roll in [0, wanderchance). For example, with three 16-point links, 0..15 picks link 0,
		// 16..31 link 1 and 32..47 link 2. The bands below compare the roll with cumulative sums.
		int alternatewander = UnityEngine.Random.Range(0, wanderchance);
		
		if(freechance[0] != 0 && alternatewander < freechance[0])
		{
			whichnode = 0;
		}
		if(freechance[1] != 0 && alternatewander >= freechance[0] && alternatewander < freechance[0] + freechance[1])
		{
			whichnode = 1;
		}
		if(freechance[2] != 0 && alternatewander >= freechance[0] + freechance[1] && alternatewander < freechance[0] + freechance[1] + freechance[2])
		{
			whichnode = 2;
		}
		if(freechance[3] != 0 && alternatewander >= freechance[0] + freechance[1] + freechance[2] && alternatewander < freechance[0] + freechance[1] + freechance[2] + freechance[3])
		{
			whichnode = 3;
		}
		// The last band has no upper limit, so it catches any roll beyond the first four bands.
		if(freechance[4] != 0 && alternatewander >= freechance[0] + freechance[1] + freechance[2] + freechance[3])
		{
			whichnode = 4;
		}
		
		// The walk target is the linked node's coordinates, and targetwander records that node for
		// EndWander.
		WanderToTarget(new Vector2(xposition[nextnode[currentwander,whichnode]],yposition[nextnode[currentwander,whichnode]]));
		targetwander = nextnode[currentwander,whichnode];
		//for random wander
		if(israndompause)
		{
			// Float Random.Range between minpause*10 and maxpause*10, scaled back by 0.1. For
			// example, a min of 1 and a max of 3 give a pause between 1.0 and 3.0 seconds.
			nextwander = UnityEngine.Random.Range(minpause*10, maxpause*10) * 0.1f;
			
		}
	}
	
	/// <summary>
	/// Begins the win animation only when MyCharacter.canwin; otherwise winstep 3 marks the
	/// sequence finished without animating. Update moves winstep from 0 to 1 once Start Win has
	/// ended.
	/// </summary>
	public void StartWin()
	{
		//only used if battle is won currently
		if(GetComponent<MyCharacter>().canwin)
			
		{
			if(specialbattleanim != string.Empty)
			{
				GetComponentInChildren<SpriteVisual>().StartAnimation(specialbattleanim + " Start Win");
			}
			else
			{
				GetComponentInChildren<SpriteVisual>().StartAnimation("Start Win");
			}
			windance = true;
			winstep = 0;
			waitingtofinishwin = false;
		}
		else
		{
			winstep = 3;
		}
	}
	
	/// <summary>
	/// Once the loop is playing (winstep 1), it plays Finish Win and moves to step 2. Called
	/// earlier, it only sets waitingtofinishwin, and Update calls it again when winstep becomes 1.
	/// </summary>
	public void FinishWin()
	{
		if(winstep == 1)
		{
			if(specialbattleanim != string.Empty)
			{
				GetComponentInChildren<SpriteVisual>().StartAnimation(specialbattleanim + " Finish Win");
			}
			else
			{
				GetComponentInChildren<SpriteVisual>().StartAnimation("Finish Win");
			}
			winstep = 2;
		}
		else
		{
			waitingtofinishwin = true;
		}
	}
	
	/// <summary>
	/// Destroys the whole GameObject, not just this component; Unity removes it at the end of the
	/// current frame.
	/// </summary>
	public void Destroy()
	{
		Destroy(gameObject);
	}
	
	public void MakeInvisible()
	{
		
	}
	public void MakeVisible()
	{
		
	}
	/// <summary>
	/// Forwards the layer to the child SpriteVisual.
	/// </summary>
	public void SetLayerInChildren(int whichlayer)
	{
		//layer should be between 1 and 15
		GetComponentInChildren<SpriteVisual>().SetLayer(whichlayer);
	}
	/// <summary>
	/// Plays Draw Down and locks animation changes so walking code does not replace it.
	/// </summary>
	public void TestDraw()
	{
		GetComponentInChildren<SpriteVisual>().StartAnimation("Draw Down");
		dontchangeanim = true;
	}
	
	//run to the designated destination and play "End Battle" until game control kills all of the sprites
	public void RunToEndBattle(Vector3 destination)
	{
		// Runs to destination with y offset by teamposition; for example, teamposition 2 heading
		// for (500,300) targets (500,302). End Battle then resets to standing through EndBattle.
		currentmove = 98;
		whichmove[98] = "Run";
		moveA[98].x = destination.x;
		moveA[98].y = destination.y + teamposition;
		movevalue[98] = 0f;
		
		whichmove[99] = "End Battle";
		mode = "Battle";
		canwalkthroughwalls = true;
		isfollowingnow = false;
	}
	
	//sets facing so that the sprite faces the target character
	public void FaceTargetCharacter(string name)
	{
		// Looks the target up by GameObject name. The parameter hides this component's own name
		// inside the method.
		int targetx = (int)GameObject.Find(name).transform.position.x;
		int targety = (int)GameObject.Find(name).transform.position.y;
		
		// The larger absolute offset picks the axis, and ties go to the vertical axis. For
		// example, dx 10, dy -4 gives right (6), and dx 5, dy 5 gives up (8).
		facex = targetx - transform.position.x;
		facey = targety - transform.position.y;
		//check if they are left or right first
		if(Mathf.Abs(facex) > Mathf.Abs(facey))
		{
			if(facex > 0)
			{
				facing = 6;
			}
			else
			{
				facing = 4;
			}
		}
		else
		{
			if(facey > 0)
			{
				facing = 8;
			}
			else
			{
				facing = 2;
			}
		}
		//hack update pressa because I modified the father
		GameObject.Find("PressABox").GetComponent<PressA>().ResetFacing();
	}
	//sets facing so that the sprite faces the target character
	public void FaceTargetEnemy()
	{
		
		
		// Same axis rule, using MyCharacter.targetsprite as the point. Unlike FaceTargetCharacter,
		// it does not reset PressA.
		facex = GetComponent<MyCharacter>().targetsprite.x - transform.position.x;
		facey = GetComponent<MyCharacter>().targetsprite.y - transform.position.y;
		//check if they are left or right first
		if(Mathf.Abs(facex) > Mathf.Abs(facey))
		{
			if(facex > 0)
			{
				facing = 6;
			}
			else
			{
				facing = 4;
			}
		}
		else
		{
			if(facey > 0)
			{
				facing = 8;
			}
			else
			{
				facing = 2;
			}
		}
	}
	
	//this sets the facing so that if you're talking to a CharSprite then you will be facing the closest character
	//to your sprite. Used in OnStartTouch
	public void FaceTalking()
	{
		// Scans Sprite0..Sprite19 for sprites with teamposition 0 and keeps the nearest. It turns
		// only if the matching Stand animation exists; otherwise facing is left as it was. All
		// twenty Sprite objects must exist, or the lookup throws.
		int xpos = 0;
		int ypos = 0;
		int count = 0;
		closestdistance = 100000000;
		facex = 0;
		facey = 0;
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				xpos = (int)GameObject.Find("Sprite" + i.ToString()).transform.position.x;
				ypos = (int)GameObject.Find("Sprite" + i.ToString()).transform.position.y;
				count++;
				var testdistance = Vector2.Distance(new Vector2(xpos,ypos), new Vector2(transform.position.x,transform.position.y));
				listofdistances[i] = testdistance;
				// The stored minimum is truncated to int. A first sprite at 10.9 stores 10, and a
				// later sprite at 10.4 does not beat it.
				if(testdistance < closestdistance)
				{
					closestdistance = (int)testdistance;
					facex = xpos - transform.position.x;
					facey = ypos - transform.position.y;
				}
			}
		}
		
		bool ispausenow = false;
		
		if(ispaused)
		{
			ispausenow = true;
		}
		//check if they are left or right first
		if(Mathf.Abs(facex) > Mathf.Abs(facey))
		{
			if(facex > 0)
			{
				if(GetComponentInChildren<SpriteVisual>().StartAnimationIfExists("Stand Right"))
				{
					facing = 6;
				}
			}
			else
			{
				if(GetComponentInChildren<SpriteVisual>().StartAnimationIfExists("Stand Left"))
				{
					facing = 4;
				}
			}
		}
		else
		{
			if(facey > 0)
			{
				if(GetComponentInChildren<SpriteVisual>().StartAnimationIfExists("Stand Up"))
				{
					facing = 8;
				}
			}
			else
			{
				if(GetComponentInChildren<SpriteVisual>().StartAnimationIfExists("Stand Down"))
				{
					facing = 2;
				}
			}
		}
		if(ispausenow)
		{
		}
	}
	
	//this sets the facing so that if you will be facing the closest enemy to your sprite
	//used in Attack
	public void FaceNearestEnemy()
	{
		int xpos = 0;
		int ypos = 0;
		int count = 0;
		closestdistance = 100000000;
		facex = 0;
		facey = 0;
		// Sprites tied to a map battle face the nearest sprite whose teamposition is not -1. All
		// others use the names in the Battle component's enemytag list, where a distance of 0 is
		// skipped so the sprite never picks itself.
		if(battle != 0)
		{
			//on battle
			for(int i = 0; i < 20; i++)
			{
				if(GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition != -1)
				{
					xpos = (int)GameObject.Find("Sprite" + i.ToString()).transform.position.x;
					ypos = (int)GameObject.Find("Sprite" + i.ToString()).transform.position.y;
					count++;
					var testdistance = Vector2.Distance(new Vector2(xpos,ypos), new Vector2(transform.position.x,transform.position.y));
					listofdistances[i] = testdistance;
					if(testdistance < closestdistance)
					{
						closestdistance = (int)testdistance;
						facex = xpos - transform.position.x;
						facey = ypos - transform.position.y;
					}
				}
			}
		}
		else
		{
			for(int i = 0; i < 20; i++)
			{
				string whichenemy = string.Empty;
				// Twenty enemytag entries are read, and empty names are skipped.
				if(theBattle.GetComponent<Battle>().enemytag[i] != string.Empty)
				{
					whichenemy = theBattle.GetComponent<Battle>().enemytag[i];
				}
				if(whichenemy != string.Empty)
				{
					xpos = (int)GameObject.Find(whichenemy).GetComponent<CharSprite>().transform.position.x;
					ypos = (int)GameObject.Find(whichenemy).GetComponent<CharSprite>().transform.position.y;
					count++;
					float testdistance = Vector2.Distance(new Vector2(xpos,ypos), new Vector2(transform.position.x,transform.position.y));
					if(testdistance != 0 && testdistance < closestdistance)
					{
						closestdistance = testdistance;
						facex = xpos - transform.position.x;
						facey = ypos - transform.position.y;
					}
			}
		}
		}
		//check if they are left or right first
		if(Mathf.Abs(facex) > Mathf.Abs(facey))
		{
			if(facex > 0)
			{
				facing = 6;
			}
			else
			{
				facing = 4;
			}
		}
		else
		{
			if(facey > 0)
			{
				facing = 8;
			}
			else
			{
				facing = 2;
			}
		}
	}
	
	/// <summary>
	/// Plays the attack animation straight away and parks the script on Attack in slot 97.
	/// UpdateCommands has no branch for Attack, so the script stays there until currentmove is
	/// changed from outside.
	/// </summary>
	public void AttackAnim()
	{
		currentmove = 97;
		whichmove[97] = "Attack";
		whichmove[98] = "Battle Idle";
		
		if(facing == 2)
		{
			GetComponentInChildren<SpriteVisual>().StartAnimation("Attack Down");
		}
		if(facing == 4)
		{
			GetComponentInChildren<SpriteVisual>().StartAnimation("Attack Left");
		}
		if(facing == 6)
		{
			GetComponentInChildren<SpriteVisual>().StartAnimation("Attack Right");
		}
		if(facing == 8)
		{
			GetComponentInChildren<SpriteVisual>().StartAnimation("Attack Right");
		}
	}
	//Cleanup from Battle Active and Enemy phase. Sprite undoes reset direction to facing direction and
	//are no longer active in battle
	public void EndBattle()
	{
		// Acts only when the visual is loaded. It leaves battle mode, restarts follow replay from
		// slot 0, turns wall checks back on and shows the standing pose for the current facing.
		if(isvisualloaded)
		{
			mode = string.Empty;
			currentfollowslot = 0;
			canwalkthroughwalls = false;
			if(facing == 2)
			{
				GetComponentInChildren<SpriteVisual>().StartAnimation("Stand Down");
			}
			if(facing == 4)
			{
				GetComponentInChildren<SpriteVisual>().StartAnimation("Stand Left");
			}
			if(facing == 6)
			{
				GetComponentInChildren<SpriteVisual>().StartAnimation("Stand Right");
			}
			if(facing == 8)
			{
				GetComponentInChildren<SpriteVisual>().StartAnimation("Stand Up");
			}
			dontchangeanim = false;
		}
	}
	#endregion
	#region Collision Methods
	/// <summary>
	/// Asks GameController whether point (x, y) is obstructed, then reports no wall for obstruction
	/// sprites, wall-ignoring sprites and any sprite running a script step (currentmove not 0).
	/// Scripted moves therefore pass through walls.
	/// </summary>
	private bool CheckForWallY(int x, int y)
	{
		bool result = false;
		//passing test function
		result = theMain.GetComponent<GameController>().CheckForObstructY(x, y);
		
		//if this an obstruction character then it can walk through walls
		if(isobstruction)
		{
			// Side effect: an obstruction sprite keeps canwalkthroughwalls true from here on.
			canwalkthroughwalls = true;
		}
		if(canwalkthroughwalls)
		{
			result = false;
		}
		if(currentmove != 0)
		{
			result = false;
		}
		
		return result;
	}
	//subthings to check if coming
	//7 8 9
	//4 5 6
	//1 2 3
	private bool CheckForWall(int direction)
	{
		bool result = false;
		int addx = 0;
		int addy = 0;
		//lower left
		switch(direction)
		{
		case 1:
			addx = -7;
			addy = -7;
			break;
		case 2:
			addx = 1;
			addy = -7;
			break;
		case 3:
			addx = 7;
			addy = -7;
			break;
		case 4:
			addx = -7;
			addy = 2;
			break;
		case 6:
			addx = 7;
			addy = 2;
			break;
		case 7:
			addx = -7;
			addy = 11;
			break;
		case 8:
			addx = 1;
			addy = 11;
			break;
		case 9:
			addx = 7;
			addy = 11;
			break;
		}
		
		//if this an obstruction character then it can walk through walls
		if(isobstruction)
		{
			canwalkthroughwalls = true;
		}
		if(canwalkthroughwalls)
		{
			result = false;
		}
		return result;
	}
	
	/// <summary>
	/// Inclusive box test of a point against the obstruction offsets added to the truncated
	/// position. For example, position (100.7, 50) with x offsets -6..5 accepts x from 94 to 105.
	/// </summary>
	public bool WithinXY(int xpos, int ypos)
	{
		bool returnvalue = false;
		
		//obstruction conditions if what's given is withint the range given from the character
		if(xpos >= minxobst + (int)transform.position.x)
		{
			if(xpos <= maxxobst + (int)transform.position.x)
			{
				if(ypos >= minyobst + (int)transform.position.y)
				{
					if(ypos <= maxyobst + (int)transform.position.y)
					{
						returnvalue = true;
					}
				}
			}
		}
		
		return returnvalue;
	}
	
	/// <summary>
	/// Euclidean distance in x and y, compared inclusively, so exactly Interactdistance counts as
	/// in range.
	/// </summary>
	public bool CheckInteractDistance(Vector2 tocheck)
	{
		bool result = false;
		currentinteractdistance = Vector2.Distance(new Vector2(transform.position.x, transform.position.y), tocheck);
		if(currentinteractdistance <= Interactdistance)
		{
			result = true;
		}
		return result;
	}
	
	/// <summary>
	/// Same box test as WithinXY on a float point, so a fractional x such as 105.5 falls outside a
	/// maximum edge of 105.
	/// </summary>
	public bool CheckAreaWithin(Vector2 tocheck)
	{
		bool returnvalue = false;
		
		//obstruction conditions if what's given is withint the range given from the character
		if(tocheck.x >= minxobst + (int)transform.position.x)
		{
			if(tocheck.x <= maxxobst + (int)transform.position.x)
			{
				if(tocheck.y >= minyobst + (int)transform.position.y)
				{
					if(tocheck.y <= maxyobst + (int)transform.position.y)
					{
						returnvalue = true;
					}
				}
			}
		}
		
		return returnvalue;
	}
	
	/// <summary>
	/// Absolute edges of the obstruction box, built from the same truncated position the tests use.
	/// </summary>
	public int GetXAbsoluteMin()
	{
		return minxobst + (int)transform.position.x;
	}
	public int GetXAbsoluteMax()
	{
		return maxxobst + (int)transform.position.x;
	}
	public int GetYAbsoluteMin()
	{
		return minyobst + (int)transform.position.y;
	}
	public int GetYAbsoluteMax()
	{
		return maxyobst + (int)transform.position.y;
	}
	#endregion
	#region Get Methods
	/// <summary>
	/// The int casts truncate toward zero, so -3.7 becomes -3.
	/// </summary>
	public int GetXPosition()
	{
		return (int)transform.position.x;
	}
	public int GetYPosition()
	{
		return (int)transform.position.y;
	}
	#endregion
	/// <summary>
	/// Forwards to the visual found by child name, not to the cached theVisual.
	/// </summary>
	public void ActivateParticle(string thename)
	{
		transform.Find("MySpriteVisual").gameObject.GetComponent<SpriteVisual>().ActivateParticle(thename);
	}
	
	public void DeactivateParticle(string name)
	{
		transform.Find("MySpriteVisual").gameObject.GetComponent<SpriteVisual>().DeactivateParticle();
	}
	
	/// <summary>
	/// Stops the per-frame autoplay restart and unlocks animation changes.
	/// </summary>
	public void StopAuto()
	{
		autoplayanim = string.Empty;
		dontchangeanim = false;
	}
	
	#region Particle Creation Events
	/// <summary>
	/// Spawns the ability's hit effect on each named target. With useheight it goes at the target's
	/// height (z 79), otherwise one unit below (z 80). The first effect always gets the on-enemy
	/// visual; later ones get it only when Menu100 has no circle size. Sound, flash and
	/// IncomingDelay are handled per target, and the call ends with attackwaiting set.
	/// </summary>
	public void CreateRepeatVisual(string whichrepeat)
	{
		switch(whichrepeat)
		{
		case "Rebirth":
			for(int i = 0; i < 4; i++)
			{
			}
			break;
		}
		for(int i = 0; i < 10; i++)
		{
			if(GetComponent<MyCharacter>().target[i] != string.Empty && GetComponent<MyCharacter>().target[i] != null)
			{
				if(theAbilities.GetComponent<AbilityData>().useheight[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
				{
					if(usecharparticle)
					{
						myclone = ((GameObject)Instantiate(myparticle, new Vector3(GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.x, GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.y + GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<CharSprite>().height, 79f), Quaternion.identity));
					}
					else
					{
						myclone = ((GameObject)Instantiate(myparticlemisc, new Vector3(GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.x, GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.y + GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<CharSprite>().height, 79f), Quaternion.identity));
					}
				}
				else
				{
					if(usecharparticle)
					{
						myclone = ((GameObject)Instantiate(myparticle, new Vector3(GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.x, GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.y - 1, 80f), Quaternion.identity));
					}
					else
					{
						myclone = ((GameObject)Instantiate(myparticlemisc, new Vector3(GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.x, GameObject.Find(GetComponent<MyCharacter>().target[i]).transform.position.y - 1, 80f), Quaternion.identity));
					}
				}
				//normal repeat effect handling
					if(i == 0 || GameObject.Find("Menu100").GetComponent<Menu>().circlesize == string.Empty)
					{
						myclone.GetComponent<OnEnemyFX>().SetUp(theAbilities.GetComponent<AbilityData>().onenemyeffectvisual[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)], name, 0.30f);
					}
				
				GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(theAbilities.GetComponent<AbilityData>().soundeffecttarget[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)]);
				
				if(theAbilities.GetComponent<AbilityData>().flashonenemy[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
				{
					GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().SetupFlash(theAbilities.GetComponent<AbilityData>().flashdelay[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)]);
				}
				if(theAbilities.GetComponent<AbilityData>().flashonenemy[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
				{
					IncomingDelay = theAbilities.GetComponent<AbilityData>().flashdelay[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)];
				}
				else
				{
					IncomingDelay = 100;
				}
				// A circle size ends the loop after the first target that was found.
				if(GameObject.Find("Menu100").GetComponent<Menu>().circlesize != string.Empty)
				{
					i = 10;
				}
			}
		}
		attackwaiting = true;
		onenemydelay = -100;
	}
	#endregion
	
	/// <summary>
	/// Interprets the script once per frame. Control steps (EndWanderLookAround, EndWander,
	/// CanMove, EndTransition, End) resolve first. A non-empty slot then runs movement toward
	/// moveA, and instant steps such as Face, Draw or Face Enemy advance currentmove. Each later if
	/// reads the updated currentmove, so one frame can run several steps, and reordering the blocks
	/// changes the sequencing.
	/// </summary>
	private void UpdateCommands()
	{
		//first update all single frame calls before autoupdating based
		//on time
		if(whichmove[currentmove] == "EndWanderLookAround")
		{
			//reset the move
			for(int i = 0;i < 100;i++)
			{
				whichmove[currentmove] = string.Empty;
			}
			if(currentwander == nextwander)
			{
				NextWander();
			}
			else
			{
				// Otherwise the walk to the stored target node resumes.
				WanderToTarget(new Vector2(xposition[targetwander],yposition[targetwander]));
			}
		}
		else if(whichmove[currentmove] == "EndWander")
		{
			// Arriving at the node that is already current chooses another target straight away.
			if(currentwander == targetwander)
			{
				//immediately go to next spot
				NextWander();
			}
			else
			{
				// Otherwise the target becomes the current node, and ispauseonnode decides between
				// looking around and moving straight on.
				currentwander = targetwander;
				//reset the move
				for(int i = 0;i < 100;i++)
				{
					whichmove[currentmove] = string.Empty;
				}
				if(ispauseonnode)
				{
					WanderLookAround();
				}
				else
				{
					NextWander();
				}
				
			}
		}
		// CanMove and EndTransition rewrite their slot to End, so the End block below finishes the
		// script in the same frame.
		if(whichmove[currentmove] == "CanMove")
		{
			//allow the player to interact with other things on the map
			
			dontchangeanim = false;
			whichmove[currentmove] = "End";
		}
		if(whichmove[currentmove] == "EndTransition")
		{
			// Releases the map and gate busy flags so the player can interact again.
			theMapControl.GetComponent<MapControl>().isbusy = false;
			//activate the buttons for the gates as well. This wouldn't have
			//been initiated by the PressA button if it is a scene launch thing
			GameObject.Find("MyGateData").GetComponent<GateData>().isbusy = false;
			//allow the player to interact with other things on the map
			whichmove[currentmove] = "End";
			dontchangeanim = false;
			canwalkthroughwalls = false;
		}
		
		if(whichmove[currentmove] == "End")
		{
			//reset the move
			for(int i = 0;i < 100;i++)
			{
				whichmove[currentmove] = string.Empty;
			}
			// Going back to slot 0 means idle, unless slot 0 still holds a routine step, in which
			// case that routine starts over.
			currentmove = 0;
			direction = 5;
		}
		if(whichmove[currentmove] == string.Empty)
		{
			//do nothing
		}
		else
		{
			//gives better animation response than timing frame since it also determines
			//the moving speed.
			currentmovetimer += Time.deltaTime;
			
			
			//now check timings
			if(whichmove[currentmove] == "Repeat")
			{
				// Repeat loops a routine: back to slot 0 with a fresh timer.
				currentmove = 0;
				currentmovetimer = 0.0f;
			}
			else
			{
				if(whichmove[currentmove] == "Follow Leader")
				{
					// Replays recorded leader positions; UpdateFollowBattle advances currentmove
					// once it has caught up.
					UpdateFollowBattle();
				}
				
				if(whichmove[currentmove] == "Walk")
				{
					dontchangeanim = false;
				}
				if(whichmove[currentmove] == "Run")
				{
					dontchangeanim = false;
				}
				// Starts the jump arc once; CheckJumping stays true while SpriteVisual is in the
				// air.
				if(!theVisual.GetComponent<SpriteVisual>().CheckJumping() && whichmove[currentmove] == "Jump")
				{
					theVisual.GetComponent<SpriteVisual>().StartJump(moveA[currentmove]);

				}
				
				direction = 5;
				
				// For movement steps, the sign of the gap to moveA on each axis builds direction,
				// and an axis within 3 units snaps onto the target. For example, at (100,50)
				// heading for (140,51), x adds +1 and y snaps to 51, giving direction 6.
				if(whichmove[currentmove] == "Walk" || whichmove[currentmove] == "Run" || whichmove[currentmove] == "Slide" || whichmove[currentmove] == "Jump" || whichmove[currentmove] == "EndJump" || whichmove[currentmove] == "Bum Rush Run" || whichmove[currentmove] == "Avenge Me Run")
				{
					float xpos = transform.position.x;
					float ypos = transform.position.y;
					if(xpos > moveA[currentmove].x)
					{
						if(xpos - moveA[currentmove].x < 3)
						{
							transform.position = new Vector3(moveA[currentmove].x,transform.position.y,transform.position.z);
						}
						else
						{
							direction -= 1;
						}
					}
					else if(xpos < moveA[currentmove].x)
					{
						if(moveA[currentmove].x - xpos < 3)
						{
							transform.position = new Vector3(moveA[currentmove].x,transform.position.y,transform.position.z);
						}
						else
						{
							direction += 1;
						}
					}
					
					if(ypos > moveA[currentmove].y)
					{
						if(ypos - moveA[currentmove].y < 3)
						{
							transform.position = new Vector3(transform.position.x,moveA[currentmove].y,transform.position.z);
						}
						else
						{
							direction -= 3;
						}
					}
					else if(ypos < moveA[currentmove].y)
					{
						if(moveA[currentmove].y - ypos < 3)
						{
							transform.position = new Vector3(transform.position.x,moveA[currentmove].y,transform.position.z);
						}
						else
						{
							direction += 3;
						}
					}
					// For jumps, each axis's speed is zeroed once the sprite passes jumptarget in
					// its travel direction. When both speeds are zero the jump counts as arrived.
					if(whichmove[currentmove] == "Jump")
					{
						if(theVisual.GetComponent<SpriteVisual>().jumpstart.x < theVisual.GetComponent<SpriteVisual>().jumptarget.x)
						{
							if(transform.position.x >= theVisual.GetComponent<SpriteVisual>().jumptarget.x)
							{
								theVisual.GetComponent<SpriteVisual>().jumpspeedx = 0;
							}
						}
						else
						{
							if(transform.position.x <= theVisual.GetComponent<SpriteVisual>().jumptarget.x)
							{
								theVisual.GetComponent<SpriteVisual>().jumpspeedx = 0;
							}
						}
						if(theVisual.GetComponent<SpriteVisual>().jumpstart.y < theVisual.GetComponent<SpriteVisual>().jumptarget.y)
						{
							if(transform.position.y >= GetComponentInChildren<SpriteVisual>().jumptarget.y)
							{
								theVisual.GetComponent<SpriteVisual>().jumpspeedy = 0;
							}
						}
						else
						{
							if(transform.position.y <= theVisual.GetComponent<SpriteVisual>().jumptarget.y)
							{
								theVisual.GetComponent<SpriteVisual>().jumpspeedy = 0;
							}
						}
						if(theVisual.GetComponent<SpriteVisual>().jumpspeedx == 0 && theVisual.GetComponent<SpriteVisual>().jumpspeedy == 0)
						{
							direction = 5;
						}
					}
					// On arrival, a Jump becomes EndJump with a crouch matching the jump
					// animation, and EndJump holds it for 0.17 s before advancing. Other steps
					// advance at once.
					if(direction == 5)
					{
						if(whichmove[currentmove] == "Jump")
						{
							theVisual.GetComponent<SpriteVisual>().EndJump();
							whichmove[currentmove] = "EndJump";

							theVisual.GetComponent<SpriteVisual>().jumptimer = 0;
							if(theVisual.GetComponent<SpriteVisual>().CheckAnimation("Jump Left"))
							{
								theVisual.GetComponent<SpriteVisual>().StartAnimation("Crouch Left");
								facing = 4;
							}
							if(theVisual.GetComponent<SpriteVisual>().CheckAnimation("Jump Right"))
							{
								theVisual.GetComponent<SpriteVisual>().StartAnimation("Crouch Right");
								facing = 6;
							}
							if(theVisual.GetComponent<SpriteVisual>().CheckAnimation("Jump Up"))
							{
								theVisual.GetComponent<SpriteVisual>().StartAnimation("Crouch Up");
								facing = 8;
							}
							if(theVisual.GetComponent<SpriteVisual>().CheckAnimation("Jump Down"))
							{
								theVisual.GetComponent<SpriteVisual>().StartAnimation("Crouch Down");
								facing = 2;
							}
						}
						else if(whichmove[currentmove] == "EndJump")
						{
							theVisual.GetComponent<SpriteVisual>().jumptimer += Time.deltaTime;
							if(theVisual.GetComponent<SpriteVisual>().jumptimer >= 0.17)
							{
								currentmove++;
								currentmovetimer = 0f;
							}
						}
						else
						{
							currentmove++;
							currentmovetimer = 0f;
						}
					}
					else
					{
						// While still moving, straight up or down sets facing 8 or 2, and any move
						// with a horizontal part faces left or right. UpdateMoveDirection may keep
						// the earlier axis on diagonals.
						if(direction == 8)
						{
							facing = 8;
						}
						if(direction == 2)
						{
							facing = 2;
						}
						if(direction == 1 || direction == 4 || direction == 7)
						{
							facing = 4;
						}
						if(direction == 3 || direction == 6 || direction == 9)
						{
							facing = 6;
						}
						// walkstatus picks the speed and the animation set in UpdateMoveDirection.
						if(whichmove[currentmove] == "Bum Rush Run")
						{
							walkstatus = 3;
							canwalkthroughwalls = true;
							dontchangeanim = false;
						}
						if(whichmove[currentmove] == "Avenge Me Run")
						{
							walkstatus = 4;
							canwalkthroughwalls = true;
						}
						if(whichmove[currentmove] == "Walk")
						{
							walkstatus = 1;
						}
						if(whichmove[currentmove] == "Run")
						{
							walkstatus = 2;
							// Runs ignore walls only while MapControl reports busy.
							if(theMapControl.GetComponent<MapControl>().isbusy)
							{
								canwalkthroughwalls = true;
							}
						}
						if(whichmove[currentmove] == "Slide")
						{
							walkstatus = -1;
							canwalkthroughwalls = true;
						}
					}
				}
				
				// A currentmove of 100 is past the arrays, so the else branch resets to idle.
				if(currentmove != 100)
				{
					
					// Face is instant: it sets facing from movevalue and moves on.
					if(whichmove[currentmove] == "Face")
					{
						walkstatus = 0;
						//change for face directions here
						facing = (int)movevalue[currentmove];
						
						currentmove++;
						currentmovetimer = 0.0f;
					}
					
					// Wait holds until currentmovetimer exceeds movevalue seconds, and the timer
					// restarts for the next step.
					if(whichmove[currentmove] == "Wait")
					{
						if(currentmovetimer > movevalue[currentmove])
						{
							currentmove++;
							currentmovetimer = 0.0f;
						}
					}
					
					
					string theanimation = string.Empty;
					// Starts the charge animation for the current facing and advances without
					// waiting for the animation to end.
					if(whichmove[currentmove] == "Bum Rush Charge")
					{
						if(facing == 2)
						{
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Bum Rush Charge Down");
						}
						if(facing == 4)
						{
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Bum Rush Charge Left");
						}
						if(facing == 6)
						{
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Bum Rush Charge Right");
						}
						if(facing == 8)
						{
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Bum Rush Charge Up");
						}
						currentmove++;
					}
					
					if(whichmove[currentmove] == "Avenge Me Charge")
					{
						// z 40 applies for the whole Avenge Me sequence; Avenge Dead later sets
						// 80.
						transform.position = new Vector3(transform.position.x, transform.position.y, 40);
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Avenge Me");
						currentmove++;
					}
					
					// The animation name is chosen by MyCharacter.myname. Names not listed play
					// nothing but still advance.
					if(whichmove[currentmove] == "Start Unite")
					{
						switch(GetComponent<MyCharacter>().myname)
						{
						case "Arete":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Star Storm");
							break;
						case "Dave":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("LAN Party");
							break;
						case "Finn":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Force Field");
							break;
						case "Chahn":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Water Cannon");
							break;
						case "Sue":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Double Team");
							break;
						case "Lauren":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Duet");
							break;
						case "Clarke":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Groovin'");
							break;
						case "Psybe":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Harmony");
							break;
						case "Orson":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Spy and Sleuth");
							break;
						case "Zxorv":
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Do or Die");
							break;
						}
						currentmove++;
					}
					
					// Holds until CheckAnimation reports the unite animation is no longer playing.
					// For names not listed the step never advances.
					if(whichmove[currentmove] == "End Unite")
					{
						switch(GetComponent<MyCharacter>().myname)
						{
						case "Arete":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Star Storm"))
							{
								currentmove++;
							}
							break;
						case "Dave":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("LAN Party"))
							{
								currentmove++;
							}
							break;
						case "Finn":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Force Field"))
							{
								currentmove++;
							}
							break;
						case "Chahn":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Water Cannon"))
							{
								currentmove++;
							}
							break;
						case "Sue":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Double Team"))
							{
								currentmove++;
							}
							break;
						case "Lauren":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Duet"))
							{
								currentmove++;
							}
							break;
						case "Clarke":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Groovin'"))
							{
								currentmove++;
							}
							break;
						case "Psybe":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Harmony"))
							{
								currentmove++;
							}
							break;
						case "Orson":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Spy and Sleuth"))
							{
								currentmove++;
							}
							break;
						case "Zxorv":
							if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Do or Die"))
							{
								currentmove++;
							}
							break;
						}
					}
					
					// Rising waits for the Avenge Me animation to end, then starts its own
					// animation and advances.
					if(whichmove[currentmove] == "Avenge Me Rising")
					{
						string checkname = "Avenge Me";
						bool ischeck = false;
						//wait for the avenge me avenge anim first
						
						
						if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation(checkname))
						{
							ischeck = true;
						}
						
						if(ischeck)
						{
							theVisual.GetComponent<SpriteVisual>().StartAnimation("Avenge Me Rising");
							currentmove++;
						}
					}
					
					if(whichmove[currentmove] == "Avenge Me Falling")
					{
						// Falling teleports to the point stored in slot 92, keeping z.
						transform.position = new Vector3(moveA[92].x, moveA[92].y, transform.position.z);
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Avenge Me Falling");
						currentmove++;
					}
					
					if(whichmove[currentmove] == "Avenge Dead")
					{
						//for avengers
						transform.position = new Vector3(transform.position.x, transform.position.y, 80);
						// HP 0 here lets the death handling in Update take over.
						GetComponent<MyCharacter>().HP = 0;

						currentmove++;
					}
					
					// The leader plays sound effect 0. Characters with candraw play the draw
					// animation for their facing: the plain set in VR battle mode, otherwise the
					// specialbattleanim set when there is one. The animation is then locked so
					// walking code cannot replace it.
					if(whichmove[currentmove] == "Draw")
					{
						if(teamposition == 0)
						{
							GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(0);
						}
						if(GetComponent<MyCharacter>().candraw)
						{
							if(theMain.GetComponent<GameController>().isvrbattlemode)
							{
								if(facing == 2)
								{
									theVisual.GetComponent<SpriteVisual>().StartAnimation("Draw Down");
								}
								if(facing == 4)
								{
									theVisual.GetComponent<SpriteVisual>().StartAnimation("Draw Left");
								}
								if(facing == 6)
								{
									theVisual.GetComponent<SpriteVisual>().StartAnimation("Draw Right");
								}
								if(facing == 8)
								{
									theVisual.GetComponent<SpriteVisual>().StartAnimation("Draw Up");
								}
							}
							else
							{
								if(specialbattleanim != string.Empty)
								{
									theVisual.GetComponent<SpriteVisual>().storyanimation = string.Empty;
									if(facing == 2)
									{
										theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Draw Down");
									}
									if(facing == 4)
									{
										theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Draw Left");
									}
									if(facing == 6)
									{
										theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Draw Right");
									}
									if(facing == 8)
									{
										theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Draw Up");
									}
								}
								else
								{
									if(facing == 2)
									{
										theVisual.GetComponent<SpriteVisual>().StartAnimation("Draw Down");
									}
									if(facing == 4)
									{
										theVisual.GetComponent<SpriteVisual>().StartAnimation("Draw Left");
									}
									if(facing == 6)
									{
										theVisual.GetComponent<SpriteVisual>().StartAnimation("Draw Right");
									}
									if(facing == 8)
									{
										theVisual.GetComponent<SpriteVisual>().StartAnimation("Draw Up");
									}
								}
							}
						}
						//make sure this doesn't change again when you leave draw
						dontchangeanim = true;
						
						currentmove++;
					}
					
					if(whichmove[currentmove] == "Face Enemy")
					{
						FaceTargetEnemy();
						
						currentmove++;
					}
					
					if(whichmove[currentmove] == "Face Nearest Enemy")
					{
						FaceNearestEnemy();
						
						currentmove++;
					}
					
					// Calls Grab on target[0] with this sprite's name and records that target as
					// the grab target.
					if(whichmove[currentmove] == "Grab")
					{
						//possibly do a grab dependent on the program
						GameObject.Find(GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().Grab(name);
						GetComponent<MyCharacter>().grabtarget = GetComponent<MyCharacter>().target[0];
						currentmove++;
					}
					
					
					
					// Hands the battle to the ATB submode and returns to slot 0, leaving later
					// slots as they are.
					if(whichmove[currentmove] == "End Sequence")
					{
						
						//all movements must be done before starting the active phase
						theMain.GetComponent<GameController>().submode = "ATB";
						
						currentmove = 0;
					}
					// Waits until any Draw animation of the current set has ended, then picks
					// defend, idle or hurt for the facing and sets Moved. A character at 0 HP
					// skips the animation but still advances.
					if(whichmove[currentmove] == "Battle Idle")
					{
						
						
						//stay in the original facing direction
						if(GetComponent<MyCharacter>().attackname == "Blow Up")
						{
							
							//good method for testing avenge
							GetComponent<MyCharacter>().HP = 0;
							
							// A Blow Up attack drops the attacker's own HP to 0 and clears
							// GameController.delegated.
							theMain.GetComponent<GameController>().delegated = string.Empty;
						}
						if(GetComponent<MyCharacter>().HP != 0)
						{
							
							if((specialbattleanim == string.Empty && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Draw Up") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Draw Down") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Draw Left") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Draw Right")) || (specialbattleanim != string.Empty && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Draw Up") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Draw Down") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Draw Left") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Draw Right")))
							{
								if(specialbattleanim != string.Empty)
								{
									//Hit
									if(facing == 2)
									{
										if(isdefending)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Defend Down");
										}
										else
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Down");
										}
									}
									if(facing == 4)
									{
										if(isdefending)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Defend Left");
										}
										else
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Left");
										}
									}
									if(facing == 6)
									{
										if(isdefending)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Defend Right");
										}
										else
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Right");
										}
									}
									if(facing == 8)
									{
										if(isdefending)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Defend Up");
										}
										else
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Up");
										}
									}
								}
								else
								{
									if(!GetComponent<MyCharacter>().IsLowLife())
									{
										//Hit
										if(facing == 2)
										{
											if(isdefending)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Down");
											}
											else
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Down");
											}
										}
										if(facing == 4)
										{
											if(isdefending)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Left");
											}
											else
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Left");
											}
										}
										if(facing == 6)
										{
											if(isdefending)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Right");
											}
											else
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Right");
											}
										}
										if(facing == 8)
										{
											if(isdefending)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Up");
											}
											else
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Up");
											}
										}
									}
									else
									{
										if(facing == 2)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Down");
										}
										
										if(facing == 4)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Left");
										}
										
										if(facing == 6)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Right");
										}
										
										if(facing == 8)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Up");
										}
									}
								}
								walkstatus = 0;
								direction = 5;

								Moved = true;
								currentmove++;
							}
						}
						else
						{
							//If you've died then you should never swap back to battle idle
							//activate dead instead in game controller
							
							walkstatus = 0;
							direction = 5;
							Moved = true;
							currentmove++;
						}
					}
					
					// End Battle: idle at slot 0, then reset to the standing pose through
					// EndBattle.
					if(whichmove[currentmove] == "End Battle")
					{
						//reset to standing pos
						currentmove = 0;
						walkstatus = 0;
						direction = 5;
						
						EndBattle();
					}
				}
				else
				{
					// An out-of-range slot resets the sprite to idle.
					currentmove = 0;
					whichmove[99] = string.Empty;
					walkstatus = 0;
					direction = 5;
				}
				// Any step on a nonzero slot other than movement, Face or Wait locks the current
				// animation.
				if(whichmove[currentmove] != "Walk" && whichmove[currentmove] != "Run" && whichmove[currentmove] != "Bum Rush Run" && whichmove[currentmove] != "Face" && whichmove[currentmove] != "Wait" && currentmove != 0)
				{
					dontchangeanim = true;
				}
			}
		}
	}
	
	//this is called from SpriteVisual
	public void ActivateIncoming(bool islater)
	{
		// SpriteVisual calls this with islater false at the normal hit point and true at a later
		// one. Abilities flagged activatelater fire only on a later call, others on the first
		// call. A later call fires if nothing has fired yet, and hasincomingactivated blocks
		// repeats. Firing clears the attack flags and activates IncomingEffects on each named
		// target.
		bool doit = false;
		//checking this for bullets of moves involving multiple bullets
		//i.e. moves that put the activation point after the animation is finished
		if(theAbilities.GetComponent<AbilityData>().activatelater[theAbilities.GetComponent<AbilityData>().FindAbility(GetComponent<MyCharacter>().attackname)])
		{
			//wait until the next incoming before activating
			if(islater)
			{
				doit = true;
			}
		}
		else
		{
			if(!islater)
			{
				doit = true;
			}
		}
		
		if(hasincomingactivated)
		{
			doit = false;
		}
		
		if(!hasincomingactivated && islater)
		{
			doit = true;
		}
		
		if(doit)
		{
			attackisdone = false;
			attackwaiting = false;
			int totaldamage = GetComponent<MyCharacter>().attackpower;
			
			for(int i = 0;i < 10; i++)
			{
				if(GetComponent<MyCharacter>().target[i] != string.Empty && GetComponent<MyCharacter>().target[i] != null)
				{
					GameObject.Find(GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().Activate();
				}
			}
			
			hasincomingactivated = true;
		}
	}
	
	public void StopDefending()
	{
		// Clears the defend flag first, then restores the idle or hurt animation for the current
		// facing in the same way as Revive.
		isdefending = false;
		if(specialbattleanim != string.Empty)
		{
			//Hit
			if(!GetComponent<MyCharacter>().IsLowLife())
			{
				if(facing == 2)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Defend Down");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Down");
					}
				}
				if(facing == 4)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Defend Left");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Left");
					}
				}
				if(facing == 6)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Defend Right");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Right");
					}
				}
				if(facing == 8)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Defend Up");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Up");
					}
				}
			}
			else
			{
				if(facing == 2)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hurt Down");
				}
				
				if(facing == 4)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hurt Left");
				}
				
				if(facing == 6)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hurt Right");
				}
				
				if(facing == 8)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hurt Up");
				}
			}
		}
		else
		{
			//Hit
			if(!GetComponent<MyCharacter>().IsLowLife())
			{
				if(facing == 2)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Down");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Down");
					}
				}
				if(facing == 4)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Left");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Left");
					}
				}
				if(facing == 6)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Right");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Right");
					}
				}
				if(facing == 8)
				{
					if(isdefending)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Up");
					}
					else
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Up");
					}
				}
			}
			else
			{
				if(facing == 2)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Down");
				}
				
				if(facing == 4)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Left");
				}
				
				if(facing == 6)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Right");
				}
				
				if(facing == 8)
				{
					theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Up");
				}
			}
		}
	}
	
	#region Core Movement Code
	//direction of current facing and movement. this is for the leader however which is the player
	//updates the stickInput variable
	private void UpdateMoveLeader()
	{
		// Debug value: the stick's y times 10000 plus x, truncated to int.
		test = (int)(stickInput.x + ((int)(10000 * stickInput.y)));
		
		
		// Stays true unless a direction is pressed; when it stays true, walkstatus drops to
		// standing below.
		bool gottomovestopped = true;
		if(!disableinputmovement)
		{
			// Arrow keys or a stick past 0.30 on an axis. Up adds 3, and down is ignored once up
			// has applied (direction 7..9). Left subtracts 1, and right is ignored once left has
			// applied (1, 4, 7). Opposite inputs therefore resolve to up and left. For example, up
			// plus right gives 5+3 = 8, then +1 gives 9.
			if(Input.GetKey(KeyCode.UpArrow) || stickInput.y > 0.30)
			{
				walkstatus = 1;
				direction += 3;
				facing = 8;
				gottomovestopped = false;
				
			}
			
			if(Input.GetKey(KeyCode.DownArrow) || stickInput.y < -0.30)
			{
				if(direction != 7 && direction != 8 && direction != 9)
				{
					walkstatus = 1;
					direction -= 3;
					facing = 2;
					gottomovestopped = false;
					
				}
			}
			
			if(Input.GetKey(KeyCode.LeftArrow) || stickInput.x < -0.30)
			{
				walkstatus = 1;
				direction -= 1;
				facing = 4;
				gottomovestopped = false;
				
			}
			
			if(Input.GetKey(KeyCode.RightArrow) || stickInput.x > 0.30)
			{
				if(direction != 1 && direction != 4 && direction != 7)
				{
					walkstatus = 1;
					direction += 1;
					facing = 6;
					gottomovestopped = false;
				}
				
			}
		}
		
		//fast code
		if(walkstatus == 1)
		{
			// The run setting in GameController turns the leader's walking into running.
			if(theMain.GetComponent<GameController>().ismovementrun)
			{
				walkstatus = 2;
			}
		}
		if(gottomovestopped)
		{
			walkstatus = 0;
		}
		
		// Confirm calls the PressA handler on every frame it is held.
		if(Input.GetButton("Confirm"))
		{
			thePressA.GetComponent<PressA>().LetsPress();
		}
	}
	
	//the direction only determines where you are driven to but the walkstatus actually determines your movement speed.
	//so you could be moving slowly in any direction as well
	private void UpdateMoveDirection()
	{
		//if my direction and your previous direction isn't compatible, change your direction
		//to compatble direction until it is compatible
		//7 8 9
		//4 5 6
		//1 2 3
		switch(direction)
		{
		// For diagonal directions, the previous facing is kept when it is one of the diagonal's
		// two axes, so a diagonal walk does not keep switching between its two sprite directions.
		case 7:
			if(lastfacing == 4 || lastfacing == 8)
			{
				facing = lastfacing;
			}
			break;
		case 9:
			if(lastfacing == 6 || lastfacing == 8)
			{
				facing = lastfacing;
			}
			break;
		case 1:
			if(lastfacing == 2 || lastfacing == 4)
			{
				facing = lastfacing;
			}
			break;
		case 3:
			if(lastfacing == 2 || lastfacing == 6)
			{
				facing = lastfacing;
			}
			break;
		}
			//7 8 9
			//4 5 6
			//1 2 3
			int lastdir = direction;
			//this is a hook to set variables to stop the player midstream
			if(isfollowingnow)
			{
				// Followers placed by UpdateFollow must not also be moved here.
				direction = 5;
			}
			
			
			// The loop body sets yy to 3 on every path, so it runs once.
			for(int yy = 0; yy < 3;yy++)
			{
				if(direction != 5)
				{
					// Speed in units per second: 75 for walking, 130 for walkstatus 2 or 3, 300
					// for 4. For example, a run at 60 frames per second covers about 2.17 units
					// per frame.
					int movespeed = 75;
					if(walkstatus == 2 || walkstatus == 3)
					{
						movespeed = 130;
					}
					if(walkstatus == 4)
					{
						movespeed = 300;
					}
					// Sprites using the "World " set move at three quarters speed: 75 becomes 56
					// after truncation.
					if(specialmapanim == "World ")
					{
						movespeed = (int)(movespeed * 0.75f);
					}
					if(isjumping)
					{
					}
					
					// Out of battle, a wander walk uses wanderspeed.
					if(mode != "Battle" && whichmove[99] == "EndWander")
					{
						movespeed = wanderspeed;
					}
					
					float changetime = 0f;
					//at first test only will take the directions and move in the direction without
					//walking through walls
					//this will be for testing the various angles of codes between the player and npc's
					
					changetime = Time.deltaTime;
					//cap the amount of time per frame so you don't walk through walls
					if(changetime > 0.35f)
					{
						changetime = 0.35f;
					}
					
					if(!theVisual.GetComponent<SpriteVisual>().CheckJumping())
					{
						bool finish = false;
						float xpos = 0;
						float ypos = 0;
						originalxmovement = 0;
						originalymovement = 0;
						// direction % 3 decodes x: 0 for 3, 6 and 9 (right), 1 for 1, 4 and 7
						// (left), 2 for 2, 5 and 8 (none). y comes from the row: 1..3 move down,
						// 7..9 move up.
						switch(direction % 3)
						{
						case 0:
							xpos = changetime * movespeed;
							break;
						case 1:
							xpos = 0 - (changetime * movespeed);
							break;
						}
						if(direction >= 1 && direction <= 3)
						{
							ypos = 0 - (changetime * movespeed);
						}
						if(direction >= 7 && direction <= 9)
						{
							ypos = changetime * movespeed;
						}
						
						
						originalxmovement = xpos;
						originalymovement = ypos;
						// Only the leader probes walls. It tests five points around the target:
						// x-6 and x+5 at y-1 and y+3, plus the centre. On a hit it adjusts the
						// step and retries.
						if(teamposition == 0)
						{
							int whichtest = 0;
							while(finish == false)
							{
								int moveupdatex = 0;
								int moveupdatey = 0;
								// The probe point is rounded away from the current position, so it
								// sits at the far edge of the step.
								if(xpos >= 0)
								{
									moveupdatex = (int)Mathf.Ceil(transform.position.x + (xpos));
								}
								else
								{
									moveupdatex = (int)Mathf.Floor(transform.position.x + (xpos));
								}
								if(ypos >= 0)
								{
									moveupdatey = (int)Mathf.Ceil(transform.position.y + (ypos));
								}
								else
								{
									moveupdatey = (int)Mathf.Floor(transform.position.y + (ypos));
								}
								
								//so we want to make it so that character X test is symmetrical
								//-6 to 5 is the xval test...  y is -1 to 3
								finish = true;
								if(lastposition == lastposition)
								{
									if(CheckForWallY(moveupdatex - 6, moveupdatey - 1))
									{
										finish = false;
									}
									if(finish)
									{
										if(CheckForWallY(moveupdatex - 6, moveupdatey + 3))
										{
											finish = false;
										}
									}
									if(finish)
									{
										if(CheckForWallY(moveupdatex, moveupdatey))
										{
											finish = false;
										}
									}
									if(finish)
									{
										if(CheckForWallY(moveupdatex + 5, moveupdatey - 1))
										{
											finish = false;
										}
									}
									if(finish)
									{
										if(CheckForWallY(moveupdatex + 5, moveupdatey + 3))
										{
											finish = false;
										}
									}
								}
								
								
								
								if(finish == false)
								{
									// Retry sequences per direction. Straight up or down shifts x
									// by -1, -1, -1, +4, +1, +1, so it probes 1..3 units left and
									// then right to slide around corners; left and right do the
									// same on y. Diagonals first shrink the x step by 2 toward 0,
									// then restore x and shrink y. Running out of retries zeroes
									// the step.
									switch(direction)
									{
									case 1:
										switch(whichtest)
										{
										case 0:
											xpos += 2;
											if(xpos >= 0)
											{
												xpos = 0;
												whichtest++;
											}
											break;
										case 1:
											xpos = originalxmovement;
											whichtest++;
											break;
										case 2:
											ypos += 2;
											if(ypos >= 0)
											{
												ypos = 0;
												whichtest++;
											}
											break;
										default:
											xpos = 0;
											ypos = 0;
											finish = true;
											break;
										}
										break;
									case 2:
										switch(whichtest)
										{
										case 0:
											xpos -= 1;
											break;
										case 1:
											xpos -= 1;
											break;
										case 2:
											xpos -= 1;
											break;
										case 3:
											xpos += 4;
											break;
										case 4:
											xpos += 1;
											break;
										case 5:
											xpos += 1;
											break;
										default:
											xpos = 0;
											ypos = 0;
											finish = true;
											break;
										}
										whichtest++;
										break;
									case 3:
										switch(whichtest)
										{
										case 0:
											xpos -= 2;
											if(xpos <= 0)
											{
												xpos = 0;
												whichtest++;
											}
											break;
										case 1:
											xpos = originalxmovement;
											whichtest++;
											break;
										case 2:
											ypos += 2;
											if(ypos >= 0)
											{
												ypos = 0;
												whichtest++;
											}
											break;
										default:
											xpos = 0;
											ypos = 0;
											finish = true;
											break;
										}
										break;
									case 4:
										switch(whichtest)
										{
										case 0:
											ypos -= 1;
											break;
										case 1:
											ypos -= 1;
											break;
										case 2:
											ypos -= 1;
											break;
										case 3:
											ypos += 4;
											break;
										case 4:
											ypos += 1;
											break;
										case 5:
											ypos += 1;
											break;
										default:
											xpos = 0;
											ypos = 0;
											finish = true;
											break;
										}
										whichtest++;
										break;
										
									case 6:
										switch(whichtest)
										{
										case 0:
											ypos -= 1;
											break;
										case 1:
											ypos -= 1;
											break;
										case 2:
											ypos -= 1;
											break;
										case 3:
											ypos += 4;
											break;
										case 4:
											ypos += 1;
											break;
										case 5:
											ypos += 1;
											break;
										default:
											xpos = 0;
											ypos = 0;
											finish = true;
											break;
										}
										whichtest++;
										break;
										
									case 7:
										switch(whichtest)
										{
										case 0:
											xpos += 2;
											if(xpos >= 0)
											{
												xpos = 0;
												whichtest++;
											}
											break;
										case 1:
											xpos = originalxmovement;
											whichtest++;
											break;
										case 2:
											ypos -= 2;
											if(ypos <= 0)
											{
												ypos = 0;
												whichtest++;
											}
											break;
										default:
											xpos = 0;
											ypos = 0;
											finish = true;
											break;
										}
										break;
									case 8:
										switch(whichtest)
										{
										case 0:
											xpos -= 1;
											break;
										case 1:
											xpos -= 1;
											break;
										case 2:
											xpos -= 1;
											break;
										case 3:
											xpos += 4;
											break;
										case 4:
											xpos += 1;
											break;
										case 5:
											xpos += 1;
											break;
										default:
											xpos = 0;
											ypos = 0;
											finish = true;
											break;
										}
										whichtest++;
										break;
									case 9:
										switch(whichtest)
										{
										case 0:
											test = (int)xpos;
											xpos -= 2;
											if(xpos <= 0)
											{
												xpos = 0;
												whichtest++;
											}
											break;
										case 1:
											xpos = originalxmovement;
											whichtest++;
											break;
										case 2:
											ypos -= 2;
											if(ypos <= 0)
											{
												ypos = 0;
												whichtest++;
											}
											break;
										default:
											xpos = 0;
											ypos = 0;
											finish = true;
											break;
										}
										break;
									default:
										xpos = 0;
										ypos = 0;
										finish = true;
										break;
									}
								}
							}
						}
						
						// The position before the step is recorded for the encounter distance.
						lastposition = transform.position;
						lastdirection = direction;
						
						bool isdx = false;
						bool isdy = false;
						float nextx = 0;
						float nexty = 0;
						// Script steps clamp each axis so the step lands exactly on moveA instead
						// of overshooting. For example, at x 99 heading for 100 with a step of
						// 2.17, the sprite lands on 100.
						if(currentmove != 0)
						{
							if(transform.position.x > moveA[currentmove].x)
							{
								if(transform.position.x + xpos < moveA[currentmove].x)
								{
									isdx = true;
									nextx = moveA[currentmove].x;
								}
							}
							if(transform.position.x < moveA[currentmove].x)
							{
								if(transform.position.x + xpos > moveA[currentmove].x)
								{
									isdx = true;
									nextx = moveA[currentmove].x;
								}
							}
							if(!isdx)
							{
								nextx = transform.position.x + xpos;
							}
							
							if(transform.position.y > moveA[currentmove].y)
							{
								if(transform.position.y + ypos < moveA[currentmove].y)
								{
									isdy = true;
									nexty = moveA[currentmove].y;
								}
							}
							if(transform.position.y < moveA[currentmove].y)
							{
								if(transform.position.y + ypos > moveA[currentmove].y)
								{
									isdy = true;
									nexty = moveA[currentmove].y;
								}
							}
							if(!isdy)
							{
								nexty = transform.position.y + ypos;
							}
							transform.position = new Vector3(nextx, nexty, transform.position.z);
						}
						else
						{
							transform.position = new Vector3(transform.position.x + xpos, transform.position.y + ypos, transform.position.z);
						}
						
						yy = 3;
						
						if(!canwalkthroughwalls)
						{
							// Walking with walls respected feeds the random encounter meter by the
							// distance moved.
							theEncounter.randomwalk += Vector3.Distance(transform.position, lastposition);
						}
					}
					else
					{
						//jumping needs much simpler code
						transform.position = new Vector3(transform.position.x + (changetime * theVisual.GetComponent<SpriteVisual>().jumpspeedx), transform.position.y + (changetime * theVisual.GetComponent<SpriteVisual>().jumpspeedy), transform.position.z);
						yy = 3;
					}
					//direct approach for testing natural line movement without checking underlying indirect code.
					//now update the sprite depending on its walk status
				}
				else
				{
					yy = 3;
					
				}
			}
			// Unless animation is locked, the animation comes from walkstatus and facing with the
			// specialmapanim prefix. walkstatus -1 and 4 choose nothing here.
			if(!dontchangeanim)
			{
				switch(walkstatus)
				{
				case 0:
					if(facing == 2)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Stand Down");
					}
					if(facing == 4)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Stand Left");
					}
					if(facing == 6)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Stand Right");
					}
					if(facing == 8)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Stand Up");
					}
					break;
				case 1:
					if(facing == 2)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Walk Down");
					}
					
					if(facing == 4)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Walk Left");
					}
					
					if(facing == 6)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Walk Right");
					}
					
					if(facing == 8)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Walk Up");
					}
					break;
				case 2:
					
					if(facing == 2)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Run Down");
					}
					
					if(facing == 4)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Run Left");
					}
					
					if(facing == 6)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Run Right");
					}
					
					if(facing == 8)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Run Up");
					}
					break;
				case 3:
					if(facing == 2)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation("Bum Rush Loop Down");
					}
					if(facing == 4)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Bum Rush Loop Left");
					}
					if(facing == 6)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Bum Rush Loop Right");
					}
					if(facing == 8)
					{
						theVisual.GetComponent<SpriteVisual>().StartAnimation(specialmapanim + "Bum Rush Loop Up");
					}
					break;
				case 4:
					//avenging
					break;
				}
			}
	}
	#endregion

	#region Follow Code
	//the direction only determines where you are driven to but the walkstatus actually determines your movement speed.
	//so you could be moving slowly in any direction as well
	public void UpdateFollowBattle()
	{
		// Battle variant of UpdateFollow with a lag of one slot. The sprite replays every recorded
		// leader position until it reaches the write index, then stops following and advances the
		// script.
		int followdistance;
		int clone;
		int clonesupport;
		int clonetank;
		//////////
		int whichslot = theMain.GetComponent<GameController>().whichfollowslot;
		int howmanyslots = 1;
		
		// Slots behind the leader, allowing for wrap-around in the 400-slot ring. For example,
		// whichslot 5 and currentfollowslot 398 gives 5 + 2 = 7 slots.
		if(((whichslot - currentfollowslot) >= howmanyslots) || ((whichslot < currentfollowslot) && (((whichslot + (400 - currentfollowslot)) >= howmanyslots))))
		{
			followtimer += Time.deltaTime;
			isfollowingnow = true;
			// One slot is replayed per 0.017 s of accumulated time, close to 60 per second. The
			// modulo keeps only the part below one interval, so a long frame still replays a
			// single slot.
			if(followtimer >= 0.017f)
			{
				
				if(currentfollowslot >= 0 && currentfollowslot < 400)
				{
					// Slots whose z is -1 hold no recorded data and are skipped.
					if(theMain.GetComponent<GameController>().leaderpos[currentfollowslot].z == -1)
					{
						currentfollowslot += 1;
					}
					if(currentfollowslot == 400)
					{
						currentfollowslot = 0;
					}
					followtimer = followtimer % 0.017f;
					Vector3 temp = theMain.GetComponent<GameController>().leaderpos[currentfollowslot];
					
					//make sure your facing the same direction
					facing = theMain.GetComponent<GameController>().recordfacing[currentfollowslot];
					walkstatus = theMain.GetComponent<GameController>().walktype[currentfollowslot];
					
					//do a fast forward if this is not storing true data
					if(temp.z == -1)
					{
						currentfollowslot += 1;
					}
					//get the position that the player was recorded from last frame
					//this will roll out the results too fast unless you figure out a way
					//to roll out the data over the period of the 0.17
					
					if(currentfollowslot == 400)
					{
						currentfollowslot = 0;
					}
					
					// The follower is placed exactly at the recorded position, z included.
					transform.position = temp;
					
					
					currentfollowslot += 1;
					
					
					
					if(currentfollowslot == 400)
					{
						currentfollowslot = 0;
					}
					
				}
				else
				{
					//speed boots have been equipped
					followtimer = followtimer % 0.017f;
				}
			}
			
			
			
			
			//direct approach for testing natural line movement without checking underlying indirect code.
			//now update the sprite depending on its walk status
			
		}
		else
		{
			isfollowingnow = false;
			walkstatus = 0;
			//return movement to the unit
			currentmove++;
		}
	}
	private void UpdateFollow()
	{
		// Keeps a map follower behind the leader in the ring buffer. It waits for a gap of 20
		// slots per team position before starting and keeps following while the gap is at least 16
		// per position. For example, teamposition 2 starts at a 40-slot gap and stops below 32,
		// which makes followers stand still briefly as the leader sets off.
		int followdistance;
		int clone;
		int clonesupport;
		int clonetank;
		//////////
		int whichslot = theMain.GetComponent<GameController>().whichfollowslot;
		int howmanyslots;
		if(isfollowingnow)
		{
			howmanyslots = (15 + 1) * teamposition;
		}
		else
		{
			howmanyslots = 20 * teamposition;
		}
		if(((whichslot - currentfollowslot) >= howmanyslots) || ((whichslot < currentfollowslot) && (((whichslot + (400 - currentfollowslot)) >= howmanyslots))))
		{
			followtimer += Time.deltaTime;
			isfollowingnow = true;
			if(followtimer >= 0.017f)
			{
				
				if(currentfollowslot >= 0 && currentfollowslot < 400)
				{
					if(theMain.GetComponent<GameController>().leaderpos[currentfollowslot].z == -1)
					{
						currentfollowslot += 1;
					}
					if(currentfollowslot == 400)
					{
						currentfollowslot = 0;
					}
					followtimer = followtimer % 0.017f;
					Vector3 temp = theMain.GetComponent<GameController>().leaderpos[currentfollowslot];
					
					//make sure your facing the same direction
					facing = theMain.GetComponent<GameController>().recordfacing[currentfollowslot];
					walkstatus = theMain.GetComponent<GameController>().walktype[currentfollowslot];
					
					//do a fast forward if this is not storing true data
					if(temp.z == -1)
					{
						currentfollowslot += 1;
					}
					//get the position that the player was recorded from last frame
					//this will roll out the results too fast unless you figure out a way
					//to roll out the data over the period of the 0.17
					
					if(currentfollowslot == 400)
					{
						currentfollowslot = 0;
					}
					
					transform.position = temp;
					
					
					currentfollowslot += 1;
					
					
					
					if(currentfollowslot == 400)
					{
						currentfollowslot = 0;
					}
					
				}
				else
				{
					//speed boots have been equipped
					followtimer = followtimer % 0.017f;
				}
			}
			
			
			
			
			//direct approach for testing natural line movement without checking underlying indirect code.
			//now update the sprite depending on its walk status
			
		}
		else
		{
			// Caught up: stand still.
			isfollowingnow = false;
			walkstatus = 0;
		}
	}
	#endregion
	
	//what should happen when the player is dead
	public void IsDead()
	{
		//so this only happens in battle
		isdyinganim = false;
		isplayinghurtanim = false;
		// Update skips this sprite until HP rises above 0 or VR battle mode re-enables it.
		disabled = true;
		
	}
	//this allows a random chance for the player to wander randomly on the map
	
	public void UpdateWander()
	{
		//just allow a random delay between some set numbers and then start from the current node going to a new one based on chance
		
		
		if(israndompause)
		{
			// With random pauses, time counts while canwander is set, and a look-around starts
			// once the rolled pause has passed. Without israndompause nothing happens here.
			if(canwander)
			{
				wandertimer += Time.deltaTime;
				if(wandertimer >= nextwander)
				{
					if(canwander)
					{
						wandertimer = 0;
						WanderLookAround();
					}
				}
			}
		}
	}
	
	public void ResetMove()
	{
		// Same effect as Flee: every slot cleared and the script back at slot 0.
		for(int i = 0;i < 100;i++)
		{
			whichmove[i] = string.Empty;
		}
		currentmove = 0;
	}
	
	

	public void SetNextAnimation(string theanim)
	{
		// Forwards to theVisual, which must be loaded.
		theVisual.GetComponent<SpriteVisual>().SetNextAnimation(theanim);
	}
	public void EndNextAnimation()
	{
		theVisual.GetComponent<SpriteVisual>().EndNextAnimation();
	}
	public void EndDying()
	{

		theVisual.GetComponent<SpriteVisual>().EndDying();
	}
	
	#region Update Method
	// Update is called once per frame
	void Update () 
	{
		
		// Nothing runs until the visual is loaded. Each frame: FaceTalking while paused, re-enable
		// checks, hiding of beaten battle NPCs, autoplay, input, UpdateCommands, map or battle
		// logic, UpdateMoveDirection, then idle forcing, follow release and the win sequence.
		if(isvisualloaded)
		{
			if(ispaused)
			{
				if(faceleader)
				{
					FaceTalking();
				}
			}
			// The global pausesprites flag freezes every sprite.
			if(!theMain.GetComponent<GameController>().pausesprites)
			{
				if(!ispaused)
				{
					// VR battle mode or HP above 0 re-enables a disabled sprite.
					if(disabled == true)
					{
						//assume you're restoring life on the battle control and the hp will never get to 0
						if(theMain.GetComponent<GameController>().isvrbattlemode)
						{
							disabled = false;
						}
						if(GetComponent<MyCharacter>().HP > 0)
						{
							disabled = false;
						}
					}
					if(!theMain.GetComponent<GameController>().isvrbattlemode)
					{
						//Disable NPC as well if just one NPC in the scene and you beat the battle.
						if(!disabled)
						{
							if(battle != 0)
							{
								// Outside VR battles, an NPC whose battle is marked won and whose
								// character cannot die is moved to (-1000,-1000), disabled and
								// stripped of its wander script.
								if(theMain.GetComponent<GameController>().winbattle[battle])
								{
									if(NPCHasCharacter)
									{
										if(!GetComponent<MyCharacter>().candie)
										{
											this.transform.position = new Vector3(-1000, -1000, this.transform.position.z);
											disabled = true;
											currentmove = 0;
											if(canwander)
											{
												canwander = false;
												for(int i = 0;i < 100; i++)
												{
													whichmove[i] = string.Empty;
												}
											}
										}
									}
								}
							}
						}
						
					}
					if(!disabled)
					{
						// autoplayanim restarts every frame and locks animation changes, as with
						// the poses set in MapStart.
						if(autoplayanim != string.Empty && autoplayanim != null)
						{
							theVisual.GetComponent<SpriteVisual>().StartAnimation(autoplayanim);
							dontchangeanim = true;
						}
						if(alwaysignorewalls)
						{
							canwalkthroughwalls = true;
						}
						//neutral state
						direction = 5;
						
						//player control
						if(teamposition == 0)
						{
							// The leader reads the stick only on the map with no talk, menu or
							// event running; otherwise input is zeroed and movement is disabled.
							if(((theMain.GetComponent<GameController>().mode == "Map") && theMain.GetComponent<GameController>().currentlytalking == false) && theMain.GetComponent<GameController>().ismenuactive == false && theMain.GetComponent<GameController>().iseventrunning == false)
							{
								float min = 0.25f;
								stickInput = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
								
								// Dead zone of 0.25 applied to the combined stick magnitude.
								if(stickInput.magnitude < min)
								{
									stickInput = Vector2.zero;
								}
								disableinputmovement = false;
							}
							else
							{
								stickInput = Vector2.zero;
								disableinputmovement = true;
							}
						}
						
						#region Player Move Control

						//code for moving the player
						UpdateCommands();
						
						// Taken before leader input changes facing, so UpdateMoveDirection can
						// keep the earlier axis on diagonals.
						lastfacing = facing;

						string gamemode = theMain.GetComponent<GameController>().mode;
						// Out of battle: wandering for battle NPCs, leader input only while no
						// script runs, and follower replay for team positions 1..3.
						if(mode != "Battle" && dontfollow == false)
						{
							if(battle != 0)
							{
								//used for battle random wander on the map
								if(canwander)
								{
									UpdateWander();
								}
							}
							//update player joystick
							if(teamposition == 0 && gamemode == "Map" && currentmove == 0)
							{
								UpdateMoveLeader();
							}
							
							//update the following slots
							if(teamposition >= 1 && teamposition <= 3 && gamemode == "Map")
							{
								UpdateFollow();
							}
						}
						else
						{
							//hurt animations
							if(GetComponent<MyCharacter>().IsHurt())
							{
								// In battle, a hurt character that is not defending plays the hit
								// animation for its facing and marks the hurt animation as
								// playing.
								if(!isdefending)
								{
									if(specialbattleanim != string.Empty)
									{
										//Hit
										if(facing == 2)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hit Down");
										}
										
										if(facing == 4)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hit Left");
										}
										
										if(facing == 6)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hit Right");
										}
										
										if(facing == 8)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hit Up");
										}
									}
									else
									{
										//Hit
										if(facing == 2)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Hit Down");
										}
										
										if(facing == 4)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Hit Left");
										}
										
										if(facing == 6)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Hit Right");
										}
										
										if(facing == 8)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Hit Up");
										}
									}
									isplayinghurtanim = true;
								}
							}
							else
							{
								//Health check in Revive function
							}
							if(isplayinghurtanim)
							{
								//revert back to a different battle idle animation
								if(GetComponent<MyCharacter>().HP == 0 && battle != 0 && !GetComponent<MyCharacter>().candie)
								{
									//this is where we call is dead the first time and this close cycle of the update loop will set dyinganim true for the chrsprite
									//to do the dying animation for it.
									if(!isdyinganim)
									{
										isdyinganim = true;
										theVisual.GetComponent<SpriteVisual>().StartDying();
									}
								}
								else
								{
									// Once the hit animation has ended with HP left, the sprite
									// returns to idle, defend or hurt according to low life.
									if((specialbattleanim == string.Empty && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Hit Down") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Hit Up") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Hit Left") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Hit Right") && GetComponent<MyCharacter>().HP != 0) || (specialbattleanim != string.Empty && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Hit Down") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Hit Up") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Hit Left") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Hit Right") && GetComponent<MyCharacter>().HP != 0))
									{
										isplayinghurtanim = false;
										if(specialbattleanim != string.Empty)
										{
											
											if(!GetComponent<MyCharacter>().IsLowLife())
											{
												//Hit
												if(facing == 2)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Down");
												}
												if(facing == 4)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Left");
												}
												if(facing == 6)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Right");
												}
												if(facing == 8)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Idle Up");
												}
											}
											else
											{
												if(facing == 2)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Hurt Down");
												}
												
												if(facing == 4)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Hurt Left");
												}
												
												if(facing == 6)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Hurt Right");
												}
												
												if(facing == 8)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Battle Hurt Up");
												}
											}
											
										}
										else
										{
											if(!GetComponent<MyCharacter>().IsLowLife())
											{
												//Hit
												if(facing == 2)
												{
													if(isdefending)
													{
														theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Down");
													}
													else
													{
														theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Down");
													}
												}
												if(facing == 4)
												{
													if(isdefending)
													{
														theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Left");
													}
													else
													{
														theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Left");
													}
												}
												if(facing == 6)
												{
													if(isdefending)
													{
														theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Right");
													}
													else
													{
														theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Right");
													}
												}
												if(facing == 8)
												{
													if(isdefending)
													{
														theVisual.GetComponent<SpriteVisual>().StartAnimation("Defend Up");
													}
													else
													{
														theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Up");
													}
												}
											}
											else
											{
												if(facing == 2)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Down");
												}
												
												if(facing == 4)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Left");
												}
												
												if(facing == 6)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Right");
												}
												
												if(facing == 8)
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Up");
												}
											}
										}
									}
									else if(!theVisual.GetComponent<SpriteVisual>().CheckAnimation("Hit Down") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Hit Up") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Hit Left") && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Hit Right") && GetComponent<MyCharacter>().HP == 0 && GetComponent<MyCharacter>().candie)
									{
										
										//Revert to dead animation
										if(specialbattleanim != string.Empty)
										{
											//message for death arm wrestling dead
											if(theMain.GetComponent<GameController>().scenename == "Start2")
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Grapple Dead");
												GameObject.Find("MyGrapplingHook").GetComponent<GrappleHook>().StartGrappleDead();
											}
										}
										else
										{
											// Characters that can die show Dead once the hit ends;
											// with a special set, only the Start2 scene plays a
											// grapple death.
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Dead");
										}
									}
								}
							}
							else
							{
								//dying animation
								if(GetComponent<MyCharacter>().HP == 0 && battle != 0 && !GetComponent<MyCharacter>().candie)
								{
									//this is where we call is dead the first time and this close cycle of the update loop will set dyinganim true for the chrsprite
									//to do the dying animation for it.
									if(!isdyinganim)
									{
										isdyinganim = true;
										theVisual.GetComponent<SpriteVisual>().StartDying();
									}
								}
								// With no script running, the resting pose is reapplied every
								// frame: dead at 0 HP, hurt when life is low.
								if(currentmove == 0)
								{
									if(GetComponent<MyCharacter>().HP == 0)
									{
										if(GetComponent<MyCharacter>().candie)
										{
											
											if(specialbattleanim != string.Empty)
											{
												//message for death arm wrestling dead
												if(theMain.GetComponent<GameController>().scenename == "Start2")
												{
													theVisual.GetComponent<SpriteVisual>().StartAnimation("Grapple Dead");
													GameObject.Find("MyGrapplingHook").GetComponent<GrappleHook>().StartGrappleDead();
												}
											}
											else
											{
												//Revert to dead animation
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Dead");
											}
										}
									}
									else if(GetComponent<MyCharacter>().IsLowLife())
									{
										if(specialbattleanim != string.Empty)
										{
											//Hit
											if(facing == 2)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hurt Down");
											}
											
											if(facing == 4)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hurt Left");
											}
											
											if(facing == 6)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hurt Right");
											}
											
											if(facing == 8)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Hurt Up");
											}
										}
										else
										{
											//Hit
											if(facing == 2)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Down");
											}
											
											if(facing == 4)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Left");
											}
											
											if(facing == 6)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Right");
											}
											
											if(facing == 8)
											{
												theVisual.GetComponent<SpriteVisual>().StartAnimation("Hurt Up");
											}
										}
									}
								}
							}
						}
						
						// Movement runs for every active sprite, including scripted and battle
						// ones.
						UpdateMoveDirection();

						
						#endregion
						
						//force animations into idle when gone into an event running mode
						if(currentmove == 0 && GetComponent<StoryCheck>().Finish())
						{
							// No script running and StoryCheck finished: force the standing state.
							walkstatus = 0;
						}

						// With no story event running (currentevent -1), party sprites may follow
						// again.
						if(teamposition >= 0 && teamposition <= 3 && theEvents.GetComponent<StoryEvents>().currentevent == -1)
						{
							dontfollow = false;
						}
						
						if(windance)
						{
							bool istalking = false;
							
							if(!istalking)
							{
								// Step 0 waits for Start Win to end, then loops the win animation
								// (also starting the grapple win in Start2) and moves to step 1.
								if(winstep == 0)
								{
									//wait for start win to be complete before starting loop
									if((specialbattleanim == string.Empty && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Start Win")) || (specialbattleanim != string.Empty && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Start Win")))
									{
										if(specialbattleanim != string.Empty)
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation(specialbattleanim + " Loop Win");
											if(theMain.GetComponent<GameController>().scenename == "Start2")
											{
												GameObject.Find("MyGrapplingHook").GetComponent<GrappleHook>().StartGrappleWin();
											}
										}
										else
										{
											theVisual.GetComponent<SpriteVisual>().StartAnimation("Loop Win");
										}
										winstep = 1;
									}
								}
								// A FinishWin call that arrived early is made again now.
								if(winstep == 1 && waitingtofinishwin)
								{
									FinishWin();
								}
								// Step 2 waits for Finish Win to end, then finishes at step 3 and
								// stops the dance.
								if(winstep == 2)
								{
									//wait for finish win to activate before moving on..
									if((specialbattleanim == string.Empty && !theVisual.GetComponent<SpriteVisual>().CheckAnimation("Finish Win")) || (specialbattleanim != string.Empty && !theVisual.GetComponent<SpriteVisual>().CheckAnimation(specialbattleanim + " Finish Win")))
									{
										winstep = 3;
										windance = false;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	#endregion
}
