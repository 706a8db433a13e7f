/// <summary>
/// Builds in-memory tables of equipment, program lists and passive effects when the component
/// starts, then answers name-based queries against them. Start clears every array through Reset and
/// then runs InitializeEquip. InitializeEquip appends each equipment row through the SetUpEquip
/// overloads, rewinds progcurrent, appends program lists through the SetUpProg overloads, and
/// finally fills the passive table through InitializePassive. The rows are parallel: one index
/// selects an entry's name, category, cost, description, effect columns and program-set name across
/// all the equipment arrays. Equipment is tied to its program list only by matching EquipProgramSet
/// against ProgramListName. The query methods scan these arrays linearly, with FindEquip and
/// FindProgramList feeding CheckHasValue, HowManyPassive and HowManyPrograms, so their answers are
/// meaningful only after Start has run.
/// </summary>
public class EquipData : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Next free equipment row. Each SetUpEquip call writes at this index and then advances it by
	/// one through Next or NextProg.
	/// </summary>
	private int current;
	private int subcurrent;
	/// <summary>
	/// Next free program-list row for SetUpProg. NextProg also advances it once for every equipment
	/// entry that names a program set, which is why InitializeEquip sets it back to 0 before the
	/// first SetUpProg call.
	/// </summary>
	private int progcurrent;
	/// <summary>
	/// Next free passive row for SetUpPassive. InitializePassive sets it to 0 before filling the
	/// table, and Reset leaves it alone.
	/// </summary>
	private int currentpassive;
	/// <summary>
	/// Public counter that Update raises by one on every frame the Cancel button is held down. It
	/// starts at 0 and nothing in this class lowers it.
	/// </summary>
	public int temp;
	/// <summary>
	/// Equipment names, one per row. Rows left unused keep the empty string from Reset, and
	/// FindEquip compares against these values with exact, case-sensitive equality.
	/// </summary>
	public string[] name = new string[1000];
	/// <summary>
	/// Cleared by Reset. No SetUpEquip overload writes to it, so every row keeps the empty string.
	/// </summary>
	public string[] nickname = new string[1000];
	/// <summary>
	/// Up to five effect names per equipment row, paired by column with EffectValue. Besides
	/// passive names, the data below also stores stat-like entries such as Weapon, Def and MDef
	/// here, which the longer overloads place in columns 3 and 4.
	/// </summary>
	public string[,] EffectName = new string[1000, 5];
	/// <summary>
	/// Integer paired with the effect name in the same row and column. Each empty column in the
	/// data below is given 0, and Reset zeroes the columns that no overload writes.
	/// </summary>
	public int[,] EffectValue = new int[1000, 5];
	/// <summary>
	/// Category text exactly as passed, such as Alyssa Weapon, Shield or Dave Accessory. No method
	/// in this class parses or searches it.
	/// </summary>
	public string[] EquipCategory = new string[1000];
	/// <summary>
	/// Name of the program list tied to each equipment row, which FindProgramList matches against
	/// ProgramListName. Only the overloads that end in a program argument set it; all other rows
	/// keep the empty string from Reset.
	/// </summary>
	public string[] EquipProgramSet = new string[1000];
	/// <summary>
	/// Cost given as the fourth argument of SetUpEquip, for example 40000 for Safety Bo and 1 for
	/// most shields.
	/// </summary>
	public int[] EquipCost = new int[1000];
	/// <summary>
	/// Physical and Magic, like nickname, are set to 0 by Reset and written by no setup method
	/// here, so every row reads 0.
	/// </summary>
	public int[] Physical = new int[1000];
	public int[] Magic = new int[1000];
	/// <summary>
	/// Names of up to 100 program lists. Equipment refers to a row by this name, not by its index,
	/// and FindProgramList searches all 100 rows.
	/// </summary>
	public string[] ProgramListName = new string[100];
	/// <summary>
	/// Up to six program names per list row. An empty name marks an unused slot, and
	/// HowManyPrograms relies on that when counting.
	/// </summary>
	public string[,] ProgramList = new string[100, 6];
	/// <summary>
	/// Description text for the program in the same row and column of ProgramList.
	/// </summary>
	public string[,] ProgramDescription = new string[100, 6];
	/// <summary>
	/// Requirement number for the program in the same row and column. Unused slots hold 0, except
	/// where a caller passes a number alongside an empty name, as the Plasma Field 2 row does for
	/// its last two slots.
	/// </summary>
	public int[,] ProgramReq = new int[100, 6];
	/// <summary>
	/// Passive names, searched by SearchForPassiveInfo. The table has 1000 rows, and
	/// InitializePassive fills a prefix of them in call order.
	/// </summary>
	public string[] PassiveName = new string[1000];
	/// <summary>
	/// Per-passive flag passed as the second SetUpPassive argument. It is true on stat-style
	/// entries such as Tech Atk, Hackitude, Physique and HP, and false on the rest.
	/// </summary>
	public bool[] PassiveAddValue = new bool[1000];
	public string[] PassiveDescription = new string[1000];
	/// <summary>
	/// Description text per equipment row. The None shield stores an empty one.
	/// </summary>
	public string[] EquipDescription = new string[1000];
	public EquipData()
	{
	}
	/// <summary>
	/// Unity calls Start once, before the component's first Update. Reset must run first so that
	/// every slot holds an empty string or 0 rather than null before the tables are filled. A
	/// subclass that overrides Start without calling base.Start() gets no data at all.
	/// </summary>
	protected virtual void Start()
	{
		Reset();
		// InitializeEquip also fills the program and passive tables, so this single call completes
		// all setup.
		InitializeEquip();
	}
	/// <summary>
	/// Clears every table and rewinds the equipment and program cursors. C# creates string arrays
	/// full of null, and the lookups here compare against string.Empty. Without this pass, an
	/// unused program slot would be null, HowManyPrograms would count it as non-empty, and
	/// searching for an empty name would never match.
	/// </summary>
	private void Reset()
	{
		current = 0;
		progcurrent = 0;
		subcurrent = 0;
		// The equipment and passive arrays share the 1000-row size, so one loop clears both, with
		// the five effect columns cleared in the inner loop.
		for (int i = 0; i < 1000; i++)
		{
			PassiveName[i] = string.Empty;
			PassiveAddValue[i] = false;
			PassiveDescription[i] = string.Empty;
			EquipProgramSet[i] = string.Empty;
			name[i] = string.Empty;
			nickname[i] = string.Empty;
			EquipCategory[i] = string.Empty;
			EquipCost[i] = 0;
			Physical[i] = 0;
			Magic[i] = 0;
			EquipDescription[i] = string.Empty;
			for (int j = 0; j < 5; j++)
			{
				EffectName[i, j] = string.Empty;
				EffectValue[i, j] = 0;
			}
		}
		// The program-list arrays have 100 rows of six slots each, matching the bounds that the
		// SetUpProg overloads and HowManyPrograms use.
		for (int k = 0; k < 100; k++)
		{
			ProgramListName[k] = string.Empty;
			for (int l = 0; l < 6; l++)
			{
				ProgramList[k, l] = string.Empty;
				ProgramReq[k, l] = 0;
				ProgramDescription[k, l] = string.Empty;
			}
		}
	}
	/// <summary>
	/// Appends one passive at currentpassive and then advances it. Nothing checks the bound, so a
	/// write past row 999 throws IndexOutOfRangeException.
	/// </summary>
	private void SetUpPassive(string thename, bool valuedesc, string thedescription)
	{
		PassiveName[currentpassive] = thename;
		PassiveAddValue[currentpassive] = valuedesc;
		PassiveDescription[currentpassive] = thedescription;
		currentpassive++;
	}
	/// <summary>
	/// Rebuilds the passive table from row 0. Rows follow call order, so Fire Element is row 0,
	/// Tech Atk row 1 and Ph.Def row 2, and that row number is what SearchForPassiveInfo returns.
	/// </summary>
	private void InitializePassive()
	{
		currentpassive = 0;
		SetUpPassive("Fire Element", false, "Add fire element to non-elemental attacks.");
		SetUpPassive("Tech Atk", true, "Increases power of tech abilities.");
		SetUpPassive("Ph.Def", true, "Increases physical defense.");
		SetUpPassive("Fire Resist", false, "Reduces damage from fire attacks by 50%.");
		SetUpPassive("Anti-Poison", false, "Increases resistance to poison.");
		SetUpPassive("Item Up", false, "Increased effectiveness for items.");
		SetUpPassive("Dark Element", false, "Add dark element to non-elemental attacks.");
		SetUpPassive("Ice Resist", false, "Reduces damage from ice attacks by 50%.");
		SetUpPassive("Style", true, "Begin battle with extra style.");
		SetUpPassive("Style Break", false, "Non-burst abilities can utilize more style.");
		SetUpPassive("Hackitude", true, "Increases Hackitude.");
		SetUpPassive("Sparke", true, "Increases Sparke.");
		SetUpPassive("Cunning", true, "Increases Cunning.");
		SetUpPassive("Physique", true, "Increases Physique.");
		SetUpPassive("Hyper Program", false, "Extra bonus to program damage when hyper.");
		SetUpPassive("Heal Up", false, "Heal abilities are 35% more effective.");
		// Absorb is both a passive name here and an equipment name further down. The two tables
		// are searched by different methods, so the shared name causes no clash.
		SetUpPassive("Absorb", false, "Reduces damage from the first hit taken.");
		SetUpPassive("Program Up", false, "Programs are more effective.");
		SetUpPassive("Water Up", false, "Increases water damage and resistance.");
		SetUpPassive("Bash Stun", false, "Adds a stun effect to the Bash ability.");
		SetUpPassive("Start Hyper", false, "Begin battle with hyper.");
		// Stats is referenced by several equipment rows with different values, for example 3 on
		// Reinforced Rod and 20 on Eternity. The value comes from the equipment row, not from this
		// table.
		SetUpPassive("Stats", true, "Increases stats.");
		SetUpPassive("Defend", true, "Defend effect up.");
		SetUpPassive("Party Item", false, "Items used by the party are more effective.");
		SetUpPassive("Add Water", false, "Adds water to physical abilities.");
		SetUpPassive("Magic Up", false, "Increases damage of magical abilities.");
		SetUpPassive("Physical Up", false, "Increases damage of physical abilities.");
		SetUpPassive("HP", true, "Increases Max HP.");
		SetUpPassive("Auto-Revive", false, "Automatically revive once per battle.");
		SetUpPassive("Max Damage", false, "Increased damage when at Max HP.");
		SetUpPassive("Inspire All", false, "Inspire ability targets all allies.");
		SetUpPassive("Buff", true, "Buffs on user last longer.");
		SetUpPassive("Solidarity", false, "Party members get bonus damage when their style is maxed.");
		SetUpPassive("Teamwork", false, "Unite abilities deal additional damage.");
		SetUpPassive("Steady", false, "All abilities give at least 25 style.");
		SetUpPassive("Immunity", false, "Gain immunity to ailments.");
		SetUpPassive("Hyper Up", false, "Deal additional damage during Hyper mode.");
		SetUpPassive("Momentum", false, "Gain style when an ability defeats at least one enemy.");
		SetUpPassive("Auto-Focus", false, "Start battle with focus effect.");
		SetUpPassive("Poison Bane", false, "Deal additional damage to enemies that are poisoned.");
		SetUpPassive("Safeguard", false, "Can't be killed if attacked when HP is at Max.");
		SetUpPassive("Robot Bane", false, "Deal extra damage to robotic enemies.");
		SetUpPassive("Hacker", false, "Ailment boost vs. robotic enemies.");
		SetUpPassive("Fire Up", false, "Increases fire damage and fire resistance.");
		SetUpPassive("Party Regen", false, "Party automatically regenerates some HP each turn.");
		SetUpPassive("Regen HP", false, "Regenerate HP each turn.");
		SetUpPassive("Gunslinger", false, "Gain additional style when using gunmancy abilities.");
		SetUpPassive("Unleashed", false, "Unleashed status lasts one additional turn.");
		SetUpPassive("Zapper", false, "Zap can be reused.");
		SetUpPassive("Charm Up", false, "Charm is easier to inflict.");
		SetUpPassive("Grinder", false, "Grind ability also has Defend 50% effect.");
		SetUpPassive("Stun Up", false, "Stun is easier to inflict.");
		SetUpPassive("Auto-pwn", false, "Start battle with pwn effect.");
		SetUpPassive("Rust Up", false, "Rust is easier to inflict.");
		SetUpPassive("Hyperspeed", false, "Hyper interval time reduced by 1.");
		SetUpPassive("Revenge", false, "Damage increases for each defeated ally.");
		SetUpPassive("Ethereal", false, "Damage increases for non-physical attacks.");
		SetUpPassive("Charge Up", false, "Damage boost after defending.");
		SetUpPassive("Poison Up", false, "Poison deals more damage.");
		SetUpPassive("Wind Up", false, "Increases wind damage and wind resistance.");
		SetUpPassive("Desperate", false, "Increases damage while in desperation mode.");
		SetUpPassive("Siren", false, "All enemies have reduced resistances to all ailments.");
		SetUpPassive("Taunt", false, "Enemies are more likely to target you.");
		SetUpPassive("Pinata", false, "Gain style whenever damage is taken.");
		SetUpPassive("Bubble", false, "Defending adds an absorb buff.");
		SetUpPassive("Auto-Whip", false, "Automatically use whipping boy when desperate.");
		SetUpPassive("Cornered", false, "Defense goes up when desperate.");
		SetUpPassive("Replenish", false, "Regain HP faster when desperate.");
		SetUpPassive("Anti-Elem", false, "Increased elemental resistance.");
		SetUpPassive("Tough", false, "Only lose 30 style when entering desperation mode.");
		SetUpPassive("Disarming", false, "Increased damage against disarmed enemies.");
		SetUpPassive("Vial Up", false, "Vial abilities deal more damage.");
		SetUpPassive("Ice Up", false, "Increases ice damage and resistance.");
		SetUpPassive("Chemist", false, "Start battle with chemist effect.");
		SetUpPassive("Ailment Up", false, "Ailments are easier to inflict.");
		SetUpPassive("Auto-Debug", false, "Start battle with debug effect.");
		SetUpPassive("Droid Up", false, "Droid abilities are more effective.");
		SetUpPassive("Burst Chance", false, "Offensive abilities have a small chance of adding burst.");
		SetUpPassive("Hyper Style", false, "Bonus style gained during hyper mode.");
		SetUpPassive("Phoenix", false, "More frequent hyper mode activation after death.");
		SetUpPassive("Electric Up", false, "Increases electric damage and electric resistance.");
		SetUpPassive("Passive", false, "Gain extra style when using abilities that don't deal damage.");
		SetUpPassive("Serendipity", false, "Serendipity can be reused.");
		SetUpPassive("Lucky", false, "You are luckier.");
		SetUpPassive("Auto-Save", false, "Start battle with Save/Quit effect.");
		SetUpPassive("Auto-Morte", false, "Start battle with Mortify effect.");
		SetUpPassive("Song Up", false, "Increased effect with song abilities.");
		SetUpPassive("Screamer", false, "Sonic Scream can be reused.");
		SetUpPassive("Death Heal", false, "Heal other party members when defeated.");
		SetUpPassive("Weak Bane", false, "Deal extra damage when targeting enemy weaknesses.");
		SetUpPassive("Astral Bane", false, "Deal extra damage to astral enemies.");
		SetUpPassive("Auto-Chant", false, "Start battle with chant effect.");
		SetUpPassive("Sleuth", false, "Start battle with Gumshoe Shift effect.");
		SetUpPassive("Cursed", false, "Attacks may inflict curse.");
		SetUpPassive("Enraged", false, "Abilities with enrage can be reused.");
		SetUpPassive("Enrage Bane", false, "Extra damage to enraged enemies.");
		SetUpPassive("Auto-Rebirth", false, "Start battle with rebirth effect.");
		SetUpPassive("Hurt Up", false, "Increased damage when user is not at Max HP.");
		SetUpPassive("Critical Up", false, "Increased damage when user is under half Max HP.");
		SetUpPassive("Damage Up", false, "Deal increased damage.");
		SetUpPassive("LV Defense", false, "Defense values increase as user's LV increases.");
		SetUpPassive("Unbreakable", false, "Take less damage from piercing attacks.");
		SetUpPassive("Hack Magic", false, "Sparke-based abilities may use hackitude instead.");
		SetUpPassive("Greed", false, "Gain 10% more money from battle.");
		SetUpPassive("Poised", false, "Deal additional damage on turn 1.");
		SetUpPassive("Corrupted", false, "Lowered stats.");
		SetUpPassive("Ailment Bane", false, "Deal additional damage if enemy has an ailment.");
		SetUpPassive("Speed Up", false, "Increased speed in combat.");
		SetUpPassive("Hyper Ailment", false, "Ailments are easier to inflict while in Hyper mode.");
		SetUpPassive("Blade Buff", false, "Deal a little extra damage for each active blade buff.");
		SetUpPassive("Blade Refresh", false, "Blade buff durations are refreshed when a blade ability is used.");
		SetUpPassive("Powers Combine", false, "Damage increased if all allies are alive.");
		SetUpPassive("Party Heal", false, "All ally heal abilities restore more HP.");
		SetUpPassive("Enviro", false, "Enviro-hack abilities are more effective.");
		SetUpPassive("Cool Stats", false, "Increases hackitude and cunning stats.");
		SetUpPassive("Add Disarm", false, "Attacks may inflict disarm.");
		SetUpPassive("Earth Up", false, "Increases earth damage and resistance.");
		SetUpPassive("Adjustable", false, "Adjust Tie can be reused and gives more style.");
		SetUpPassive("Phowned", false, "Microphowned is more effective.");
		SetUpPassive("Charming", false, "May randomly charm enemies.");
		SetUpPassive("Surprise", false, "Gain extra style when you gain an extra turn.");
		SetUpPassive("Safe", false, "Start battle with Defense Stance effect.");
		SetUpPassive("Karma", false, "Abilities that protect allies also restore HP.");
		SetUpPassive("Style Regen", false, "Regenerate HP based on current style.");
		SetUpPassive("Berserk", false, "Lose control. Deal more damage.");
		SetUpPassive("Kamikaze", false, "Self-Destruct has Burst.");
		SetUpPassive("Balance", false, "Increases hackitude and sparke stats.");
		SetUpPassive("Poet", false, "Crescendo and Cacophony have Burst.");
		SetUpPassive("Offering", false, "Share Life targets all allies for less HP.");
		SetUpPassive("Bard", false, "Songs never end.");
		SetUpPassive("Shrug Off", false, "No style penalty when desperate.");
		SetUpPassive("Elements", false, "Using elemental attacks also increases that elemental defense.");
		SetUpPassive("Organ Bane", false, "Deal extra damage to organic enemies.");
		SetUpPassive("Bully", false, "Hitting weaknesses deals bonus damage.");
		SetUpPassive("Auto-Chemist", false, "Start battle with Alchemize effect.");
		SetUpPassive("Arresting", false, "Arrest can be reused.");
		SetUpPassive("Deadly", false, "Mortify is more powerful.");
		// Flexible is the last passive added, at row 137. Every later row keeps the empty name
		// from Reset, so SearchForPassiveInfo given an empty string returns 999.
		SetUpPassive("Flexible", false, "Spirit Walk is reusable.");
	}
	/// <summary>
	/// Appends every equipment row in call order, so Cross-Bo is row 0 and Plasma Field row 1, and
	/// those row numbers are what FindEquip returns. The SetUpEquip overload is chosen only by the
	/// argument count. The trailing name/value pairs land in effect columns 0 to 4, and a final
	/// lone string becomes the program-set name.
	/// </summary>
	private void InitializeEquip()
	{
		// Twelve arguments select the four-effect overload, so the Weapon pair goes to column 3
		// with value 135, and CheckHasValue("Cross-Bo", "Weapon") returns 135. Fire Element is
		// stored with 0, so CheckHasValue cannot tell it apart from an absent effect, while
		// SearchForPassive returns 0 for it and -1 for a name not on the row.
		SetUpEquip("Cross-Bo", "Alyssa Weapon", "A good beginner weapon.", 50, "Fire Element", 0, "Tech Atk", 10, "Ph.Def", 35, "Weapon", 135);
		// Fifteen arguments select the five-effect overload that takes a program. Def 155 lands in
		// column 3, MDef 223 in column 4, and EquipProgramSet becomes Plasma Field, which
		// FindProgramList resolves to program row 0.
		SetUpEquip("Plasma Field", "Shield", "Basic agent protective unit.", 70, "Fire Resist", 50, "Anti-Poison", 100, string.Empty, 0, "Def", 155, "MDef", 223, "Plasma Field");
		// Ten arguments select the protected three-effect overload. Columns 3 and 4 keep the empty
		// names and zeros from Reset, and EquipProgramSet stays empty.
		SetUpEquip("Leather Satchel", "Alyssa Accessory", "Bigger than it appears.", 100, "Item Up", 0, string.Empty, 0, string.Empty, 0);
		// HP Love and Corruption have no entry in the passive table, so SearchForPassiveInfo
		// returns -1 for them, while CheckHasValue still finds them on this row with value 0.
		SetUpEquip("Cthulhu", "Support", "Forced to help out.", 0, "HP Love", 0, "Corruption", 0, string.Empty, 0);
		SetUpEquip("Another Bo", "Alyssa Weapon", "It's another weapon for Alyssa.", 80, "Dark Element", 0, string.Empty, 0, string.Empty, 0, "Weapon", 156);
		// Points at the Plasma Field 2 list, program row 1, so HowManyPrograms("Another Shield")
		// returns 4.
		SetUpEquip("Another Shield", "Shield", "Not actually in the game.", 70, "Ice Resist", 50, string.Empty, 0, string.Empty, 0, "Def", 255, "MDef", 87, "Plasma Field 2");
		// A weapon with no passives. Columns 0 to 2 are empty, so HowManyPassive returns 0 even
		// though Weapon is stored in column 3.
		SetUpEquip("Steel Striker", "Alyssa Weapon", "A good beginner weapon.", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 22);
		SetUpEquip("Humitama", "Chahn Weapon", "Simple but possesses great mystical power.", 12, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 24);
		SetUpEquip("Retropad", "Dave Weapon", "Comes pre-installed with all the best games from your youth.", 14, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 20);
		SetUpEquip("Hypepad", "Dave Weapon", "Lives up to the hype.", 68, "Hyper Program", 50, string.Empty, 0, string.Empty, 0, "Weapon", 28);
		SetUpEquip("Reinforced Rod", "Alyssa Weapon", "Reinforced with superior spacium.", 25, "Stats", 3, string.Empty, 0, string.Empty, 0, "Weapon", 28);
		SetUpEquip("Stun Baton", "Alyssa Weapon", "Take care while handling to avoid injury.", 10, "Bash Stun", 1, string.Empty, 0, string.Empty, 0, "Weapon", 37);
		SetUpEquip("Speed Stick", "Alyssa Weapon", "An elegant weapon for a more civilized spy.", 10, "Style", 20, "Start Hyper", 1, string.Empty, 0, "Weapon", 52);
		SetUpEquip("Makeshift Bo", "Alyssa Weapon", "Not pretty but still deals a solid blow.", 80, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 58);
		SetUpEquip("Aqua Basher", "Alyssa Weapon", "Smells like a sea breeze.", 2600, "Water Up", 50, "Sparke", 5, string.Empty, 0, "Weapon", 80);
		SetUpEquip("Shield Staff", "Alyssa Weapon", "Deflects even the deadliest attacks.", 5300, "Stats", 5, "Defend", 20, string.Empty, 0, "Weapon", 111);
		SetUpEquip("Power Bo", "Alyssa Weapon", "It's so bad, it's badical.", 18000, "Hackitude", 10, string.Empty, 0, string.Empty, 0, "Weapon", 141);
		SetUpEquip("Aqua Bash DX", "Alyssa Weapon", "Harness the power of both a kid AND a squid.", 24500, "Add Water", 1, string.Empty, 0, string.Empty, 0, "Weapon", 157);
		SetUpEquip("Titan Crush", "Alyssa Weapon", "Much heavier than it looks.", 10, "Physique", 10, "HP", 20, string.Empty, 0, "Weapon", 186);
		SetUpEquip("Safety Bo", "Alyssa Weapon", "Protects its wielder, no matter what.", 40000, "Auto-Revive", 1, string.Empty, 0, string.Empty, 0, "Weapon", 218);
		SetUpEquip("Support Stick", "Alyssa Weapon", "Raises spirits just from its presence.", 10, "Inspire All", 1, string.Empty, 0, string.Empty, 0, "Weapon", 227);
		SetUpEquip("Shining Staff", "Alyssa Weapon", "Glows in the dark. Horrible for stealth missions.", 90000, "Solidarity", 15, string.Empty, 0, string.Empty, 0, "Weapon", 239);
		SetUpEquip("Heroine Bo", "Alyssa Weapon", "Made from cosmic star dust.", 10, "Style", 200, string.Empty, 0, string.Empty, 0, "Weapon", 247);
		// Three passives plus Weapon still make twelve arguments, so this uses the same
		// four-effect overload as Cross-Bo, and HowManyPassive gives 3.
		SetUpEquip("Excalibo", "Alyssa Weapon", "A legendary weapon from ancient times.", 10, "Stats", 10, "Immunity", 1, "Hyper Up", 25, "Weapon", 255);
		SetUpEquip("Stylitama", "Chahn Weapon", "Cute yet sophisticated.", 40, "Momentum", 10, string.Empty, 0, string.Empty, 0, "Weapon", 30);
		SetUpEquip("Focitama", "Chahn Weapon", "Gaze into the magatama and unlock your potential.", 10, "Auto-Focus", 1, string.Empty, 0, string.Empty, 0, "Weapon", 49);
		SetUpEquip("Poistama", "Chahn Weapon", "Unpleasant to the touch.", 357, "Poison Bane", 50, string.Empty, 0, string.Empty, 0, "Weapon", 61);
		SetUpEquip("Healtama", "Chahn Weapon", "Radiates warmth in all directions.", 10, "Heal Up", 50, string.Empty, 0, string.Empty, 0, "Weapon", 92);
		SetUpEquip("Protama", "Chahn Weapon", "For the professional gunmancer.", 10, "Defend", 15, string.Empty, 0, string.Empty, 0, "Weapon", 114);
		SetUpEquip("Sparktama", "Chahn Weapon", "Makes you feel all charged up.", 20000, "Sparke", 10, "Cunning", 5, string.Empty, 0, "Weapon", 132);
		SetUpEquip("Hacktama", "Chahn Weapon", "Programmable.", 27400, "Hackitude", 10, "Robot Bane", 50, string.Empty, 0, "Weapon", 168);
		SetUpEquip("Blazetama", "Chahn Weapon", "The fury of suns trapped in a small bead.", 37600, "Fire Up", 50, "Physique", 10, string.Empty, 0, "Weapon", 205);
		SetUpEquip("Regentama", "Chahn Weapon", "Reverses small wounds as if by magic.", 75000, "Party Regen", 25, "Stats", 5, string.Empty, 0, "Weapon", 247);
		SetUpEquip("Legentama", "Chahn Weapon", "The magatama to end all magatama.", 10, "Gunslinger", 5, "Unleashed", 1, "Sparke", 10, "Weapon", 255);
		SetUpEquip("Notepad", "Dave Weapon", "Highly advanced despite the name.", 34, "Cunning", 5, string.Empty, 0, string.Empty, 0, "Weapon", 26);
		SetUpEquip("Shockpad", "Dave Weapon", "Be sure to use gloves.", 520, "Zapper", 1, "Hackitude", 3, string.Empty, 0, "Weapon", 48);
		SetUpEquip("Lovepad", "Dave Weapon", "Can love bloom on a digital device?", 1100, "Charm Up", 50, string.Empty, 0, string.Empty, 0, "Weapon", 67);
		SetUpEquip("Shieldpad", "Dave Weapon", "Doubles as a good old fashioned shield.", 5700, "Absorb", 80, "Grinder", 50, string.Empty, 0, "Weapon", 102);
		SetUpEquip("Stunpad", "Dave Weapon", "Takes your breath away.", 31000, "Stun Up", 50, "Hackitude", 5, string.Empty, 0, "Weapon", 150);
		SetUpEquip("Robo Wrecker", "Dave Weapon", "Fight electronics with electronics!", 33000, "Robot Bane", 50, string.Empty, 0, string.Empty, 0, "Weapon", 193);
		SetUpEquip("Cheatpad", "Dave Weapon", "Cheating reality one hack at a time.", 90000, "Hackitude", 10, "Cunning", 10, string.Empty, 0, "Weapon", 225);
		SetUpEquip("Pwnpad", "Dave Weapon", "Now you're fighting with power!", 10, "Auto-pwn", 1, "Immunity", 1, "Rust Up", 50, "Weapon", 248);
		SetUpEquip("Punch Fists", "Sue Weapon", "Fists are for punching.", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 52);
		SetUpEquip("Brass Knuckles", "Sue Weapon", "Outlawed in the greater Zevanii nebula.", 950, "Physique", 5, string.Empty, 0, string.Empty, 0, "Weapon", 69);
		SetUpEquip("Gold Fists", "Sue Weapon", "Actually only gold-plated.", 3400, "HP", 25, "Cunning", 5, string.Empty, 0, "Weapon", 104);
		SetUpEquip("Sonic Knuckles", "Sue Weapon", "Gotta punch fast.", 32000, "Hyperspeed", 1, string.Empty, 0, string.Empty, 0, "Weapon", 132);
		SetUpEquip("Despair Fists", "Sue Weapon", "These fists scream with angsty anguish.", 21000, "Revenge", 33, string.Empty, 0, string.Empty, 0, "Weapon", 165);
		SetUpEquip("Agent Fists", "Sue Weapon", "The suave and sophisticated choice in punching.", 34000, "Sparke", 20, "Hackitude", 15, string.Empty, 0, "Weapon", 204);
		SetUpEquip("Flow Fists", "Sue Weapon", "Punch with the speed of a thousand hummingbirds.", 10, "Charge Up", 50, string.Empty, 0, string.Empty, 0, "Weapon", 238);
		SetUpEquip("Platinum Fists", "Sue Weapon", "Over 1 million baddies punched.", 10, "Style Break", 120, "Style", 25, "Physique", 15, "Weapon", 255);
		SetUpEquip("Laser Knives", "Lauren Weapon", "They're laser knives. Get the point?", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 57);
		SetUpEquip("Fancy Cutlery", "Lauren Weapon", "As seen on space TV!", 1400, "Sparke", 5, "Cunning", 5, string.Empty, 0, "Weapon", 74);
		SetUpEquip("Venom Blades", "Lauren Weapon", "Made from granite snake corpses.", 3800, "Poison Up", 50, string.Empty, 0, string.Empty, 0, "Weapon", 98);
		SetUpEquip("Stylin' Slashers", "Lauren Weapon", "Slice up your foes in style!", 10, "Style", 25, string.Empty, 0, string.Empty, 0, "Weapon", 125);
		SetUpEquip("Sonic Skewers", "Lauren Weapon", "Actually lighter than carrying nothing.", 28000, "Wind Up", 50, "Stun Up", 50, string.Empty, 0, "Weapon", 131);
		SetUpEquip("Huge Knives", "Lauren Weapon", "Twice the size and triple the sharpness.", 23300, "Physique", 15, string.Empty, 0, string.Empty, 0, "Weapon", 166);
		SetUpEquip("Blood Shank", "Lauren Weapon", "Desperate times call for desperate weapons.", 37000, "Desperate", 33, "Immunity", 1, string.Empty, 0, "Weapon", 205);
		SetUpEquip("Siren's Edge", "Lauren Weapon", "Resist the call.", 120000, "Siren", 25, "Cunning", 10, string.Empty, 0, "Weapon", 255);
		SetUpEquip("Shotblaster", "Finn Weapon", "Like a shotgun but better.", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 58);
		SetUpEquip("Solid Shot", "Finn Weapon", "The gun is solid. Your enemies won't be.", 1300, "HP", 20, string.Empty, 0, string.Empty, 0, "Weapon", 72);
		SetUpEquip("Equalizer", "Finn Weapon", "Death makes equals of us all.", 10, "Max Damage", 20, string.Empty, 0, string.Empty, 0, "Weapon", 108);
		SetUpEquip("Flog Cannon", "Finn Weapon", "Has a recoil problem.", 10, "Taunt", 100, "Pinata", 5, string.Empty, 0, "Weapon", 130);
		SetUpEquip("Big Gun", "Finn Weapon", "A real gun for a real man.", 4400, "Physique", 10, string.Empty, 0, string.Empty, 0, "Weapon", 106);
		SetUpEquip("Shield Shot", "Finn Weapon", "Protects while it maims.", 28500, "Absorb", 100, string.Empty, 0, string.Empty, 0, "Weapon", 150);
		SetUpEquip("Last Resort", "Finn Weapon", "In case of emergency, throw gun at target.", 31500, "Desperate", 100, string.Empty, 0, string.Empty, 0, "Weapon", 192);
		SetUpEquip("Flamethrower", "Finn Weapon", "Both throws and absorbs flame.", 10, "Fire Up", 50, "Anti-Elem", 25, string.Empty, 0, "Weapon", 255);
		SetUpEquip("Super Gun", "Finn Weapon", "Even comes with a nifty scope.", 130000, "HP", 60, "Disarming", 50, string.Empty, 0, "Weapon", 244);
		SetUpEquip("Beaker", "Arete Weapon", "Failed science experiment turned deadly weapon.", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 80);
		SetUpEquip("Vial", "Arete Weapon", "Drink the tears of your enemies.", 3200, "Hackitude", 5, string.Empty, 0, string.Empty, 0, "Weapon", 110);
		SetUpEquip("Flask", "Arete Weapon", "Chilled for your enjoyment.", 10, "Ice Up", 50, "Robot Bane", 50, string.Empty, 0, "Weapon", 152);
		SetUpEquip("Decanter", "Arete Weapon", "You can't spell \"death\" without \"de.\"", 10, "Hackitude", 10, "Cunning", 10, string.Empty, 0, "Weapon", 197);
		SetUpEquip("Carafe", "Arete Weapon", "Chemical mastery awaits.", 10, "Auto-Chemist", 1, "Item Up", 25, "Ailment Up", 25, "Weapon", 232);
		SetUpEquip("Phial", "Arete Weapon", "It begins with \"Ph\" so you know it's quality.", 10, "Auto-Debug", 1, "Droid Up", 50, "Hackitude", 15, "Weapon", 255);
		SetUpEquip("Robo Boots", "Clarke Weapon", "Go! Go! Robo Kick!", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 106);
		SetUpEquip("Cowboy Boots", "Clarke Weapon", "Don't let your robots install cowboy.exe.", 22000, "Style", 25, string.Empty, 0, string.Empty, 0, "Weapon", 118);
		SetUpEquip("Space Boots", "Clarke Weapon", "Quite roomy. Practically spacious.", 25600, "Regen HP", 25, string.Empty, 0, string.Empty, 0, "Weapon", 157);
		SetUpEquip("Bird Boots", "Clarke Weapon", "Wearing bird boots does not make you a bird.", 10, "Speed Up", 10, string.Empty, 0, string.Empty, 0, "Weapon", 176);
		SetUpEquip("Laser Boots", "Clarke Weapon", "Great fun at parties until somebody loses a face.", 33333, "Electric Up", 50, string.Empty, 0, string.Empty, 0, "Weapon", 206);
		SetUpEquip("Dancing Boots", "Clarke Weapon", "Dancing robot! Feel the beat of the Central Processing Unit!", 10, "Style", 25, "Speed Up", 10, string.Empty, 0, "Weapon", 237);
		SetUpEquip("Star Boots", "Clarke Weapon", "Can make anyone feel like a star on the dance floor.", 110000, "Auto-Save", 1, "Auto-Morte", 1, "Stats", 10, "Weapon", 255);
		SetUpEquip("ZXDY-50", "Psybe Weapon", "The original cyber-insect firmware.", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 150);
		SetUpEquip("ZXDY-100", "Psybe Weapon", "Comes with an integrated sound card.", 22800, "Song Up", 25, string.Empty, 0, string.Empty, 0, "Weapon", 158);
		SetUpEquip("ZXDY-200", "Psybe Weapon", "Lightning fast reboot times.", 10, "Screamer", 1, string.Empty, 0, string.Empty, 0, "Weapon", 218);
		SetUpEquip("ZXDY-200NT", "Psybe Weapon", "Stable until it isn't.", 31000, "Absorb", 150, string.Empty, 0, string.Empty, 0, "Weapon", 214);
		SetUpEquip("ZXDY-300", "Psybe Weapon", "Good, no-nonsense operating system.", 80000, "Hackitude", 15, "Sparke", 15, string.Empty, 0, "Weapon", 248);
		SetUpEquip("ZXDZ-1", "Psybe Weapon", "Still stuck in beta but shows promise.", 10, "Heal Up", 35, "Song Up", 25, string.Empty, 0, "Weapon", 200);
		SetUpEquip("Gumshoe Gun", "Orson Weapon", "Makes the world feel just a little more sepia-toned.", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 158);
		SetUpEquip("Sleuth Pistol", "Orson Weapon", "Comes with the best silencer in the universe.", 10, "Sleuth", 1, string.Empty, 0, string.Empty, 0, "Weapon", 180);
		SetUpEquip("Trusty Revolver", "Orson Weapon", "Dependable. Russian roulette discouraged.", 10, "Sparke", 15, string.Empty, 0, string.Empty, 0, "Weapon", 210);
		SetUpEquip("Ghastly Gun", "Orson Weapon", "Infused with power from beyond the grave.", 27900, "Astral Bane", 40, "Cursed", 50, string.Empty, 0, "Weapon", 206);
		SetUpEquip("Corpse Maker", "Orson Weapon", "When you can't find any good ghosts, make your own.", 90000, "Auto-Chant", 0, string.Empty, 0, string.Empty, 0, "Weapon", 249);
		SetUpEquip("Decimator", "Orson Weapon", "Destroyer of worlds.", 140000, "Wind Up", 33, "Fire Up", 33, "Ice Up", 33, "Weapon", 255);
		SetUpEquip("Sharp Claw", "Zxorv Weapon", "Not dull. Not even a little.", 10, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Weapon", 82);
		SetUpEquip("Razor Claw", "Zxorv Weapon", "Artisanally crafted for maximum killosity.", 10, "Physique", 10, string.Empty, 0, string.Empty, 0, "Weapon", 212);
		SetUpEquip("Clawinator", "Zxorv Weapon", "Instructions: Kill.", 15000, "Enrage Bane", 25, string.Empty, 0, string.Empty, 0, "Weapon", 222);
		SetUpEquip("Paw Claws", "Zxorv Weapon", "That doesn't look so dangero... no! Bad kitty! My spleen!", 10, "Auto-Revive", 1, string.Empty, 0, string.Empty, 0, "Weapon", 234);
		SetUpEquip("Tri-Slasher", "Zxorv Weapon", "Three blades for triple the fun.", 10, "Desperate", 100, string.Empty, 0, string.Empty, 0, "Weapon", 251);
		SetUpEquip("Heart Ripper", "Zxorv Weapon", "Can rip out other body parts, not just hearts.", 10, "Damage Up", 30, string.Empty, 0, string.Empty, 0, "Weapon", 255);
		// From here on, the shield rows pass three effect pairs plus Def and MDef and a
		// program-set name. That final string must match a ProgramListName exactly, including
		// case, or FindProgramList falls back to row 0.
		SetUpEquip("Adventurer", "Shield", "An ideal shield for the self-sufficient agent.", 1, "Heal Up", 35, string.Empty, 0, string.Empty, 0, "Def", 10, "MDef", 10, "Adventurer");
		SetUpEquip("Absorb", "Shield", "A durable yet inexpensive shield.", 1, "Absorb", 15, string.Empty, 0, string.Empty, 0, "Def", 15, "MDef", 19, "Absorb");
		SetUpEquip("Dark", "Shield", "Dark powers await those who unlock its true potential.", 1, "Program Up", 35, string.Empty, 0, string.Empty, 0, "Def", 13, "MDef", 13, "Dark");
		SetUpEquip("Heroine", "Alyssa Shield", "Experimental shield bursting with power.", 1, "LV Defense", 0, "Stats", 5, string.Empty, 0, "Def", 6, "MDef", 6, "Heroine");
		SetUpEquip("Chemist", "Shield", "May cause hideous mutations.", 50, "Item Up", 25, "Cunning", 5, string.Empty, 0, "Def", 22, "MDef", 17, "Chemist");
		SetUpEquip("Beast", "Shield", "Unleash the beast.", 1, "Physique", 5, string.Empty, 0, string.Empty, 0, "Def", 37, "MDef", 21, "Beast");
		SetUpEquip("Protector", "Shield", "The name may be redundant.", 1, "HP", 10, "Taunt", 100, string.Empty, 0, "Def", 48, "MDef", 38, "Protector");
		// The equipment name is TechnoMage but the program-set name is Technomage. Only the latter
		// is compared with ProgramListName, and it matches the Technomage list row exactly.
		SetUpEquip("TechnoMage", "Shield", "Hack the occult. Hack everything.", 1000, "Hack Magic", 1, string.Empty, 0, string.Empty, 0, "Def", 38, "MDef", 48, "Technomage");
		SetUpEquip("Song", "Shield", "Makes you want to start humming.", 1, "Regen HP", 10, string.Empty, 0, string.Empty, 0, "Def", 55, "MDef", 50, "Song");
		SetUpEquip("Void", "Shield", "Contains a swirling vortex of dark matter.", 1, "Hackitude", 10, string.Empty, 0, string.Empty, 0, "Def", 55, "MDef", 50, "Void");
		SetUpEquip("Mercenary", "Shield", "Greed is good.", 1, "Greed", 10, string.Empty, 0, string.Empty, 0, "Def", 78, "MDef", 78, "Mercenary");
		SetUpEquip("Steel", "Shield", "Fight technology with technology.", 4500, "Robot Bane", 25, string.Empty, 0, string.Empty, 0, "Def", 75, "MDef", 45, "Steel");
		SetUpEquip("Rebel", "Shield", "Fight the good fight.", 3000, "Poised", 50, string.Empty, 0, string.Empty, 0, "Def", 62, "MDef", 62, "Rebel");
		SetUpEquip("Insight", "Shield", "Bestows wisdom upon the wearer.", 1, "Style", 10, string.Empty, 0, string.Empty, 0, "Def", 65, "MDef", 70, "Insight");
		SetUpEquip("Sea", "Shield", "Changes shape with the tides.", 1, "Water Up", 50, string.Empty, 0, string.Empty, 0, "Def", 75, "MDef", 80, "Sea");
		SetUpEquip("Sheriff", "Shield", "Face the Wild West of Space in style.", 6500, "Cunning", 5, string.Empty, 0, string.Empty, 0, "Def", 98, "MDef", 88, "Sheriff");
		SetUpEquip("Groove", "Shield", "Let's Dance!", 1, "Style", 25, string.Empty, 0, string.Empty, 0, "Def", 87, "MDef", 87, "Groove");
		// Immunity is stored with 0 here but with 1 on Excalibo. CheckHasValue returns 0 for this
		// row and 0 for a row without Immunity, whereas SearchForPassive returns 0 and -1
		// respectively.
		SetUpEquip("Zombie", "Shield", "Don't lose your head.", 1, "Immunity", 0, "Physique", 10, string.Empty, 0, "Def", 142, "MDef", 52, "Zombie");
		SetUpEquip("Luck", "Shield", "Four-leaf clover edition.", 1, "Cunning", 10, string.Empty, 0, string.Empty, 0, "Def", 100, "MDef", 120, "Luck");
		SetUpEquip("Ruin", "Shield", "Somewhere, a ghost is searching for this.", 1, "Ailment Bane", 25, string.Empty, 0, string.Empty, 0, "Def", 127, "MDef", 127, "Ruin");
		SetUpEquip("Ghost", "Shield", "It's downright spooky how good this shield is.", 1, "Astral Bane", 25, string.Empty, 0, string.Empty, 0, "Def", 135, "MDef", 145, "Ghost");
		SetUpEquip("Life", "Shield", "Better than a first aid kit.", 1, "HP", 20, "Heal Up", 25, "Sparke", 10, "Def", 141, "MDef", 141, "Life");
		SetUpEquip("Spark", "Shield", "Zapow!", 1, "Electric Up", 50, string.Empty, 0, string.Empty, 0, "Def", 176, "MDef", 180, "Spark");
		SetUpEquip("Trickster", "Shield", "Easy to misplace when unequipped.", 60000, "Speed Up", 10, string.Empty, 0, string.Empty, 0, "Def", 185, "MDef", 195, "Trickster");
		SetUpEquip("Titan", "Shield", "The strength of giants trapped in a tiny device.", 90000, "Physique", 20, string.Empty, 0, string.Empty, 0, "Def", 205, "MDef", 205, "Titan");
		SetUpEquip("Gold", "Shield", "Every penny matters.", 150000, "HP", 40, string.Empty, 0, string.Empty, 0, "Def", 220, "MDef", 220, "Gold");
		SetUpEquip("Gamer", "Shield", "You think this is a game?", 1, "Hackitude", 20, "Robot Bane", 25, string.Empty, 0, "Def", 212, "MDef", 232, "Gamer");
		SetUpEquip("Cosmo", "Shield", "Forged from the very fabric of existence.", 1, "Sparke", 20, string.Empty, 0, string.Empty, 0, "Def", 230, "MDef", 210, "Cosmo");
		SetUpEquip("Spellblade", "Shield", "Mind and muscle united.", 1, "Stats", 5, string.Empty, 0, string.Empty, 0, "Def", 240, "MDef", 240, "Spellblade");
		SetUpEquip("Eternity", "Shield", "Stare into eternity.", 1, "Stats", 20, string.Empty, 0, string.Empty, 0, "Def", 225, "MDef", 225, "Eternity");
		// None passes an empty program-set name. HowManyPrograms("None") therefore looks up an
		// empty list name, FindProgramList returns the last unused row, 99, and since all its
		// slots are empty the count is 0.
		SetUpEquip("None", "Shield", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, "Def", 1, "MDef", 1, string.Empty);
		// The accessory rows from here on use the ten-argument overload, so each carries at most
		// three effects and no program set.
		SetUpEquip("Stealth Satchel", "Alyssa Accessory", "Difficult to see unless stared at.", 100, "Cunning", 3, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Aqua Satchel", "Alyssa Accessory", "A wet exterior hides a surprisingly dry interior.", 100, "Water Up", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Bright Headband", "Chahn Accessory", "Colorful AND useful!", 100, "Sparke", 3, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Sleek Specs", "Dave Accessory", "Pretty neat. Even better than a digital watch.", 100, "Hackitude", 3, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Friend Satchel", "Alyssa Accessory", "Decorated with hearts and flowers.", 100, "Teamwork", 35, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Leader Satchel", "Alyssa Accessory", "This satchel means business.", 100, "Powers Combine", 20, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Lovecraft Satchel", "Alyssa Accessory", "Ph'nglui mglw'nafh Cthulhu R'lyeh wgah'nagl fhtagn.", 100, "Stats", 20, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Shield Headband", "Chahn Accessory", "Protects your hair from any attack.", 100, "Defend", 15, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Ghost Headband", "Chahn Accessory", "Flickers in and out of reality.", 100, "Astral Bane", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Gold Headband", "Chahn Accessory", "One could say it's a tiara.", 100, "Party Heal", 25, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Eco Specs", "Dave Accessory", "Made from recycled hipsters.", 100, "Enviro", 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Hacker Specs", "Dave Accessory", "Jump into the butter zone.", 100, "Hacker", 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Supreme Specs", "Dave Accessory", "Too cool.", 100, "Cunning", 20, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Dad Tie", "Sue Accessory", "A common Father's Day gift.", 100, "Physique", 3, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Flag Tie", "Sue Accessory", "Show your patriotism.", 100, "Add Disarm", 1, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Black Tie", "Sue Accessory", "Feel at ease at the most exclusive events.", 100, "Earth Up", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Pro Tie", "Sue Accessory", "For the consummate professional.", 100, "Adjustable", 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Standard Mic", "Lauren Accessory", "Sold at every Ansible Hut.", 100, "Phowned", 25, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Cutesy Mic", "Lauren Accessory", "Was once owned by a pop star.", 100, "Charm Up", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Megaphone", "Lauren Accessory", "Loud. Very loud. Ear-shatteringly so.", 100, "Poison Up", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Groovy Mic", "Lauren Accessory", "Makes everyone groovy, not just Mike.", 100, "Style", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Recruit Badge", "Finn Accessory", "Thick enough to block most bullets.", 100, "HP", 20, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Veteran Badge", "Finn Accessory", "Smells funny.", 100, "Taunt", 100, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Captain Badge", "Finn Accessory", "The title is merely honorary.", 100, "Safe", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Sheriff Badge", "Finn Accessory", "This gold star gives light to the darkness.", 100, "Arresting", 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Rebel Belt", "Arete Accessory", "Show off your rebellious side.", 100, "Hackitude", 5, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Utility Belt", "Arete Accessory", "Secret compartments for everything.", 100, "Item Up", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("EMP Belt", "Arete Accessory", "Pulsates periodically.", 100, "Robot Bane", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Champion Belt", "Arete Accessory", "Given to the most elite.", 100, "Hackitude", 20, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Suave Stache", "Clarke Accessory", "Feel like a movie star.", 100, "Style", 25, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Bushy Stache", "Clarke Accessory", "Truly voluminous.", 100, "Style Regen", 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Crazy Stache", "Clarke Accessory", "Aren't we all just a little bit crazy?", 100, "Kamikaze", 10, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Maniac Stache", "Clarke Accessory", "Unstable.", 100, "Deadly", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Forgotten Lore", "Psybe Accessory", "A quaint and curious volume.", 100, "Sparke", 10, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Book of Poems", "Psybe Accessory", "Scimerex poetry is an acquired taste.", 100, "Poet", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Forbidden Lore", "Psybe Accessory", "Banned from most public libraries.", 100, "Offering", 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Ancient Lore", "Psybe Accessory", "Almost as good as having a second tongue.", 100, "Bard", 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Leather Holster", "Orson Accessory", "Made of real synthetic leather.", 100, "Sparke", 10, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Rock Holster", "Orson Accessory", "Made from rock. Not for rock holding.", 100, "Shrug Off", 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Flexible Holster", "Orson Accessory", "Morphs to fit any gun.", 100, "Flexible", 1, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Crystal Holster", "Orson Accessory", "Uncomfortable. Looks great though.", 100, "Hyperspeed", 1, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Nice Cape", "Zxorv Accessory", "It's a very nice cape.", 100, "Physique", 10, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Bloody Cape", "Zxorv Accessory", "A momento of past victories.", 100, "Organ Bane", 50, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Fur Cape", "Zxorv Accessory", "Warm and toasty for those long nights.", 100, "Ice Up", 60, string.Empty, 0, string.Empty, 0);
		// Superior Cape is the last equipment row, index 173. Rows 174 onward keep empty names, so
		// FindEquip given an empty string returns 299, the top of its search range.
		SetUpEquip("Superior Cape", "Zxorv Accessory", "As far as capes go, this is the smuggest.", 100, "Bully", 50, string.Empty, 0, string.Empty, 0);
		// NextProg advanced progcurrent once for every equipment row that named a program set, so
		// it is rewound here. Program rows are then numbered purely by SetUpProg call order,
		// independent of the equipment order above.
		progcurrent = 0;
		// Six programs select the full overload. All six names are non-empty, so HowManyPrograms
		// gives 6 for this row 0.
		SetUpProg("Plasma Field", "Inspire", "Placeholder", 5, "Inspire", "Placeholder", 10, "Inspire", "Placeholder", 15, "Bash", "Placeholder", 20, "Bash", "Placeholder", 25, "Bash", "Placeholder", 30);
		// Six programs are passed again, but the last two names are empty. HowManyPrograms
		// therefore counts 4, while ProgramReq still stores 25 and 30 in those slots.
		SetUpProg("Plasma Field 2", "Brace Yourself", "Defend from attacks.", 5, "Regen I", "Regenerate 5% HP each turn.", 10, "Nano-Repair", "Rapidly heals allies.", 15, "Plasma Burst", "A powerful non-elemental attack.", 20, string.Empty, string.Empty, 25, string.Empty, string.Empty, 30);
		// Three programs select the three-slot overload, which writes empty names and 0
		// requirements into slots 3 to 5. HowManyPrograms("Adventurer") follows the equipment name
		// to its row, the row to its set name Adventurer, and the set name to list row 2, and
		// returns 3.
		SetUpProg("Adventurer", "Breather", "Defend. Heals user.", 10, "Heal Wave", "Restore HP (Party).", 28, "Revive", "Restore HP to defeated ally.", 56);
		SetUpProg("Absorb", "Absorb Shield", "Reduces damage from next attack (Ally).", 10, "Absorb Wall", "Reduces damage from next attack (Party).", 32);
		SetUpProg("Dark", "Void Bullet", "Pierce damage (One).", 20, "Void Blast", "Pierce damage (One).", 40, "Void Wave", "Pierce damage (All).", 60);
		// A single program selects the one-slot overload, which clears slots 1 to 5 itself rather
		// than relying on Reset.
		SetUpProg("Heroine", "Teamwork", "Unite abilities with other party members.", 10);
		SetUpProg("Chemist", "Alchemize", "Doubles power of next item used.", 17);
		SetUpProg("Beast", "Murder", "Insta-kill if enemy's HP is low.", 20);
		SetUpProg("Protector", "Hide", "Less chance of being targeted.", 5, "Solid Stance", "Defense Up.", 10, "Block", "Strong defend.", 15);
		// Four programs select the four-slot overload, leaving slots 4 and 5 empty with 0
		// requirements.
		SetUpProg("Technomage", "Incinerate", "Fire damage.", 18, "Drench", "Water damage.", 25, "Lightning Bolt", "Elec damage.", 40, "Earthquake", "Earth damage (All).", 58);
		SetUpProg("Song", "Rebirth Song", "Party regen.", 8, "Pain Song", "Damage over time.", 16, "Purity Song", "Cures over time.", 22);
		SetUpProg("Void", "Black Hole", "Heavy pierce damage.", 80);
		SetUpProg("Mercenary", "Self-Motivate", "Boosts damage. Money penalty.", 15);
		SetUpProg("Steel", "Rust Wave", "Inflicts rust (All).", 40);
		SetUpProg("Rebel", "Molotov", "Fire damage.", 25, "Alliance", "Damage boost.", 50);
		SetUpProg("Insight", "Inspire", "Boosts damage.", 20, "Prepare", "Next move deals double damage.", 35, "Delegate", "Target gets extra turn.", 40);
		SetUpProg("Sea", "Cleanse", "Heal and cure.", 18, "Aqua Blade", "Adds water.", 24, "Sea Wall", "Elemental protection.", 46);
		SetUpProg("Sheriff", "Arrest", "Inflicts disarm and stun.", 10, "Deputize", "Charm and power up.", 15);
		SetUpProg("Groove", "Dance Party", "Increase style (All).", 32);
		SetUpProg("Zombie", "Braaaaains!", "Damage. Steal Sparke.", 2, "Plague", "Poison (Area)", 12);
		SetUpProg("Luck", "Surprise Stash", "Free Item Use.", 23, "RNG", "Random damage.", 30);
		SetUpProg("Ruin", "Snake Strike", "Damage and poison.", 10, "Corroding Bite", "Damage and rust.", 15, "Sealing Ritual", "Damage and curse.", 20);
		SetUpProg("Ghost", "Dark Mist", "Lowers ailment resist.", 32, "Boo!", "Guaranteed stun.", 48);
		SetUpProg("Life", "Share Life", "Give HP.", 18, "Regenerate", "Regen HP.", 38, "Heal Wave", "Heal (All).", 44);
		SetUpProg("Spark", "Zap", "Elec damage.", 35, "Lightning Bolt", "Elec damage.", 45, "Divine Bolt", "Elec damage.", 70);
		SetUpProg("Trickster", "Prank", "Inflict enrage.", 5, "Laugh", "Inflict vulnerable (All).", 25, "Swipe", "Damage. May regain items.", 35);
		SetUpProg("Titan", "Mega-Bash", "Damage and stun.", 20, "Crush", "Heavy damage.", 35);
		SetUpProg("Gold", "Gold Blast", "Damage. Costs money.", 45, "Gold Avalanche", "Damage (All). Costs money.", 80);
		SetUpProg("Gamer", "Patch", "Heal.", 20, "Cheat Code", "Damage up.", 46, "God Mode", "Stats up.", 75);
		SetUpProg("Cosmo", "Meteor", "Wind and fire damage.", 59, "Comet", "Wind and ice damage.", 79, "Black Hole", "Damage (Area).", 99);
		// Five programs select the five-slot overload, so slot 5 is left empty and HowManyPrograms
		// gives 5.
		SetUpProg("Spellblade", "Flame Blade", "Add fire.", 10, "Elec Blade", "Add elec.", 15, "Wind Blade", "Add wind.", 20, "Frozen Blade", "Add Ice.", 25, "Granite Blade", "Add Earth.", 30);
		// Eternity is the last list, row 31. Rows 32 to 99 keep the empty names from Reset.
		SetUpProg("Eternity", "Eternal Strike", "Damage and style.", 60, "Moebius Cycle", "Damage (All).", 109);
		// The passive table is built last. Its cursor is separate from current and progcurrent, so
		// this call leaves the equipment and program cursors where they are.
		InitializePassive();
	}
	/// <summary>
	/// Writes one program-list row at progcurrent: the list name, then six program names, six
	/// descriptions and six requirement numbers, each placed by column, and then advances
	/// progcurrent. Nothing checks the bound, so a row past 99 throws IndexOutOfRangeException.
	/// </summary>
	private void SetUpProg(string thelistname, string theprog0, string thedesc0, int theprog0req, string theprog1, string thedesc1, int theprog1req, string theprog2, string thedesc2, int theprog2req, string theprog3, string thedesc3, int theprog3req, string theprog4, string thedesc4, int theprog4req, string theprog5, string thedesc5, int theprog5req)
	{
		ProgramListName[progcurrent] = thelistname;
		ProgramList[progcurrent, 0] = theprog0;
		ProgramList[progcurrent, 1] = theprog1;
		ProgramList[progcurrent, 2] = theprog2;
		ProgramList[progcurrent, 3] = theprog3;
		ProgramList[progcurrent, 4] = theprog4;
		ProgramList[progcurrent, 5] = theprog5;
		ProgramDescription[progcurrent, 0] = thedesc0;
		ProgramDescription[progcurrent, 1] = thedesc1;
		ProgramDescription[progcurrent, 2] = thedesc2;
		ProgramDescription[progcurrent, 3] = thedesc3;
		ProgramDescription[progcurrent, 4] = thedesc4;
		ProgramDescription[progcurrent, 5] = thedesc5;
		ProgramReq[progcurrent, 0] = theprog0req;
		ProgramReq[progcurrent, 1] = theprog1req;
		ProgramReq[progcurrent, 2] = theprog2req;
		ProgramReq[progcurrent, 3] = theprog3req;
		ProgramReq[progcurrent, 4] = theprog4req;
		ProgramReq[progcurrent, 5] = theprog5req;
		progcurrent++;
	}
	/// <summary>
	/// Five-program form with the same layout. Slot 5 gets an empty name and description and a 0
	/// requirement.
	/// </summary>
	private void SetUpProg(string thelistname, string theprog0, string thedesc0, int theprog0req, string theprog1, string thedesc1, int theprog1req, string theprog2, string thedesc2, int theprog2req, string theprog3, string thedesc3, int theprog3req, string theprog4, string thedesc4, int theprog4req)
	{
		ProgramListName[progcurrent] = thelistname;
		ProgramList[progcurrent, 0] = theprog0;
		ProgramList[progcurrent, 1] = theprog1;
		ProgramList[progcurrent, 2] = theprog2;
		ProgramList[progcurrent, 3] = theprog3;
		ProgramList[progcurrent, 4] = theprog4;
		ProgramList[progcurrent, 5] = string.Empty;
		ProgramDescription[progcurrent, 0] = thedesc0;
		ProgramDescription[progcurrent, 1] = thedesc1;
		ProgramDescription[progcurrent, 2] = thedesc2;
		ProgramDescription[progcurrent, 3] = thedesc3;
		ProgramDescription[progcurrent, 4] = thedesc4;
		ProgramDescription[progcurrent, 5] = string.Empty;
		ProgramReq[progcurrent, 0] = theprog0req;
		ProgramReq[progcurrent, 1] = theprog1req;
		ProgramReq[progcurrent, 2] = theprog2req;
		ProgramReq[progcurrent, 3] = theprog3req;
		ProgramReq[progcurrent, 4] = theprog4req;
		ProgramReq[progcurrent, 5] = 0;
		progcurrent++;
	}
	/// <summary>
	/// Four-program form. Slots 4 and 5 are cleared to empty names and descriptions with 0
	/// requirements.
	/// </summary>
	private void SetUpProg(string thelistname, string theprog0, string thedesc0, int theprog0req, string theprog1, string thedesc1, int theprog1req, string theprog2, string thedesc2, int theprog2req, string theprog3, string thedesc3, int theprog3req)
	{
		ProgramListName[progcurrent] = thelistname;
		ProgramList[progcurrent, 0] = theprog0;
		ProgramList[progcurrent, 1] = theprog1;
		ProgramList[progcurrent, 2] = theprog2;
		ProgramList[progcurrent, 3] = theprog3;
		ProgramList[progcurrent, 4] = string.Empty;
		ProgramList[progcurrent, 5] = string.Empty;
		ProgramDescription[progcurrent, 0] = thedesc0;
		ProgramDescription[progcurrent, 1] = thedesc1;
		ProgramDescription[progcurrent, 2] = thedesc2;
		ProgramDescription[progcurrent, 3] = thedesc3;
		ProgramDescription[progcurrent, 4] = string.Empty;
		ProgramDescription[progcurrent, 5] = string.Empty;
		ProgramReq[progcurrent, 0] = theprog0req;
		ProgramReq[progcurrent, 1] = theprog1req;
		ProgramReq[progcurrent, 2] = theprog2req;
		ProgramReq[progcurrent, 3] = theprog3req;
		ProgramReq[progcurrent, 4] = 0;
		ProgramReq[progcurrent, 5] = 0;
		progcurrent++;
	}
	/// <summary>
	/// Three-program form. Slots 3 to 5 are cleared.
	/// </summary>
	private void SetUpProg(string thelistname, string theprog0, string thedesc0, int theprog0req, string theprog1, string thedesc1, int theprog1req, string theprog2, string thedesc2, int theprog2req)
	{
		ProgramListName[progcurrent] = thelistname;
		ProgramList[progcurrent, 0] = theprog0;
		ProgramList[progcurrent, 1] = theprog1;
		ProgramList[progcurrent, 2] = theprog2;
		ProgramList[progcurrent, 3] = string.Empty;
		ProgramList[progcurrent, 4] = string.Empty;
		ProgramList[progcurrent, 5] = string.Empty;
		ProgramDescription[progcurrent, 0] = thedesc0;
		ProgramDescription[progcurrent, 1] = thedesc1;
		ProgramDescription[progcurrent, 2] = thedesc2;
		ProgramDescription[progcurrent, 3] = string.Empty;
		ProgramDescription[progcurrent, 4] = string.Empty;
		ProgramDescription[progcurrent, 5] = string.Empty;
		ProgramReq[progcurrent, 0] = theprog0req;
		ProgramReq[progcurrent, 1] = theprog1req;
		ProgramReq[progcurrent, 2] = theprog2req;
		ProgramReq[progcurrent, 3] = 0;
		ProgramReq[progcurrent, 4] = 0;
		ProgramReq[progcurrent, 5] = 0;
		progcurrent++;
	}
	/// <summary>
	/// Two-program form. Slots 2 to 5 are cleared, so a row such as Sheriff counts 2.
	/// </summary>
	private void SetUpProg(string thelistname, string theprog0, string thedesc0, int theprog0req, string theprog1, string thedesc1, int theprog1req)
	{
		ProgramListName[progcurrent] = thelistname;
		ProgramList[progcurrent, 0] = theprog0;
		ProgramList[progcurrent, 1] = theprog1;
		ProgramList[progcurrent, 2] = string.Empty;
		ProgramList[progcurrent, 3] = string.Empty;
		ProgramList[progcurrent, 4] = string.Empty;
		ProgramList[progcurrent, 5] = string.Empty;
		ProgramDescription[progcurrent, 0] = thedesc0;
		ProgramDescription[progcurrent, 1] = thedesc1;
		ProgramDescription[progcurrent, 2] = string.Empty;
		ProgramDescription[progcurrent, 3] = string.Empty;
		ProgramDescription[progcurrent, 4] = string.Empty;
		ProgramDescription[progcurrent, 5] = string.Empty;
		ProgramReq[progcurrent, 0] = theprog0req;
		ProgramReq[progcurrent, 1] = theprog1req;
		ProgramReq[progcurrent, 2] = 0;
		ProgramReq[progcurrent, 3] = 0;
		ProgramReq[progcurrent, 4] = 0;
		ProgramReq[progcurrent, 5] = 0;
		progcurrent++;
	}
	/// <summary>
	/// One-program form. Only slot 0 is filled, so HowManyPrograms gives 1 for rows such as Chemist
	/// and Void.
	/// </summary>
	private void SetUpProg(string thelistname, string theprog0, string thedesc0, int theprog0req)
	{
		ProgramListName[progcurrent] = thelistname;
		ProgramList[progcurrent, 0] = theprog0;
		ProgramList[progcurrent, 1] = string.Empty;
		ProgramList[progcurrent, 2] = string.Empty;
		ProgramList[progcurrent, 3] = string.Empty;
		ProgramList[progcurrent, 4] = string.Empty;
		ProgramList[progcurrent, 5] = string.Empty;
		ProgramDescription[progcurrent, 0] = thedesc0;
		ProgramDescription[progcurrent, 1] = string.Empty;
		ProgramDescription[progcurrent, 2] = string.Empty;
		ProgramDescription[progcurrent, 3] = string.Empty;
		ProgramDescription[progcurrent, 4] = string.Empty;
		ProgramDescription[progcurrent, 5] = string.Empty;
		ProgramReq[progcurrent, 0] = theprog0req;
		ProgramReq[progcurrent, 1] = 0;
		ProgramReq[progcurrent, 2] = 0;
		ProgramReq[progcurrent, 3] = 0;
		ProgramReq[progcurrent, 4] = 0;
		ProgramReq[progcurrent, 5] = 0;
		progcurrent++;
	}
	/// <summary>
	/// Appends an equipment row with three effect columns and no program set. It is the only
	/// protected overload, so a subclass can append rows at current through it. Columns 3 and 4 are
	/// not touched and keep whatever Reset left there.
	/// </summary>
	protected void SetUpEquip(string thename, string thecategory, string thedescription, int thecost, string thepassive0, int thevalue0, string thepassive1, int thevalue1, string thepassive2, int thevalue2)
	{
		name[current] = thename;
		EquipCategory[current] = thecategory;
		EquipCost[current] = thecost;
		EffectName[current, 0] = thepassive0;
		EffectName[current, 1] = thepassive1;
		EffectName[current, 2] = thepassive2;
		EffectValue[current, 0] = thevalue0;
		EffectValue[current, 1] = thevalue1;
		EffectValue[current, 2] = thevalue2;
		EquipDescription[current] = thedescription;
		// Next rather than NextProg is called, so progcurrent does not move for rows without a
		// program set.
		Next();
	}
	/// <summary>
	/// Four-effect form. It fills columns 0 to 3 and leaves column 4 as Reset left it.
	/// </summary>
	private void SetUpEquip(string thename, string thecategory, string thedescription, int thecost, string thepassive0, int thevalue0, string thepassive1, int thevalue1, string thepassive2, int thevalue2, string thepassive3, int thevalue3)
	{
		name[current] = thename;
		EquipCategory[current] = thecategory;
		EquipCost[current] = thecost;
		EffectName[current, 0] = thepassive0;
		EffectName[current, 1] = thepassive1;
		EffectName[current, 2] = thepassive2;
		EffectName[current, 3] = thepassive3;
		EffectValue[current, 0] = thevalue0;
		EffectValue[current, 1] = thevalue1;
		EffectValue[current, 2] = thevalue2;
		EffectValue[current, 3] = thevalue3;
		EquipDescription[current] = thedescription;
		Next();
	}
	/// <summary>
	/// Five-effect form without a program set. It fills every effect column.
	/// </summary>
	private void SetUpEquip(string thename, string thecategory, string thedescription, int thecost, string thepassive0, int thevalue0, string thepassive1, int thevalue1, string thepassive2, int thevalue2, string thepassive3, int thevalue3, string thepassive4, int thevalue4)
	{
		name[current] = thename;
		EquipCategory[current] = thecategory;
		EquipCost[current] = thecost;
		EffectName[current, 0] = thepassive0;
		EffectName[current, 1] = thepassive1;
		EffectName[current, 2] = thepassive2;
		EffectName[current, 3] = thepassive3;
		EffectName[current, 4] = thepassive4;
		EffectValue[current, 0] = thevalue0;
		EffectValue[current, 1] = thevalue1;
		EffectValue[current, 2] = thevalue2;
		EffectValue[current, 3] = thevalue3;
		EffectValue[current, 4] = thevalue4;
		EquipDescription[current] = thedescription;
		Next();
	}
	/// <summary>
	/// Three effects plus a program-set name. It ends with NextProg, which advances progcurrent as
	/// well as current.
	/// </summary>
	private void SetUpEquip(string thename, string thecategory, string thedescription, int thecost, string thepassive0, int thevalue0, string thepassive1, int thevalue1, string thepassive2, int thevalue2, string theprogram)
	{
		name[current] = thename;
		EquipCategory[current] = thecategory;
		EquipCost[current] = thecost;
		EffectName[current, 0] = thepassive0;
		EffectName[current, 1] = thepassive1;
		EffectName[current, 2] = thepassive2;
		EffectValue[current, 0] = thevalue0;
		EffectValue[current, 1] = thevalue1;
		EffectValue[current, 2] = thevalue2;
		EquipDescription[current] = thedescription;
		EquipProgramSet[current] = theprogram;
		NextProg();
	}
	/// <summary>
	/// Four effects plus a program-set name, ending with NextProg.
	/// </summary>
	private void SetUpEquip(string thename, string thecategory, string thedescription, int thecost, string thepassive0, int thevalue0, string thepassive1, int thevalue1, string thepassive2, int thevalue2, string thepassive3, int thevalue3, string theprogram)
	{
		name[current] = thename;
		EquipCategory[current] = thecategory;
		EquipCost[current] = thecost;
		EffectName[current, 0] = thepassive0;
		EffectName[current, 1] = thepassive1;
		EffectName[current, 2] = thepassive2;
		EffectName[current, 3] = thepassive3;
		EffectValue[current, 0] = thevalue0;
		EffectValue[current, 1] = thevalue1;
		EffectValue[current, 2] = thevalue2;
		EffectValue[current, 3] = thevalue3;
		EquipDescription[current] = thedescription;
		EquipProgramSet[current] = theprogram;
		NextProg();
	}
	/// <summary>
	/// Five effects plus a program-set name, the form every shield row above uses, with pairs 3 and
	/// 4 carrying Def and MDef.
	/// </summary>
	private void SetUpEquip(string thename, string thecategory, string thedescription, int thecost, string thepassive0, int thevalue0, string thepassive1, int thevalue1, string thepassive2, int thevalue2, string thepassive3, int thevalue3, string thepassive4, int thevalue4, string theprogram)
	{
		name[current] = thename;
		EquipCategory[current] = thecategory;
		EquipCost[current] = thecost;
		EffectName[current, 0] = thepassive0;
		EffectName[current, 1] = thepassive1;
		EffectName[current, 2] = thepassive2;
		EffectName[current, 3] = thepassive3;
		EffectName[current, 4] = thepassive4;
		EffectValue[current, 0] = thevalue0;
		EffectValue[current, 1] = thevalue1;
		EffectValue[current, 2] = thevalue2;
		EffectValue[current, 3] = thevalue3;
		EffectValue[current, 4] = thevalue4;
		EquipDescription[current] = thedescription;
		EquipProgramSet[current] = theprogram;
		NextProg();
	}
	/// <summary>
	/// Moves to the next equipment row and zeroes subcurrent.
	/// </summary>
	private void Next()
	{
		current++;
		subcurrent = 0;
	}
	/// <summary>
	/// Same as Next but also advances progcurrent. InitializeEquip later rewinds progcurrent to 0,
	/// so these advances do not decide where program rows are written.
	/// </summary>
	private void NextProg()
	{
		current++;
		subcurrent = 0;
		progcurrent++;
	}
	/// <summary>
	/// Returns the value of the named effect on the named equipment, or 0 when the effect is
	/// absent. It scans all five columns and keeps the last match, so a name repeated on one row
	/// yields its rightmost value. The row comes from FindEquip, so an unknown equipment name is
	/// answered from row 0: CheckHasValue("Unknown", "Tech Atk") returns Cross-Bo's 10.
	/// </summary>
	public int CheckHasValue(string equipname, string whicheffect)
	{
		int result = 0;
		int num = 0;
		num = FindEquip(equipname);
		for (int i = 0; i < 5; i++)
		{
			if (EffectName[num, i] == whicheffect)
			{
				result = EffectValue[num, i];
			}
		}
		return result;
	}
	/// <summary>
	/// Linear search of rows 0 to 299 for an exact, case-sensitive match. Every row is checked, so
	/// the last match wins. It returns 0 when nothing matches, which is the same value as a hit on
	/// row 0, and rows 300 and above are never searched even though the arrays hold 1000.
	/// </summary>
	public int FindEquip(string findname)
	{
		int result = 0;
		for (int i = 0; i < 300; i++)
		{
			if (name[i] == findname)
			{
				result = i;
			}
		}
		return result;
	}
	/// <summary>
	/// Same kind of search over all 100 program-list rows: the last exact match wins, and 0 is
	/// returned when none is found, which is also the Plasma Field row. An empty name matches every
	/// unused row, so it returns 99.
	/// </summary>
	public int FindProgramList(string findname)
	{
		int result = 0;
		for (int i = 0; i < 100; i++)
		{
			if (ProgramListName[i] == findname)
			{
				result = i;
			}
		}
		return result;
	}
	/// <summary>
	/// Takes an equipment row index rather than a name and returns the value of the named effect on
	/// that row, or -1 when it is absent, so unlike CheckHasValue a stored 0 can be told apart from
	/// a missing effect. The index must be 0 to 999 or the array access throws, and the last match
	/// wins as in CheckHasValue.
	/// </summary>
	public int SearchForPassive(int whichslot, string searchforitem)
	{
		int result = -1;
		for (int i = 0; i < 5; i++)
		{
			if (EffectName[whichslot, i] == searchforitem)
			{
				result = EffectValue[whichslot, i];
			}
		}
		return result;
	}
	/// <summary>
	/// Returns the passive-table row whose name matches exactly, or -1. All 1000 rows are scanned
	/// and the last match wins. Effect names that equipment stores but InitializePassive never
	/// registers, such as Weapon, Def or MDef, return -1.
	/// </summary>
	public int SearchForPassiveInfo(string searchforitem)
	{
		int result = -1;
		for (int i = 0; i < 1000; i++)
		{
			if (PassiveName[i] == searchforitem)
			{
				result = i;
			}
		}
		return result;
	}
	/// <summary>
	/// Counts the non-empty program names in one list row, whose index must be 0 to 99. Requirement
	/// numbers are ignored, so an empty name with a non-zero requirement is not counted.
	/// </summary>
	public int HowManyPrograms(int which)
	{
		int num = 0;
		for (int i = 0; i < 6; i++)
		{
			// A null slot would also pass this test, which is why Reset and every SetUpProg
			// overload write empty strings rather than leaving slots unset.
			if (ProgramList[which, i] != string.Empty)
			{
				num++;
			}
		}
		return num;
	}
	/// <summary>
	/// Chains three lookups, from equipment name to row, from row to EquipProgramSet, and from set
	/// name to list row, and then counts that row. A weapon or accessory has an empty program-set
	/// name, which FindProgramList maps to row 99, so the result is 0. An unknown equipment name
	/// resolves to row 0, Cross-Bo, with the same outcome.
	/// </summary>
	public int HowManyPrograms(string who)
	{
		int result = 0;
		int num = FindEquip(who);
		int which = FindProgramList(EquipProgramSet[num]);
		result = HowManyPrograms(which);
		return result;
	}
	/// <summary>
	/// Counts the non-empty effect names in columns 0 to 2 only, so the Weapon, Def and MDef
	/// entries in columns 3 and 4 are never counted. Excalibo gives 3, and Plasma Field gives 2
	/// because its third column is empty.
	/// </summary>
	public int HowManyPassive(int which)
	{
		int num = 0;
		for (int i = 0; i < 3; i++)
		{
			if (EffectName[which, i] != string.Empty)
			{
				num++;
			}
		}
		return num;
	}
	/// <summary>
	/// Looks up the row by name and counts its passives. FindEquip resolves an unknown name to row
	/// 0, so such a name is counted as Cross-Bo and gives 3.
	/// </summary>
	public int HowManyPassive(string who)
	{
		int result = 0;
		int num = FindEquip(who);
		if (num != -1)
		{
			result = HowManyPassive(num);
		}
		return result;
	}
	/// <summary>
	/// Unity calls Update once per frame. Input.GetButton is true on every frame the Cancel input
	/// is held, so temp grows by one per held frame rather than once per press.
	/// </summary>
	private void Update()
	{
		if (UnityEngine.Input.GetButton("Cancel"))
		{
			temp++;
		}
	}
}
