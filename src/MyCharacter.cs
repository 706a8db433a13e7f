/*
 * Holds everything one battler needs, whether a party member (enemy == 0) or an enemy: level
 * stats, equipment, ailment thresholds, a 50-slot table of timed effects, ability lists and the
 * state of the attack now being shown. Start allocates the fixed-size arrays and resolves scene
 * objects by name, and SetLV, RestartGame or RestartDemo then fill stats from the LVDB object.
 * StartBattleReset prepares a fight, ProcessTurnTick drains atbtimer, and StartPlayerTurn,
 * PlayerAttackTarget or StartAITurn choose an action and write target GameObject names. Update
 * then plays that action over time and returns GameController.submode to "ATB". Incoming harm goes
 * through TakeDamage into LoseHP, or through TakeAilment. Equipment checks read
 * EquipmentReferenceNumber, so SetUpEquipmentReference must run after any change to
 * EquipmentSlotted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// There is one instance per battler GameObject. Other code finds it through the GameObject name:
/// Sprite0–Sprite3 are party slots, NPC0–NPC4 are enemies, and Battle.partytag and enemytag hold
/// the names. That code reads and writes the public fields directly, so renaming a field or
/// changing its meaning affects callers outside this class.
/// </summary>
public class MyCharacter : MonoBehaviour {

	/// <summary>
	/// Every per-character switch in this class keys on myname. The GameObject name (this.name) is
	/// a separate value, and it is the one stored in target lists and battle tags.
	/// </summary>
	public string myname = string.Empty;
	/// <summary>
	/// For player characters this starts false and LoadVisual sets it later. Methods that touch
	/// child sprite components check it first.
	/// </summary>
	public bool isvisualloaded = false;
	public int test = 0;
	/// <summary>
	/// Zero means a party member. Any other value selects the enemy paths in StartBattleReset, the
	/// resistance getters, LoseHP, UpdateAilmentVisual and Update.
	/// </summary>
	public int enemy = 0;
	public bool isplayerchar = false;
	public bool isorganic = false;
	public bool isrobotic = false;
	public bool isastral = false;
	/// <summary>
	/// StartBattleReset resets this multiplier to 1, and AddChicken raises it up to a cap of 3, or
	/// 5 with the True Egg passive. The Regen Chicken passive turns the part above 1 into per-turn
	/// healing.
	/// </summary>
	public float chickenmulti;
	/// <summary>
	/// StartAITurn uses this index into the ability arrays in place of the priority choice while
	/// Charm is above zero.
	/// </summary>
	public int charmability = 0;
	/// <summary>
	/// While charmed, StartAITurn scales attackpower by this factor after the first
	/// AbilityCodeEnemy query and before the second call.
	/// </summary>
	public float charmdamagemultiplier;
	/// <summary>
	/// When true, TrueAilment keeps the Secret Santa and Toil and Trouble effects after reading
	/// them instead of removing them.
	/// </summary>
	public bool dontloseailmentboost = false;

	public string nickname;
	public int LV;
	public int NextXP;
	public int xp;
	public int money;
	public int height;
	public int Power;
	public int Healing;
	public int Speed;
	public int Ailment;
	public int HP;
	public int MaxHP;
	/// <summary>
	/// Revive increases this, capped at 5. StartBattleReset sets it back to 0.
	/// </summary>
	public int deathpenalty;
	public int Energy;
	public int MaxEnergy;
	public bool ishyper;
	/// <summary>
	/// This counts up toward HyperTotal. HasHyper() is true only when the two are equal.
	/// StartBattleReset picks HyperTotal from HyperFirstInterval, or at random when that is -1.
	/// </summary>
	public int HyperCurrent;
	public int HyperTotal;
	/// <summary>
	/// Only HasHyper(int) reads this. It is the first turn on which that check reports true.
	/// </summary>
	public int HyperStart;
	/// <summary>
	/// Start sets this per character name. A value of -1 makes StartBattleReset roll HyperTotal
	/// between 1 and 3.
	/// </summary>
	public int HyperFirstInterval;
	public int HyperInterval;
	public bool delayhyper = false;
	/// <summary>
	/// TakePoisonDamagePlayer rebuilds this from zero on each call, so it only holds the regen of
	/// the latest tick.
	/// </summary>
	public int HPRegen;

	/// <summary>
	/// These three arrays hold the timed effects as parallel slots of 50: name, remaining duration
	/// and power at the same index. An empty string marks a free slot. HasIndividualEffect,
	/// AddPersonalEffect and the rest search them by name.
	/// </summary>
	public string[] PersonalEffect;
	public int[] PersonalEffectDuration;
	public int[] PersonalEffectPower;
	/// <summary>
	/// DetermineWeaponPower stores its result here. The value is -1 when no equipment has the
	/// Weapon passive.
	/// </summary>
	public float weapondamage = 0;

	/// <summary>
	/// SetAilmentOffset stores these, and SetAilmentOffsetNow later passes them to the
	/// SpriteVisual.
	/// </summary>
	public int xoffset;
	public int yoffset;

	/// <summary>
	/// This holds ten equipment name slots, with string.Empty for an empty slot. The stat sums in
	/// DetermineEquipment* read only slots 0–2, while the passive searches scan all ten.
	/// </summary>
	public string[] EquipmentSlotted;
	/// <summary>
	/// This holds the NewEquipData index for each slot in EquipmentSlotted, or -1 when the slot is
	/// empty. SetUpEquipmentReference rebuilds it.
	/// </summary>
	public int[] EquipmentReferenceNumber;
	public int shield = 0;
	public int shielddef = 0;
	public int shieldmdef = 0;

	private int viewphysdef = 0;
	private int viewmagdef = 0;

	public float viewphysresist;
	public int viewphysabsorb = 0;
	public float viewmagresist;
	public int viewmagabsorb = 0;

	public int[] viewabilitypower;
	public int[] viewprogrampower;
	public int[] viewitempower;

	/// <summary>
	/// TakeDamage refills these ten tag/power pairs on every hit, so CheckForTargetCheck only sees
	/// the tags of the hit being processed.
	/// </summary>
	public string[] mytargetcheck;
	public float[] mytargetpower;

	public int physdef = 0;
	public int magdef = 0;
	public float fireres;
	public float aquares;
	public float windres;
	public float earthres;
	public float darkres;
	public float physres;

	public int[] mastery;
	public int[] masteryLV;

	public string[] EnhancerName;
	/// <summary>
	/// Both lists have six display slots, filled front to back by AddVisibleWeakness and
	/// AddVisibleInsaneWeakness. They start as null entries until ResetVisibleWeakness writes
	/// string.Empty.
	/// </summary>
	public string[] displayweakness = new string[6];
	public string[] displayinsaneweakness = new string[6];

	/// <summary>
	/// These are the active ailments. The int ones (Charm, Disarm, Poison, Fatigue) carry a count
	/// or a strength, while the bools are simple on/off states.
	/// </summary>
	public bool Stun = false;
	public int Charm = 0;
	public int Disarm = 0;
	public bool Vulnerable = false;
	public bool Enrage = false;
	public int Poison = 0;
	public bool Rust = false;
	public bool Curse = false;
	public int Fatigue = 0;
	public bool Hypochondria = false;
	public bool Grabbed = false;

	public bool Insane = false;

	/// <summary>
	/// These are the base ailment thresholds. StartBattleReset copies them into the matching *HP
	/// fields, and TakeAilment multiplies them by a repeat factor after each infliction.
	/// </summary>
	public int StunBaseHP;
	public int CharmBaseHP;
	public int DisarmBaseHP;
	public int VulnerableBaseHP;
	public int EnrageBaseHP;
	public int PoisonBaseHP;
	public int DazeBaseHP;
	public int RustBaseHP;
	public int CurseBaseHP;
	public int FatigueBaseHP;
	public int HypochondriaBaseHP;
	public int DoTDamage;

	/// <summary>
	/// These hold the remaining resistance for each ailment. TakeAilment subtracts incoming ailment
	/// damage from them, and the ailment lands when the damage reaches the remaining value.
	/// </summary>
	public int StunHP;
	public int CharmHP;
	public int DisarmHP;
	public int VulnerableHP;
	public int EnrageHP;
	public int PoisonHP;
	public int RustHP;
	public int CurseHP;
	public int FatigueHP;
	public int HypochondriaHP;

	/// <summary>
	/// Each counts how many times the ailment has landed this battle and chooses the multiplier for
	/// the next threshold. StartBattleReset zeroes them.
	/// </summary>
	public int StunRepeat;
	public int CharmRepeat;
	public int DisarmRepeat;
	public int VulnerableRepeat;
	public int EnrageRepeat;
	public int PoisonRepeat;
	public int RustRepeat;
	public int CurseRepeat;
	public int FatigueRepeat;

	/// <summary>
	/// When set, the next lethal LoseHP leaves the character at 1 HP, and the flag then clears.
	/// </summary>
	public bool pacifist;
	public bool givelife;
	public bool multipledisarm;

	public GameObject berserktarget;

	/// <summary>
	/// atbtimer counts down through ProcessTurnTick. NextATB refills it from TimeBarSpeed, so a
	/// lower value means the character acts sooner.
	/// </summary>
	public int heatup = 0;
	public int atbtimer = 0;
	public int battleturn = 0;

	public string attackname;
	public int attackpower;
	public int attackhits;
	/// <summary>
	/// This holds up to ten GameObject names the current action affects. Code that walks the list
	/// skips any string.Empty entry.
	/// </summary>
	public string[] target;
	public Vector2 targetsprite;

	/// <summary>
	/// When this names a living battler, it overrides the single target StartAITurn picks.
	/// TakeAilment and TakeDamage set it on Enrage.
	/// </summary>
	public string taunter;
	public string countertarget;
	public string counterattackname;
	public string counteractivewhilebuff;

	/// <summary>
	/// A grabber stores its victim's name in grabtarget, and the victim stores the grabber's name
	/// in grabber. OnDeathEffect clears both sides.
	/// </summary>
	public string grabtarget;
	public string grabber;

	/// <summary>
	/// PlayerAttackTarget's row filters read this: 0 is the front row and 1 is the back row.
	/// </summary>
	public int row;
	/// <summary>
	/// StartAITurn increments this before it checks conditions, so the first AI turn after a reset
	/// is 1. The Turn, Turn Repeat and After Turn conditions compare against it.
	/// </summary>
	public int whichturn = 0;

	public string[] AbilityName;
	public int[] AbilityPower;
	public int[] AbilityPriority;
	public int[] AbilityChance;
	/// <summary>
	/// This holds up to four condition names per ability slot, paired by index with
	/// AbilityConditionValue. StartAITurn evaluates them.
	/// </summary>
	public string[,] AbilityCondition;
	public int[,] AbilityConditionValue;
	public bool[] AbilityReady;
	/// <summary>
	/// -1 means not counted yet. The first check of an "Ability Uses" condition loads the limit,
	/// and 0 blocks the slot.
	/// </summary>
	public int[] abilityusesremaining;

	public string[] ProgramName;
	public bool[] ProgramVisible;
	public bool[] ProgramReady;
	public int currentability = 0;
	public string enemydescription;

	/// <summary>
	/// SetupFlash starts the delay, Update counts it down, and IsHurt reports it once when it
	/// reaches zero.
	/// </summary>
	public bool ishurtactive = false;
	public float ishurtdelay;

	public bool canlowlife = false;
	public bool candie;
	public bool canhurt = false;
	public bool canjump = false;
	public bool candraw;
	public bool canwin;

	/// <summary>
	/// Update compares HP with this value from the previous frame so that OnDeathEffect fires only
	/// on the frame HP first becomes 0.
	/// </summary>
	public int lastHP = 0;
	public GameObject theVisual;
	public GameObject theSpriteAilment;

	public GameObject theParticles;
	public int[] abilityparticle = new int[10];
	/// <summary>
	/// These effect objects get positioned on each target when an attack's target visual fires in
	/// Update. The index matches the target slot.
	/// </summary>
	public GameObject[] battleEffect = new GameObject[5];
	public NewLVData theLVDB;
	private GameObject AbilityObj;
	public GameObject theEquipDB;

	/// <summary>
	/// Start assigns these by finding GameControl, MyBattle and EnemyDB. Anything that runs before
	/// Start sees them as null.
	/// </summary>
	private GameController theMain;
	private Battle theBattle;
	private EnemyData theEnemyDB;

	public bool canhyper = false;

	private SceneManager theScene;
	public AsyncOperation destroyAllyFX;

	public int tempvalue;
	public float tempfloatvalue;
	public string teststring;

	public AllySprite theAllySprite;

	/// <summary>
	/// The action setup methods fill this group of fields, and Update reads them each frame.
	/// targettimer and texttimer are seconds measured against attacktimer.
	/// </summary>
	public bool isattacking = false;
	public float attacktimer = 0;
	public string targetvisual;
	public float targettimer;
	public bool targetheight = false;
	public bool isflash = false;
	public float texttimer = 0;

	public string thesound;
	public float thesoundtimer = 0;

	/// <summary>
	/// Once the hits have been delivered, this stays true while any target still shows floating
	/// text. The attack only ends when it becomes false.
	/// </summary>
	public bool checkforfinished = false;

	void Start() {
		// Non-player battlers count as visually loaded from the start. Player characters wait for
		// LoadVisual.
		if (isplayerchar) {
			isvisualloaded = false;
		}else{
			isvisualloaded = true;
		}

		// GameObject.Find returns null for a missing object, and the GetComponent calls that
		// follow would then throw. The scene must contain all five named objects before Start
		// runs.
		theEquipDB = GameObject.Find ("MyEquipDB");
		AbilityObj = GameObject.Find ("MyAbilities");
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theBattle = GameObject.Find("MyBattle").GetComponent<Battle>();
		theEnemyDB = GameObject.Find("EnemyDB").GetComponent<EnemyData>();

		// Every array gets a fixed length here. The rest of the class hard-codes matching loop
		// bounds: 50 effects, 10 equipment, ability and target slots, 6 programs and 8 view slots.
		PersonalEffect = new string[50];
		PersonalEffectDuration = new int[50];
		PersonalEffectPower = new int[50];

		EquipmentSlotted = new string[10];
		EquipmentReferenceNumber = new int[10];

		mytargetcheck = new string[10];
		mytargetpower = new float[10];

		viewabilitypower = new int[8];
		viewprogrampower = new int[6];
		viewitempower = new int[8];
		abilityusesremaining = new int[10];

		for (int s = 0; s < 8; s++) {
			viewabilitypower[s] = 0;
			viewitempower[s] = 0;
		}
		for (int i = 0; i < 6; i++) {
			viewprogrampower [i] = 0;
		}
		// A value of -1 marks an equipment reference as empty and an ability use count as
		// unlimited or not yet loaded.
		for (int s = 0; s < 10; s++) {
			EquipmentSlotted [s] = string.Empty;
			EquipmentReferenceNumber [s] = -1;
			abilityusesremaining[s] = -1;
		}

		mastery = new int[10];
		masteryLV = new int[10];

		target = new string[10];

		AbilityName = new string[10];
		AbilityReady = new bool[10];
		EnhancerName = new string[10];

		AbilityPower = new int[10];
		AbilityPriority = new int[10];
		AbilityChance = new int[10];
		AbilityCondition = new string[10, 4];
		AbilityConditionValue = new int[10, 4];

		abilityparticle = new int[10];

		ProgramName = new string[6];
		ProgramVisible = new bool[6];
		ProgramReady = new bool[6];

		for (int s = 0; s < 6; s++) {
			ProgramName [s] = string.Empty;
			ProgramVisible [s] = false;
			ProgramReady [s] = false;
		}

		// Only slots 0–7 are blanked. Slots 8 and 9 stay null until something writes them.
		for (int s = 0; s < 8; s++) {
			AbilityName [s] = string.Empty;
		}
		HyperInterval = 3;
		int abilitymod = 0;
		currentability = 0;
		isattacking = false;
		// HP and MaxHP stay at zero until SetLV or SetMaxHP fills them from the level table.
		MaxHP = 0;
		HP = MaxHP;
		for (int s = 0; s < 10; s++) {
			AbilityReady [s] = true;
		}
		// The seven hero names get a 10-point shield, the ailment overlay offset, the fixed hero
		// ailment thresholds and a sprite height of 16.
		if (myname == "Alyssa" || myname == "Clarke" || myname == "Orson" || myname == "Lauren" || myname == "Dave" || myname == "Chahn" || myname == "Sue") {
			shield = 10;
			if (isvisualloaded) {
				SetAilmentOffset (0, 32);
			}	
			SetUpAilmentMaxHeroes ();
			this.GetComponent<CharSprite> ().height = 16;
		}
		// This runs after EquipmentSlotted has been allocated. At this point all slots are empty,
		// so every reference becomes -1.
		SetUpEquipmentReference ();

		if (myname == "Alyssa" || myname == "Clarke" || myname == "Orson" || myname == "Lauren" || myname == "Dave" || myname == "Chahn" || myname == "Sue") {
			NextXP = 22;
		}
		// HyperFirstInterval becomes HyperTotal at battle start (the charge needed for the first
		// hyper), and HyperInterval is the spacing used by HasHyper(int). Names without a case
		// keep the defaults set above.
		switch (myname) {
		case "Cthulhu":
			HyperFirstInterval = 2;
			HyperInterval = 3;
			break;
		case "Crystal":
			HyperFirstInterval = 3;
			HyperInterval = 3;
			break;
		case "Baba":
			HyperFirstInterval = 4;
			HyperInterval = 2;
			break;
		case "Belsnickel":
			HyperFirstInterval = 1;
			HyperInterval = 4;
			break;
		case "Alyssa":
			HyperFirstInterval = 2;
			HyperInterval = 3;
			xp = 4;
			break;
		case "Chahn":
			HyperFirstInterval = 3;
			HyperInterval = 4;
			xp = 10;
			break;
		case "Dave":
			HyperFirstInterval = 3;
			HyperInterval = 3;
			xp = 0;
			break;
		case "Sue":
			HyperFirstInterval = 4;
			HyperInterval = 4;
			break;
		case "Lauren":
			HyperFirstInterval = 1;
			HyperInterval = 3;
			break;
		case "Finn":
			HyperFirstInterval = 5;
			HyperInterval = 2;
			break;
		case "Arete":
			HyperFirstInterval = 2;
			HyperInterval = 3;
			break;
		case "Clarke":
			// A value of -1 tells StartBattleReset to roll HyperTotal at random for each battle.
			HyperFirstInterval = -1;
			HyperInterval = -1;
			break;
		case "Orson":
			HyperFirstInterval = 4;
			HyperInterval = 4;
			break;
		case "Psybe":
			HyperFirstInterval = 3;
			HyperInterval = 3;
			break;
		case "Zxorv":
			HyperFirstInterval = 2;
			HyperInterval = 3;
			break;
		case "Mecha":
			HyperFirstInterval = 4;
			HyperInterval = 4;
			break;
		}
		// target was allocated with null entries. Code that walks it compares against
		// string.Empty, so it must be blanked here.
		for (int i = 0; i < 10; i++) {
			target[i] = string.Empty;
		}
		// The hyper visual starts hidden and UpdateHyperVisuals shows it once HyperCurrent reaches
		// HyperTotal.
		if (canhyper && isvisualloaded) {
			this.GetComponentInChildren<SpriteVisual> ().MakeInvisibleHyper ();
		}
	}
	/// <summary>
	/// Repeats the hero part of Start (ready flags, overlay offset, thresholds, sprite height and
	/// equipment references) without touching level, XP or ability names.
	/// </summary>
	public void LoadStartGame() {
		for (int s = 0; s < 10; s++) {
			AbilityReady [s] = true;
		}
		if (isvisualloaded) {
			SetAilmentOffset (0, 32);
		}	
		SetUpAilmentMaxHeroes ();
		this.GetComponent<CharSprite> ().height = 16;
		SetUpEquipmentReference ();
	}
    /// <summary>
    /// Puts a named character back to a fixed level, XP total, ability set and three equipment
    /// slots. SetLV zeroes xp, so each case must set xp after SetLV. AutoFillAbilities reads LV, so
    /// it must come after SetLV too.
    /// </summary>
    public void RestartGame()
    {
        for (int s = 0; s < 10; s++)
        {
            AbilityReady[s] = true;
        }
        // All characters get the 10-point shield here, not only the seven names handled in Start.
        shield = 10;
        if (isvisualloaded)
        {
            SetAilmentOffset(0, 32);
        }
        SetUpAilmentMaxHeroes();
        this.GetComponent<CharSprite>().height = 16;
        for (int s = 0; s < 8; s++)
        {
            AbilityName[s] = string.Empty;
        }

        switch (myname)
        {
            case "Alyssa":
                SetLV(2);
                NextXP = 6;
                xp = 2;
                AutoFillAbilities();
                break;
            case "Chahn":
                SetLV(3);
                NextXP = 12;
                xp = 2;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Humitama";
                EquipmentSlotted[1] = "Absorb";
                EquipmentSlotted[2] = "Bright Headband";
                break;
            case "Dave":
                SetLV(5);
                NextXP = 37;
                xp = 8;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Retropad";
                EquipmentSlotted[1] = "Dark";
                EquipmentSlotted[2] = "Sleek Specs";
                break;
            case "Sue":
                SetLV(10);
                NextXP = 449;
                xp = 259;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Punch Fists";
                EquipmentSlotted[1] = "Protector";
                EquipmentSlotted[2] = "Dad Tie";
                break;
            case "Lauren":
                SetLV(12);
                NextXP = 900;
                xp = 98;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Laser Knives";
                EquipmentSlotted[1] = "Song";
                EquipmentSlotted[2] = "Standard Mic";
                break;
            case "Finn":
                SetLV(14);
                NextXP = 1957;
                xp = 957;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Shotblaster";
                EquipmentSlotted[1] = "Void";
                EquipmentSlotted[2] = "Recruit Badge";
                break;
            case "Zxorv":
                SetLV(18);
                NextXP = 6017;
                xp = 580;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Sharp Claw";
                EquipmentSlotted[1] = "Mercenary";
                EquipmentSlotted[2] = "Nice Cape";
                break;
            case "Arete":
                SetLV(19);
                NextXP = 7822;
                xp = 3000;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Beaker";
                EquipmentSlotted[1] = "Insight";
                EquipmentSlotted[2] = "Rebel Belt";
                break;
            case "Clarke":
                SetLV(25);
                NextXP = 24244;
                xp = 1580;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Robo Boots";
                EquipmentSlotted[1] = "Groove";
                EquipmentSlotted[2] = "Suave Stache";
                break;
            case "Psybe":
                SetLV(35);
                NextXP = 72616;
                xp = 40500;
                AutoFillAbilities();
                EquipmentSlotted[0] = "ZXDY-50";
                EquipmentSlotted[1] = "Ruin";
                EquipmentSlotted[2] = "Forgotten Lore";
                break;
            case "Orson":
                SetLV(38);
                NextXP = 95018;
                xp = 50000;
                AutoFillAbilities();
                EquipmentSlotted[0] = "Gumshoe Gun";
                EquipmentSlotted[1] = "Life";
                EquipmentSlotted[2] = "Leather Holster";
                break;
            // This case sets its abilities by hand instead of through AutoFillAbilities. Its
            // level-table rows are not used for ability names.
            case "Mecha":
                SetLV(10);
                NextXP = 50000;
                xp = 98;
                AbilityName[0] = "Punch";
                AbilityName[1] = "Slam";
                AbilityName[2] = "Laser Slash";
                AbilityName[3] = "Cannon";
                AbilityName[7] = "Defend";
                EquipmentSlotted[0] = "Sharp Claw";
                EquipmentSlotted[1] = "Void";
                EquipmentSlotted[2] = "Nice Cape";
                break;
        }

        // References must be rebuilt after the slots above change. DetermineUnequippedEquipment
        // runs last so that it sees the final loadout.
        SetUpEquipmentReference();
        theMain.DetermineUnequippedEquipment();
    }

	/// <summary>
	/// These are the fixed ally thresholds: 100 for most ailments, 0 for poison and 1,000,000 for
	/// hypochondria. ResetAilmentBaseHP later replaces some of them for party members at each
	/// battle start.
	/// </summary>
	public void SetUpAilmentMaxHeroes() {
		StunBaseHP = 100;
		CharmBaseHP = 100;
		DisarmBaseHP = 100;
		VulnerableBaseHP = 100;
		EnrageBaseHP = 100;
		PoisonBaseHP = 0;
		RustBaseHP = 100;
		CurseBaseHP = 100;
		FatigueBaseHP = 100;
		HypochondriaBaseHP = 1000000;
	}

	/// <summary>
	/// The CharSprite loads its visual first. LoadCharacterVisual then places the ailment overlay
	/// and hides the hyper visual on the child SpriteVisual.
	/// </summary>
	public void LoadVisual() {
		this.GetComponent<CharSprite>().LoadVisual();
		this.isvisualloaded = true;
		LoadCharacterVisual ();
	}

	/// <summary>
	/// Clears the loaded flags on both components and resets wandering if a WanderData is present.
	/// It also asks the visual's NPCSetup to finish, which requires that component to exist on
	/// theVisual.
	/// </summary>
	public void DestroyPreviousNPC() {
		isvisualloaded = false;
		this.GetComponent<CharSprite> ().isvisualloaded = false;
		this.GetComponent<CharSprite> ().disabled = false;
		if (this.GetComponent<WanderData> () != null) {
			this.GetComponent<WanderData> ().Reset ();
		}
		if (theVisual != null) {
			theVisual.GetComponent<NPCSetup> ().FinishNPCSprite ();
		}
	}

	public void LoadVisualNPC(GameObject newVisual) {
		theVisual = newVisual;
		this.GetComponent<CharSprite> ().LoadVisual ();
		isvisualloaded = true;
	}

	public void SetUpPosition(Vector2 tempPosition) {
		// The overload without a z value places the object at depth 80.
		this.transform.position = new Vector3 (tempPosition.x, tempPosition.y, 80f);
	}

	public void SetUpPosition(Vector2 tempPosition, float zpos) {
		this.transform.position = new Vector3 (tempPosition.x, tempPosition.y, zpos);
	}

	/// <summary>
	/// Configures an overworld enemy. The WanderData component must exist because both branches
	/// call it without a null check, and the wander key combines the scene name with this object's
	/// name.
	/// </summary>
	public void SetUpEnemy(int whichbattle, int whichenemy, int whichbattledistance, bool enemywanders) {
		CharSprite thesprite = this.GetComponent<CharSprite> ();
		thesprite.mode = string.Empty;
		thesprite.battle = whichbattle;
		thesprite.battledistance = whichbattledistance;
		enemy = whichenemy;
		if (enemywanders) {
			this.GetComponent<WanderData> ().Initialize (theMain.scenename + this.name);
		} else {
			this.GetComponent<WanderData> ().Reset ();
		}
	}

	public void Mutate() {
	}

	/// <summary>
	/// Must run before the Add methods, because they look for string.Empty and treat a null slot as
	/// occupied.
	/// </summary>
	public void ResetVisibleWeakness() {
		for (int i = 0; i < 6; i++) {
			displayweakness [i] = string.Empty;
			displayinsaneweakness [i] = string.Empty;
		}
	}

	/// <summary>
	/// Writes the weakness into the first empty slot of six. When all six are taken, the loop stops
	/// at slot 6 and the name is dropped.
	/// </summary>
	public void AddVisibleWeakness(string theweakness) {
		bool isplaced = false;
		int slot = 0;
		while (isplaced == false) {
			if (displayweakness [slot] == string.Empty) {
				displayweakness [slot] = theweakness;
				isplaced = true;
			} else {
				slot++;
				if (slot == 6) {
					isplaced = true;
				}
			}
		}
	}

	public void AddVisibleInsaneWeakness(string theweakness) {
		bool isplaced = false;
		int slot = 0;
		while (isplaced == false) {
			if (displayinsaneweakness [slot] == string.Empty) {
				displayinsaneweakness [slot] = theweakness;
				isplaced = true;
			} else {
				slot++;
				if (slot == 6) {
					isplaced = true;
				}
			}
		}
	}

	/// <summary>
	/// The thresholds are derived from TrueAilment. Example: TrueAilment 150 gives PoisonBaseHP 15
	/// (35 for one named character, which gets +20), capped at 100, and 180 for the other six
	/// ailments. When story slot 17 holds 25 those six double to 360, and a zero poison threshold
	/// becomes 50.
	/// </summary>
	public void ResetAilmentBaseHP() {
		PoisonBaseHP = (int)(TrueAilment () * 0.1f);
		if (myname == "Baba") {
			PoisonBaseHP += 20;
		}
		if (PoisonBaseHP > 100) {
			PoisonBaseHP = 100;
		}
		StunBaseHP = 30 + TrueAilment ();
		CharmBaseHP = 30 + TrueAilment ();
		DisarmBaseHP = 30 + TrueAilment ();
		VulnerableBaseHP = 30 + TrueAilment ();
		EnrageBaseHP = 30 + TrueAilment ();
		DazeBaseHP = 30 + TrueAilment ();
		if (theMain.storyint [17] == 25) {
			StunBaseHP *= 2;
			CharmBaseHP *= 2;
			DisarmBaseHP *= 2;
			VulnerableBaseHP *= 2;
			EnrageBaseHP *= 2;
			DazeBaseHP *= 2;
			if (PoisonBaseHP == 0) {
				PoisonBaseHP = 50;
			}
		}
	}

	public void SetEnemy(string theenemy) {
		// The EnemyDB fills this character's fields by object name, and the EnemySprite then loads
		// the matching look.
		theEnemyDB.InitializeEnemy (theenemy, this.name);
		this.GetComponent<EnemySprite> ().SetEnemy (theenemy);
	}

	public void LoseChickenMulti() {
		chickenmulti = 1f;
	}

	/// <summary>
	/// Example: starting from 1, Chicken (+0.5), Chicken 2 (+0.5) and Max Chicken (+2) reach 4,
	/// which is cut to 3, or stays 4 under a True Egg cap of 5.
	/// </summary>
	public void AddChicken(float morechicken) {
		chickenmulti += morechicken;
		float chickencap = 3f;
		if (CheckForEquipPassive ("True Egg") != -1) {
			chickencap = 5f;
		}
		if (chickenmulti > chickencap) {
			chickenmulti = chickencap;
		}
	}

	/// <summary>
	/// Prepares a battler for a new fight. The order matters: effects are cleared before the
	/// equipment-granted effects are added, chickenmulti is reset before the chicken passives add
	/// to it, and ailment thresholds are copied from their bases before the difficulty and Siren
	/// reductions are applied.
	/// </summary>
	public void StartBattleReset() {
		// This requires a SpriteVisual child. It is called for enemies and allies alike.
		this.GetComponentInChildren<SpriteVisual> ().RestartBattle ();
		this.GetComponent<CharSprite> ().isdyinganim = false;
		if (enemy == 0) {
			// Only party members recompute their thresholds from ailment power. Enemies keep the
			// bases the EnemyDB wrote.
			ResetAilmentBaseHP ();
		}
		whichturn = 0;
		deathpenalty = 0;
		// Every battle starts at full HP, including any equipment and effect bonuses.
		HP = TrueMaxHP ();
		berserktarget = null;
		heatup = 0;
		chickenmulti = 1f;
		if (enemy != 0) {
			this.GetComponent<EnemySprite> ().Cure ();
		}
		if (enemy == 0) {
			theAllySprite.Reset ();
			theAllySprite.StartIdle ();
			SetUpInsaneAbilities ();
		}
		MaxEnergy = 100;
		Energy = 0;
		taunter = string.Empty;
		counterattackname = string.Empty;
		countertarget = string.Empty;
		counteractivewhilebuff = string.Empty;
		// Clears slots directly, so any expiry or removal hooks for effects left from the last
		// battle do not run.
		ClearAllPersonalEffect ();

		// The Style passive value is added to Energy, which ModifyStyle clamps.
		if (CheckForEquipPassive ("Style") != -1) {
			ModifyStyle (CheckForEquipPassive ("Style"));
		}
		if (enemy == 0 && theMain.storyint [17] == 8) {
			ModifyStyle (25);
		}
		if (CheckForEquipPassive ("Necronomicon Start") != -1) {
			AddPersonalEffect ("Necronomicon", 6, 35);
		}
		if (CheckForEquipPassive ("Unstoppable") != -1 || CheckForEquipPassive ("Unstoppable Plus") != -1) {
			AddPersonalEffect ("Unstoppable", 99, 99);
		}
		// Necronomicon All places the ability in slot 4 only if slots 4–6 don't already have it.
		// This runs after SetUpInsaneAbilities, so it replaces the random draw in slot 4.
		if (CheckForEquipPassive ("Necronomicon All") != -1 && AbilityName [4] != "Necronomicon" && AbilityName [5] != "Necronomicon" && AbilityName [6] != "Necronomicon") {
			AbilityName [4] = "Necronomicon";
		}
		// Overwrites all three random slots filled by SetUpInsaneAbilities.
		if (CheckForEquipPassive ("Christmas Insanity") != -1) {
			AbilityName [4] = "Secret Santa";
			AbilityName [5] = "Sweet Dreams";
			AbilityName [6] = "Shining Star";
		}
		if (CheckForEquipPassive ("Chicken") != -1) {
			AddChicken (0.5f);
		}
		if (CheckForEquipPassive ("Chicken 2") != -1) {
			AddChicken (0.5f);
		}
		if (CheckForEquipPassive ("Max Chicken") != -1) {
			AddChicken (2f);
		}
		// Every slot becomes ready except a Bash slot while the scene is named Start2. Use limits
		// return to -1 (not yet loaded).
		for (int i = 0; i < 10; i++) {
			AbilityReady [i] = !(AbilityName [i] == "Bash" && theMain.scenename == "Start2");
			abilityusesremaining [i] = -1;
		}
		delayhyper = false;
		battleturn = 0;
		// NextATB fills the timer from speed. One named character then starts 40000 ticks lower,
		// so it acts sooner.
		NextATB ();
		if (myname == "Cthulhu") {
			atbtimer -= 40000;
		}
		this.GetComponent<CharSprite> ().isplayinghurtanim = false;

		PoisonHP = PoisonBaseHP;
		StunHP = StunBaseHP;
		CharmHP = CharmBaseHP;
		DisarmHP = DisarmBaseHP;
		VulnerableHP = VulnerableBaseHP;
		EnrageHP = EnrageBaseHP;
		RustHP = RustBaseHP;
		CurseHP = CurseBaseHP;
		HypochondriaHP = HypochondriaBaseHP;

		// Only enemies get easier thresholds: difficulty 0 scales them by 0.5 and difficulty 1 by
		// 0.75. Example: StunBaseHP 180 at difficulty 0 gives StunHP 90. Rust and Curse are not
		// scaled.
		if (enemy != 0) {
			float difficultymod = 1f;
			if (theMain.difficulty == 0) {
				difficultymod = 0.5f;
			} else if (theMain.difficulty == 1) {
				difficultymod = 0.75f;
			}
			if (difficultymod != 1f) {
				PoisonHP = (int)(PoisonHP * difficultymod);
				StunHP = (int)(StunBaseHP * difficultymod);
				CharmHP = (int)(CharmBaseHP * difficultymod);
				DisarmHP = (int)(DisarmBaseHP * difficultymod);
				VulnerableHP = (int)(VulnerableBaseHP * difficultymod);
				EnrageHP = (int)(EnrageBaseHP * difficultymod);
			}
		}
		// Effects were cleared above, so the Jazz Hands energy bonus inside this cure cannot
		// trigger here.
		CureNoVisualUpdate ();

		// The party Siren passive lowers enemy thresholds: values above 100 drop by 20 percent and
		// others drop by a flat 20. Example: 180 becomes 144 and 90 becomes 70. Poison is skipped
		// when its threshold is exactly 100.
		if (enemy != 0 && theMain.CheckForEquipPassiveParty ("Siren") != -1) {
			if (PoisonHP != 100) {
				PoisonHP -= 20;
			}
			StunHP = (StunHP > 100) ? (int)(StunHP * 0.8f) : StunHP - 20;
			CharmHP = (CharmHP > 100) ? (int)(CharmHP * 0.8f) : CharmHP - 20;
			DisarmHP = (DisarmHP > 100) ? (int)(DisarmHP * 0.8f) : DisarmHP - 20;
			VulnerableHP = (VulnerableHP > 100) ? (int)(VulnerableHP * 0.8f) : VulnerableHP - 20;
			EnrageHP = (EnrageHP > 100) ? (int)(EnrageHP * 0.8f) : EnrageHP - 20;
			RustHP = (RustHP > 100) ? (int)(RustHP * 0.8f) : RustHP - 20;
			CurseHP = (CurseHP > 100) ? (int)(CurseHP * 0.8f) : CurseHP - 20;
		}

		PoisonRepeat = 0;
		StunRepeat = 0;
		CharmRepeat = 0;
		DisarmRepeat = 0;
		VulnerableRepeat = 0;
		EnrageRepeat = 0;
		RustRepeat = 0;
		CurseRepeat = 0;
		pacifist = false;

		// Random.Range with int bounds excludes the upper one, so the roll is 1, 2 or 3. Hyper
		// Start then overrides the result to 1.
		if (HyperFirstInterval == -1 || CheckForEquipPassive ("Random Hyper") != -1) {
			HyperTotal = UnityEngine.Random.Range (1, 4);
		} else {
			HyperTotal = HyperFirstInterval;
		}
		if (CheckForEquipPassive ("Hyper Start") != -1) {
			HyperTotal = 1;
		}
		HyperCurrent = 0;
		if (enemy == 0) {
			UpdateBattlePortraitForHyper ();
		}
		// A duration-0 effect expires on the next PersonalEffectDurationDown. Its expiry hook
		// calls AddHyper(10), which fills hyper to its cap.
		if (theMain.mode == "Battle" && CheckForEquipPassive ("Start Hyper") != -1) {
			AddPersonalEffect ("Hyper Next Turn", 0, 1);
		}
		if (CheckForEquipPassive ("Absorb") != -1) {
			AddPersonalEffect ("Absorb Shield", 99, CheckForEquipPassive ("Absorb"));
		}
		if (CheckForEquipPassive ("Auto-Morte") != -1) {
			AddPersonalEffect ("Mortify", 99, 25);
		}
		if (CheckForEquipPassive ("Auto-Save") != -1) {
			AddPersonalEffect ("Save Quit", 99, 1);
		}
		if (CheckForEquipPassive ("Auto-Revive") != -1) {
			AddPersonalEffect ("Rebirth", 99, 1);
		}
		if (CheckForEquipPassive ("Auto-Focus") != -1) {
			AddPersonalEffect ("Focus", 99, 1);
		}
		if (CheckForEquipPassive ("Auto-pwn") != -1) {
			AddPersonalEffect ("Pwn", 99, 150);
		}
		if (CheckForEquipPassive ("Auto-Chant") != -1) {
			AddPersonalEffect ("Chant", 99, 100);
		}
		if (CheckForEquipPassive ("Chemist") != -1) {
			AddPersonalEffect ("Chemist", 99, 100);
		}
		// GameController.SetUnites runs after this battler's effects are in place, followed by the
		// program setup.
		theMain.SetUnites ();
		SetUpPrograms (true);
		this.GetComponent<CharSprite> ().isdefending = false;
	}

	/// <summary>
	/// Stores the counter ability name. For Sue Counter it also records the buff name that must be
	/// active for the counter to work.
	/// </summary>
	public void SetCounterName(string which) {
		counterattackname = which;
		switch (which) {
		case "Sue Counter":
			counteractivewhilebuff = "Counter";
			break;
		}
	}

	/// <summary>
	/// Rebuilds the ability list from the level table. Slots 0–7 and their enhancer names are
	/// blanked, then each level from 0 to LV is walked with two upgrade entries per level. The
	/// first seven non-empty names go into slots 0–6 in level order.
	/// </summary>
	public void AutoFillAbilities() {
		int abilitymod = 0;
		int mylvcode = 0;
		bool checkfull = true;
		string abilityupgrade = string.Empty;

		for (int i = 0; i < 4; i++) {
			AbilityName [i] = string.Empty;
		}

		// FindCharacter maps myname to the row index used by the Upgrade table.
		mylvcode = GameObject.Find ("LVDB").GetComponent<NewLVData> ().FindCharacter (myname);

		if (AbilityName [0] != string.Empty && AbilityName [1] != string.Empty && AbilityName [2] != string.Empty && AbilityName [3] != string.Empty && AbilityName [4] != string.Empty && AbilityName [5] != string.Empty && AbilityName [6] != string.Empty && AbilityName [7] != string.Empty) {
			// abilities are ok, leave them alone
		} else {
			for (int i = 0; i < 8; i++) {
				AbilityName [i] = string.Empty;
				EnhancerName [i] = string.Empty;
			}
			// Example: LV 2 reads levels 0, 1 and 2, which is up to six names. Anything past the
			// seventh name is skipped by the abilitymod < 7 test.
			for (int tlv = 0; tlv < LV + 1; tlv++) { // +1 needed due to fencepost error bug
				for (int i = 0; i < 2; i++) {
					abilityupgrade = GameObject.Find ("LVDB").GetComponent<NewLVData> ().Upgrade [mylvcode, tlv, i];
					if (abilityupgrade != string.Empty && abilitymod < 7) {
						AbilityName [abilitymod] = abilityupgrade;
						abilitymod++;
					}
				}
			}
			// Slot 7 gets a fixed support ability for four names. Other characters keep slot 7
			// blank.
			switch (myname) {
			case "Cthulhu":
				AbilityName [7] = "Taunt";
				break;
			case "Crystal":
				AbilityName [7] = "Inspire";
				break;
			case "Baba":
				AbilityName [7] = "Cooped Up";
				break;
			case "Belsnickel":
				AbilityName [7] = "Defend";
				break;
			}
		}
	}

	/// <summary>
	/// Clears all ten slots and loads fixed test loadouts for six names. Every other name ends with
	/// an empty list.
	/// </summary>
	public void TestAbilitySetUp() {
		for (int i = 0; i < 10; i++) {
			AbilityName [i] = string.Empty;
			EnhancerName [i] = string.Empty;
		}

		if (myname == "Alyssa") {
			AbilityName [0] = "Bash";
			AbilityName [1] = "Inspire";
			AbilityName [2] = "Laser";
			AbilityName [3] = "Drown";
			AbilityName [4] = "First Aid";
			AbilityName [5] = "Multi-Strike";
			AbilityName [7] = "Rest";
		}
		if (myname == "Chahn") {
			AbilityName [0] = "Pistol";
			AbilityName [1] = "Inspire";
			AbilityName [2] = "Heal Blaster";
			AbilityName [3] = "Fortify";
			AbilityName [7] = "Protective Barrier";
		}
		if (myname == "Dave") {
			AbilityName [0] = "Zap";
			AbilityName [1] = "Grind";
			AbilityName [2] = "Confound";
			AbilityName [7] = "Rest";
		}
		if (myname == "Lauren") {
			AbilityName [3] = "Bash";
			AbilityName [5] = "Inspire";
			AbilityName [7] = "Laser Blast";
		}
		if (myname == "Orson") {
			AbilityName [2] = "Bash";
			AbilityName [6] = "Inspire";
			AbilityName [7] = "Laser Blast";
		}
		if (myname == "Clarke") {
			AbilityName [4] = "Bash";
			AbilityName [3] = "Inspire";
			AbilityName [2] = "Laser Blast";
		}
	}

	public void SetUpPrograms(bool isstartbattle) {
	}

	/// <summary>
	/// Sums the MaxHPUp increments for rows 0 to LV. If myname is empty, MaxHP stays 0. HP is
	/// always set to the new maximum.
	/// </summary>
	public void SetMaxHP() {
		MaxHP = 0;
		int mylv = LV;
		int mylvcode = 0; 
		if (myname != string.Empty) {
			mylvcode = GameObject.Find ("LVDB").GetComponent<NewLVData> ().FindCharacter (myname);
			for (int i = 0; i < mylv + 1; i++) { // +1 needed due to fencepost error bug
				MaxHP += GameObject.Find ("LVDB").GetComponent<NewLVData> ().MaxHPUp [mylvcode, i];
			}
		}
		HP = MaxHP;
	}

	/// <summary>
	/// Zeroes the five stats and xp, then sums each stat's per-level increments up to whichLV.
	/// Example: SetLV(2) adds rows 0, 1 and 2. HP is refilled only when myname is set.
	/// </summary>
	public void SetLV(int whichLV) {
		MaxHP = 0;
		Power = 0;
		Healing = 0;
		Ailment = 0;
		Speed = 0;
		LV = whichLV;
		xp = 0;
		int mylvcode = 0; 
		if (myname != string.Empty) {
			mylvcode = GameObject.Find ("LVDB").GetComponent<NewLVData> ().FindCharacter (myname);
			for (int i = 0; i < whichLV + 1; i++) { // + 1 needed due to fencepost error bug
				MaxHP += GameObject.Find ("LVDB").GetComponent<NewLVData> ().MaxHPUp [mylvcode, i];
				Power += GameObject.Find ("LVDB").GetComponent<NewLVData> ().AttackUp [mylvcode, i];
				Healing += GameObject.Find ("LVDB").GetComponent<NewLVData> ().HealUp [mylvcode, i];
				Ailment += GameObject.Find ("LVDB").GetComponent<NewLVData> ().AilmentUp [mylvcode, i];
				Speed += GameObject.Find ("LVDB").GetComponent<NewLVData> ().SpeedUp [mylvcode, i];
			}
			HP = MaxHP;
		}
	}

	/// <summary>
	/// Records who is grabbing, then applies the grabbed state.
	/// </summary>
	public void Grab(string thegrabber) {
		grabber = thegrabber;
		Grab ();
	}

	/// <summary>
	/// Switches to the grabbed idle animation through CharSprite.theVisual. A grabbed character
	/// also loses any Defend effect.
	/// </summary>
	public void Grab() {
		Grabbed = true;
		this.GetComponent<CharSprite>().specialbattleanim = "Grabbed";
		this.GetComponent<CharSprite>().theVisual.GetComponent<SpriteVisual>().StartAnimation("Grabbed Battle Idle Down");
		RemovePersonalEffect ("Defend");
	}

	public void EndGrab() {
		Grabbed = false;
		this.GetComponent<CharSprite>().specialbattleanim = string.Empty;
		this.GetComponent<CharSprite>().theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Down");
	}

	/// <summary>
	/// Reports low life only when HP is negative, canlowlife is set and GameController.submode is
	/// not Victory.
	/// </summary>
	public bool IsLowLife() {
		bool islowlife = false;
		float hpmod = 1;

		if (this.MaxHP != 0) {
			hpmod = this.HP / this.MaxHP;
		}
		if (this.HP < 0) {
			islowlife = true;
		}
		if (this.canlowlife == false) {
			islowlife = false;
		}
		if (GameObject.Find ("GameControl").GetComponent<GameController> ().submode == "Victory") {
			islowlife = false;
		}
		return islowlife;
	}

	public void SetupFlash(float delay) {
		ishurtactive = true;
		ishurtdelay = delay;
	}

	/// <summary>
	/// One-shot: this returns true once after the delay from SetupFlash has run out, and clears the
	/// flag so later calls return false.
	/// </summary>
	public bool IsHurt() {
		bool ishurt = false;

		if (ishurtactive == true) {
			if (ishurtdelay <= 0) {
				ishurt = true;
				ishurtactive = false;
			}
		}
		return ishurt;
	}

	public bool HasHyper() {
		bool hashyper = false;

		if (HyperCurrent == HyperTotal) {
			hashyper = true;
		}
		return hashyper;
	}

	/// <summary>
	/// Changes Energy only while HP is above 0. The result is always clamped, to 0–300 when
	/// CharSprite.battle is 0 and to 0–1000 otherwise. Example: Energy 290 plus 25 with battle 0
	/// gives 300.
	/// </summary>
	public void ModifyStyle(int howmuch) {
		int tempenergy = 0;

		if (this.HP > 0) {
			tempenergy = this.Energy + howmuch;
		}else{
			tempenergy = this.Energy;
		}
		if (this.GetComponent<CharSprite> ().battle == 0) {
			if (tempenergy >= 300) {
				tempenergy = 300;
			}
			if (tempenergy < 0) {
				tempenergy = 0;
			}
		}else{
			if (tempenergy >= 1000) {
				tempenergy = 1000;
			}
			if (tempenergy < 0) {
				tempenergy = 0;
			}
		}

		if (tempenergy < 0) {
			tempenergy = 0;
		}
		this.Energy = tempenergy;
	}

	/// <summary>
	/// True on HyperStart and on every HyperInterval turns after it; delayhyper forces true.
	/// Example: HyperStart 2 and interval 3 give turns 2, 5 and 8.
	/// </summary>
	public bool HasHyper(int turn) {
		bool hashyper = false;

		if (turn < HyperStart) {
			// nothing
		} else if (turn == HyperStart) {
			hashyper = true;
		} else if ((turn - HyperStart) % HyperInterval == 0) {
			hashyper = true;
		}
		if (this.delayhyper) {
			hashyper = true;
		}
		return hashyper;
	}

	public void ProcessTurnTick(int howmany) {
		// A character at exactly 0 HP stops ticking. Negative HP still ticks.
		if(this.HP != 0){
			this.atbtimer -= howmany;
		}
	}
	public void SetHyper() {
	}

	public void NextATB() {
		this.atbtimer = this.TimeBarSpeed ();
	}

	/// <summary>
	/// The bar length is 100000 minus 50 per point of turn speed. Example: speed 70 plus the base
	/// 30 gives 100, so 100000 − 5000 = 95000. Clockwork scales this to 66500.
	/// </summary>
	public int TimeBarSpeed() {
		int affectedmove;
		float winding = 1f;
		float speedmod = 1f;
		float enemyspeedmod = 1f;

		affectedmove = (100000 - (this.DetermineTurnSpeed () * 50));

		if (this.HasIndividualEffect ("Clockwork")) {
			winding = 0.7f;
		}
		if (myname == "Cthulhu") {
		}
		affectedmove = (int)(affectedmove * winding);

		return affectedmove;
	}

	/// <summary>
	/// Returns a per-name speed factor, or 1 for any name not listed. When a name appears twice,
	/// the later assignment wins.
	/// </summary>
	public float BossSpeed() {
		float bossspeedmod = 1f;
		if (myname == "Forest Shark") {
			bossspeedmod = 0.85f;
		}
		if (myname == "Spectral Dragon") {
			bossspeedmod = 0.6f;
		}
		if (myname == "Overseer") {
			bossspeedmod = 0.9f;
		}
		if (myname == "Bomb-bot") {
			bossspeedmod = 2.2f;
		}
		if (myname == "Ghost Shark") {
			bossspeedmod = 0.9f;
		}
		if (myname == "Ghost Serpent") {
			bossspeedmod = 0.7f;
		}
		if (myname == "Goblin") {
			bossspeedmod = 0.6f;
		}
		if (myname == "Salamander") {
			bossspeedmod = 1.2f;
		}
		if (myname == "Wyrm") {
			bossspeedmod = 3.5f;
		}
		if (myname == "Wild Ultharian") {
			bossspeedmod = 0.7f;
		}
		if (myname == "Incarcetron") {
			bossspeedmod = 1.2f;
		}
		if (myname == "Gigafly") {
			bossspeedmod = 0.8f;
		}
		if (myname == "Nightmare") {
			bossspeedmod = 0.65f;
		}
		if (myname == "Blazing Squirrel") {
			bossspeedmod = 0.4f;
		}
		if (myname == "Kestral") {
			bossspeedmod = 0.6f;
		}
		if (myname == "Widower") {
			bossspeedmod = 1.7f;
		}
		if (myname == "Dominic Steele") {
			bossspeedmod = 0.8f;
		}
		if (myname == "Steele Prime") {
			bossspeedmod = 0.8f;
		}
		if (myname == "Vacuum Bat") {
			bossspeedmod = 0.85f;
		}
		if (myname == "Mecha-Dragon") {
			bossspeedmod = 1.3f;
		}
		if (myname == "Integrated Arete") {
			bossspeedmod = 0.65f;
		}
		if (myname == "Eternity Mk-1") {
			bossspeedmod = 0.7f;
		}
		if (myname == "Eternity Mk-2") {
			bossspeedmod = 1.5f;
		}
		if (myname == "Eternity Mk-3") {
			bossspeedmod = 12.0f;
		}
		if (myname == "Rosie") {
			bossspeedmod = 0.9f;
		}
		if (myname == "Lita") {
			bossspeedmod = 0.7f;
		}
		if (myname == "Dem") {
			bossspeedmod = 1.6f;
		}
		if (myname == "Cthulhu") {
			bossspeedmod = 0.9f;
		}
		if (myname == "Neon Spider") {
			bossspeedmod = 0.7f;
		}
		if (myname == "Gamemaster") {
			bossspeedmod = 0.9f;
		}
		if (myname == "Prime Evil") {
			bossspeedmod = 0.75f;
		}
		if (myname == "Clawe") {
			bossspeedmod = 1.5f;
		}
		if (myname == "Giant Maw") {
			bossspeedmod = 0.9f;
		}
		if (myname == "T") {
			bossspeedmod = 0.6f;
		}
		return bossspeedmod;
	}
	/// <summary>
	/// The portrait object is named MyBattlePortrait plus the party slot (0–3) whose tag equals
	/// this object's name. Call this only for characters that appear in Battle.partytag.
	/// </summary>
	public void UpdateBattlePortraitForHyper() {
		int foundslot = -1;

		for (int i = 0; i < 4; i ++) {
			if (GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [i] == this.name) {
				foundslot = i;
			}
		}
		GameObject.Find ("MyBattlePortrait" + foundslot.ToString()).GetComponent<NewBattlePortrait>().UpdateVisibleHyper ();

	}

	/// <summary>
	/// Does nothing unless canhyper is set. Otherwise it passes current HP to this character's
	/// portrait, found the same way as above.
	/// </summary>
	public void UpdateBattlePortraitForHealth() {
		if (canhyper == true) {
			int foundslot = -1;

			for (int i = 0; i < 4; i ++) {
				if (GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [i] == this.name) {
					foundslot = i;
				}
			}
			GameObject.Find ("MyBattlePortrait" + foundslot.ToString()).GetComponent<NewBattlePortrait>().UpdateForHealth(this.HP);

		}

	}

	public void Flip() {
		this.GetComponentInChildren<Mirror>().Flip();
	}

	public void DisableSpriteAnimators() {
		if (isvisualloaded) {
			this.GetComponentInChildren<SpriteVisual> ().DisableSpriteAnimator ();
			this.GetComponentInChildren<CharacterTurn> ().DisableSpriteAnimator ();
		}
	}

	public void EnableSpriteAnimators() {
		if (isvisualloaded) {
			this.GetComponentInChildren<SpriteVisual> ().EnableSpriteAnimator ();
			this.GetComponentInChildren<CharacterTurn> ().EnableSpriteAnimator ();
		}
	}

	/// <summary>
	/// At full charge the AllySprite shows the hyper visual and the HyperStart sound plays. Every
	/// call at full charge plays the sound again. The portrait update runs in either case.
	/// </summary>
	public void UpdateHyperVisuals() {
		if (canhyper == true) {
			if (this.HyperCurrent == this.HyperTotal) {
				theAllySprite.MakeVisibleHyper ();
				theMain.test += 1;
				GameObject.Find ("SoundEffects").GetComponent<NewSoundEffects> ().PlaySoundEffect ("HyperStart");
			} else {
				theAllySprite.MakeInvisibleHyper ();
			}
			int foundslot = -1;

			for (int i = 0; i < 4; i ++) {
				if (GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [i] == this.name) {
					foundslot = i;
				}
			}
			GameObject.Find ("MyBattlePortrait" + foundslot.ToString()).GetComponent<NewBattlePortrait>().UpdateHyper(this.name);
		}
	}
	/// <summary>
	/// Adds the given charges and caps at HyperTotal. Example: 1 of 3 plus 10 gives 3.
	/// </summary>
	public void AddHyper(int howmanytimes) {
		this.HyperCurrent = this.HyperCurrent + howmanytimes;
		if (this.HyperCurrent >= this.HyperTotal) {
			this.HyperCurrent = this.HyperTotal;
		}
		UpdateHyperVisuals();
	}
	public void AddHyper() {
		if (this.HyperCurrent == this.HyperTotal) {
			// do nothing
		} else {
			this.HyperCurrent += 1;
		}
		UpdateHyperVisuals();
	}
	/// <summary>
	/// Loses the charges one at a time. Each step floors at 0 and refreshes the visuals.
	/// </summary>
	public void LoseHyper(int howmanytimes) {
		for (int i = 0; i < howmanytimes; i++) {
			LoseHyper ();
		}
	}
	public void LoseHyper() {
		if (this.HyperCurrent == 0) {
			// do nothing
		} else {
			this.HyperCurrent -= 1;
		}
		UpdateHyperVisuals();
	}

	public void AddPacifist() {
		pacifist = true;
	}

	/// <summary>
	/// Hyper gains a charge before effect durations tick down. HP is then cut to TrueMaxHP, because
	/// an expired effect such as Buffer Zone or Resolution can lower the maximum below current HP.
	/// </summary>
	public void StartPlayerTurn() {
		ResetTurn();

		if (this.HyperCurrent == this.HyperTotal) {
			// do nothing
		} else {
			this.HyperCurrent += 1;
		}
		UpdateHyperVisuals();

		this.PersonalEffectDurationDown ();
		if (this.HP > this.TrueMaxHP ()) {
			this.HP = this.TrueMaxHP ();
		}
		for (int i = 0; i < 10; i++) {
			target [i] = string.Empty;
		}
		SetBattleIdle("Battle Idle");
		theAllySprite.StartIdle ();
	}

	/// <summary>
	/// Returns the Weapon passive value from equipment, or -1 if no equipment has it, and keeps a
	/// copy in weapondamage.
	/// </summary>
	public int DetermineWeaponPower() {
		int weaponnum = 0;
		int addeddamage = 0;

		weaponnum = CheckForEquipPassive ("Weapon");
		weapondamage = weaponnum;
		return weaponnum;
	}

	public float TrueAbility() {
		return 1;
	}
	/// <summary>
	/// Example: Program Up 20 and Bandwidth 30 give 1.5, and Debug doubles that to 3.0.
	/// </summary>
	public float TrueProgram() {
		float returnmod = 1;

		if (CheckForEquipPassive ("Program Up") != -1) {
			returnmod += CheckForEquipPassive ("Program Up") * 0.01f;
		}
		if (HasIndividualEffect ("Bandwidth")) {
			returnmod += CheckIndividualEffectPower ("Bandwidth") * 0.01f;
		}
		if (HasIndividualEffect ("Debug")) {
			returnmod *= 2;
		}
		return returnmod;
	}
	/// <summary>
	/// Reading this consumes Mortar Combat. Call it only when an item's effect is actually being
	/// worked out, not for display.
	/// </summary>
	public float TrueItem() {
		float returnmod = 1;

		if (theMain.CheckForEquipPassiveParty("Party Item") != -1) {
			returnmod += theMain.CheckForEquipPassiveParty("Party Item") * 0.01f;
		}
		if (CheckForEquipPassive ("Item Up") != -1) {
			returnmod += CheckForEquipPassive ("Item Up") * 0.01f;
		}
		if (HasIndividualEffect ("Chemist")) {
			returnmod *= 2;
		}
		if (HasIndividualEffect ("Mortar Combat")) {
			returnmod *= 2;
			RemovePersonalEffect ("Mortar Combat");
		}

		return returnmod;
	}
	/// <summary>
	/// A percent bonus: Physical Up 15 gives 1.15.
	/// </summary>
	public float TruePhysicalDamage() {
		float returnmod = 1;
		if (CheckForEquipPassive ("Physical Up") != -1) {
			returnmod += CheckForEquipPassive ("Physical Up") * 0.01f;
		}
		return returnmod;
	}
	/// <summary>
	/// Magic Up and Ethereal percentages add together. Example: 10 and 20 give 1.3.
	/// </summary>
	public float TrueMagicDamage() {
		float returnmod = 1;

		if (CheckForEquipPassive ("Magic Up") != -1) {
			returnmod += (CheckForEquipPassive ("Magic Up") * 0.01f);
		}
		if (CheckForEquipPassive ("Ethereal") != -1) {
			returnmod += (CheckForEquipPassive ("Ethereal") * 0.01f);
		}
 		return returnmod;
	}
	public float TruePierceDamage() {
		float returnmod = 1;
		if (CheckForEquipPassive ("Ethereal") != -1) {
			returnmod += (CheckForEquipPassive ("Ethereal") * 0.01f);
		}
		return returnmod;
	}
	/// <summary>
	/// Starts from Power plus equipment power, or from TrueAilment under AilmentPower. Flat
	/// multipliers are applied to that base, then the additive bonuses in b are summed and applied
	/// with truncation only when b exceeds 1. Example: 120 with Martyr (+0.25) and Buff 30 gives b
	/// 1.55 and a result of 186.
	/// </summary>
	public float TrueDamage() {
		float a = 0;
		float b = 1;
		a = Power;
		a += DetermineEquipmentPower();
		if (HasIndividualEffect ("AilmentPower")) {
			// TrueAilment can remove one-shot effects as a side effect.
			a = TrueAilment();
		}

		// Negative HP means fighting on under Unstoppable. The base is multiplied by 1.5, or by 2
		// with Unstoppable Plus.
		if (this.HP < 0) {
			if (CheckForEquipPassive ("Unstoppable Plus") != -1) {
				a *= 2;
			} else {
				a *= 1.5f;
			}
		}
		if (HasHyper () && CheckForEquipPassive ("Hyper Up") != -1) {
			a *= 1.2f;
		}

		if (HasIndividualEffect ("Martyr")) {
			b += 0.25f;
		}

		if (CheckForEquipPassive ("Healthy Up") != -1 && this.HP >= TrueMaxHP ()) {
			b += 0.25f;

		}
		// Each living insane character among NPC0–NPC4 adds 0.25, with a floor of 0.5. Example:
		// one insane NPC still gives +0.5 and three give +0.75. All five objects must exist.
		if (HasIndividualEffect ("Gathering Darkness")) {
			MyCharacter[] othercharacters = new MyCharacter[5];
			float buffint = 0;

			for (int i = 0; i < 5; i++) {
				othercharacters[i] = GameObject.Find ("NPC" + i.ToString()).GetComponent<MyCharacter>();
				if (othercharacters[i].HP != 0) {
					if (othercharacters[i].Insane) {
						buffint += 0.25f;
					}
				}
			}
			if (buffint < 0.5f) {
				buffint = 0.5f;
			}
			b += buffint;
		}
		if (HasIndividualEffect ("Buff")) {
			b += CheckIndividualEffectPower ("Buff") * 0.01f;
		}
		if (HasIndividualEffect ("Naughty")) {
			b += CheckIndividualEffectPower ("Naughty") * 0.01f;
		}
		if (HasIndividualEffect ("Hyper Up") && HasHyper()) {
			b += 0.5f;
		}
		if (HasIndividualEffect ("Eggnog")) {
			b += CheckIndividualEffectPower ("Eggnog") * 0.01f;
		}

		if (b > 1) {
			a = (int)(a * b);
		}

		return a;
	}

	/// <summary>
	/// Each of the three tiers adds 0.2, so owning all three gives 1.6. The Earth, Fire, Ice, Phys,
	/// Dark and Poison getters below follow the same pattern.
	/// </summary>
	public float TrueWind() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Wind Up") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Wind Up 2") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Wind Up 3") != -1) {
			a += 0.2f;
		}

		return a;
	}
	public float TrueEarth() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Earth Up") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Earth Up 2") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Earth Up 3") != -1) {
			a += 0.2f;
		}

		return a;
	}
	public float TrueFire() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Fire Up") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Fire Up 2") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Fire Up 3") != -1) {
			a += 0.2f;
		}

		return a;
	}
	public float TrueIce() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Ice Up") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Ice Up 2") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Ice Up 3") != -1) {
			a += 0.2f;
		}

		return a;
	}
		
	/// <summary>
	/// Unlike the tiered getters, this adds the passive value as a percent. Example: Electric Up 35
	/// gives 1.35.
	/// </summary>
	public float TrueElec() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Electric Up") != -1) {
			a += CheckForEquipPassive ("Electric Up") * 0.01f;
		}
		return a;
	}
	public float TrueAqua() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Ice Up") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Ice Up 2") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Ice Up 3") != -1) {
			a += 0.2f;
		}

		return a;
	}

	public float TruePhys() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Phys Up") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Phys Up 2") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Phys Up 3") != -1) {
			a += 0.2f;
		}

		return a;
	}

	public float TrueDark() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Dark Up") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Dark Up 2") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Dark Up 3") != -1) {
			a += 0.2f;
		}

		return a;
	}

	/// <summary>
	/// Enemies use their own fireres, but while Insane they read aquares instead. For allies, 1.0
	/// is reduced by 0.2 for Protect and by the equipment percent, with a floor of 0.3. Example: 25
	/// equipment plus Protect gives 0.55.
	/// </summary>
	public float TrueFireRes() {
		float a = 1.0f;

		if (enemy != 0) {
			if (Insane) {
				a = aquares;
			} else {
				a = fireres;
			}
		} else {
			if (HasIndividualEffect ("Protect")) {
				a -= 0.2f;
			}
			a -= (DetermineEquipmentFireRes() * 0.01f);
			if (a <= 0.3f) {
				a = 0.3f;
			}
		}

		return a;
	}

	/// <summary>
	/// Mirrors TrueFireRes: insane enemies read fireres, and allies use the ice equipment defense.
	/// </summary>
	public float TrueWaterRes() {
		float a = 1.0f;

		if (enemy != 0) {
			if (Insane) {
				a = fireres;
			} else {
				a = aquares;
			}
		} else {
			if (HasIndividualEffect ("Protect")) {
				a -= 0.2f;
			}
			a -= (DetermineEquipmentIceRes() * 0.01f);
			if (a <= 0.3f) {
				a = 0.3f;
			}
		}

		return a;
	}

	/// <summary>
	/// Insane enemies swap wind and earth. Allies subtract the air equipment defense and Protect,
	/// with the same 0.3 floor.
	/// </summary>
	public float TrueWindRes() {
		float a = 1.0f;

		if (enemy != 0) {
			if (Insane) {
				a = earthres;
			} else {
				a = windres;
			}
		} else {
			if (HasIndividualEffect ("Protect")) {
				a -= 0.2f;
			}
			a -= (DetermineEquipmentAirRes() * 0.01f);
			if (a <= 0.3f) {
				a = 0.3f;
			}
		}
		return a;
	}

	public float TrueLightningRes() {
		float a = 1.0f;
		return a;
	}

	public float TrueIceRes() {
		float a = 1.0f;
		return a;
	}

	/// <summary>
	/// The reverse swap of TrueWindRes: insane enemies read windres.
	/// </summary>
	public float TrueEarthRes() {
		float a = 1.0f;
		if (enemy != 0) {
			if (Insane) {
				a = windres;
			} else {
				a = earthres;
			}
		} else {
			if (HasIndividualEffect ("Protect")) {
				a -= 0.2f;
			}
			a -= (DetermineEquipmentEarthRes() * 0.01f);
			if (a <= 0.3f) {
				a = 0.3f;
			}
		}
		return a;
	}

	/// <summary>
	/// Stun Up adds a flat 0.5, while Ailment Up and Pwn add their values as percents. Example:
	/// Stun Up plus Ailment Up 20 gives 1.7.
	/// </summary>
	public float TrueStunPower() {
		float a = 1.0f;
		if (CheckForEquipPassive ("Stun Up") != -1) {
			a += 0.5f;
		}
		if (CheckForEquipPassive ("Ailment Up") != -1) {
			a += (CheckForEquipPassive ("Ailment Up") * 0.01f);
		}
		if (HasIndividualEffect ("Pwn")) {
			a += CheckIndividualEffectPower ("Pwn") * 0.01f;
		}
		return a;
	}
	public float TrueCharmPower() {
		float a = 1.0f;
		if (CheckForEquipPassive ("Charm Up") != -1) {
			a += (CheckForEquipPassive ("Charm Up") * 0.01f);
		}
		if (CheckForEquipPassive ("Ailment Up") != -1) {
			a += CheckForEquipPassive ("Ailment Up") * 0.01f;
		}
		if (HasIndividualEffect ("Pwn")) {
			a += CheckIndividualEffectPower ("Pwn") * 0.01f;
		}
		return a;
	}
	/// <summary>
	/// Vulnerable Up is read as a personal effect here, not as an equipment passive, and adds 0.5.
	/// </summary>
	public float TrueVulnerablePower() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Ailment Up") != -1) {
			a += CheckForEquipPassive ("Ailment Up") * 0.01f;
		}
		if (HasIndividualEffect ("Vulnerable Up")) {
			a += 0.5f;
		}
		return a;
	}
	public float TruePoisonPower() {
		float a = 1.0f;
		if (CheckForEquipPassive ("Poison Up") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Poison Up 2") != -1) {
			a += 0.2f;
		}
		if (CheckForEquipPassive ("Poison Up 3") != -1) {
			a += 0.2f;
		}
		return a;
	}
	public float TrueRustPower() {
		float a = 1.0f;
		if (CheckForEquipPassive ("Rust Up") != -1) {
			a += (CheckForEquipPassive ("Rust Up") * 0.01f);
		}
		if (CheckForEquipPassive ("Ailment Up") != -1) {
			a += CheckForEquipPassive ("Ailment Up") * 0.01f;
		}
		if (HasIndividualEffect ("Pwn")) {
			a += CheckIndividualEffectPower ("Pwn") * 0.01f;
		}
		return a;
	}
	public float TrueDisarmPower() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Ailment Up") != -1) {
			a += CheckForEquipPassive ("Ailment Up") * 0.01f;
		}
		if (HasIndividualEffect ("Pwn")) {
			a += CheckIndividualEffectPower ("Pwn") * 0.01f;
		}
		return a;
	}
	public float TrueEnragePower() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Ailment Up") != -1) {
			a += CheckForEquipPassive ("Ailment Up") * 0.01f;
		}
		if (HasIndividualEffect ("Pwn")) {
			a += CheckIndividualEffectPower ("Pwn") * 0.01f;
		}
		return a;
	}
	public float TrueCursePower() {
		float a = 1.0f;

		if (CheckForEquipPassive ("Ailment Up") != -1) {
			a += CheckForEquipPassive ("Ailment Up") * 0.01f;
		}
		if (HasIndividualEffect ("Pwn")) {
			a += CheckIndividualEffectPower ("Pwn") * 0.01f;
		}
		return a;
	}


	public int DetermineAttackPower() {
		int returnint = 0;
		return returnint;
	}

	/// <summary>
	/// Builds the target list for a player action, then starts its visual timeline. Group keywords
	/// and the menu's circlesize expand into several names, and anything else becomes a single
	/// target. attackname must already hold the chosen ability, and attackhits must be set for
	/// Random.
	/// </summary>
	public void PlayerAttackTarget(string attacktarget) {
		string targetname = string.Empty;
		int affectedby = 0;
		bool[] isinrange = new bool[10];

		ResetTurn();

		for (int i = 0; i < 10; i++) {
			target[i] = string.Empty;
		}
		target [0] = attacktarget;
		attackpower = DetermineAttackPower ();
		teststring = attacktarget;

		// The area size comes from the Menu100 object's menu state, not from the ability.
		string circlesize = GameObject.Find ("Menu100").GetComponent<Menu> ().circlesize;
		if (attacktarget == "All Allies" || attacktarget == "Random" || attacktarget == "All Enemies" || attacktarget == "All Allies Dead" || circlesize != string.Empty || attacktarget == "Front Row" || attacktarget == "Back Row") {
			// Targets every party slot whose character is not at exactly 0 HP. The Dead variant
			// below takes every occupied slot regardless of HP.
			if (attacktarget == "All Allies") {
				for (int i = 0; i < 4; i++) {
					targetname = theBattle.partytag [i];
					if (targetname != string.Empty) {
						if (GameObject.Find (targetname).GetComponent<MyCharacter> ().HP != 0) {
							target [affectedby] = targetname;
							affectedby++;
						}
					}
				}
			}
			if (attacktarget == "All Allies Dead") {
				for (int i = 0; i < 4; i++) {
					targetname = theBattle.partytag [i];
					if (targetname != string.Empty) {
						target [affectedby] = targetname;
						affectedby++;
					}
				}
			}

			if (attacktarget == "All Enemies") {
				for (int i = 0; i < 10; i++) {
					targetname = GameObject.Find ("MyBattle").GetComponent<Battle> ().enemytag [i];
					if (targetname != string.Empty) {
						if (GameObject.Find (targetname).GetComponent<MyCharacter> ().HP != 0) {
							target [affectedby] = targetname;
							affectedby++;
						}
					}
				}
			}
			// The row filters walk all ten enemy slots and keep live enemies whose row is 0
			// (front) or 1 (back).
			if (attacktarget == "Front Row") {
				for (int i = 0; i < 10; i++) {
					targetname = GameObject.Find ("MyBattle").GetComponent<Battle> ().enemytag [i];
					if (targetname != string.Empty) {
						if (GameObject.Find (targetname).GetComponent<MyCharacter> ().HP != 0) {
							if (GameObject.Find (targetname).GetComponent<MyCharacter> ().row == 0) {
								target [affectedby] = targetname;
								affectedby++;
							}
						}
					}
				}
			}
			if (attacktarget == "Back Row") {
				for (int i = 0; i < 10; i++) {
					targetname = GameObject.Find ("MyBattle").GetComponent<Battle> ().enemytag [i];
					if (targetname != string.Empty) {
						if (GameObject.Find (targetname).GetComponent<MyCharacter> ().HP != 0) {
							if (GameObject.Find (targetname).GetComponent<MyCharacter> ().row == 1) {
								target [affectedby] = targetname;
								affectedby++;
							}
						}
					}
				}
			}

			// Each hit draws a slot uniformly from 0–9 until it lands on a live enemy, so one
			// enemy can be picked for several hits. The loop only ends once a live enemy is drawn.
			if (attacktarget == "Random") {

				for (int i = 0; i < 10; i++) {
					isinrange [i] = false;
					targetname = GameObject.Find ("MyBattle").GetComponent<Battle> ().enemytag [i];
					if (targetname != string.Empty) {
						if (GameObject.Find (targetname).GetComponent<MyCharacter> ().HP != 0) {
							isinrange [i] = true;
						}
					}
				}
				for (int i = 0; i < this.attackhits; i++) {
					bool foundrandom = false;

					while (foundrandom == false) {
						int randmember = UnityEngine.Random.Range (0, 10);
						if (isinrange [randmember] == true) {
							target [affectedby] = GameObject.Find ("MyBattle").GetComponent<Battle> ().enemytag [randmember];
							affectedby++;
							foundrandom = true;
						}
					}
				}
			}
			// AoE attack
			if (circlesize == "Small" || circlesize == "Medium" || circlesize == "Large") {
				// The area is centered on the clicked target, which goes first in the list. Other
				// live enemies join if their 2D distance from it is within 48, 56 or 78 units for
				// Small, Medium or Large.
				int circlenumber = 0;
				switch (circlesize) {
				case "Small": circlenumber = 48; break;
				case "Medium": circlenumber = 56; break;
				case "Large": circlenumber = 78; break;
				}
				target [affectedby] = attacktarget;
				affectedby++;
				for (int i = 0; i < 10; i++) {
					targetname = GameObject.Find ("MyBattle").GetComponent<Battle> ().enemytag [i];
					if (targetname != string.Empty) {
						if (targetname != attacktarget) {
							if (GameObject.Find (targetname).GetComponent<MyCharacter> ().HP != 0) {
								if (Vector2.Distance (new Vector2 (GameObject.Find (targetname).transform.position.x, GameObject.Find (targetname).transform.position.y), new Vector2 (GameObject.Find (attacktarget).transform.position.x, GameObject.Find (attacktarget).transform.position.y)) <= circlenumber) {
									target [affectedby] = targetname;
									affectedby++;
								}
							}
						}
					}
				}
			}
				
			// After this call, AbilityData.abilityitemprogram selects which visual setup follows,
			// and FindAbility gives the row of the visual tables.
			GameObject.Find ("MyAbilities").GetComponent<AbilityData>().AbilityCode(this.name, this.GetComponent<MyCharacter>().attackname, string.Empty, true);
			int foundslot = -1;
			foundslot = AbilityObj.GetComponent<AbilityData> ().FindAbility (this.GetComponent<MyCharacter> ().attackname);
			switch (GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().abilityitemprogram) {
			// Kinds 0 and 1 play the user's animation on its AllySprite. Kind 2 leaves the user
			// alone and only sets the target and sound timeline.
			case 0:
				isattacking = true;
				attacktimer = 0;
				theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
				targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot];
				targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot];
				targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot];
				isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot];
				texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot];
				thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot];
				thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot];
			
				break;
			case 1:
				isattacking = true;
				attacktimer = 0;
				theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
				targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot];
				targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot];
				targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot];
				isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot];
				texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot];
				thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot];
				thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot];
		
				break;
			case 2:
				isattacking = true;
				attacktimer = 0;
				targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot];
				targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot];
				targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot];
				isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot];
				texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot];
				thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot];
				thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot];
			
				// These combined abilities animate two other party sprites by fixed Sprite names.
				// Those objects must exist.
				switch (attackname) {
				case "Call Kraken":
					GameObject.Find ("Sprite0").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite1").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Chicthulhu":
					GameObject.Find ("Sprite0").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite2").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Manliness":
					GameObject.Find ("Sprite0").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite3").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Eggnog":
					GameObject.Find ("Sprite1").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite2").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Present Exchange":
					GameObject.Find ("Sprite1").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite3").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Uneasy Alliance":
					GameObject.Find ("Sprite2").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite3").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				}
			
				break;
			}
			// The sound plays at once. Only thesoundtimer's value is stored for later use.
			if (thesound != string.Empty) {
				GameObject.Find ("SoundEffects").GetComponent<NewSoundEffects> ().PlaySoundEffect (thesound);
			}		
		} else {
			// A single target skips the expansion above but sets up the same visual timeline.
			GameObject.Find ("MyAbilities").GetComponent<AbilityData>().AbilityCode(this.name, this.GetComponent<MyCharacter>().attackname, string.Empty, true);
			int foundslot = -1;
			foundslot = AbilityObj.GetComponent<AbilityData> ().FindAbility (this.GetComponent<MyCharacter> ().attackname);
			switch (GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().abilityitemprogram) {
			case 0:
				isattacking = true;
				attacktimer = 0;
				theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
				targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot];
				targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot];
				targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot];
				isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot];
				texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot];
				thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot];
				thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot];

				break;
			case 1:
				isattacking = true;
				attacktimer = 0;
				theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
				targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot];
				targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot];
				targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot];
				isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot];
				texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot];
				thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot];
				thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot];

				break;
			case 2:
				isattacking = true;
				attacktimer = 0;
				targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot];
				targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot];
				targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot];
				isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot];
				texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot];
				thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot];
				thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot];

				switch (attackname) {
				case "Call Kraken":
					GameObject.Find ("Sprite0").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite1").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Chicthulhu":
					GameObject.Find ("Sprite0").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite2").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Manliness":
					GameObject.Find ("Sprite0").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite3").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Eggnog":
					GameObject.Find ("Sprite1").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite2").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Present Exchange":
					GameObject.Find ("Sprite1").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite3").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				case "Uneasy Alliance":
					GameObject.Find ("Sprite2").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					GameObject.Find ("Sprite3").GetComponent<MyCharacter> ().theAllySprite.SetAnimation (AbilityObj.GetComponent<AbilityData> ().userVisual [foundslot]);
					break;
				}
				
				break;
			}
			if (thesound != string.Empty) {
				GameObject.Find ("SoundEffects").GetComponent<NewSoundEffects> ().PlaySoundEffect (thesound);
			}
		}
	}

	/// <summary>
	/// Works out one turn of poison for a party member. The net result is Poison minus all regen
	/// sources. A positive net is capped at HP − 1 so poison alone cannot kill. A negative net
	/// heals, but only while HP is above 0. Example: Poison 40 against Regen 25 and one Party Regen
	/// 25 gives −10, which heals 10.
	/// </summary>
	public bool TakePoisonDamagePlayer() {
		bool dokill = false;
		int theresult = this.Poison;

		this.HPRegen = 0;
		if (CheckForEquipPassive ("Regen") != -1) {
			HPRegen += CheckForEquipPassive ("Regen");
		}
		if (CheckForEquipPassive ("Regen 2") != -1) {
			HPRegen += CheckForEquipPassive ("Regen 2");
		}
		// Style Regen turns a third of current Energy into regen. Example: 90 Energy gives 29
		// after truncation.
		if (CheckForEquipPassive ("Style Regen") != -1) {
			HPRegen += (int)(this.Energy * 0.33f);
		}

		if (HasIndividualEffect ("Regenerate")) {
			HPRegen += 75;
		}
		if (theMain.storyint [17] == 12) {
			HPRegen += 15;
		}

		if (CheckForEquipPassive ("Regen Chicken") != -1) {
			// Only the part of chickenmulti above 1 counts. Example: 1.75 gives 75.
			HPRegen += (int)((chickenmulti - 1) * 100);
		}

		// Duet heals by its power, cures every ailment, then loses 100 power.
		// ChangeIndividualEffectPower removes it once the power reaches 0.
		if (HasIndividualEffect ("Duet")) {
			HPRegen += CheckIndividualEffectPower ("Duet");
			Cure ();
			ChangeIndividualEffectPower ("Duet", -100);
		}
		if (HasIndividualEffect ("Hot Chocolate")) {
			HPRegen += CheckIndividualEffectPower ("Hot Chocolate");
		}
		if (HasIndividualEffect ("Good Cheer")) {
			HPRegen += CheckIndividualEffectPower ("Good Cheer");
		}
		if (HasIndividualEffect ("Warm Soup")) {
			HPRegen += CheckIndividualEffectPower ("Warm Soup");
		}
		// Each party member carrying the Party Regen passive adds 25, this character included.
		for (int i = 0; i < 4; i++) {
			if (theBattle.partytag [i] != string.Empty) {
				if (theBattle.theParty [i].GetComponent<MyCharacter> ().CheckForEquipPassive ("Party Regen") != -1) {
					HPRegen += 25;
				}
			}
		}
		if (HasIndividualEffect ("Party Regen")) {
			HPRegen += 25;
		}
		if (CheckForEquipPassive ("Chicken Little") != -1) {
			this.AddChicken (0.25f);
		}
		theresult -= HPRegen;
		if (theresult > 0) {
			// At 1 HP or less the capped amount is 0 or negative, so no damage is queued.
			if (theresult >= HP) {
				theresult = HP - 1;
			}
			if (theresult <= 0) {
				theresult = 0;
			} else {
				this.GetComponent<IncomingEffects> ().AddDamage (theresult, false, false, false, false, false, false);
				this.GetComponent<IncomingEffects> ().Activate ();

				if (HP == 0) {
					dokill = true;
				}
			}
		}else if(theresult < 0 && HP > 0){
			this.GetComponent<IncomingEffects> ().AddHeal (-theresult, 1f);
			this.GetComponent<IncomingEffects> ().Activate ();
		}
		return dokill;
	}

	/// <summary>
	/// Delivers the effects queued on each named target through its IncomingEffects component.
	/// </summary>
	public void DealDamage() {
		for (int i = 0; i < 10; i++) {
			if (target [i] != string.Empty && target [i] != null) {
				GameObject.Find (target [i]).GetComponent<IncomingEffects> ().Activate ();
			}
		}
	}
	/// <summary>
	/// Runs an enemy turn: it refills the timer, applies poison, works out which ability slots are
	/// usable, picks the highest priority among them and builds targets from the targeting kind
	/// AbilityCodeEnemy reports. It then starts the same visual timeline Update plays. Targets are
	/// written into this object's target array.
	/// </summary>
	public void StartAITurn() {
		ResetTurn();
		NextATB();
		whichturn++;

		GameObject.Find("MyAbilities").GetComponent<AbilityData>().ResetTargetCheck();
		this.GetComponent<IncomingEffects>().ResetAll();
		int poisonresult;
		bool[] canuse = new bool[10];
		poisonresult = this.Poison;

		// Poison is capped at HP − 1, so the enemy survives its own poison tick.
		if (poisonresult >= HP) {
			poisonresult = HP - 1;
		}

		if (poisonresult < HP) {
			if (poisonresult > 0) {
				this.GetComponent<IncomingEffects> ().AddDamage (poisonresult, false, false, false, false, false, false);
				this.GetComponent<IncomingEffects> ().Activate ();
			}

			{
				for (int i = 0; i < 10; i++) {
					target [i] = string.Empty;
				}
				for (int i = 0; i < 10; i++) {

					canuse [i] = true;
					if (AbilityName [i] == string.Empty) {
						canuse [i] = false;
					} else {

						// Each slot first passes a chance roll: a draw of 1–100 above
						// AbilityChance disables it. Example: chance 40 passes on draws 1–40.
						if (UnityEngine.Random.Range (1, 101) > AbilityChance [i]) {
							canuse [i] = false;
						}
						for (int j = 0; j < 4; j++) {
							// Turn Repeat needs whichturn to be a multiple of the value, Turn
							// needs an exact match, and After Turn needs whichturn at or above the
							// value.
							if (AbilityCondition [i, j] == "Turn Repeat") {
								if (whichturn % AbilityConditionValue [i, j] != 0) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "Turn") {
								if (whichturn != AbilityConditionValue [i, j]) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "After Turn") {
								if (whichturn < AbilityConditionValue [i, j]) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "Low Life") {
								// Example: MaxHP 500 with value 30 makes the slot usable only at
								// 150 HP or below.
								if (this.HP > (int)(this.MaxHP * AbilityConditionValue [i, j] * 0.01f)) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "NPC") {
								// The slot only works for the enemy whose object name is NPC
								// followed by the value.
								if (this.name != "NPC" + AbilityConditionValue [i, j].ToString()) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "Enemy Death Total") {
								if (theMain.HowManyEnemyDead () != AbilityConditionValue [i, j]) {
									canuse [i] = false;
								}
							}
							// Usable only when exactly one of NPC0–NPC4 is above 0 HP.
							if (AbilityCondition [i, j] == "Solo") {
								int soloint = 0;
								for (int k = 0; k < 5; k++) {
									if (GameObject.Find ("NPC" + k.ToString ()).GetComponent<MyCharacter> ().HP != 0) {
										soloint++;
									}
								}
								
								if (soloint != 1) {
									canuse [i] = false;
								}
							}
							// The first check loads the limit into abilityusesremaining, and each
							// use below lowers it. Example: value 2 allows two uses, then the
							// count reaches 0 and the slot stays blocked for the rest of the
							// battle.
							if (AbilityCondition [i, j] == "Ability Uses") {
								if (abilityusesremaining [i] == 0) {
									canuse [i] = false;
								} else if (abilityusesremaining [i] == -1) {
									abilityusesremaining [i] = AbilityConditionValue [i, j];
								}
							}
							if (AbilityCondition [i, j] == "Target Alive") {
								// The value is a party slot index. The slot must name a living
								// object, and later the attack is forced onto it.
								if (GameObject.Find (theBattle.partytag [AbilityConditionValue [i, j]]).GetComponent<MyCharacter> ().HP == 0) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "No Posed") {
								if (this.HasIndividualEffect ("Pose")) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "Difficulty") {
								if (theMain.difficulty < AbilityConditionValue [i, j]) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "Not Grabbed") {
								if (theBattle.CheckForAllGrabbed ()) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "Grabbed") {
								if (this.grabtarget == string.Empty || this.grabtarget == null) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "Mech Damaged") {
								// Compares the first enemy slot's HP with half of its MaxHP. The
								// slot is usable only at or below half.
								if (GameObject.Find (theBattle.enemytag [0]).GetComponent<MyCharacter> ().HP > GameObject.Find (theBattle.enemytag [0]).GetComponent<MyCharacter> ().MaxHP * 0.5f) {
									canuse [i] = false;
								}
							}
							if (AbilityCondition [i, j] == "Needs Healing") {
								// DetermineEnemyHealTarget returns this enemy's own name only when
								// no other enemy is hurt, so the heal is skipped in that case.
								if (this.DetermineEnemyHealTarget () == this.name) {
									canuse [i] = false;
								}
							}
						}
					}
				}
				int newtargetint = 0;
				int abilityorder = 0;
				for (int i = 0; i < 10; i++) {
					
					// A strictly greater priority is required, so ties go to the lowest slot.
					// Slots with priority 0 are never picked. If nothing qualifies, slot 0 is
					// used. Example: priorities 10, 30 and 30 in slots 0, 2 and 5 pick slot 2.
					if (canuse [i] == true && AbilityPriority [i] > abilityorder) {
						abilityorder = AbilityPriority [i];
						newtargetint = i;
					}
				}
				if (abilityusesremaining [newtargetint] > 0) {
					abilityusesremaining [newtargetint]--;
				}
				// Charm replaces the priority choice with charmability, after the use count of the
				// priority choice has already been lowered.
				if (Charm > 0) {
					newtargetint = charmability;
				}
				attackname = AbilityName [newtargetint];
				attackpower = AbilityPower [newtargetint];
				int foundslot = 0;

				theMain.test = newtargetint;

				// While charmed, the enemy turns on its own side: "One" picks a random live enemy,
				// since DetermineRandomTarget reads enemy tags under Charm. "All Enemies" hits the
				// enemies and "All Allies" hits the party. Charm wears off after this single
				// action.
				if (Charm > 0) {
					
					// The first call, with false, only reports the targeting kind and uses the
					// unscaled power. The second call after targeting uses the charm-scaled power.
					string abilityeffect = GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().AbilityCodeEnemy (this.name, attackname, attackpower, false);
					attackpower = (int)(attackpower * charmdamagemultiplier);

					if (abilityeffect == "One") {
						target [0] = DetermineRandomTarget ();
						int foundslot2 = -1;
						foundslot2 = AbilityObj.GetComponent<AbilityData> ().FindAbility (this.GetComponent<MyCharacter> ().attackname);
						GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().AbilityCodeEnemy (this.name, attackname, attackpower, true);
						isattacking = true;
						attacktimer = 0;
						GetComponent<EnemySprite> ().Attack ();
						targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot2];
						targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot2];
						targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot2];
						isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot2];
						texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot2];
						thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot2];
						thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot2];

					} else if (abilityeffect == "All Enemies") {
						int intvalue = 0;
						for (int j = 0; j < 5; j++) {
							target [j] = string.Empty;
							if (theBattle.enemytag [j] != string.Empty) {
								if (GameObject.Find (theBattle.enemytag [j]).GetComponent<MyCharacter> ().HP != 0) {
									target [intvalue] = theBattle.enemytag [j];
									intvalue++;
								}
							}
						}
						int foundslot2 = -1;
						foundslot2 = AbilityObj.GetComponent<AbilityData> ().FindAbility (this.GetComponent<MyCharacter> ().attackname);
						GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().AbilityCodeEnemy (this.name, attackname, attackpower, true);
						isattacking = true;
						attacktimer = 0;
						GetComponent<EnemySprite> ().Attack ();
						targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot2];
						targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot2];
						targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot2];
						isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot2];
						texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot2];
						thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot2];
						thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot2];

					} else if (abilityeffect == "All Allies") {
						int intvalue = 0;
						for (int j = 0; j < 4; j++) {
							target [j] = string.Empty;
							if (theBattle.partytag [j] != string.Empty) {
								if (GameObject.Find (theBattle.partytag [j]).GetComponent<MyCharacter> ().HP != 0) {
									target [intvalue] = theBattle.partytag [j];
									intvalue++;
								}
							}
						}

						int foundslot2 = -1;
						foundslot2 = AbilityObj.GetComponent<AbilityData> ().FindAbility (this.GetComponent<MyCharacter> ().attackname);
						GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().AbilityCodeEnemy (this.name, attackname, attackpower, true);
						isattacking = true;
						attacktimer = 0;
						GetComponent<EnemySprite> ().Attack ();
						targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot2];
						targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot2];
						targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot2];
						isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot2];
						texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot2];
						thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot2];
						thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot2];

					}
					Charm = 0;
					UpdateAilmentVisual ();
				}else {

					string abilityeffect = string.Empty;
					abilityeffect = GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().AbilityCodeEnemy (this.name, attackname, attackpower, false);

					if (abilityeffect == "One" || abilityeffect == "All Enemies") {
						// A single target is chosen by taunt weight first, then forced onto a
						// Target Alive slot if one is set, and finally onto a living taunter,
						// which wins over both.
						if (abilityeffect == "One") {
							target [0] = DetermineRandomTarget ();

							for (int j = 0; j < 4; j++) {
								if (AbilityCondition [newtargetint, j] == "Target Alive") {
									target [0] = theBattle.partytag [AbilityConditionValue [newtargetint, j]];
								}
							}
							if (taunter != string.Empty) {
								if (GameObject.Find (taunter).GetComponent<MyCharacter> ().HP != 0) {
									target [0] = taunter;
								}
							}
							int foundslot2 = -1;
							foundslot2 = AbilityObj.GetComponent<AbilityData> ().FindAbility (this.GetComponent<MyCharacter> ().attackname);
							GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().AbilityCodeEnemy (this.name, attackname, attackpower, true);
							isattacking = true;
							attacktimer = 0;
							GetComponent<EnemySprite> ().Attack ();
							targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot2];
							targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot2];
							targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot2];
							isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot2];
							texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot2];
							thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot2];
							thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot2];

						} else {
							int intvalue = 0;
							for (int j = 0; j < 4; j++) {
								target [j] = string.Empty;
								if (theBattle.partytag [j] != string.Empty) {
									if (GameObject.Find (theBattle.partytag [j]).GetComponent<MyCharacter> ().HP != 0) {
										target [intvalue] = theBattle.partytag [j];
										intvalue++;
									}
								}
							}
							int foundslot2 = -1;
							foundslot2 = AbilityObj.GetComponent<AbilityData> ().FindAbility (this.GetComponent<MyCharacter> ().attackname);
							GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().AbilityCodeEnemy (this.name, attackname, attackpower, true);
							isattacking = true;
							attacktimer = 0;
							GetComponent<EnemySprite> ().Attack ();
							targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot2];
							targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot2];
							targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot2];
							isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot2];
							texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot2];
							thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot2];
							thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot2];

						}
					} else if (abilityeffect == "All Allies") {
						// From an enemy's side, "All Allies" means its own team: live entries
						// among the first five enemy slots.
						int intvalue = 0;
						for (int j = 0; j < 5; j++) {
							target [j] = string.Empty;
							if (theBattle.enemytag [j] != string.Empty) {
								if (GameObject.Find (theBattle.enemytag [j]).GetComponent<MyCharacter> ().HP != 0) {
									target [intvalue] = theBattle.enemytag [j];
									intvalue++;
								}
							}
						}
						int foundslot2 = -1;
						foundslot2 = AbilityObj.GetComponent<AbilityData> ().FindAbility (this.GetComponent<MyCharacter> ().attackname);
						GameObject.Find ("MyAbilities").GetComponent<AbilityData> ().AbilityCodeEnemy (this.name, attackname, attackpower, true);
						isattacking = true;
						attacktimer = 0;
						GetComponent<EnemySprite> ().Attack ();
						targetvisual = AbilityObj.GetComponent<AbilityData> ().targetVisual [foundslot2];
						targettimer = AbilityObj.GetComponent<AbilityData> ().targetVisualTime [foundslot2];
						targetheight = AbilityObj.GetComponent<AbilityData> ().useheight[foundslot2];
						isflash = AbilityObj.GetComponent<AbilityData> ().hasflash [foundslot2];
						texttimer = AbilityObj.GetComponent<AbilityData> ().resultTime [foundslot2];
						thesound = AbilityObj.GetComponent<AbilityData> ().soundName [foundslot2];
						thesoundtimer = AbilityObj.GetComponent<AbilityData> ().soundTime [foundslot2];

					}
				}
				if (thesound != string.Empty) {
					GameObject.Find ("SoundEffects").GetComponent<NewSoundEffects> ().PlaySoundEffect (thesound);
				}
			}

		} else {
			this.GetComponent<IncomingEffects> ().AddDamage (this.Poison, false, false, false, false, false, false);
			this.GetComponent<IncomingEffects> ().Activate ();
			GameObject.Find ("GameControl").GetComponent<GameController>().submode = "ATB";

		}
	}
	/// <summary>
	/// Handles death detection and plays the current action as a timed sequence. The target visual
	/// fires at targettimer, then the queued effects are delivered at texttimer, and after that the
	/// frames wait until no target shows floating text before handing control back with submode
	/// "ATB".
	/// </summary>
	void Update() {
		// lastHP is updated below, so this fires on exactly one frame for each drop to 0.
		if (HP == 0 && lastHP != 0) {
			OnDeathEffect ();
		}

		if (ishurtactive == true) {
			ishurtdelay -= Time.deltaTime;
		}
		lastHP = HP;

		if (isattacking == true) {
			attacktimer += Time.deltaTime;

			if (this.enemy != 0) {
				// Party targets are placed at their AllySprite position, lifted 12 units when
				// targetheight is set. Enemies are placed at their own transform, lifted by their
				// height field. Clearing targetvisual afterwards makes this fire once per action.
				if (targetvisual != string.Empty && attacktimer >= targettimer) {
					for (int i = 0; i < 10; i++) {
						if (target [i] != string.Empty) {
							if (target [i] == "Sprite0" || target [i] == "Sprite1" || target [i] == "Sprite2" || target [i] == "Sprite3") {
								if (targetheight) {
									battleEffect [i].transform.position = new Vector3 (GameObject.Find (target [i]).GetComponent<MyCharacter>().theAllySprite.transform.position.x, GameObject.Find (target [i]).GetComponent<MyCharacter>().theAllySprite.transform.position.y + 12, battleEffect [0].transform.position.z);
								} else {
									battleEffect [i].transform.position = new Vector3 (GameObject.Find (target [i]).GetComponent<MyCharacter>().theAllySprite.transform.position.x, GameObject.Find (target [i]).GetComponent<MyCharacter>().theAllySprite.transform.position.y, battleEffect [0].transform.position.z);
								}
							} else {
								if (targetheight) {
									battleEffect [i].transform.position = new Vector3 (GameObject.Find (target [i]).transform.position.x, GameObject.Find (target [i]).transform.position.y + GameObject.Find(target[i]).GetComponent<MyCharacter>().height, battleEffect [0].transform.position.z);
								} else {
									battleEffect [i].transform.position = new Vector3 (GameObject.Find (target [i]).transform.position.x, GameObject.Find (target [i]).transform.position.y, battleEffect [0].transform.position.z);
								}
							}
							// An insane attacker plays the variant animation whose name ends in "
							// Insane".
							if (this.Insane == false) {
								battleEffect [i].GetComponent<BattleEffectVisual> ().SetAnimation (targetvisual);
							} else {
								battleEffect [i].GetComponent<BattleEffectVisual> ().SetAnimation (targetvisual + " Insane");
							}
						}
					}
					targetvisual = string.Empty;
				}
				if (checkforfinished == false) {
					// With isflash, each target also plays a hit reaction. Party sprite names use
					// AllySprite.TakeHit and any other name uses EnemySprite.TakeHit.
					if (isflash == true) {
						if (attacktimer >= texttimer) {
							for (int i = 0; i < 10; i++) {
								if (target [i] == "Sprite0" || target [i] == "Sprite1" || target [i] == "Sprite2" || target [i] == "Sprite3") {
									GameObject.Find (target [i]).GetComponent<MyCharacter> ().theAllySprite.TakeHit ();
									GameObject.Find (target [i]).GetComponent<IncomingEffects> ().Activate ();
								}else if(target[i] != string.Empty){
									GameObject.Find (target [i]).GetComponent<EnemySprite> ().TakeHit ();
									GameObject.Find (target [i]).GetComponent<IncomingEffects> ().Activate ();
								}
							}
							isflash = false;
							checkforfinished = true;
						}
					}else{
						if (attacktimer >= texttimer) {
							for (int i = 0; i < 10; i++) {
								if (target[i] != string.Empty) {
									GameObject.Find (target [i]).GetComponent<IncomingEffects> ().Activate ();
								}
							}
							checkforfinished = true;
						}
					}
				}
				// Re-checked every frame. Dying targets get StartDying or Die again on each frame
				// the wait continues. The attack ends only on a frame where no target still has
				// text.
				if (checkforfinished) {
					checkforfinished = false;
					for (int i = 0; i < 10; i++) {
						if (target [i] != string.Empty) {
							if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().enemy != 0) {
								if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().GetComponentInChildren<SpriteText> ().HasText ()) {
									checkforfinished = true;
								}
								if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().HP == 0) {
									GameObject.Find (target [i]).GetComponent<MyCharacter> ().GetComponentInChildren<SpriteVisual> ().StartDying ();
								}
							} else {
								if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().theAllySprite.GetComponentInChildren<SpriteText> ().HasText ()) {
									checkforfinished = true;
								}
								if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().HP == 0) {
									GameObject.Find (target [i]).GetComponent<MyCharacter> ().theAllySprite.Die ();
								}
							}
						}
					}
					if (checkforfinished == false) {
						isattacking = false;
						theMain.submode = "ATB";
					}
				}
			} else {
				// Same timeline for a party member's action.
				if (targetvisual != string.Empty && attacktimer >= targettimer) {
					for (int i = 0; i < 10; i++) {
						if (target [i] != string.Empty) {
							if (target [i] == "Sprite0" || target [i] == "Sprite1" || target [i] == "Sprite2" || target [i] == "Sprite3") {
								if (targetheight) {
									battleEffect [i].transform.position = new Vector3 (GameObject.Find (target [i]).GetComponent<MyCharacter>().theAllySprite.transform.position.x, GameObject.Find (target [i]).GetComponent<MyCharacter>().theAllySprite.transform.position.y + 12, battleEffect [0].transform.position.z);
								} else {
									battleEffect [i].transform.position = new Vector3 (GameObject.Find (target [i]).GetComponent<MyCharacter>().theAllySprite.transform.position.x, GameObject.Find (target [i]).GetComponent<MyCharacter>().theAllySprite.transform.position.y, battleEffect [0].transform.position.z);
								}
							} else {
								if (targetheight) {
									battleEffect [i].transform.position = new Vector3 (GameObject.Find (target [i]).transform.position.x, GameObject.Find (target [i]).transform.position.y + GameObject.Find(target[i]).GetComponent<MyCharacter>().height, battleEffect [0].transform.position.z);
								} else {
									battleEffect [i].transform.position = new Vector3 (GameObject.Find (target [i]).transform.position.x, GameObject.Find (target [i]).transform.position.y, battleEffect [0].transform.position.z);
								}
							}
							if (this.Insane == false) {
								battleEffect [i].GetComponent<BattleEffectVisual> ().SetAnimation (targetvisual);
							} else {
								battleEffect [i].GetComponent<BattleEffectVisual> ().SetAnimation (targetvisual + " Insane");
							}
						}
					}
					targetvisual = string.Empty;
				}
				if (checkforfinished == false) {
					if (isflash == true) {
						// A party attack calls EnemySprite.TakeHit on every target, so each target
						// needs that component, including allies.
						if (attacktimer >= texttimer) {
							for (int i = 0; i < 10; i++) {
								if (target [i] != string.Empty) {
									GameObject.Find (target [i]).GetComponent<EnemySprite> ().TakeHit ();
									GameObject.Find (target [i]).GetComponent<IncomingEffects> ().Activate ();
								}
							}
							isflash = false;
							checkforfinished = true;
						}
					}else{
						if (attacktimer >= texttimer) {
							for (int i = 0; i < 10; i++) {
								if (target[i] != string.Empty) {
									GameObject.Find (target [i]).GetComponent<IncomingEffects> ().Activate ();
								}
							}
							checkforfinished = true;
						}
					}
				}
				if (checkforfinished) {
					checkforfinished = false;
					for (int i = 0; i < 10; i++) {
						if (target [i] != string.Empty) {
							if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().enemy != 0) {
								if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().GetComponentInChildren<SpriteText> ().HasText ()) {
									checkforfinished = true;
								}
								if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().HP == 0) {
									GameObject.Find (target [i]).GetComponent<MyCharacter> ().GetComponentInChildren<SpriteVisual> ().StartDying ();
								}
							} else {
								if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().theAllySprite.GetComponentInChildren<SpriteText> ().HasText ()) {
									checkforfinished = true;
								}
								if (GameObject.Find (target [i]).GetComponent<MyCharacter> ().HP == 0) {
									GameObject.Find (target [i]).GetComponent<MyCharacter> ().theAllySprite.Die ();
								}
							}
						}
					}
					if (checkforfinished == false) {
						isattacking = false;
						theMain.submode = "ATB";
					}
				}
			}
		}
	}

	public Vector2 DetermineWalkAttackTarget(string which) {
		Vector2 returnvector = new Vector2 (0, 0);
		int foundposition = 0;
		int foundtarget = 0;
		int[] enemydata = new int[4];
		Vector2[] enemyposition = new Vector2[4];

		return returnvector;
	}
	public Vector2 DetermineWalkAttackTarget(int which) {
		Vector2 returnvector = new Vector2 (0, 0);
		int foundposition = 0;
		int foundtarget = 0;
		int[] enemydata = new int[4];
		Vector2[] enemyposition = new Vector2[4];

		return returnvector;
	}

	/// <summary>
	/// Walks the enemy slots in order and keeps the last live, damaged enemy other than this one.
	/// Example: slots 1 and 3 both hurt returns slot 3's tag. With no one hurt, it returns this
	/// enemy's own name.
	/// </summary>
	public string DetermineEnemyHealTarget() {
		string target = string.Empty;
		string selfname = this.name;
		
		for (int i = 0; i < 10; i++) {
			if (theBattle.enemytag [i] != null && theBattle.enemytag [i] != string.Empty && theBattle.theEnemy[i].GetComponent<MyCharacter>().HP != 0 && theBattle.enemytag [i] != this.name) {
				if(theBattle.theEnemy[i].GetComponent<MyCharacter>().HP < theBattle.theEnemy[i].GetComponent<MyCharacter>().MaxHP)  {
					target = theBattle.enemytag [i];
				}
			}
		}
		if (target == string.Empty) {
			target = selfname;
		}
		return target;
	}

	/// <summary>
	/// Refills slots 4–6 with a random draw. The pool collects each level's regular upgrades (minus
	/// four support names and anything already in slots 0–3) and its insane upgrades (minus slots
	/// 0–3). Three entries are then drawn without replacement, with the list shifted down after
	/// each draw.
	/// </summary>
	public void SetUpInsaneAbilities() {
		int lvcode = 0;
		string upgradename = string.Empty;
		string[] insanelist = new string[50];
		int insaneindex = 0;
		int whichindex;

		for (int i = 0; i < 50; i++) {
			insanelist [i] = string.Empty;
		}

		theLVDB = GameObject.Find ("LVDB").GetComponent<NewLVData>();
		// Reads the LVDB's Upgrade and InsaneUpgrade tables at this character's row.
		lvcode = theLVDB.FindCharacter(this.myname);
		for (int tlv = 0; tlv < this.LV + 1; tlv++) { // +1 needed due to fencepost error bug
			for (int i = 0; i < 2; i++) {
				upgradename = theLVDB.Upgrade [lvcode, tlv, i];
				if (upgradename != string.Empty) {
					if (upgradename != "Inspire") {
						if (upgradename != "Cooped Up") {
							if (upgradename != "Defend") {
								if (upgradename != "Taunt") {
									if (upgradename != AbilityName[0]) {
										if (upgradename != AbilityName[1]) {
											if (upgradename != AbilityName[2]) {
												if (upgradename != AbilityName[3]) {
													insanelist [insaneindex] = upgradename;
													insaneindex++;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				upgradename = theLVDB.InsaneUpgrade [lvcode, tlv, i];
				if (upgradename != string.Empty) {
					if (upgradename != AbilityName[0]) {
						if (upgradename != AbilityName[1]) {
							if (upgradename != AbilityName[2]) {
								if (upgradename != AbilityName[3]) {
									insanelist [insaneindex] = upgradename;
									insaneindex++;
								}
							}
						}
					}
				}
			}
		}
		for (int i = 0; i < 3; i++) {
			// When the pool runs out, the remaining slots keep whatever they held before.
			if (insaneindex > 0) {
				whichindex = UnityEngine.Random.Range (0, insaneindex);
				AbilityName [4 + i] = insanelist [whichindex];			
				for (int k = whichindex; k < 49; k++) {
					insanelist [k] = insanelist [k + 1];
				}
				insanelist [48] = insanelist [49];
				insanelist [49] = string.Empty;
				insaneindex--;
			}
		}
		for (int i = 4; i < 7; i++) {
			AbilityReady [i] = true;
		}


	}

	/// <summary>
	/// Picks one target by weighted roll. Weights are laid out in slot order as ranges, and a draw
	/// from 0 up to the total falls into one of them.
	/// </summary>
	public string DetermineRandomTarget() {
		
		string target = string.Empty;
		string[] targetname = new string[10];
		int[] targetvalue = new int[10];
		int totalvalue = 0;
		int whichvalue = 0;


		// Under Charm, every live enemy gets weight 10, so the pick is uniform among them.
		if (this.Charm > 0) {
			totalvalue = 0;

			for (int i = 0; i < 10; i++) {
				targetname [i] = string.Empty;
				targetvalue [i] = 0;
				targetname [i] = GameObject.Find ("MyBattle").GetComponent<Battle> ().enemytag [i];
				if (targetname [i] != string.Empty) {
					if (GameObject.Find (targetname [i]).GetComponent<MyCharacter> ().HP != 0) {
						targetvalue [i] = 10;
						totalvalue += 10;
					}
				}
			}
			whichvalue = UnityEngine.Random.Range (0, totalvalue);
			if (targetvalue [0] != 0 && whichvalue < targetvalue [0]) {
				target = targetname [0];
			}
			if (targetvalue [1] != 0 && whichvalue >= targetvalue [0] && whichvalue < (targetvalue [0] + targetvalue [1])) {
				target = targetname [1];
			}
			if (targetvalue [2] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2])) {
				target = targetname [2];
			}
			if (targetvalue [3] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1] + targetvalue [2]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue[3])) {
				target = targetname [3];
			}
			if (targetvalue [4] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4])) {
				target = targetname [4];
			}
			if (targetvalue [5] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5])) {
				target = targetname [5];
			}
			if (targetvalue [6] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5] + targetvalue [6])) {
				target = targetname [6];
			}
			if (targetvalue [7] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5] + targetvalue [6]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5] + targetvalue [6] + targetvalue [7])) {
				target = targetname [7];
			}
			if (targetvalue [8] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5] + targetvalue [6] + targetvalue [7]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5] + targetvalue [6] + targetvalue [7] + targetvalue [8])) {
				target = targetname [8];
			}
			if (targetvalue [9] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5] + targetvalue [6] + targetvalue [7] + targetvalue [8]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3] + targetvalue [4] + targetvalue [5] + targetvalue [6] + targetvalue [7] + targetvalue [8] + targetvalue [9])) {
				target = targetname [9];
			}


		} else {
			// Party weights come from TrueTaunt, and grabbed characters get 0. Example: weights
			// 100, 150, 0 and 50 give a total of 300. Draws 0–99 pick slot 0, 100–249 slot 1 and
			// 250–299 slot 3.
			for (int i = 0; i < 4; i++) {
				targetname [i] = string.Empty;
				targetvalue [i] = 0;
				targetname [i] = GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [i];
				if (targetname [i] != string.Empty) {
					if (GameObject.Find (targetname [i]).GetComponent<MyCharacter> ().HP != 0) {
						targetvalue [i] = GameObject.Find (targetname [i]).GetComponent<MyCharacter> ().TrueTaunt();
					}
				}
				if (targetname [i] != string.Empty) {
					if (GameObject.Find (targetname [i]).GetComponent<MyCharacter> ().Grabbed) {
						targetvalue [i] = 0;
					}
				}
			}
			totalvalue = targetvalue [0] + targetvalue [1] + targetvalue [2] + targetvalue [3];
			whichvalue = UnityEngine.Random.Range (0, totalvalue);

			if (targetvalue [0] != 0 && whichvalue < targetvalue [0]) {
				target = targetname [0];
			}
			if (targetvalue [1] != 0 && whichvalue >= targetvalue [0] && whichvalue < (targetvalue [0] + targetvalue [1])) {
				target = targetname [1];
			}
			if (targetvalue [2] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1]) && whichvalue < (targetvalue [0] + targetvalue [1] + targetvalue [2])) {
				target = targetname [2];
			}
			if (targetvalue [3] != 0 && whichvalue >= (targetvalue [0] + targetvalue [1] + targetvalue [2])) {
				target = targetname [3];
			}
			// A grabber always attacks the character it holds, whatever the roll.
			if (grabtarget != string.Empty && grabtarget != null) {
				target = grabtarget;
			}
		}
		return target;
	}

	/// <summary>
	/// Starts at 100 and adds or subtracts the taunt-related passives and effects, with a floor of
	/// 1 so no living, ungrabbed character has zero weight. Example: Taunt passive 50 with Hide
	/// gives 100.
	/// </summary>
	public int TrueTaunt() {
		int taunt = 100;
		if (CheckForEquipPassive ("Taunt") != -1) {
			taunt += CheckForEquipPassive ("Taunt");
		}
		if (CheckForEquipPassive ("Hide") != -1) {
			taunt -= 50;
		}
		if (HasIndividualEffect ("Taunt")) {
			taunt += CheckIndividualEffectPower ("Taunt");
		}
		if (HasIndividualEffect ("Hidden")) {
			taunt -= CheckIndividualEffectPower ("Hidden");
		}
		if (HasIndividualEffect ("Cheese")) {
			taunt += CheckIndividualEffectPower ("Cheese");
		}
		if (HasIndividualEffect ("Candy")) {
			taunt += CheckIndividualEffectPower ("Candy");
		}
		if (HasIndividualEffect ("Tag")) {
			taunt += CheckIndividualEffectPower ("Tag");
		}
		if (HasIndividualEffect ("Jolly Taunt")) {
			taunt += CheckIndividualEffectPower ("Jolly Taunt");
		}
		if (HasIndividualEffect ("Taunt")) {
			taunt += CheckIndividualEffectPower ("Taunt");
		}
		if (taunt < 1) {
			taunt = 1;
		}
		return taunt;
	}

	public void ResetTurn() {
	}

	/// <summary>
	/// Enemies always return 0. For allies, references are rebuilt on each call, then the stat of
	/// slots 0–2 is summed, skipping empty ones. The other DetermineEquipment getters below work
	/// the same way with their own stat tables.
	/// </summary>
	public int DetermineEquipmentHP() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				//fudge to force old games to deal with unequipped colors weirdly
				if (EquipmentReferenceNumber [i] != -1) {
					returnpower += theEquipDB.GetComponent<NewEquipData> ().MaxHP [EquipmentReferenceNumber [i]];
				}
			}
		}
		return returnpower;
	}

	public int DetermineEquipmentPower() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().Power [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}
	public int DetermineEquipmentSpeed() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().Speed [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}
	public int DetermineEquipmentAilment() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().Ailment [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}
	public int DetermineEquipmentHealing() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().Healing [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}
	public int DetermineEquipmentPhysRes() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().PhysDef [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}

	public int DetermineEquipmentDarkRes() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().DarkDef [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}
	public int DetermineEquipmentFireRes() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().FireDef [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}
	public int DetermineEquipmentIceRes() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().IceDef [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}
	public int DetermineEquipmentEarthRes() {
		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().EarthDef [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}
	public int DetermineEquipmentAirRes() {

		int returnpower = 0;
		if (enemy == 0) {
			SetUpEquipmentReference ();
			for (int i = 0; i < 3; i++) {
				if (EquipmentReferenceNumber [i] != -1) returnpower += theEquipDB.GetComponent<NewEquipData> ().AirDef [EquipmentReferenceNumber [i]];
			}
		}
		return returnpower;
	}

	/// <summary>
	/// Every character gets a base of 30 on top of TrueSpeed. TimeBarSpeed turns this into the bar
	/// length.
	/// </summary>
	public int DetermineTurnSpeed() {

		int returnpower = 30;

		returnpower += this.TrueSpeed ();
		return returnpower;
	}

	public int DetermineTicksToNextTurn() {
		int returnpower = 0;
		return returnpower;
	}

	public void AdvanceTurnTime(int howmanyticks) {
	}

	/// <summary>
	/// A lookup table from level to the XP needed. Levels below 2 or above 73 get 999999.
	/// </summary>
	public void DetermineNextXP() {
		switch (LV) {
		case 2 :
			NextXP = 6;
			break;
		case 3 :
			NextXP = 12;
			break;
		case 4 :
			NextXP = 22;
			break;
		case 5 :
			NextXP = 37;
			break;
		case 6 :
			NextXP = 61;
			break;
		case 7 :
			NextXP = 110;
			break;
		case 8 :
			NextXP = 176;
			break;
		case 9 :
			NextXP = 281;
			break;
		case 10:
			NextXP = 449;
			break;
		case 11:
			NextXP = 673;
			break;
		case 12 :
			NextXP = 998;
			break;
		case 13 :
			NextXP = 1398;
			break;
		case 14 :
			NextXP = 1957;
			break;
		case 15 :
			NextXP = 2544;
			break;
		case 16 :
			NextXP = 3561;
			break;
		case 17 :
			NextXP = 4629;
			break;
		case 18 :
			NextXP = 6017;
			break;
		case 19 :
			NextXP = 7822;
			break;
		case 20 :
			NextXP = 10168;
			break;
		case 21 :
			NextXP = 12201;
			break;
		case 22 :
			NextXP = 14641;
			break;
		case 23 :
			NextXP = 17569;
			break;
		case 24 :
			NextXP = 21082;
			break;
		case 25 :
			NextXP = 24244;
			break;
		case 26 :
			NextXP = 27638;
			break;
		case 27 :
			NextXP = 31230;
			break;
		case 28 :
			NextXP = 34977;
			break;
		case 29 :
			NextXP = 38824;
			break;
		case 30:
			NextXP = 43094;
			break;
		case 31:
			NextXP = 47835;
			break;
		case 32 :
			NextXP = 53096;
			break;
		case 33 :
			NextXP = 58937;
			break;
		case 34 :
			NextXP = 65420;
			break;
		case 35 :
			NextXP = 72616;
			break;
		case 36 :
			NextXP = 80604;
			break;
		case 37 :
			NextXP = 88665;
			break;
		case 38 :
			NextXP = 95018;
			break;
		case 39 :
			NextXP = 99999;
			break;
		case 40 :
			NextXP = 109758;
			break;
		case 41 :
			NextXP = 120733;
			break;
		case 42 :
			NextXP = 132807;
			break;
		case 43 :
			NextXP = 146087;
			break;
		case 44 :
			NextXP = 160696;
			break;
		case 45 :
			NextXP = 176765;
			break;
		case 46 :
			NextXP = 194442;
			break;
		case 47 :
			NextXP = 213886;
			break;
		case 48 :
			NextXP = 235275;
			break;
		case 49 :
			NextXP = 258802;
			break;
		case 50 :
			NextXP = 284682;
			break;
		case 51 :
			NextXP = 304609;
			break;
		case 52 :
			NextXP = 325932;
			break;
		case 53 :
			NextXP = 348747;
			break;
		case 54 :
			NextXP = 373160;
			break;
		case 55 :
			NextXP = 399281;
			break;
		case 56 :
			NextXP = 427230;
			break;
		case 57 :
			NextXP = 457137;
			break;
		case 58 :
			NextXP = 479993;
			break;
		case 59 :
			NextXP = 499999;
			break;
		case 60 :
			NextXP = 524999;
			break;
		case 61 :
			NextXP = 551248;
			break;
		case 62 :
			NextXP = 578811;
			break;
		case 63 :
			NextXP = 607751;
			break;
		case 64 :
			NextXP = 638139;
			break;
		case 65 :
			NextXP = 670046;
			break;
		case 66 :
			NextXP = 703548;
			break;
		case 67 :
			NextXP = 738726;
			break;
		case 68 :
			NextXP = 775662;
			break;
		case 69:
			NextXP = 814445;
			break;
		case 70 :
			NextXP = 855167;
			break;
		case 71 :
			NextXP = 897926;
			break;
		case 72 :
			NextXP = 942822;
			break;
		case 73 :
			NextXP = 989963;
			break;
		default:
			NextXP = 999999;
			break;
		}

	}

	void Wake() {
	}

	/// <summary>
	/// Sets up the demo state: programs are cleared, demo loadouts slotted and four names set to
	/// level 70. References are rebuilt before the final ability fills, and two names finish at
	/// level 6.
	/// </summary>
	public void RestartDemo() {
		for (int i = 0; i < 6; i++) {
			ProgramName [i] = string.Empty;
			ProgramVisible [i] = false;
			ProgramReady [i] = false;
		}
		if (myname == "Alyssa") {
			EquipmentSlotted[0] = "Steel Striker";
			EquipmentSlotted[1] = "Adventurer";
			EquipmentSlotted[2] = "Stealth Satchel";
		}
		if (myname == "Chahn") {
			EquipmentSlotted[0] = "Humitama";
			EquipmentSlotted[1] = "Absorb";
			EquipmentSlotted[2] = "Bright Headband";
		}
		if (myname == "Dave") {
			EquipmentSlotted[0] = "Retropad";
			EquipmentSlotted[1] = "Dark";
			EquipmentSlotted[2] = "Sleek Specs";
		}
		if (myname == "Cthulhu") {
			SetLV (70);
			NextXP = 22;
			AutoFillAbilities ();			
			EquipmentSlotted [0] = "Rusty Sword";
			EquipmentSlotted [1] = "Raggy Tunic";
			EquipmentSlotted[2] = "Bland Tentacle";
		}
		if (myname == "Crystal") {
			SetLV (70);
			NextXP = 22;
			AutoFillAbilities ();			
			EquipmentSlotted [0] = "Basic Wand";
			EquipmentSlotted [1] = "Simple Robe";
			EquipmentSlotted[2] = "Plain Cloak";
		}
		if (myname == "Baba") {
			SetLV (70);
			NextXP = 22;
			AutoFillAbilities ();			
			EquipmentSlotted [0] = "Plain Pestle";
			EquipmentSlotted [1] = "Plain Dress";
			EquipmentSlotted [2] = "Plain Egg";
		}
		if (myname == "Belsnickel") {
			SetLV (70);
			NextXP = 22;
			AutoFillAbilities ();			
			EquipmentSlotted [0] = "Basic Whip";
			EquipmentSlotted [1] = "Simple Coat";
			EquipmentSlotted [2] = "Old Candy";
		}
		SetUpEquipmentReference ();
		theMain.DetermineUnequippedEquipment ();
		if (myname == "Alyssa" || myname == "Clarke" || myname == "Orson" || myname == "Lauren" || myname == "Dave" || myname == "Chahn" || myname == "Arete") {
			NextXP = 22;
			AutoFillAbilities ();			
		}
		if (myname == "Sue" || myname == "Zxorv") {
			SetLV (6);
			NextXP = 180;
			AutoFillAbilities ();			
		}
	}

	/// <summary>
	/// Empties all 50 slots directly. Unlike RemovePersonalEffect, this runs no removal hook, so
	/// linked effects on other characters are left as they are.
	/// </summary>
	public void ClearAllPersonalEffect() {
		
		for (int i = 0; i < 50; i++) {
			PersonalEffect [i] = string.Empty;
			PersonalEffectDuration [i] = 0;
			PersonalEffectPower [i] = 0;
		}
	}

	/// <summary>
	/// Expiry hooks, run only when a duration runs out. Unleash locks slots 0–6. Hyper Next Turn
	/// fills hyper. Limiter Release kills the character unless a Save Quit effect is there to be
	/// used up instead. Manliness removes Manly Defend from Sprite0–Sprite3.
	/// </summary>
	void OnRemoveBuffEffects(string bufftype) {
		switch (bufftype) {
		case "Unleash":
			for (int i = 0; i < 7; i++) {
				AbilityReady [i] = false;
			}
			break;
		case "Hyper Next Turn":
			AddHyper (10);
			break;
		case "Limiter Release":
			if (HasIndividualEffect ("Save Quit")) {
				RemovePersonalEffect("Save Quit");
			} else {
				HP = 0;
			}
			break;
		case "Manliness":
			for (int i = 0; i < 4; i++) {
				GameObject.Find ("Sprite" + i.ToString ()).GetComponent<MyCharacter> ().RemovePersonalEffect ("Manly Defend");
			}
			break;
		}
	}

	/// <summary>
	/// Clears every slot holding the name and runs PersonalEffectOnRemoval once per match.
	/// </summary>
	public void RemovePersonalEffect(string whicheffect) {
		
		for (int i = 0; i < 50; i++) {
			if (PersonalEffect[i] == whicheffect) {
				PersonalEffectOnRemoval (whicheffect);
				PersonalEffect [i] = string.Empty;
				PersonalEffectDuration [i] = 0;
				PersonalEffectPower [i] = 0;
			}
		}
	}

	/// <summary>
	/// Ready only when a Limiter Release slot is at exactly duration 0, that is, on its last turn
	/// before expiry.
	/// </summary>
	public bool LimiterReleaseReady() {
		bool returnbool = false;
		for (int i = 0; i < 50; i++) {
			if (PersonalEffect [i] == "Limiter Release") {
				if (PersonalEffectDuration [i] == 0) {
					returnbool = true;
				}
			}
		}
		return returnbool;
	}
	/// <summary>
	/// Durations of 0 and above tick down by one, and an effect expires when it reaches −1, so a
	/// duration of n lasts n + 1 ticks. Example: 2 ticks to 1, then 0, and is removed on the third
	/// tick. Negative durations never tick.
	/// </summary>
	public void PersonalEffectDurationDown() {
		for (int i = 0; i < 50; i++) {
			if (PersonalEffect[i] != string.Empty) {
				if (PersonalEffectDuration [i] >= 0) {
					PersonalEffectDuration [i]--;
					if (PersonalEffectDuration [i] == -1) {
						OnRemoveBuffEffects (PersonalEffect[i]);
						RemovePersonalEffect (PersonalEffect [i]);
					}
				}
			}
		}
	}

	/// <summary>
	/// Protective Barrier gives every party tag a 999-turn Protective Barrier Ally effect at the
	/// same power. PersonalEffectOnRemoval takes those back.
	/// </summary>
	void OnAddBuffEffects(string bufftype, int duration, int power) {
		string charname = string.Empty;
		switch (bufftype) {
		case "Protective Barrier":
			for (int i = 0; i < 4; i++) {
				charname = GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [i];
				if (charname != string.Empty) {
					GameObject.Find (charname).GetComponent<MyCharacter> ().AddPersonalEffect ("Protective Barrier Ally", 999, power);
				}
			}
			break;
		}
	}

	public void PersonalEffectOnRemoval(string whicheffect) {
		string charname = string.Empty;
		switch (whicheffect) {
		case "Protective Barrier":
			for (int i = 0; i < 4; i++) {
				charname = GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [i];
				if (charname != string.Empty) {
					GameObject.Find (charname).GetComponent<MyCharacter> ().RemovePersonalEffect ("Protective Barrier Ally");
				}
			}
			break;
		}
	}

	/// <summary>
	/// An existing effect keeps the larger of its old and new duration and power, and the method
	/// returns false. A new one goes into the first free slot and returns true. When all 50 are
	/// full, the effect is dropped. Example: existing 3 turns / 20 power plus (2, 40) gives 3 and
	/// 40.
	/// </summary>
	public bool AddPersonalEffect(string whicheffect, int duration, int power) {
		
		int i = 0;
		bool truereturn = true;
		bool searching = true;
		for (i = 0; i < 50; i++) {
			if (PersonalEffect [i] == whicheffect) {
				searching = false;
				truereturn = false;
				if (PersonalEffectDuration [i] < duration) {
					PersonalEffectDuration [i] = duration;
				}
				if (PersonalEffectPower [i] < power) {
					PersonalEffectPower [i] = power;
				}
				// The Buff passive adds its value to the duration on every add, even a refresh,
				// for anything except Defend and Protective Barrier.
				if (CheckForEquipPassive ("Buff") != -1) {
					if (whicheffect != "Defend" && whicheffect != "Protective Barrier") {
						PersonalEffectDuration [i] += CheckForEquipPassive ("Buff");
					}
				}
			}
		}
		i = 0;
		if (searching == true) {
			while (searching == true) {
				if (PersonalEffect [i] == string.Empty) {
					PersonalEffect [i] = whicheffect;
					PersonalEffectDuration [i] = duration;
					PersonalEffectPower [i] = power;
					searching = false;
					OnAddBuffEffects (whicheffect, duration, power);
					if (CheckForEquipPassive ("Buff") != -1) {
						if (whicheffect != "Defend" && whicheffect != "Protective Barrier") {
							PersonalEffectDuration [i] += CheckForEquipPassive ("Buff");
						}
					}
				}
				i++;
				if (i == 50) {
					searching = false;
				}
			}
		}
		// Defending sets the CharSprite flag and can chain Charge Up and Absorb from passives.
		// This also runs when a Defend that was already active is refreshed.
		if (whicheffect == "Defend" || whicheffect == "Protective Barrier") {
			this.GetComponent<CharSprite> ().isdefending = true;
			if (CheckForEquipPassive ("Charge Up") != -1) {
				AddPersonalEffect ("Charge Up", 1, 50);
			}
			if (CheckForEquipPassive ("Bubble") != -1) {
				AddPersonalEffect ("Absorb", 99, 30);
			}
		}
		return truereturn;
	}

	/// <summary>
	/// A lighter version that only sets name and duration. It leaves power unchanged and skips the
	/// Buff passive, the add hook and the defend side effects.
	/// </summary>
	public bool AddPersonalEffect(string whicheffect, int duration) {
		
		int i = 0;
		bool truereturn = true;
		bool searching = true;
		for (i = 0; i < 50; i++) {
			if (PersonalEffect [i] == whicheffect) {
				
				searching = false;
				truereturn = false;
				if (PersonalEffectDuration [i] < duration) {
					PersonalEffectDuration [i] = duration;
				}
			}
		}
		i = 0;
		if (searching == true) {
			while (searching == true) {
				if (PersonalEffect [i] == string.Empty) {
					PersonalEffect [i] = whicheffect;
					PersonalEffectDuration [i] = duration;
					searching = false;
				}
				i++;
				if (i == 50) {
					searching = false;
				}
			}
		}
		return truereturn;
	}

	/// <summary>
	/// Adjusts the power of every matching slot. Once the power falls to 0 or below, the effect is
	/// removed through RemovePersonalEffect.
	/// </summary>
	public void ChangeIndividualEffectPower(string whicheffect, int difference) {
		for (int i = 0; i < 50; i++) {
			if (PersonalEffect [i] == whicheffect) {
				PersonalEffectPower [i] += difference;
				if (PersonalEffectPower [i] <= 0) {
					RemovePersonalEffect (whicheffect);
				}
			}
		}
	}

	/// <summary>
	/// Returns the power of the last matching slot, or 0 when the effect is absent.
	/// </summary>
	public int CheckIndividualEffectPower(string whicheffect) {
		int returnpower = 0;
		for (int i = 0; i < 50; i++) {
			if (PersonalEffect [i] == whicheffect) {
				returnpower = PersonalEffectPower [i];
			}
		}
		return returnpower;
	}

	public bool HasIndividualEffect(string whicheffect) {
		
		bool hasit = false;
		for (int i = 0; i < 50; i++) {
			if (PersonalEffect [i] == whicheffect) {
				hasit = true;
			}
		}
		return hasit;
	}

	public bool HasPassive(int whichpassive) {
		bool returnvalue = false;
		return returnvalue;
	}

	/// <summary>
	/// Clears the eight combat ailments and Insane. Fatigue, Hypochondria and Grabbed are not
	/// touched. Jazz Hands gives 75 Energy if any listed ailment was present. Cure below does the
	/// same and then refreshes the ailment icons.
	/// </summary>
	public void CureNoVisualUpdate() {
		if (HasIndividualEffect ("Jazz Hands")) {
			if (Poison != 0 || Stun == true || Charm != 0 || Vulnerable == true || Enrage == true || Rust == true || Curse == true || Disarm != 0) {
				ModifyStyle (75);
			}
		}
		Insane = false;
		Poison = 0;
		Stun = false;
		Charm = 0;
		Vulnerable = false;
		Enrage = false;		
		Rust = false;
		Curse = false;
		Disarm = 0;
	}

	public void Cure() {
		if (HasIndividualEffect ("Jazz Hands")) {
			if (Poison != 0 || Stun == true || Charm != 0 || Vulnerable == true || Enrage == true || Rust == true || Curse == true || Disarm != 0) {
				ModifyStyle (75);
			}
		}
		Insane = false;
		Poison = 0;
		Stun = false;
		Charm = 0;
		Vulnerable = false;
		Enrage = false;		
		Rust = false;
		Curse = false;
		Disarm = 0;
		UpdateAilmentVisual();
	}

	/// <summary>
	/// Raises the current thresholds, not the bases, so the boost lasts only until the next
	/// infliction resets them or StartBattleReset copies the bases again.
	/// </summary>
	public void BoostAilments(int amount) {
		this.PoisonHP += amount;
		this.StunHP += amount;
		this.CharmHP += amount;
		this.DisarmHP += amount;
		this.VulnerableHP += amount;
		this.EnrageHP += amount;
		this.RustHP += amount;
		this.CurseHP += amount;
	}

	public int TrueSpeed() {
		int returnnumber = 0;
		returnnumber = this.Speed;
		returnnumber += this.DetermineEquipmentSpeed();
		return returnnumber;
	}

	public int TruePower() {
		int returnnumber = 0;
		returnnumber = this.Power;
		returnnumber += this.DetermineEquipmentPower();
		return returnnumber;
	}

	/// <summary>
	/// Adds equipment HP and the HP passive, then applies the effect multipliers in order,
	/// truncating after each. Example: 400 + 100 + 50 gives 550, Buffer Zone makes it 660 and
	/// Injection then makes it 495.
	/// </summary>
	public int TrueMaxHP() {
		int returnnumber = 0;
		returnnumber = this.MaxHP;
		returnnumber += this.DetermineEquipmentHP();
		if (this.CheckForEquipPassive ("HP") != -1) {
			returnnumber += (this.CheckForEquipPassive ("HP"));
		}
		if (HasIndividualEffect ("Buffer Zone")) {
			returnnumber = (int)(returnnumber * 1.2f);
		}
		if (HasIndividualEffect ("Injection")) {
			returnnumber = (int)(returnnumber * 0.75f);
		}
		if (HasIndividualEffect ("Resolution")) {
			returnnumber = (int)(returnnumber * 1.3f);
		}
		if (HasIndividualEffect ("Jolly Laugh")) {
			returnnumber = (int)(returnnumber * 1.3f);
		}
		return returnnumber;
	}

	public int TrueStartMP() {
		int returnnumber = 0;
		return returnnumber;
	}
		
	public int TrueMPRegen() {
		int returnnumber = 0;
		return returnnumber;
	}
	public int TruePhysAbsorb() {
		int returnnumber = 3;
		return returnnumber;
	}

	public int TrueMagAbsorb() {
		int returnnumber = 3;
		return returnnumber;
	}

	/// <summary>
	/// Enemies return their physres field as is. Allies subtract the equipment percent and
	/// Protect's 0.2 from 1, with a floor of 0.3.
	/// </summary>
	public float TruePhysRes() {
		float returnnumber = 1;
		if(this.enemy != 0) {
			returnnumber = this.physres;
		}else{
			returnnumber -= (this.DetermineEquipmentPhysRes() * 0.01f);
			if (HasIndividualEffect ("Protect")) {
				returnnumber -= 0.2f;
			}
			if (returnnumber <= 0.3f) {
				returnnumber = 0.3f;
			}
		}
		return returnnumber;
	}

	public float TrueDarkRes() {
		float returnnumber = 1;
		if(this.enemy != 0) {
			returnnumber = this.darkres;
		}else{
			if (HasIndividualEffect ("Protect")) {
				returnnumber -= 0.2f;
			}
			returnnumber -= (this.DetermineEquipmentDarkRes() * 0.01f);
			if (returnnumber <= 0.3f) {
				returnnumber = 0.3f;
			}
		}
		return returnnumber;
	}
	public float TrueMagRes() {
		float returnnumber = 0;
		return returnnumber;
	}
	/// <summary>
	/// Example: Healing 40 plus equipment 10 with Nice 20 gives 60.
	/// </summary>
	public float TrueHealing() {
		float returnnumber = 0;
		float healmod = 1;

		returnnumber = Healing;
		returnnumber += DetermineEquipmentHealing ();
		if (HasIndividualEffect ("Nice")) {
			healmod += CheckIndividualEffectPower ("Nice") * 0.01f;
		}
		returnnumber *= healmod;
		return returnnumber;
	}

	/// <summary>
	/// Percent bonuses add up first, and negative HP then multiplies by 1.5 and by the Desperate
	/// percent. Example: Heal Up 20 gives 1.2, then 1.8 at negative HP, then 2.7 with Desperate 50.
	/// </summary>
	public float TrueHealBonus() {
		float returnnumber = 1;
		if (CheckForEquipPassive ("Heal Up") != -1) {
			returnnumber += (CheckForEquipPassive ("Heal Up") * 0.01f);
		}
		if (theMain.CheckForEquipPassiveParty("Party Heal") != -1) {
			returnnumber += (theMain.CheckForEquipPassiveParty("Party Heal") * 0.01f);
		}
		if (theMain.storyint [17] == 11) {
			returnnumber += 0.25f;
		}
		if (this.HP < 0) {
			returnnumber *= 1.5f;
			if (CheckForEquipPassive ("Desperate") != -1) {
				returnnumber *= (1 + (CheckForEquipPassive ("Desperate") * 0.01f));
			}
		}
		return returnnumber;
	}

	/// <summary>
	/// Secret Santa and Toil and Trouble each add 1 to an integer multiplier and are used up on
	/// reading unless dontloseailmentboost is set. Uneasy Alliance then adds its percent. Example:
	/// 100 base with both gives 300, and Uneasy Alliance 10 brings it to 330.
	/// </summary>
	public int TrueAilment() {
		int returnnumber = 0;
		int ailmentmod = 0;
		int powermod = 1;

			returnnumber = Ailment;
			returnnumber += DetermineEquipmentAilment ();

		if (HasIndividualEffect ("Secret Santa")) {
			powermod += 1;
			if (dontloseailmentboost == false) {
				RemovePersonalEffect ("Secret Santa");
			}
		}
		if (HasIndividualEffect ("Toil and Trouble")) {
			powermod += 1;
			if (dontloseailmentboost == false) {
				RemovePersonalEffect ("Toil and Trouble");
			}
		}
		if (powermod != 1) {
			returnnumber *= powermod;
		}
		if (HasIndividualEffect ("Uneasy Alliance")) {
			returnnumber = (int)(returnnumber * (1f + CheckIndividualEffectPower("Uneasy Alliance") * 0.01f));
		}
		return returnnumber;
	}

	/// <summary>
	/// A healdeath of 0 means full strength. Values below 1 are raised to 1 while story slot 17
	/// holds 3. The factor only applies when HP is negative. Sharing passes a percentage of the
	/// heal to every living party member except tag Sprite4, this character included, before the
	/// main heal.
	/// </summary>
	public int GainHP(int heal, float healdeath) {
		int returnnumber = 0;
		int hptogain = heal;
		float healmod = 1;
		if (healdeath == 0) {
			healmod = 1f;
		} else {
			healmod = healdeath;
		}
		if (healmod < 1 && theMain.storyint [17] == 3) {
			healmod = 1;
		}
		if (this.HP < 0) {
			hptogain = (int)(hptogain * healmod);
		}

		if (HasIndividualEffect ("Sharing")) {
			for (int i = 0; i < 4; i++) {
				if (theBattle.partytag [i] != "Sprite4") {
					if (theBattle.partytag [i] != string.Empty) {
						if (theBattle.theParty [i].GetComponent<MyCharacter> ().HP != 0) {
							theBattle.theParty [i].GetComponent<MyCharacter> ().GainHP ((int)(hptogain * CheckIndividualEffectPower ("Sharing") * 0.01f));
						}
					}
				}
			}
		}
		returnnumber = GainHP (hptogain);
		return returnnumber;

	}

	/// <summary>
	/// Rising from negative HP above 0 ends Unstoppable. Healing is capped at TrueMaxHP. A pending
	/// givelife resets the idle animation once and clears the flag.
	/// </summary>
	public int GainHP(int heal) {
		int returnnumber = 0;
		if (HP < 0 && (HP + heal) > 0) {
			RemovePersonalEffect ("Unstoppable");
		}
		if ((HP + heal) > TrueMaxHP ()) {
			returnnumber = TrueMaxHP () - HP;
			HP = TrueMaxHP ();
		} else {
			returnnumber = heal;
			HP += heal;
		}

		returnnumber = heal;
		if (givelife == true) {
			theAllySprite.SetIdleAnimation ("Battle Idle");
			theAllySprite.StartIdle ();
			givelife = false;
		}
		UpdateBattlePortraitForHealth ();
		return returnnumber;

	}

	public void SetAilmentOffset(int xoff, int yoff) {
		xoffset = xoff;
		yoffset = yoff;
	}
	public void SetAilmentOffsetNow() {
		this.GetComponentInChildren<SpriteVisual>().SetAilmentVisibleOffset(xoffset, yoffset);
	}

	public void Finish() {
		if (isvisualloaded) {
			isvisualloaded = false;
			this.GetComponent<CharSprite>().isvisualloaded = false;
			this.transform.Find ("MySpriteVisual").GetComponent<SpriteVisual> ().Finish ();
		}
	}

	/// <summary>
	/// Coroutine: must be started with StartCoroutine. It unloads the scene named LS plus myname,
	/// waits until that finishes, pauses 0.05 seconds, then frees assets nothing references any
	/// more.
	/// </summary>
	public IEnumerator UnloadAllyFXScene() {
		destroyAllyFX = SceneManager.UnloadSceneAsync("LS" + myname);
		while (!destroyAllyFX.isDone) {
			yield return null;
		}
		yield return new WaitForSeconds (0.05f);
		Resources.UnloadUnusedAssets ();

	}

	public void LoadCharacterVisual() {
		this.SetAilmentOffset (0, 32);
		this.GetComponentInChildren<SpriteVisual> ().MakeInvisibleHyper ();
	}

	/// <summary>
	/// Threshold model: ailment damage wears down the ailment's remaining HP, and once a hit
	/// reaches it the ailment lands and the threshold resets to a bigger multiple of the base.
	/// Returns the text to show, or an empty string. The Immunity passive blocks everything.
	/// </summary>
	public string TakeAilment(string ailment, int damage) {
		string returnstring = string.Empty;
		bool showailment = false;
		if (CheckForEquipPassive ("Immunity") != -1) {
			//nothing
		} else {
			switch (ailment) {
			case "Stun":
				if (this.Stun == false) {
					// An insane target takes half stun damage unless Wrap is present. Wrap is used
					// up instead of halving. Chill then multiplies by 1.5.
					if (Insane) {
						if (HasIndividualEffect ("Wrap")) {
							RemovePersonalEffect ("Wrap");
						} else {
							damage = (int)(damage * 0.5f);
						}
					}
					if (HasIndividualEffect ("Chill")) {
						damage = (int)(damage * 1.5f);
					}
					if (damage < this.StunHP) {
						this.StunHP -= damage;
					} else {
						this.Stun = true;
						if (HasIndividualEffect ("Terrify")) {
							this.Insane = true;
							this.Energy += 15;
							this.GetComponent<EnemySprite> ().isinsane = true;
							returnstring = "Stun + Insane!";
							RemovePersonalEffect ("Terrify");
						} else {
							returnstring = "Stunned!";
						}
						showailment = true;
						// Example with base 100: the first stun sets the next threshold to 300,
						// the second to 500 and the third to 1000. From the fourth on it is base ×
						// (10 + 5 per extra), so 1500, then 2000.
						this.StunRepeat++;
						if (StunRepeat >= 4) {
							this.StunHP = this.StunBaseHP * (10 + ((StunRepeat - 3) * 5));
						} else {
							switch (StunRepeat) {
							case 1:
								this.StunHP = this.StunBaseHP * 3;
								break;
							case 2:
								this.StunHP = this.StunBaseHP * 5;
								break;
							case 3:
								this.StunHP = this.StunBaseHP * 10;
								break;
							}
						}
					}
				}
				break;

			case "Vulnerable":
				if (this.Vulnerable == false) {
					// Vulnerable, Enrage and Charm take half damage when the target is not insane,
					// the reverse of Stun.
					if (Insane == false) {
						damage = (int)(damage * 0.5f);
					}
					if (damage < this.VulnerableHP) {
						this.VulnerableHP -= damage;

					} else {
						this.Vulnerable = true;
						returnstring = "Vulnerable!";
						showailment = true;
						this.VulnerableRepeat++;
						if (VulnerableRepeat >= 4) {
							this.VulnerableHP = this.VulnerableBaseHP * (5 + ((VulnerableRepeat - 3) * 3));
						} else {
							switch (VulnerableRepeat) {
							case 1:
								this.VulnerableHP = this.VulnerableBaseHP * 2;
								break;
							case 2:
								this.VulnerableHP = this.VulnerableBaseHP * 3;
								break;
							case 3:
								this.VulnerableHP = this.VulnerableBaseHP * 5;
								break;
							}
						}
					}
				}
				break;
			// A PoisonBaseHP of exactly 100 means immune. Otherwise, damage is scaled by the part
			// of 100 the remaining PoisonHP leaves. Example: PoisonHP 30 and damage 50 give 35.
			// The stronger poison replaces the weaker instead of stacking.
			case "Poison":
				if (Insane) {
					damage = (int)(damage * 0.5f);
				}
				if (PoisonBaseHP == 100) {

				} else {
					damage = (int)(damage * ((100 - PoisonHP) * 0.01f));
					if (damage > this.Poison) {
						this.Poison = damage;
						returnstring = "Poisoned!";
						showailment = true;
					}
				}
				break;

			case "Rust":
				if (this.Rust == false) {
					if (damage < this.RustHP) {
						this.RustHP -= damage;

					} else {
						this.Rust = true;
						returnstring = "Rust!";
						showailment = true;
						// Landing Rust pushes the turn timer back by 50000 ticks. Rust has no
						// repeat counter, so its threshold is not reset.
						this.atbtimer += 50000;

					}
				}
				break;
			// Disarm can stack. The loop carries leftover damage into the next, higher threshold
			// for up to 10 rounds. Example: DisarmHP 100, base 100, damage 350 gives Disarm 2 with
			// DisarmHP left at 250.
			case "Disarm":
				multipledisarm = true;
				if (Insane) {
					damage = (int)(damage * 0.5f);
				}
				if (Disarm == 0 || multipledisarm == true) {
					bool truebool = true;
					int checkint = 0;
					while (truebool) {
						if (damage < this.DisarmHP) {
							this.DisarmHP -= damage;
							multipledisarm = false;

						} else {
							damage -= DisarmHP;
							this.Disarm += 1;
							returnstring = "Disarm!";
							showailment = true;
							this.DisarmRepeat++;
							if (DisarmRepeat >= 4) {
								this.DisarmHP = this.DisarmBaseHP * (5 + ((DisarmRepeat - 3) * 2));
							} else {
								switch (DisarmRepeat) {
								case 1:
									this.DisarmHP = this.DisarmBaseHP * 2;
									break;
								case 2:
									this.DisarmHP = this.DisarmBaseHP * 3;
									break;
								case 3:
									this.DisarmHP = this.DisarmBaseHP * 5;
									break;
								}
							}
						}
						checkint++;
						if (multipledisarm == false || checkint >= 10) {
							truebool = false;
							multipledisarm = false;
						}
					}
					multipledisarm = false;
				}

				break;
			case "Enrage":
				if (this.Enrage == false) {
					if (Insane == false) {
						damage = (int)(damage * 0.5f);
					}
					if (damage < this.EnrageHP) {
						this.EnrageHP -= damage;

					} else {
						this.EnrageHP = 0;
						this.Enrage = true;
						returnstring = "Enrage!";
						showailment = true;
						// Whoever caused the Enrage becomes the taunter, but only if that is a
						// Sprite-named character that is not this one and not Hidden.
						if (theBattle.currentchar != this.name && GameObject.Find (theBattle.currentchar).GetComponent<MyCharacter> ().HasIndividualEffect ("Hidden") == false) {
							if (theBattle.currentchar == "Sprite0" ||
							   theBattle.currentchar == "Sprite1" ||
							   theBattle.currentchar == "Sprite2" ||
							   theBattle.currentchar == "Sprite3" ||
							   theBattle.currentchar == "Sprite4" ||
							   theBattle.currentchar == "Sprite4" ||
							   theBattle.currentchar == "Sprite5" ||
							   theBattle.currentchar == "Sprite6" ||
							   theBattle.currentchar == "Sprite7" ||
							   theBattle.currentchar == "Sprite8" ||
							   theBattle.currentchar == "Sprite9" ||
							   theBattle.currentchar == "Sprite10" ||
							   theBattle.currentchar == "Sprite11" ||
							   theBattle.currentchar == "Sprite12") {
								this.taunter = theBattle.currentchar;
							}
						}
					}
				}
				break;
			case "Charm":
				if (Charm == 0) {
					if (Insane == false) {
						damage = (int)(damage * 0.5f);
					}
					if (damage < this.CharmHP) {
						this.CharmHP -= damage;

					} else {
						this.Charm = 1;
						returnstring = "Charmed!";
						showailment = true;
						this.CharmRepeat++;
						if (CharmRepeat >= 4) {
							this.CharmHP = this.CharmBaseHP * (10 + ((CharmRepeat - 3) * 3));
						} else {
							switch (CharmRepeat) {
							case 1:
								this.CharmHP = this.CharmBaseHP * 4;
								break;
							case 2:
								this.CharmHP = this.CharmBaseHP * 7;
								break;
							case 3:
								this.CharmHP = this.CharmBaseHP * 10;
								break;
							}
						}
					}
				}
				break;

			case "Curse":
				if (this.Curse == false) {
					if (damage < this.CurseHP) {
						this.CurseHP -= damage;
					} else {
						this.CurseHP = 0;
						this.Curse = true;
						returnstring = "Cursed!";
						showailment = true;

					}
				}
				break;
			// Requires an EnemySprite component. Insanity shows through pendinginsane rather than
			// the icon refresh, since showailment stays false.
			case "Insane":
				if (this.Insane == false) {
					this.Insane = true;
					this.Energy += 15;
					this.GetComponent<EnemySprite> ().pendinginsane = true;
					returnstring = "Insane!";
				}
				break;
			}
		}

		if (showailment == true) {
			UpdateAilmentVisual ();
		}
		return returnstring;
	}
	/// <summary>
	/// Counts above zero show as on. Enemies refresh their own SpriteVisual, and allies refresh the
	/// one under theAllySprite.
	/// </summary>
	public void UpdateAilmentVisual() {
		bool showstun = this.Stun;
		bool showcharm = false;
		bool showvulnerable = this.Vulnerable;
		bool showpoison = false;
		bool showcurse = this.Curse;
		bool showdisarm = false;
		bool showenrage = this.Enrage;
		bool showrust = this.Rust;
		if (this.Charm > 0) {
			showcharm = true;
		}
		if (this.Poison > 0) {
			showpoison = true;
		}
		
		if (this.Disarm > 0) {
			showdisarm = true;
		}
		if (enemy != 0) {
			this.GetComponentInChildren<SpriteVisual> ().SetAilments (showstun, showcharm, showpoison, showvulnerable, showcurse, showdisarm, showenrage, showrust);
		} else {
			theAllySprite.GetComponentInChildren<SpriteVisual> ().SetAilments (showstun, showcharm, showpoison, showvulnerable, showcurse, showdisarm, showenrage, showrust);
		}
	}

	/// <summary>
	/// Converts each name in EquipmentSlotted to its index in the equipment data, or -1 when the
	/// slot is empty.
	/// </summary>
	public void SetUpEquipmentReference() {
		for (int i = 0; i < 10; i++) {
			if (EquipmentSlotted [i] != string.Empty) {
				EquipmentReferenceNumber [i] = theEquipDB.GetComponent<NewEquipData> ().FindEquip (EquipmentSlotted [i]);
			} else {
				EquipmentReferenceNumber [i] = -1;
			}
		}
	}
	/// <summary>
	/// Returns -1 when no equipment has the passive, and otherwise the largest value among the
	/// pieces that do (at least 0). Example: values 10 and 25 give 25. It reads the cached
	/// references, so it goes stale if EquipmentSlotted changed without SetUpEquipmentReference.
	/// </summary>
	public int CheckForEquipPassive(string whichpassive) {
		int returnnumber = -1;
		int returnnumber2 = 0;
		for (int i = 0; i < 10; i++) {
			if (EquipmentSlotted [i] != string.Empty) {
				returnnumber2 = theEquipDB.GetComponent<NewEquipData> ().SearchForPassive (this.EquipmentReferenceNumber [i], whichpassive);
				if (returnnumber2 == -1) {
					returnnumber2 = 0;
				} else {
					if (returnnumber == -1) {
						returnnumber = 0;
					}
				}
				if (returnnumber < returnnumber2) {
					if (returnnumber2 != 0) {
						returnnumber = returnnumber2;
					}
				}
			}
		}
		return returnnumber;
	}

	/// <summary>
	/// Adds the Def or MDef passive across all ten slots. Equipment named Heroine in slot 1
	/// overrides the sum with 4 + 4 × LV, capped at 255. Example: LV 20 gives 84.
	/// </summary>
	public int CheckDefense(bool isphysical) {
		int defensemod = 0;
		int tempnumber = 0;

		if (isphysical) {
			for (int i = 0; i < 10; i++) {
				if (EquipmentSlotted [i] != string.Empty) {
					tempnumber = theEquipDB.GetComponent<NewEquipData> ().SearchForPassive (this.EquipmentReferenceNumber [i], "Def");
					if (tempnumber == -1) {
						tempnumber = 0;

					}
					defensemod += tempnumber;
				}				
			}
		}else{
			for (int i = 0; i < 10; i++) {
				if (EquipmentSlotted [i] != string.Empty) {
					tempnumber = theEquipDB.GetComponent<NewEquipData> ().SearchForPassive (this.EquipmentReferenceNumber [i], "MDef");
					if (tempnumber == -1) {
						tempnumber = 0;
					}
					defensemod += tempnumber;
				}
			}
		}
		if (EquipmentSlotted [1] == "Heroine") {
			defensemod = 4 + (4 * LV);
			if (defensemod > 255) {
				defensemod = 255;
			}
		}

		return defensemod;
	}
	public void ParaPara() {
	}

	/// <summary>
	/// Works out and applies one hit. The ten tag/power pairs are kept for CheckForTargetCheck.
	/// Among the flagged elements the largest resistance multiplier wins. Example: physical 0.8 and
	/// fire 1.5 together use 1.5. Modifiers follow in a fixed order, then LoseHP applies the
	/// result.
	/// </summary>
	public int TakeDamage(int damage, bool thephys, bool thedark, bool thefire, bool theaqua, bool thewind, bool theearth, string thetargetchecka, float thetargetpowera, string thetargetcheckb, float thetargetpowerb, string thetargetcheckc, float thetargetpowerc, string thetargetcheckd, float thetargetpowerd, string thetargetchecke, float thetargetpowere, string thetargetcheckf, float thetargetpowerf, string thetargetcheckg, float thetargetpowerg, string thetargetcheckh, float thetargetpowerh, string thetargetchecki, float thetargetpoweri, string thetargetcheckj, float thetargetpowerj) {

		int endnumber = damage;
		for (int i = 0; i < 10; i++) {
			mytargetcheck [i] = string.Empty;
			mytargetpower [i] = -1;
		}
		mytargetcheck [0] = thetargetchecka;
		mytargetcheck [1] = thetargetcheckb;
		mytargetcheck [2] = thetargetcheckc;
		mytargetcheck [3] = thetargetcheckd;
		mytargetcheck [4] = thetargetchecke;
		mytargetcheck [5] = thetargetcheckf;
		mytargetcheck [6] = thetargetcheckg;
		mytargetcheck [7] = thetargetcheckh;
		mytargetcheck [8] = thetargetchecki;
		mytargetcheck [9] = thetargetcheckj;

		mytargetpower [0] = thetargetpowera;
		mytargetpower [1] = thetargetpowerb;
		mytargetpower [2] = thetargetpowerc;
		mytargetpower [3] = thetargetpowerd;
		mytargetpower [4] = thetargetpowere;
		mytargetpower [5] = thetargetpowerf;
		mytargetpower [6] = thetargetpowerg;
		mytargetpower [7] = thetargetpowerh;
		mytargetpower [8] = thetargetpoweri;
		mytargetpower [9] = thetargetpowerj;

		float affectedby = 0;
		if (thephys && TruePhysRes () > affectedby) {
			affectedby = TruePhysRes();
		}
		if (thedark && TrueDarkRes () > affectedby) {
			affectedby = TrueDarkRes();
		}
		if (thefire && TrueFireRes () > affectedby) {
			affectedby = TrueFireRes();
		}

		if (theaqua) {
			if (TrueWaterRes () > affectedby) {
				affectedby = TrueWaterRes();
			}
			// FlurryTrue doubles an aqua hit before resistance and is used up. A plain Flurry is
			// turned into FlurryTrue below, so it boosts the next aqua hit, not this one.
			if (this.HasIndividualEffect ("FlurryTrue")) {
				endnumber = damage * 2;
				this.RemovePersonalEffect ("FlurryTrue");
			}
		}

		if (thewind && TrueWindRes() > affectedby) {
			affectedby = TrueWindRes();
		}
		if (theearth && TrueEarthRes() > affectedby) {
			affectedby = TrueEarthRes();
		}

		// With no element flagged, or a resistance of 0, the hit uses the full multiplier of 1.
		if (affectedby <= 0.001f) {
			affectedby = 1.0f;
		}
		if (this.HasIndividualEffect ("Flurry")) {
			this.RemovePersonalEffect ("Flurry");
			this.AddPersonalEffect ("FlurryTrue", 99, 1);
		}

		endnumber = (int)(endnumber * affectedby);

		if (Insane) {
			if (thedark) {
				endnumber = (int)(endnumber * 1.3f);
			} else {
				endnumber = (int)(endnumber * 1.1f);
			}
			if (CheckForTargetCheck ("Insane Bane") != -1) {
				endnumber = (int)(endnumber * (1 + (CheckForTargetCheck ("Insane Bane") * 0.01f)));
			}
		}
		// Finisher compares against a quarter of MaxHP without bonuses. Example: MaxHP 400 doubles
		// hits landing below 100 HP.
		if (CheckForTargetCheck ("Finisher") != -1 && HP < (MaxHP / 4)) {
			endnumber *= 2;
		}
		if (Vulnerable) {
			endnumber = (int)(endnumber * 1.5f);
			Vulnerable = false;
			UpdateAilmentVisual ();
		}
		// The floor of 1 comes before the defense reduction, and integer math there can still
		// bring a 1-point hit to 0.
		if (endnumber < 1) {
			endnumber = 1;
		}
		if (Enrage) {
			if (CheckForTargetCheck ("Enrage Bane") != -1) {
				endnumber = (int)(endnumber * (1 + (CheckForTargetCheck ("Enrage Bane") * 0.01f)));
			}
			if (theBattle.currentchar != this.name && GameObject.Find (theBattle.currentchar).GetComponent<MyCharacter> ().HasIndividualEffect ("Hidden") == false) {
				if (theBattle.currentchar == "Sprite0" ||
				   theBattle.currentchar == "Sprite1" ||
				   theBattle.currentchar == "Sprite2" ||
				   theBattle.currentchar == "Sprite3" ||
				   theBattle.currentchar == "Sprite4" ||
				   theBattle.currentchar == "Sprite4" ||
				   theBattle.currentchar == "Sprite5" ||
				   theBattle.currentchar == "Sprite6" ||
				   theBattle.currentchar == "Sprite7" ||
				   theBattle.currentchar == "Sprite8" ||
				   theBattle.currentchar == "Sprite9" ||
				   theBattle.currentchar == "Sprite10" ||
				   theBattle.currentchar == "Sprite11" ||
				   theBattle.currentchar == "Sprite12") {
					taunter = theBattle.currentchar;
				}
			}
		}
		// Only the strongest of the three guard effects applies, as a whole-number percent.
		// Example: 200 damage with Defend 50 gives 100.
		int reducedby = 0;
		if (HasIndividualEffect ("Protective Barrier Ally") && reducedby < CheckIndividualEffectPower ("Protective Barrier Ally")) {
			reducedby = CheckIndividualEffectPower ("Protective Barrier Ally");
		}
		if (HasIndividualEffect ("Defend") && CheckIndividualEffectPower ("Defend") > reducedby) {
			reducedby = CheckIndividualEffectPower ("Defend");
		}
		if (HasIndividualEffect ("Manly Defend") && CheckIndividualEffectPower ("Manly Defend") > reducedby) {
			reducedby = CheckIndividualEffectPower ("Manly Defend");
		}
		if (reducedby != 0) {
			endnumber = endnumber * (100 - reducedby) / 100;
		}

		if (HasIndividualEffect ("Berserk")) {
			endnumber = (int)(endnumber * 1.5f);
		}

		// Piercing Strike doubles the hit if any resistance is at 0.5 or below, or multiplies it
		// by 1.5 if any is at 0.75 or below, then is used up.
		if (HasIndividualEffect ("Piercing Strike")) {
			if (TruePhysRes () <= 0.5f ||
				TrueDarkRes () <= 0.5f ||
				TrueFireRes () <= 0.5f ||
				TrueWaterRes () <= 0.5f ||
				TrueWindRes () <= 0.5f ||
				TrueEarthRes () <= 0.5f) {
				endnumber = (int)(endnumber * 2f);
			} else if (TruePhysRes () <= 0.75f ||
				TrueDarkRes () <= 0.75f ||
				TrueFireRes () <= 0.75f ||
				TrueWaterRes () <= 0.75f ||
				TrueWindRes () <= 0.75f ||
				TrueEarthRes () <= 0.75f) {
				endnumber = (int)(endnumber * 1.5f);
			}
			RemovePersonalEffect ("Piercing Strike");
		}
		if (HasIndividualEffect ("Shadow Strike")) {
			if (Insane) {
				endnumber = (int)(endnumber * 1.5f);
			}
			RemovePersonalEffect ("Shadow Strike");
		}
		if (HasIndividualEffect ("Immortality")) {
			endnumber = 1;
		}
		// The returned number is the amount before LoseHP's own survival rules change it.
		LoseHP (endnumber);

		return endnumber;
	}

	/// <summary>
	/// Returns the power of the last matching tag from the current hit, or -1 when the tag is
	/// absent.
	/// </summary>
	public float CheckForTargetCheck(string whichcheck) {
		float returnvalue = -1;

		for (int i = 0; i < 10; i++) {
			if (mytargetcheck [i] == whichcheck) {
				returnvalue = mytargetpower [i];
			}
		}
		return returnvalue;
	}

	public void LoseHP(int damage) {
		
		int baseminusdamage = 50;
		switch (theMain.difficulty) {
		case 0: baseminusdamage = 50;
			break;
		case 1: baseminusdamage = 50;
			break;
		case 2: baseminusdamage = 50;
			break;
		case 3: baseminusdamage = 100;
			break;
		}
		if (theMain.storyint [17] == 18) {
			baseminusdamage = (int)(baseminusdamage * 0.5f);
		}
		if (HasIndividualEffect ("Free Desperate")) {
			baseminusdamage = 0;
		}
		if (CheckForEquipPassive ("Tough") != -1) {
			baseminusdamage -= CheckForEquipPassive ("Tough");
		}
		if (CheckForEquipPassive ("Shrug Off") != -1) {
			baseminusdamage = 0;
		}
		// Pacifist lets the character survive one lethal hit at 1 HP, then clears.
		if (pacifist) {
			if (damage >= HP) {
				damage = HP - 1;
			}
			pacifist = false;
		}
		// Safeguard only protects a party member at full HP, leaving it at 1 HP.
		if (this.enemy == 0) {
			if (HP == TrueMaxHP ()) {
				if (CheckForEquipPassive ("Safeguard") != -1) {
					if (damage >= HP) {
						damage = HP - 1;
					}
				}
			}
			if (damage < HP) {
				HP = HP - damage;
			} else {
				// Exact lethal damage is raised by one so the result goes below zero. Example: HP
				// 50 under Unstoppable taking 50 ends at −1.
				if (damage == HP) {
					damage += 1;
				}
				if (HP > 0) {
					if (this.HasIndividualEffect ("Unstoppable")) {
						HP = HP - damage;
					} else {
						// Without Unstoppable, a party member falls to 0 and loses Energy, hyper
						// charge and every effect, but only while some enemy is alive. Otherwise
						// HP is left unchanged.
						if (theBattle.CheckForAliveEnemy ()) {
							HP = 0;
							Energy = 0;
							HyperCurrent = 0;
							ClearAllPersonalEffect ();
						}
					}
				} else {
					HP = HP - damage;
				}
			}
			// Negative HP has a floor of −999.
			if (HP < -999) {
				HP = -999;
			}
		} else {
			if (damage < HP) {
				HP = HP - damage;
			} else {
				// Enemies go straight to 0 and play the kill sound.
				HP = 0;
				GameObject.Find ("SoundEffects").GetComponent<NewSoundEffects>().KillEnemy();
			}
		}
		// Pinata grants Energy on every hit, lethal or not.
		if (CheckForEquipPassive ("Pinata") != -1) {
			this.ModifyStyle (CheckForEquipPassive ("Pinata"));
		}
		UpdateBattlePortraitForHealth ();
	}

	public void Revive() {
		deathpenalty++;
		if (deathpenalty > 5) {
			deathpenalty = 5;
		}
	}

	/// <summary>
	/// Fired once by Update when HP reaches 0. It frees both sides of any grab, ends the repeat
	/// effect tied to four character names, and gives living Sprite0–Sprite2 a Martyr effect if
	/// this character had the passive.
	/// </summary>
	public void OnDeathEffect() {
		if(this.Grabbed) {
			GameObject.Find (grabber).GetComponent<MyCharacter>().grabtarget = string.Empty;
			GameObject.Find (grabber).GetComponent<MyCharacter>().whichturn = 0;
			GameObject.Find (grabber).GetComponent<CharSprite>().specialbattleanim = string.Empty;
			GameObject.Find (grabber).GetComponent<CharSprite>().theVisual.GetComponent<SpriteVisual>().StartAnimation("Battle Idle Down");
			this.Grabbed = false;
			this.GetComponent<CharSprite>().specialbattleanim = string.Empty;
		}
		if (this.grabtarget != string.Empty && this.grabtarget != null) {
			GameObject.Find (grabtarget).GetComponent<MyCharacter> ().EndGrab();
			this.GetComponent<CharSprite> ().specialbattleanim = string.Empty;
		}
		switch (this.myname) {
		case "Psybe":
			if (GameObject.Find ("MyRepeatEffect0").GetComponent<RepeatEffect> ().thesource == "Psybe") {
				GameObject.Find ("MyRepeatEffect0").GetComponent<RepeatEffect> ().Dead ();
			}
			break;
		case "Sue":
			GameObject.Find ("MyRepeatEffect1").GetComponent<RepeatEffect> ().Dead ();
			break;
		case "Finn":
			GameObject.Find ("MyRepeatEffect2").GetComponent<RepeatEffect> ().Dead ();
			break;
		case "Arete":
			GameObject.Find ("MyRepeatEffect3").GetComponent<RepeatEffect> ().Dead ();
			break;
		}
		if (CheckForEquipPassive ("Martyr") != -1) {
			for (int i = 0; i < 3; i++) {
				if (GameObject.Find ("Sprite" + i.ToString ()).GetComponent<MyCharacter> ().HP != 0) {
					GameObject.Find ("Sprite" + i.ToString ()).GetComponent<MyCharacter> ().AddPersonalEffect ("Martyr", 99, 25);
				}
			}
		}
		if (this.enemy == 0) {
			theAllySprite.Die ();
		}
	}

	/// <summary>
	/// Revive only works at exactly 0 HP and heals a percent of TrueMaxHP. Example: power 50 with
	/// max 600 heals 300.
	/// </summary>
	public void AbilityEffect(string effecttype, int effectpower) {
		switch (effecttype) {
		case "CureAll":
			this.Cure ();
			break;
		case "Revive":
			if (this.HP == 0) {
				this.Revive ();
				this.GainHP ((int)(effectpower * 0.01f * this.TrueMaxHP ()));
			}
			break;
		}
	}

	public void SetBattleIdle(string whichidle) {
		theAllySprite.SetIdleAnimation (whichidle);
	}
}
