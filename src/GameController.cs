/*
 * Holds the game-wide state of GameController: story and battle flags, inventory, party, save-slot
 * summaries, async-load bookkeeping and references to named scene objects. Start fills every array
 * with its blank value, looks up scene objects by name, works out the logical screen resolution,
 * and ends by leaving a pending switch to the Title scene. Resolution handling runs as a chain:
 * DetermineResolutions filters Screen.resolutions through CheckForValidResolution, and
 * SetNativeResolution maps the real pixel size to a logical size that it passes to the camera and
 * the text box. The other methods are small helpers for satchel backup and restore, save-slot
 * reset, party checks based on CharSprite.teamposition, and achievement unlocks by index.
 */
using UnityEngine;



public partial class GameController : MonoBehaviour
{
	public bool startcstw2;

	private int vitastartx = -1;
	private int vitastarty = -1;

	private int vitateleportx;
	private int vitateleporty;

	/// <summary>
	/// myresolutions is the raw mode list. myresolutionsize keeps only whitelisted modes and is
	/// sized exactly to them, with numberofmyresolutionsize as its length. maxresolution is the
	/// widest raw mode. nativeres is the logical size and actualres the pixel size.
	/// </summary>
	public Resolution[] myresolutions;
	public Vector2[] myresolutionsize;
	public Vector2 maxresolution;
	public int numberofmyresolutionsize;
	public Vector2 nativeres;
	public Vector2 actualres;
	
	/// <summary>
	/// Start sizes this to 40 flags and clears them; ActivateTrophy does not write to it.
	/// </summary>
	public bool[] SteamAchieved;
	
	public string mode;
	public string submode;
	public string location = string.Empty;
	public int day;
	public string daystring;
	public bool waitforincoming;
	public int timeofday;
	public int version;
	public bool ismovementrun;
	
	public int map;
	public int mapwidth;
	int mapheight;
	public int difficulty;
	public bool newgameplus;
	public int maxNPC;
	public int partysize;
	/// <summary>
	/// Four party slots; Start sets each to -1, which marks a slot as empty.
	/// </summary>
	public int[] party = new int[4];
	public int testmodifier;
	public bool[] difficultymod = new bool[10];

	public bool unloadingmenu;
	
	public bool insight;
	public bool insightbattle;
	
	/// <summary>
	/// These sizes must match the clearing loops in Start, which run to 1000, 500, 100 and 50; a
	/// larger array would keep default values past the loop bound.
	/// </summary>
	public bool[] chest =  new bool[500];
	public bool[] story =  new bool[1000];
	public int[] storyint = new int[100];
	public int[] itemquantity = new int[100];
	public int[] equip = new int[1000];
	public int[] accessequip = new int[1000];
	public bool[] sellequip = new bool[1000];
	public int[] recruit = new int[100];
	public int[] support = new int[50];
	/// <summary>
	/// Eight satchel slots; backupsatchel is the parking space used by BackUpSatchel and
	/// RestoreSatchel, and satchelsize is set to 3 in Start.
	/// </summary>
	public string[] satchel = new string[8];
	public bool[] satchelready = new bool[8];
	public string[] backupsatchel = new string[8];
	public int satchelsize;

	public string teststring = string.Empty;
	
	public bool isreturntovn;
	public bool cancelnextconfirm;

	public int chapter;

	public bool[] winbattle;
	public bool[] hackbattlewin;
	
	public int money;
	
	
	private bool hasprebattlestart;

	
	public bool started;
	
	/// <summary>
	/// A 400-entry trail of positions, facings and walk types; Start fills it with (-1,-1,-1),
	/// facing 2 and walk type 0 as the empty values.
	/// </summary>
	public Vector3[] leaderpos = new Vector3[400];
	public int[] recordfacing = new int[400];
	public int[] walktype = new int[400];

	public bool cancheckobstruction = true;
	
	public string currentcharacter;

	public string lastcurrentcharacter;
	public bool waitingtoload;
	public bool afterload;

	public int loadstartx;
	public int loadstarty;
	
	
	/// <summary>
	/// Summaries for four save slots. A value of -1 or an empty string means the slot holds no
	/// data; saveslotparty holds 20 entries per slot.
	/// </summary>
	public int[] saveslotchapter;
	public int[] saveslotdifficulty;
	public int[] saveslotLV;
	public int[] saveslottimer;
	public int[,] saveslotparty;
	public string[] saveslotsubtitle;
	public string[] saveslotdetail;
	public bool canloadvitamenu;
	public int vitaloadsuccess;


	
	private bool istesting;
	public bool currentlyrestart;
	public int whichmenu;

	public bool ismenuactive;

	public bool pausesprites;
	
	public Vector2 stickInput;
	public float RTriggerInput;
	public float LTriggerInput;
	public bool holdingrtrigger;
	public bool holdingltrigger;
	
	public string currentinput;
	string lastinput;
	float holdtimer;
	bool holdmenudirection;
	
	public int whichfollowslot;
	float followtimer;
	
	GameObject[] theBattleMenuIcon;
	GameObject[] theBattleMenuIconX;
	
	
	public int lastgate;
	public bool switchthescene;
	public bool dontresetsprites;
	public int startload;
	/// <summary>
	/// Parallel to isloadingmycharasync; Start gives both 20 entries, one per Sprite0..Sprite19.
	/// </summary>
	public AsyncOperation[] mycharasync;
	AsyncOperation shadowasync;
	bool isloadingshadowasync;
	public bool[] isloadingmycharasync;
	bool[] existsbattleportrait;
	
	AsyncOperation preloadmap;
	AsyncOperation preloadenemyfx;
	AsyncOperation preloadenemydata;
	AsyncOperation preloadFMV;
	AsyncOperation preloadmenu;
	
	
	public string lastscenestuff;
	AsyncOperation destroyscene;
	AsyncOperation destroyscenestuff;
	AsyncOperation destroymusic;
	AsyncOperation destroysound;
	AsyncOperation destroyprogram;
	AsyncOperation destroyitem;
	AsyncOperation destroyenemyfx;
	AsyncOperation destroyenemydata;
	AsyncOperation destroyfmv;
	AsyncOperation destroyshadow;
	AsyncOperation destroymainmenu;
	bool isloadingenemyFX;
	public bool isloadingenemydata;
	public string lastFMV;

	UnityEngine.SceneManagement.SceneManager theScene;
	bool audioison;


	/// <summary>
	/// myitemsync, isloadingitem and lastitemloaded are parallel arrays of 8 entries; the program
	/// arrays below work the same way with 4.
	/// </summary>
	public AsyncOperation[] myitemsync;
	bool[] isloadingitem;
	public string[] lastitemloaded;
	
	public AsyncOperation[] myprogramsync;
	bool[] isloadingprogram;
	public string[] lastprogramloaded;
	
	StoryCheck theLoadMapCheck;
	bool isEnemyFXLoaded;
	bool isAmbientLoaded;
	bool isEnemyDataLoaded;
	
	AsyncOperation preloadambient;
	
	/// <summary>
	/// Start gives this two entries, both empty, with isMapLoaded set to false.
	/// </summary>
	public string[] LoadedMap;
	public bool isMapLoaded;
	public int currentloadedmap;
	public string loadedenemyFX;
	public string loadedambient;
	public string loadedenemydata;
	public bool currentlytalking;
	public bool isplayingmovie;
	
	/// <summary>
	/// Eight entries, each set to -1 by Start.
	/// </summary>
	public int[] rps;

	
	public GameObject fireball;

	public  GameObject testgobj;
	public GameObject[] TestObject;  
	public GameObject clone;
	public int test;
	
	
	public string nextscene;
	public int fadecondition;
	
	
	
	public string mainmenucharacter;
	
	public string scenename;
	
	public bool iseventrunning;
	
	public string nextsubmode;
	
	
	public string delegated;
	

	public int ikeyvalue;
	public float ikeytimer;


	public GameObject[] obstructionobjs;

	public int whichcharLVUpStats;
	public int whichcharLVUpAbility;
	public bool rightshadowonscreen;
	public string[] lvupabilitynames;
	public bool hasabilities;

	public float victorydelay;



	public bool waitingtoappearnewscene;
	public float newscenetimer;
	
	public string[] prehackteamposition;
	
	private bool isvitatest;

	public bool cannewgameplus;
	public bool ischeatcode;
	public bool ispsxdemo;
	public bool isstartgame;
	public bool isnoblood;
	public bool istestram;
	public bool isdisplaylocation;
	public bool isdisplaypressa;
	public bool isdisplaypressanpc;
	public string forceprojectiletest;
	public bool islastpsxdemo;
	
	public bool canmainmenuparty;
	public bool canmainmenubattle;
	public bool canmainmenujournal;
	public bool canmainmenusystem;
	
	string atb2char;
	
	Vector2 VRCheckpoint;
	
	public bool isvrbattlemode;
	public bool vrbattlevictory;
	
	public GameObject[] mysprites;

	GameObject myhack;
	
	TextBox theTextBox;
	GameObject[] thePartyTag;
	GameObject[] theEnemyTag;
	bool[] existsPartyTag;
	bool[] existsEnemyTag;

	public bool defaultisrun;
	
	float defeattimer;
	
	
	public GameObject theMapData;
	public int howmanyNPCs;
	public GameObject[] theNPC;
	public int howmanyChests;
	public GameObject[] theChest;
	public GameObject theObstruct;
	public int theleader;
	public GameObject theBattle;
	public GameObject theEquipDB;
	public GameObject theEquipMenuSub;
	public GameObject theSubEquip;
	public GameObject theMenuEquip;
	

	
	public GameObject theAbilityLayer;
	public GameObject theAbilityMenuCursor;
	
	public GameObject[] theRepeatEffect;
	public GameObject[] theBattlePortrait;
	public GameObject theTimeBar;
	public GameObject theMainMenu;
	public GameObject theBattleMenu;
	public GameObject theCharacterSelect;
	public GameObject theCamera;
	public GameObject theUICamera;
	public GameObject theMainMenuCamera;
	public GameObject theBattleCamera;
	public MenuBackground theMainMenuBack;
	public StoryEvents theStoryEvents;
	public BattleMenuCursor theBattleMenuCursor;
	public GateData theGateData;
	public TextBoxChoice theChoiceBox;
	public HighlightMenu theChoiceResult;
	public ShadowAnimation theShadowEffect;
	public FadeScreen theFadeScreen;
	public GameObject[] theBattleShadow;
	public GameObject[] theLVUpShadow;
	public Menu theMenu100;
	public MyCharacter theCurrentCharacter;
	public AbilityData theAbilities;
	public BattlePosition theBattlePosition;
	public GameObject theBattleEnemyDescription;
	public GameObject thePostBattle;
	public NewAmbientAudio theAmbient;
	
	public GameObject[] allysprite;
	Encounter theEncounterMeter;
	public bool isLoadShadowEffect;
	public bool loadallypause;


	// Use this for initialization
	void Start ()
	{
		// Cursor visibility is set again at the fullscreen check below, so this first setting only
		// holds until then.
		Cursor.visible = false;
		
		DetermineResolutions();
		Application.backgroundLoadingPriority = ThreadPriority.Normal;
		
		waitingtoload = false;
		afterload = false;
		isLoadShadowEffect = false;
		
		testmodifier = 0;
		
		
		// GameObject.Find returns null when no object has that name, so GetComponent here throws
		// if MyTextBox or MapLoadCheck is missing from the scene.
		theTextBox = GameObject.Find("MyTextBox").GetComponent<TextBox>();
		
		
		theLoadMapCheck = GameObject.Find("MapLoadCheck").GetComponent<StoryCheck>();
		
		LoadedMap = new string[2];
		
		startcstw2 = false;
		

		startload = -1;
		
		
		chapter = 1;
		
		DetermineResolutions();
		
		if(Screen.fullScreen)
		{
			Cursor.visible = false;
		}
		
		else
		{
			Cursor.visible = true;
		}
		
		rps = new int[8];
		
		for(int i = 0; i < 8; i++)
		{
			rps[i] = -1;
		}
		
		delegated = string.Empty;
		
		for(int i = 0; i < 2; i++)
		{
			LoadedMap[i] = string.Empty;
		}
		isMapLoaded = false;
		
		QualitySettings.antiAliasing = 0;
		
		
		version = 1;
		
		maxNPC = 0;
		// Counts how many of NPC0..NPC99 exist without stopping at gaps; for example, if only
		// NPC0, NPC1 and NPC5 exist, maxNPC is 3.
		for(int i = 0; i < 100; i++)
		{
			if(GameObject.Find("NPC" + i) != null)
			{
				maxNPC++;
			}
		}
		
		
		//hack setup
		
		cannewgameplus = true;
		
		
		ischeatcode = false;
		isvitatest = false;
		
		ispsxdemo = false;
		
		isstartgame = true;
		isnoblood = true;
		istestram = false;
		
		islastpsxdemo = false;
		isdisplaylocation = false;
		isdisplaypressa = false;
		isdisplaypressanpc = false;
		forceprojectiletest = string.Empty;
		iseventrunning = false;
		
		// Both names start as the loaded level; nextscene is overwritten with Title at the end of
		// Start.
		scenename = Application.loadedLevelName;
		nextscene = Application.loadedLevelName;
		
		fadecondition = 0;
		
		
		currentcharacter = string.Empty;
		
		mode = "Map";
		
		currentlytalking = false;
		
		whichfollowslot = 0;

		ismenuactive = false;
		whichmenu = -1;
		followtimer = 0;
		
		pausesprites = false;
		
		mainmenucharacter = "Sprite0";
		
		obstructionobjs = new GameObject[50];
		theRepeatEffect = new GameObject[8];
		lvupabilitynames = new string[200];
		prehackteamposition = new string[4];
		thePartyTag = new GameObject[4];
		theEnemyTag = new GameObject[10];
		existsPartyTag = new bool[10];
		existsEnemyTag = new bool[10];
		
		// Sized 20 to match the Sprite0..Sprite19 loop further down, which clears the two flag
		// arrays.
		mycharasync = new AsyncOperation[20];
		isloadingmycharasync = new bool[20];
		existsbattleportrait = new bool[20];
		
		allysprite = new GameObject[4];
		

		
		for(int i = 0; i < 4; i++)
		{
			// A missing AllyBattleSprite object leaves a null entry.
			allysprite[i] = GameObject.Find("AllyBattleSprite" + i);
		}

		SteamAchieved = new bool[40];
		
		for(int i = 0; i < 40; i++)
		{
			SteamAchieved[i] = false;
		}
		mysprites = new GameObject[20];
		
		
		myitemsync = new AsyncOperation[8];
		isloadingitem = new bool[8];
		lastitemloaded = new string[8];
		
		for(int i = 0; i < 8; i++)
		{
			isloadingitem[i] = false;
			lastitemloaded[i] = string.Empty;
		}
		
		
		
		// This initialisation matches ResetSaveSlots, so an empty slot looks the same here as it
		// does after a reset.
		saveslotchapter = new int[4];
		saveslotdifficulty = new int[4];
		saveslotLV = new int[4];
		saveslottimer = new int[4];
		saveslotparty = new int[4,20];
		saveslotsubtitle = new string[4];
		saveslotdetail = new string[4];
		
		
		
		for(int i = 0; i < 4; i++)
		{
			saveslotsubtitle[i] = string.Empty;
			saveslotdetail[i] = string.Empty;
			saveslotchapter[i] = -1;
			saveslotdifficulty[i] = -1;
			saveslottimer[i] = -1;
			saveslotLV[i] = -1;
			
			for(int j = 0; j < 20; j++)
			{
				saveslotparty[i,j] = -1;
			}
			
		}
		

		
		
		myprogramsync = new AsyncOperation[4];
		isloadingprogram = new bool[4];
		lastprogramloaded = new string[4];
		for(int i = 0; i < 4; i++)
		{
			isloadingprogram[i] = false;
			lastprogramloaded[i] = string.Empty;
		}
			
		
		for(int i = 0; i < 20; i++)
		{
			// IsInCurrentParty and DeterminePartySize dereference every one of these 20 entries,
			// so Sprite0..Sprite19 must all exist.
			mysprites[i] = GameObject.Find("Sprite" + i);
			isloadingmycharasync[i] = false;
			existsbattleportrait[i] = false;
		}
		
		
		
		for(int i = 0; i < 8; i++)
		{
			theRepeatEffect[i] = GameObject.Find("MyRepeatEffect" + i);
		}
		
		
		theBattleMenuIcon = new GameObject[8];
		theBattleMenuIconX = new GameObject[8];
		
		
		
		for(int i = 0; i < 8; i++)
		{
			theBattleMenuIcon[i] = GameObject.Find("MyBattleMenuIcon" + i);
			// Each icon has a matching object with the same name plus an X suffix.
			theBattleMenuIconX[i] = GameObject.Find("MyBattleMenuIcon" + i + "X");
		}

		
		theCamera = GameObject.Find("tk2dCamera");
		
		
		theUICamera = GameObject.Find("tk2dCameraUI");
		theMainMenuCamera = GameObject.Find("tk2dCameraMainMenu");
		theBattleCamera = GameObject.Find("tk2dCameraBattle");
		theEncounterMeter = GameObject.Find("EncounterMeter").GetComponent<Encounter>();
		
		
		
		theBattleShadow = new GameObject[2];
		theLVUpShadow = new GameObject[2];
		
		for(int i = 0; i < 2; i++)
		{
			theBattleShadow[i] = GameObject.Find("BattleShadow" + i);
		}
		
		theLVUpShadow[0] = GameObject.Find("LVUpLeftShadow");
		theLVUpShadow[1] = GameObject.Find("LVUpRightShadow");

		
		
		// This must come after theCamera and theTextBox are assigned, because SetNativeResolution
		// calls into both of them.
		SetNativeResolution(Screen.width, Screen.height);
		
		
		theMainMenuCamera.active = false;
		
		LetsLetterbox();
		
		winbattle = new bool[1000];
		hackbattlewin = new bool[100];
		
		// One loop covers story, equip, accessequip, sellequip and winbattle because all five are
		// sized 1000.
		for(int i = 0; i < 1000; i++)
		{
			story[i] = false;
			equip[i] = 0;
			accessequip[i] = 0;
			sellequip[i] = false;
			winbattle[i] = false;
		}
		
		for(int i = 0; i < 500; i++)
		{
			chest[i] = false;
		}
		
		// storyint, itemquantity, recruit and hackbattlewin all have 100 entries, so they share
		// this loop.
		for(int i = 0; i < 100; i++)
		{
			storyint[i] = 0;
			itemquantity[i] = 0;
			recruit[i] = 0;
			hackbattlewin[i] = false;
		}
		
		for(int i = 0; i < 200; i++)
		{
			lvupabilitynames[i] = string.Empty;
		}
		
		for(int i = 0; i < 50; i++)
		{
			support[i] = 0;
		}	
		
		
		for(int i = 0; i < 8; i++)
		{
			satchel[i] = string.Empty;
			satchelready[i] = false;
			backupsatchel[i] = string.Empty;
		}
		
		for(int i = 0; i < 4; i++)
		{
			party[i] = -1;
		}
		
		// Gives team positions 0, 1 and 2 to Sprite0, Sprite4 and Sprite5. If no other sprite
		// already holds 1 to 3, DeterminePartySize then returns 3, and IsInCurrentParty matches
		// these three.
		GameObject.Find("Sprite0").GetComponent<CharSprite>().teamposition = 0;
		GameObject.Find("Sprite4").GetComponent<CharSprite>().teamposition = 1;
		GameObject.Find("Sprite5").GetComponent<CharSprite>().teamposition = 2;


		

		// The first two satchel slots start filled while the rest stay empty.
		satchel[0] = "Shield Breaker";
		satchel[1] = "Poison Mist";
		
		satchelsize = 3;
		
		
		
		
		
		DisableEnableMainSprites();
		
		
		for(int i = 0; i < 400; i++)
		{
			leaderpos[i] = new Vector3(-1,-1,-1);
			recordfacing[i] = 2;
			walktype[i] = 0;
		}
		
		CheckMapSize();
		
		// Hides Sprite4 through Sprite19; Sprite0 through Sprite3 are left as they are.
		for(int i = 4; i < 20; i++)
		{
			GameObject.Find("Sprite" + i).GetComponent<CharSprite>().MakeInvisible();
		}

		
		
		myhack = GameObject.Find("HackBattle");
		
		
		theNPC = new GameObject[100];

		
		for(int i = 0; i < 79; i++)
		{
			// Looks up NPC0..NPC78; a name with no matching object stores null.
			theNPC[i] = GameObject.Find("NPC" + i);
		}
		
		
		theChest = new GameObject[10];
		
		
		theBattlePortrait = new GameObject[4];
		
		
		
		theEquipMenuSub = GameObject.Find("MainMenuEquipSubHighlightEquip");
		theSubEquip = GameObject.Find("MainMenuEquipSubHighlightEquip");
		theMenuEquip = GameObject.Find("MyMainMenuEquipLayer");
		
		
		theAbilityLayer = GameObject.Find("MyMainMenuAbilityLayer");
		
		theAbilityMenuCursor = GameObject.Find("MyAbilityMenuIconCursor");
		
		
		for(int i = 0; i < 4; i++)
		{
			theBattlePortrait[i] = GameObject.Find("MyBattlePortrait" + i);
		}
		theTimeBar = GameObject.Find("MyNewTimeBar");
		
		theMainMenu = GameObject.Find("MyMainMenu");

		UpdateMapObjects();
		
		// Leaves a pending switch to the Title scene, recorded in switchthescene and nextscene.
		switchthescene = true;
		nextscene = "Title";
	}
	
	
	/// <summary>
	/// Only calls MakeInvisible on the NewTimeBar component; no movement happens in this method.
	/// </summary>
	public void SlideTimeBar()
	{
		theTimeBar.GetComponent<NewTimeBar>().MakeInvisible();
	}


	/// <summary>
	/// Moves the satchel into the backup and empties the satchel. Two calls in a row lose the first
	/// backup: the second call copies the now-empty satchel over it, so calls must alternate with
	/// RestoreSatchel.
	/// </summary>
	public void BackUpSatchel()
	{
		for(int i = 0; i < 8; i++)
		{
			backupsatchel[i] = satchel[i];
			satchel[i] = string.Empty;
		}
	}
	
	/// <summary>
	/// Moves the backup into the satchel and empties the backup; called without a prior backup, it
	/// leaves every satchel slot empty.
	/// </summary>
	public void RestoreSatchel()
	{
		for(int i = 0; i < 8; i++)
		{
			satchel[i] = backupsatchel[i];
			backupsatchel[i] = string.Empty;
		}
	}
	
	public void EnableDisableCamerasVita()
	{
	}
	
	/// <summary>
	/// Maps indices 0 to 15 to fixed achievement identifiers; any other value matches no case and
	/// does nothing.
	/// </summary>
	public void ActivateTrophy(int whichtrophy)
	{
		switch(whichtrophy)
			{
			case 0:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_0");
				
				break;
			case 1:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_1");
				
				break;
			case 2:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_2");
				
				break;
			case 3:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_3");
				
				break;
			case 4:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_4");
				
				break;
			case 5:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_5");
				break;
			case 6:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_6");
				break;
			case 7:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_7");
				break;
			case 8:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_8");
				break;
			case 9:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_9");
				break;
			case 10:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_10");
				break;
			case 11:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_11");
				break;
			case 12:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_12");
				break;
			case 13:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_13");
				break;
			case 14:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_14");
				break;
			case 15:
				SteamEvents.UnlockAchive("NEW_ACHIEVEMENT_1_15");
				break;
				
				
		}
			
	}
	

	
	
	/// <summary>
	/// Resets all four slots to the same empty values Start uses, -1 for numbers and an empty
	/// string for text.
	/// </summary>
	public void ResetSaveSlots()
	{
		for(int i = 0; i < 4; i++)
		{
			saveslotsubtitle[i] = string.Empty;
			saveslotdetail[i] = string.Empty;
			saveslotchapter[i] = -1;
			saveslotdifficulty[i] = -1;
			saveslottimer[i] = -1;
			saveslotLV[i] = -1;
			
			for(int j = 0; j < 20; j++)
			{
				saveslotparty[i,j] = -1;
			}
		}
	}
	
	/// <summary>
	/// Scans all 20 sprites and treats team positions 0 to 3 as party members. It compares myname
	/// with an exact, case-sensitive string equality and keeps scanning after a match, but the
	/// result is the same.
	/// </summary>
	public bool IsInCurrentParty(string who)
	{
		bool thebool = false;
		for(int i = 0; i < 20; i++)
		{
			if((mysprites[i].GetComponent<CharSprite>().teamposition >= 0) && (mysprites[i].GetComponent<CharSprite>().teamposition <= 3))
			{
				if(mysprites[i].GetComponent<MyCharacter>().myname == who)
				{
					thebool = true;
				}
			}
		}
		return thebool;
	}
	
	/// <summary>
	/// Returns true only when Decoration0 through Decoration3 all exist and each AreaTrigger is
	/// activated; any missing object makes the result false.
	/// </summary>
	public bool RatsRemoved()
	{
		bool thebool = true;
		
		for(int i = 0; i < 4; i++)
		{
			if(GameObject.Find("Decoration" + i) != null)
			{
				if(!GameObject.Find("Decoration" + i).GetComponent<AreaTrigger>().isactivated)
				{
					thebool = false;
				}
			}
			else
			{
				thebool = false;
			}
		}
		
		return thebool;
	}

	/// <summary>
	/// Uses two passes over Screen.resolutions: the first counts whitelisted modes so the array can
	/// be sized exactly, and the second fills it in the same order.
	/// </summary>
	public void DetermineResolutions()
	{
		int maxwidth = 0;
		int maxheight = 0;

		
		myresolutions = Screen.resolutions;
		
		

		int thecounter = 0;
		foreach(Resolution res in Screen.resolutions)
		{

			if(CheckForValidResolution(res.width,res.height))
			{
				thecounter++;
			}

			
			// The maximum is chosen by width alone, and the height comes from the same mode. Ties
			// keep the first mode seen: with 1280x720, 1920x1080 and 1920x1200 in that order,
			// maxresolution is 1920x1080. This maximum is not filtered by the whitelist.
			if(res.width > maxwidth)
			{
				maxwidth = res.width;
				maxheight = res.height;
			}
		}
		
		maxresolution = new Vector2(maxwidth,maxheight);
		
		
		myresolutionsize = new Vector2[thecounter];
		numberofmyresolutionsize = thecounter;
		
		thecounter = 0;
		foreach(Resolution res in Screen.resolutions)
		{
			if(CheckForValidResolution(res.width,res.height))
			{
				myresolutionsize[thecounter] = new Vector2(res.width,res.height);
				
				thecounter++;
				
				
			}
		}
	}

	
	/// <summary>
	/// Moves the four border objects to fixed world positions. Each one is assigned twice, so the
	/// final positions come from the later assignments: right at (-16,1000), left at (496,1000), up
	/// at (-1000,-16) and down at (-1000,284).
	/// </summary>
	public void LetsLetterbox()
	{
		
		GameObject theborderup = GameObject.Find("Vita Border Up");
		GameObject theborderdown = GameObject.Find("Vita Border Down");
		GameObject theborderleft = GameObject.Find("Vita Border Left");
		GameObject theborderright = GameObject.Find("Vita Border Right");
		
		int cwidth = (int)theCamera.transform.position.x;
		int cheight = (int)theCamera.transform.position.y;
		
		theborderup.transform.position = new Vector3(theborderup.transform.position.x,-1000,theborderup.transform.position.z);
		theborderdown.transform.position = new Vector3(theborderdown.transform.position.x,1000,theborderdown.transform.position.z);
		
		theborderright.transform.position = new Vector3(-1000,135,theborderright.transform.position.z);
		theborderleft.transform.position = new Vector3(1000,135,theborderleft.transform.position.z);
		
	
		theborderright.transform.position = new Vector3(-16,1000,theborderright.transform.position.z);
		theborderleft.transform.position = new Vector3(496,1000,theborderleft.transform.position.z);
		
	
		theborderup.transform.position = new Vector3(-1000,-16,theborderup.transform.position.z);
		theborderdown.transform.position = new Vector3(-1000,284,theborderdown.transform.position.z);
		
		
		
		
		
		
	}

	/// <summary>
	/// Starts at 1 to count the leader, because position 0 is never counted in the loop, then adds
	/// one for each sprite at position 1, 2 or 3. With Sprite4 at 1 and Sprite5 at 2, the result is
	/// 1+1+1 = 3. Two sprites sharing a position both count.
	/// </summary>
	public int DeterminePartySize()
	{
		int thecounter = 1;
	
		
		
		for(int i = 0; i < 20; i++)
		{
			if(mysprites[i].GetComponent<CharSprite>().teamposition == 1)
			{
				
				
				
				
				thecounter++;
			}
			if(mysprites[i].GetComponent<CharSprite>().teamposition == 2)
			{
				

				
				thecounter++;
			}
			if(mysprites[i].GetComponent<CharSprite>().teamposition == 3)
			{
				
				thecounter++;
			}
		}

		
		return thecounter;
	}
	
	public void SetLVUpAbilityResolution()
	{
		// The started flag makes this run only once; once it is set, later calls do nothing, even
		// if nativeres changes.
		if(!started)
		{
			if(nativeres.x < 480)
			{
				GameObject.Find("LVNewAbilityDescription").GetComponent<DisplayData>().ChangeWordWrap (365);
			}
			if(nativeres.x == 480)
			{
				GameObject.Find("LVNewAbilityDescription").GetComponent<DisplayData>().ChangeWordWrap (425);
			}
			if(nativeres.x >= 500)
			{
				GameObject.Find("LVNewAbilityDescription").GetComponent<DisplayData>().ChangeWordWrap (425);
			}
			started = true;
		}
	}
	
	
	/// <summary>
	/// Looks up the exact pixel size in a table and falls back to 480x270 for any unlisted size.
	/// Each branch tests a distinct pair, so at most one matches. For example, 1366x768 gives
	/// 512x300 and 1280x720 gives 512x288.
	/// </summary>
	public void SetNativeResolution(int width, int height)
	{
		
		bool isvert = false;
		
		actualres = new Vector2(width,height);
		
		nativeres =  new Vector2(480,270);
		
		

		
		
		if((width == 1920)&&(height == 1080))
		{
			nativeres =  new Vector2(480,270);
		}
		
		if((width == 1366)&&(height == 768))
		{
			nativeres =   new Vector2(512,300);
			isvert = true;
		}
		if((width == 1600)&&(height == 900))
		{
			nativeres =   new Vector2(512,300);
			isvert = true;
		}
		if((width == 1440)&&(height == 900))
		{
			nativeres =    new Vector2(480,300);
		}
		
		if((width == 1280)&&(height == 1024))
		{
			isvert = true;
			nativeres =     new Vector2(512,300);
		}

		
		if((width == 1680)&&(height == 1050))
		{
			nativeres =     new Vector2(480,300);
		}
		
		if((width == 1360)&&(height == 768))
		{
			nativeres =      new Vector2(512,300);
			isvert = true;
		}
		
		if((width == 1536)&&(height == 864))
		{
			nativeres =     new Vector2(512,288);
		}
		
		if((width == 1024)&&(height == 768))
		{
			isvert = true;
			nativeres =      new Vector2(512,300);
		}
		
		if((width == 1280)&&(height == 800))
		{
			nativeres =       new Vector2(512,300);
			isvert = true;
		}
		
		if((width == 1280)&&(height == 720))
		{
			nativeres =        new Vector2(512,288);
		}
		if((width == 1920)&&(height == 1200))
		{
			nativeres =        new Vector2(480,300);
		}
		
		if((width == 2560)&&(height == 1440))
		{
			nativeres =        new Vector2(512,288);
		}

		if((width == 3840)&&(height == 2160))
		{
			nativeres =        new Vector2(480,270);
		}
		// This table also covers sizes such as 480x270, 960x540 and 1440x810, which
		// CheckForValidResolution rejects. Those sizes never appear in myresolutionsize, but they
		// still map correctly when Start passes the current screen size.
		if((width == 480)&&(height == 270))
		{
			nativeres =  new Vector2(480,270);
		}
		
		if((width == 960)&&(height == 540))
		{
			nativeres =  new Vector2(480,270);
		}
		
		if((width == 1440)&&(height == 810))
		{
			nativeres =  new Vector2(480,270);
		}
		
		if((width == 960)&&(height == 544))
		{
			nativeres =      new Vector2(480,270);
		}
		
		if((width == 1400)&&(height == 1050))
		{
			isvert = true;
			nativeres =     new Vector2(467,300);
		}
		
		if((width == 1280)&&(height == 960))
		{
			isvert = true;
			nativeres =     new Vector2(512,300);
		}
		
		if((width == 1280)&&(height == 768))
		{
			isvert = true;
			nativeres =     new Vector2(512,300);
		}
		
		if((width == 1280)&&(height == 600))
		{
			nativeres =     new Vector2(512,240);
		}
		
		if((width == 1152)&&(height == 864))
		{
			isvert = true;
			nativeres =     new Vector2(460,300);
		}
		
		if((width == 800)&&(height == 600))
		{
			isvert = true;
			nativeres =     new Vector2(512,300);
		}
		
		// The camera receives the logical size first, and the text box then redoes its setup.
		theCamera.GetComponent<CameraControl>().SetNativeResolution((int)nativeres.x,(int)nativeres.y);
		
		theTextBox.SetupResolution();
		
	}
	
	/// <summary>
	/// A whitelist of 14 exact width and height pairs; any other size, including one off by a pixel
	/// such as 1366x767, returns false.
	/// </summary>
	public bool CheckForValidResolution(int width, int height)
	{
		bool thebool = false; 
		
		if((width == 1920)&&(height == 1080))
		{
			thebool = true;
		}
		
		if((width == 1366)&&(height == 768))
		{
			thebool = true;
		}
		if((width == 1600)&&(height == 900))
		{
			thebool = true;
		}
		if((width == 1440)&&(height == 900))
		{
			thebool = true;
		}
		
		if((width == 1280)&&(height == 1024))
		{
			thebool = true;
		}

		
		if((width == 1680)&&(height == 1050))
		{
			thebool = true;
		}
		
		if((width == 1360)&&(height == 768))
		{
			thebool = true;
		}
		
		if((width == 1536)&&(height == 864))
		{
			thebool = true;
		}
		
		if((width == 1024)&&(height == 768))
		{
			thebool = true;
		}
		
		if((width == 1280)&&(height == 800))
		{
			thebool = true;
		}
		
		if((width == 1280)&&(height == 720))
		{
			thebool = true;
		}
		if((width == 1920)&&(height == 1200))
		{
			thebool = true;
		}
		
		if((width == 2560)&&(height == 1440))
		{
			thebool = true;
		}

		if((width == 3840)&&(height == 2160))
		{
			thebool = true;
		}
		
		return thebool;
	}
}
