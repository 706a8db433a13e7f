using UnityEngine;

/// <summary>
/// MonoBehaviour holding per-level stat gains and unlocked skill names for four characters. Every
/// table is indexed [character slot, level], with levels 0 through 100. The skill tables add a
/// third index, 0 or 1, for the slot within a level.
/// </summary>
public class NewLVData : MonoBehaviour 
{
	public string[] character;// 0: Cthulhu, 1: Crystal, 2: Baba, 3: Belsnickel
	/// <summary>
	/// Sized in Start, so these stay null until Unity has run Start on this component. Another
	/// script reading them from its own Awake, or from a Start that runs before this one, finds no
	/// data.
	/// </summary>
	public int[,] MaxHPUp;
	public int[,] SpeedUp;
	public int[,] AttackUp;
	public int[,] AilmentUp;
	public int[,] HealUp;

	/// <summary>
	/// Third dimension is 2, so each level holds at most two normal skill names. Unused slots stay
	/// string.Empty rather than null.
	/// </summary>
	public string[,,] Upgrade;
	public string[,,] InsaneUpgrade;

	/// <summary>
	/// Slot being written by LVUp and the Add* helpers. Initialize sets it before each character's
	/// block.
	/// </summary>
	int current; // for the 4 characters
	/// <summary>
	/// Next free skill slot at the current level. It must be 0 or 1 when AddUpgrade runs, and is
	/// reset to 0 after every level.
	/// </summary>
	int upgradewhich;// for the max 2 upgrade per level
	int insaneupgradewhich;//for max 2 insane upgrades per level
	/// <summary>
	/// Level being written. Initialize walks it from 0 to 100 for each character.
	/// </summary>
	int LV; //for the 100 levels
			  
	// Use this for initialization
	void Start () 
	{
		// Allocation and blanking happen before Initialize. A level with no skills therefore reads
		// as two empty strings, and a level with no LVUp call reads as all-zero gains.
		character = new string[4]; // 0: Cthulhu, 1: Crystal, 2: Baba, 3: Belsnickel
		AilmentUp = new int[4,101];
		MaxHPUp = new int[4,101];
		AttackUp = new int[4,101];
		SpeedUp = new int[4,101];
		HealUp = new int[4,101];
			                    
		Upgrade = new string[4, 101, 2];
		InsaneUpgrade = new string[4, 101, 2];
				
		// 4 and 101 must match the array sizes above. Raising either here without resizing the
		// arrays throws IndexOutOfRangeException.
		for(int i=0; i<4; i++)
		{
			character[i] = string.Empty;
			for(int j=0; j<101; j++)
			{
				AilmentUp[i,j]= 0;
				MaxHPUp[i,j]= 0;
				AttackUp[i,j]= 0;
				SpeedUp[i,j]= 0;
				HealUp[i,j]= 0;
				for(int k=0; k < 2; k++)
				{
					Upgrade[i,j,k]=string.Empty;
					InsaneUpgrade[i,j,k]=string.Empty;
						
				}
			} // end j for loop
		} // end i for loop
					
		// Must run after the blanking loop, or the loop would wipe the entries it writes.
		Initialize();
			
	} // end Start

	// MaxHP, Speed, Attack, Ailment, Heal are stat increase
	//the upgrades go after the upgraded stats in the Initialize
	//do note that you should use the AddUpgrade function to add new upgrades
	void LVUp(int maxhp, int speed, int theattack, int cunning, int heal)
	{
		MaxHPUp[current,LV]=maxhp;
		SpeedUp[current,LV]=speed;
		AttackUp[current,LV]=theattack;
		AilmentUp[current,LV]=cunning;
		HealUp[current,LV]=heal;
	} // end LVUp

	/// <summary>
	/// Appends a skill to the next free slot at the current level and advances the counter. A third
	/// call within one level indexes slot 2 and throws, because the third dimension is 2.
	/// </summary>
	void AddUpgrade(string upgradename)
	{
		Upgrade[current, LV, upgradewhich]=upgradename;
		upgradewhich++;
	}// end AddUpgrade
	
	/// <summary>
	/// Same rule as AddUpgrade but with its own counter, so one level can hold two normal and two
	/// insane skills at once.
	/// </summary>
	void AddInsaneUpgrade(string upgradename)
	{
		InsaneUpgrade[current, LV, insaneupgradewhich]=upgradename;
		insaneupgradewhich++;
	}

	/// <summary>
	/// Linear search by exact, case-sensitive name. If no name matches, the result is -1, so
	/// callers must check before indexing the tables with it. If two slots held the same name, the
	/// later slot would win, since the loop does not stop at the first match.
	/// </summary>
	public int FindCharacter(string who)
	{
		int where=-1;
		// Bound is fixed at 4 and must match the length of the character array.
		for(int k = 0; k < 4; k++)// K should be number of different characters in the game
		{
			// Skips unset entries. After Start every entry is a name or string.Empty, so the
			// comparison below decides the result. Searching for an empty string before Initialize
			// fills the names would match.
			if(character[k]!=null)
			{
				if(character[k]==who)
					where=k;	    
			} // end character[k]!=null
		} // send k for loop
		return where;
	} // end FindCharacter


	/// <summary>
	/// Fills all four characters level by level. Each character block sets current and the name
	/// first, because LVUp and the Add* helpers read those fields rather than taking them as
	/// arguments.
	/// </summary>
	void Initialize()
	{
		for(int i=0; i<4; i++)
		{
			// Must be set before any LVUp or Add* call in this iteration, or the data lands in the
			// previous character's row.
			current=i;
			switch(i)
			{
			case 0:
				// This string is what FindCharacter compares against, so renaming here changes
				// which lookups succeed.
				character[i]="Cthulhu";//insert name here
				LV=0; //start at level 0
				//	level 		MaxHP, Speed, Attack, Ailment, Heal
				while(LV<101) // the Level we want to edit, up to 100 in this case
				{
					switch(LV)
					{
						case 0: // level 0
							// Level 0 carries the starting values, which are much larger than the
							// per-level gains. For this character it is 40 HP against +6 at every
							// later level.
							LVUp (40,30,25,20,15);
							AddUpgrade("Slash");
							AddUpgrade("Tentacles");
							AddInsaneUpgrade("Mock");
							AddInsaneUpgrade("Bury");
							break;
						// From level 1 on, the gains alternate by parity. Odd levels give
						// (6,2,3,2,1) and even levels give (6,2,3,3,2), so only Ailment and Heal
						// differ, by 1 each.
						case 1: // Level 1
							LVUp (6,2,3,2,1);
							AddUpgrade("Dark Blast");
							AddUpgrade("Unstoppable");
							AddInsaneUpgrade("Lightning");
							AddInsaneUpgrade("Necronomicon");
							break;
						case 2: // Level 2
							LVUp (6,2,3,3,2);
							AddUpgrade("Taunt");
							break;
						case 3: // Level 3
							LVUp (6,2,3,2,1);
							break;
						case 4: // Level 4
							LVUp (6,2,3,3,2);
							break;
						case 5: // Level 5
							LVUp (6,2,3,2,1);
							AddUpgrade("Plague");
							break;
						case 6: // Level 6
							LVUp (6,2,3,3,2);
							break;
						case 7: // Level 7
							LVUp (6,2,3,2,1);
							break;
						case 8: // Level 8
							LVUp (6,2,3,3,2);
							AddUpgrade("Fireball");
							break;
						case 9: // Level 9
							LVUp (6,2,3,2,1);
							AddInsaneUpgrade("Void");
							break;
						case 10: // Level 10
							LVUp (6,2,3,3,2);
							break;
						case 11: // Level 11
							LVUp (6,2,3,2,1);
							AddUpgrade("Terrify");
							break;
						case 12: // Level 12
							LVUp (6,2,3,3,2);
							break;
						case 13: // Level 13
							LVUp (6,2,3,2,1);
							AddInsaneUpgrade("Disarm");
							break;
						case 14: // Level 14
							LVUp (6,2,3,3,2);
							AddUpgrade("Berserk");
							break;
						case 15: // Level 15
							LVUp (6,2,3,2,1);
							break;
						case 16: // Level 16
							LVUp (6,2,3,3,2);
							AddUpgrade("Piercing Strike");
							break;
						case 17: // Level 17
							LVUp (6,2,3,2,1);
							break;
						case 18: // Level 18
							LVUp (6,2,3,3,2);
							break;
						case 19: // Level 19
							LVUp (6,2,3,2,1);
							AddUpgrade("Madness");
							break;
						case 20: // Level 20
							LVUp (6,2,3,3,2);
							break;
						case 21: // Level 21
							LVUp (6,2,3,2,1);
							AddUpgrade("Bootleg");
							break;
						case 22: // Level 22
							LVUp (6,2,3,3,2);
							AddInsaneUpgrade("Hyper Strike");
							break;
						case 23: // Level 23
							LVUp (6,2,3,2,1);
							break;
						case 24: // Level 24
							LVUp (6,2,3,3,2);
							break;
						case 25: // Level 25
							LVUp (6,2,3,2,1);
							AddUpgrade("Shadow Strike");
							break;
						case 26: // Level 26
							LVUp (6,2,3,3,2);
							break;
						case 27: // Level 27
							LVUp (6,2,3,2,1);
							break;
						case 28: // Level 28
							LVUp (6,2,3,3,2);
							AddUpgrade("Shatter Strike");
							break;
						case 29: // Level 29
							LVUp (6,2,3,2,1);
							AddInsaneUpgrade("Finisher");
							break;
						case 30: // Level 30
							LVUp (6,2,3,3,2);
							break;
						case 31: // Level 31
							LVUp (6,2,3,2,1);
							AddUpgrade("Torment");
							break;
						case 32: // Level 32
							LVUp (6,2,3,3,2);
							AddInsaneUpgrade("Inferno");
							break;
						case 33: // Level 33
							LVUp (6,2,3,2,1);
							break;
						case 34: // Level 34
							LVUp (6,2,3,3,2);
							break;
						case 35: // Level 35
							LVUp (6,2,3,2,1);
							AddUpgrade("Gathering Dark");
							break;
						case 36: // Level 36
							LVUp (6,2,3,3,2);
							break;
						case 37: // Level 37
							LVUp (6,2,3,2,1);
							break;
						case 38: // Level 38
							LVUp (6,2,3,3,2);
							AddUpgrade("Chaos Strike");
							break;
						case 39: // Level 39
							LVUp (6,2,3,2,1);
							break;
						case 40: // Level 40
							LVUp (6,2,3,3,2);
							break;
						case 41: // Level 41
							LVUp (6,2,3,2,1);
							break;
						case 42: // Level 42
							LVUp (6,2,3,3,2);
							break;
						case 43: // Level 43
							LVUp (6,2,3,2,1);
							break;
						case 44: // Level 44
							LVUp (6,2,3,3,2);
							break;
						case 45: // Level 45
							LVUp (6,2,3,2,1);
							break;
						case 46: // Level 46
							LVUp (6,2,3,3,2);
							AddInsaneUpgrade("Erase");
							break;
						case 47: // Level 47
							LVUp (6,2,3,2,1);
							break;
						case 48: // Level 48
							LVUp (6,2,3,3,2);
							break;
						case 49: // Level 49
							LVUp (6,2,3,2,1);
							break;
						case 50: // Level 50
							LVUp (6,2,3,3,2);
							break;
						case 51: // Level 51
							LVUp (6,2,3,2,1);
							break;
						case 52: // Level 52
							LVUp (6,2,3,3,2);
							break;
						case 53: // Level 53
							LVUp (6,2,3,2,1);
							break;
						case 54: // Level 54
							LVUp (6,2,3,3,2);
							break;
						case 55: // Level 55
							LVUp (6,2,3,2,1);
							break;
						case 56: // Level 56
							LVUp (6,2,3,3,2);
							break;
						case 57: // Level 57
							LVUp (6,2,3,2,1);
							break;
						case 58: // Level 58
							LVUp (6,2,3,3,2);
							break;
						case 59: // Level 59
							LVUp (6,2,3,2,1);
							break;
						case 60: // Level 60
							LVUp (6,2,3,3,2);
							break;
						case 61: // Level 61
							LVUp (6,2,3,2,1);
							break;
						case 62: // Level 62
							LVUp (6,2,3,3,2);
							break;
						case 63: // Level 63
							LVUp (6,2,3,2,1);
							break;
						case 64: // Level 64
							LVUp (6,2,3,3,2);
							break;
						case 65: // Level 65
							LVUp (6,2,3,2,1);
							break;
						case 66: // Level 66
							LVUp (6,2,3,3,2);
							break;
						case 67: // Level 67
							LVUp (6,2,3,2,1);
							break;
						case 68: // Level 68
							LVUp (6,2,3,3,2);
							break;
						case 69: // Level 69
							LVUp (6,2,3,2,1);
							break;
						case 70: // Level 70
							LVUp (6,2,3,3,2);
							break;
						case 71: // Level 71
							LVUp (6,2,3,2,1);
							break;
						case 72: // Level 72
							LVUp (6,2,3,3,2);
							break;
						case 73: // Level 73
							LVUp (6,2,3,2,1);
							break;
						case 74: // Level 74
							LVUp (6,2,3,3,2);
							break;
						case 75: // Level 75
							LVUp (6,2,3,2,1);
							break;
						case 76: // Level 76
							LVUp (6,2,3,3,2);
							break;
						case 77: // Level 77
							LVUp (6,2,3,2,1);
							break;
						case 78: // Level 78
							LVUp (6,2,3,3,2);
							break;
						case 79: // Level 79
							LVUp (6,2,3,2,1);
							break;
						case 80: // Level 80
							LVUp (6,2,3,3,2);
							break;
						case 81: // Level 81
							LVUp (6,2,3,2,1);
							break;
						case 82: // Level 82
							LVUp (6,2,3,3,2);
							break;
						case 83: // Level 83
							LVUp (6,2,3,2,1);
							break;
						case 84: // Level 84
							LVUp (6,2,3,3,2);
							break;
						case 85: // Level 85
							LVUp (6,2,3,2,1);
							break;
						case 86: // Level 86
							LVUp (6,2,3,3,2);
							break;
						case 87: // Level 87
							LVUp (6,2,3,2,1);
							break;
						case 88: // Level 88
							LVUp (6,2,3,3,2);
							break;
						case 89: // Level 89
							LVUp (6,2,3,2,1);
							break;
						case 90: // Level 90
							LVUp (6,2,3,3,2);
							break;
						case 91: // Level 91
							LVUp (6,2,3,2,1);
							break;
						case 92: // Level 92
							LVUp (6,2,3,3,2);
							break;
						case 93: // Level 93
							LVUp (6,2,3,2,1);
							break;
						case 94: // Level 94
							LVUp (6,2,3,3,2);
							break;
						case 95: // Level 95
							LVUp (6,2,3,2,1);
							break;
						case 96: // Level 96
							LVUp (6,2,3,3,2);
							break;
						case 97: // Level 97
							LVUp (6,2,3,2,1);
							break;
						case 98: // Level 98
							LVUp (6,2,3,3,2);
							break;
						case 99: // Level 99
							LVUp (6,2,3,2,1);
							break;
						case 100: // Level 100
							LVUp (6,2,3,3,2);
							break;
					} // end switch(LV) inside (i)
					// Resetting after the switch means every level starts at slot 0. The very
					// first level relies on the fields' default of 0. Removing these lines makes
					// the second skill-bearing level write past slot 1.
					upgradewhich=0;
					insaneupgradewhich=0;
					LV++;
				}// end while(LV<101)
				// Without this break, control would not fall through, since C# forbids it. Each
				// case must end the switch.
				break;//end Cthulhu
			case 1:
				character[i]="Crystal";//insert name here
				LV=0; //start at level 0
				//	level 		MaxHP, Speed, Attack, Ailment, Heal
				while(LV<101) // the Level we want to edit, up to 100 in this case
				{
					switch(LV)
					{
						case 0: // level 0
							// Starting values for this character. From level 1 on, only Ailment
							// alternates, at 1 on odd levels and 2 on even ones, while HP +6,
							// Speed +3, Attack +2 and Heal +3 stay constant.
							LVUp (25,15,35,12,25);
							AddUpgrade("Chill");
							AddUpgrade("Hot Chocolate");
							AddInsaneUpgrade("Smack");
							AddInsaneUpgrade("Bury");
							break;
						case 1: // Level 1
							LVUp (6,3,2,1,3);
							AddUpgrade("Wrap");
							AddUpgrade("Good Cheer");
							AddInsaneUpgrade("Lightning");
							AddInsaneUpgrade("Heal");
							break;
						case 2: // Level 2
							LVUp (6,3,2,2,3);
							AddUpgrade("Inspire");
							break;
						case 3: // Level 3
							LVUp (6,3,2,1,3);
							break;
						case 4: // Level 4
							LVUp (6,3,2,2,3);
							break;
						case 5: // Level 5
							LVUp (6,3,2,1,3);
							AddInsaneUpgrade("Buff Up");
							break;
						case 6: // Level 6
							LVUp (6,3,2,2,3);
							break;
						case 7: // Level 7
							LVUp (6,3,2,1,3);
							AddUpgrade("Freeze");
							break;
						case 8: // Level 8
							LVUp (6,3,2,2,3);
							AddUpgrade("Cleanse");
							break;
						case 9: // Level 9
							LVUp (6,3,2,1,3);
							AddInsaneUpgrade("Flurry");
							break;
						case 10: // Level 10
							LVUp (6,3,2,2,3);
							break;
						case 11: // Level 11
							LVUp (6,3,2,1,3);
							break;
						case 12: // Level 12
							LVUp (6,3,2,2,3);
							AddUpgrade("Mistletoe");
							break;
						case 13: // Level 13
							LVUp (6,3,2,1,3);
							break;
						case 14: // Level 14
							LVUp (6,3,2,2,3);
							break;
						case 15: // Level 15
							LVUp (6,3,2,1,3);
							AddUpgrade("Second Chance");
							break;
						case 16: // Level 16
							LVUp (6,3,2,2,3);
							AddInsaneUpgrade("Secret Santa");
							break;
						case 17: // Level 17
							LVUp (6,3,2,1,3);
							AddUpgrade("Throw Gift");
							break;
						case 18: // Level 18
							LVUp (6,3,2,2,3);
							break;
						case 19: // Level 19
							LVUp (6,3,2,1,3);
							break;
						case 20: // Level 20
							LVUp (6,3,2,2,3);
							break;
						case 21: // Level 21
							LVUp (6,3,2,1,3);
							AddInsaneUpgrade("Sweet Dreams");
							break;
						case 22: // Level 22
							LVUp (6,3,2,2,3);
							AddUpgrade("Gentle Rain");
							break;
						case 23: // Level 23
							LVUp (6,3,2,1,3);
							break;
						case 24: // Level 24
							LVUp (6,3,2,2,3);
							AddUpgrade("Warm Wishes");
							break;
						case 25: // Level 25
							LVUp (6,3,2,1,3);
							break;
						case 26: // Level 26
							LVUp (6,3,2,2,3);
							AddInsaneUpgrade("Christmas Eve");
							break;
						case 27: // Level 27
							LVUp (6,3,2,1,3);
							break;
						case 28: // Level 28
							LVUp (6,3,2,2,3);
							AddUpgrade("Blizzard");
							break;
						case 29: // Level 29
							LVUp (6,3,2,1,3);
							break;
						case 30: // Level 30
							LVUp (6,3,2,2,3);
							break;
						case 31: // Level 31
							LVUp (6,3,2,1,3);
							AddUpgrade("Resolution");
							break;
						case 32: // Level 32
							LVUp (6,3,2,2,3);
							break;
						case 33: // Level 33
							LVUp (6,3,2,1,3);
							break;
						case 34: // Level 34
							LVUp (6,3,2,2,3);
							break;
						case 35: // Level 35
							LVUp (6,3,2,1,3);
							AddUpgrade("Peace on Earth");
							break;
						case 36: // Level 36
							LVUp (6,3,2,2,3);
							break;
						case 37: // Level 37
							LVUp (6,3,2,1,3);
							AddUpgrade("Revive");
							break;
						case 38: // Level 38
							LVUp (6,3,2,2,3);
							break;
						case 39: // Level 39
							LVUp (6,3,2,1,3);
							break;
						case 40: // Level 40
							LVUp (6,3,2,2,3);
							AddUpgrade("Sub-Zero");
							break;
						case 41: // Level 41
							LVUp (6,3,2,1,3);
							break;
						case 42: // Level 42
							LVUp (6,3,2,2,3);
							break;
						case 43: // Level 43
							LVUp (6,3,2,1,3);
							break;
						case 44: // Level 44
							LVUp (6,3,2,2,3);
							break;
						case 45: // Level 45
							LVUp (6,3,2,1,3);
							break;
						case 46: // Level 46
							LVUp (6,3,2,2,3);
							break;
						case 47: // Level 47
							LVUp (6,3,2,1,3);
							break;
						case 48: // Level 48
							LVUp (6,3,2,2,3);
							break;
						case 49: // Level 49
							LVUp (6,3,2,1,3);
							break;
						case 50: // Level 50
							LVUp (6,3,2,2,3);
							AddInsaneUpgrade("Shining Star");
							break;
						case 51: // Level 51
							LVUp (6,3,2,1,3);
							break;
						case 52: // Level 52
							LVUp (6,3,2,2,3);
							break;
						case 53: // Level 53
							LVUp (6,3,2,1,3);
							break;
						case 54: // Level 54
							LVUp (6,3,2,2,3);
							break;
						case 55: // Level 55
							LVUp (6,3,2,1,3);
							break;
						case 56: // Level 56
							LVUp (6,3,2,2,3);
							break;
						case 57: // Level 57
							LVUp (6,3,2,1,3);
							break;
						case 58: // Level 58
							LVUp (6,3,2,2,3);
							break;
						case 59: // Level 59
							LVUp (6,3,2,1,3);
							break;
						case 60: // Level 60
							LVUp (6,3,2,2,3);
							break;
						case 61: // Level 61
							LVUp (6,3,2,1,3);
							break;
						case 62: // Level 62
							LVUp (6,3,2,2,3);
							break;
						case 63: // Level 63
							LVUp (6,3,2,1,3);
							break;
						case 64: // Level 64
							LVUp (6,3,2,2,3);
							break;
						case 65: // Level 65
							LVUp (6,3,2,1,3);
							break;
						case 66: // Level 66
							LVUp (6,3,2,2,3);
							break;
						case 67: // Level 67
							LVUp (6,3,2,1,3);
							break;
						case 68: // Level 68
							LVUp (6,3,2,2,3);
							break;
						case 69: // Level 69
							LVUp (6,3,2,1,3);
							break;
						case 70: // Level 70
							LVUp (6,3,2,2,3);
							break;
						case 71: // Level 71
							LVUp (6,3,2,1,3);
							break;
						case 72: // Level 72
							LVUp (6,3,2,2,3);
							break;
						case 73: // Level 73
							LVUp (6,3,2,1,3);
							break;
						case 74: // Level 74
							LVUp (6,3,2,2,3);
							break;
						case 75: // Level 75
							LVUp (6,3,2,1,3);
							break;
						case 76: // Level 76
							LVUp (6,3,2,2,3);
							break;
						case 77: // Level 77
							LVUp (6,3,2,1,3);
							break;
						case 78: // Level 78
							LVUp (6,3,2,2,3);
							break;
						case 79: // Level 79
							LVUp (6,3,2,1,3);
							break;
						case 80: // Level 80
							LVUp (6,3,2,2,3);
							break;
						case 81: // Level 81
							LVUp (6,3,2,1,3);
							break;
						case 82: // Level 82
							LVUp (6,3,2,2,3);
							break;
						case 83: // Level 83
							LVUp (6,3,2,1,3);
							break;
						case 84: // Level 84
							LVUp (6,3,2,2,3);
							break;
						case 85: // Level 85
							LVUp (6,3,2,1,3);
							break;
						case 86: // Level 86
							LVUp (6,3,2,2,3);
							break;
						case 87: // Level 87
							LVUp (6,3,2,1,3);
							break;
						case 88: // Level 88
							LVUp (6,3,2,2,3);
							break;
						case 89: // Level 89
							LVUp (6,3,2,1,3);
							break;
						case 90: // Level 90
							LVUp (6,3,2,2,3);
							break;
						case 91: // Level 91
							LVUp (6,3,2,1,3);
							break;
						case 92: // Level 92
							LVUp (6,3,2,2,3);
							break;
						case 93: // Level 93
							LVUp (6,3,2,1,3);
							break;
						case 94: // Level 94
							LVUp (6,3,2,2,3);
							break;
						case 95: // Level 95
							LVUp (6,3,2,1,3);
							break;
						case 96: // Level 96
							LVUp (6,3,2,2,3);
							break;
						case 97: // Level 97
							LVUp (6,3,2,1,3);
							break;
						case 98: // Level 98
							LVUp (6,3,2,2,3);
							break;
						case 99: // Level 99
							LVUp (6,3,2,1,3);
							break;
						case 100: // Level 100
							LVUp (6,3,2,2,3);
							break;
					} // end switch(LV) inside (i)
					upgradewhich=0;
					insaneupgradewhich=0;
					LV++;
				}// end while(LV<101)
				break;//end Crystal
			case 2:
				character[i]="Baba";//insert name here
				LV=0; //start at level 0
				//	level 		MaxHP, Speed, Attack, Ailment, Heal
				while(LV<101) // the Level we want to edit, up to 100 in this case
				{
					switch(LV)
					{
						case 0: // level 0
							// Starting values. From level 1 on, only Speed alternates, at 2 on odd
							// levels and 3 on even ones. The other gains stay at HP +5, Attack +2,
							// Ailment +3 and Heal +1.
							LVUp (35,15,15,25,10);
							AddUpgrade("Biting Winds");
							AddUpgrade("Chicken Feed");
							AddInsaneUpgrade("Burn");
							AddInsaneUpgrade("Bury");
							break;
						case 1: // Level 1
							LVUp (5,2,2,3,1);
							AddUpgrade("Rotten Egg");
							AddUpgrade("Mortar Combat");
							AddInsaneUpgrade("Icicle");
							AddInsaneUpgrade("Lightning");
							break;
						case 2: // Level 2
							LVUp (5,3,2,3,1);
							AddUpgrade("Cooped Up");
							break;
						case 3: // Level 3
							LVUp (5,2,2,3,1);
							break;
						case 4: // Level 4
							LVUp (5,3,2,3,1);
							break;
						case 5: // Level 5
							LVUp (5,2,2,3,1);
							break;
						case 6: // Level 6
							LVUp (5,3,2,3,1);
							break;
						case 7: // Level 7
							LVUp (5,2,2,3,1);
							break;
						case 8: // Level 8
							LVUp (5,3,2,3,1);
							break;
						case 9: // Level 9
							LVUp (5,2,2,3,1);
							AddUpgrade("Bagawk!");
							break;
						case 10: // Level 10
							LVUp (5,3,2,3,1);
							break;
						case 11: // Level 11
							LVUp (5,2,2,3,1);
							AddUpgrade("Break");
							break;
						case 12: // Level 12
							LVUp (5,3,2,3,1);
							break;
						case 13: // Level 13
							LVUp (5,2,2,3,1);
							AddInsaneUpgrade("Necronomicon");
							break;
						case 14: // Level 14
							LVUp (5,3,2,3,1);
							AddUpgrade("Wither");
							break;
						case 15: // Level 15
							LVUp (5,2,2,3,1);
							break;
						case 16: // Level 16
							LVUp (5,3,2,3,1);
							break;
						case 17: // Level 17
							LVUp (5,2,2,3,1);
							break;
						case 18: // Level 18
							LVUp (5,3,2,3,1);
							AddUpgrade("Toil and Trouble");
							break;
						case 19: // Level 19
							LVUp (5,2,2,3,1);
							break;
						case 20: // Level 20
							LVUp (5,3,2,3,1);
							break;
						case 21: // Level 21
							LVUp (5,2,2,3,1);
							AddUpgrade("Clockwork");
							break;
						case 22: // Level 22
							LVUp (5,3,2,3,1);
							break;
						case 23: // Level 23
							LVUp (5,2,2,3,1);
							break;
						case 24: // Level 24
							LVUp (5,3,2,3,1);
							AddUpgrade("Rooster Cry");
							break;
						case 25: // Level 25
							LVUp (5,2,2,3,1);
							break;
						case 26: // Level 26
							LVUp (5,3,2,3,1);
							AddInsaneUpgrade("Disarm");
							break;
						case 27: // Level 27
							LVUp (5,2,2,3,1);
							AddUpgrade("Chicken Dance");
							break;
						case 28: // Level 28
							LVUp (5,3,2,3,1);
							break;
						case 29: // Level 29
							LVUp (5,2,2,3,1);
							AddUpgrade("Wind Arrow");
							break;
						case 30: // Level 30
							LVUp (5,3,2,3,1);
							AddUpgrade("Nyah Nyah");
							break;
						case 31: // Level 31
							LVUp (5,2,2,3,1);
							AddInsaneUpgrade("Hurricane");
							break;
						case 32: // Level 32
							LVUp (5,3,2,3,1);
							AddUpgrade("Chickenize");
							break;
						case 33: // Level 33
							LVUp (5,2,2,3,1);
							break;
						case 34: // Level 34
							LVUp (5,3,2,3,1);
							break;
						case 35: // Level 35
							LVUp (5,2,2,3,1);
							AddInsaneUpgrade("Apply Leeches");
							break;
						case 36: // Level 36
							LVUp (5,3,2,3,1);
							break;
						case 37: // Level 37
							LVUp (5,2,2,3,1);
							AddUpgrade("Mighty Peck");
							break;
						case 38: // Level 38
							LVUp (5,3,2,3,1);
							break;
						case 39: // Level 39
							LVUp (5,2,2,3,1);
							break;
						case 40: // Level 40
							LVUp (5,3,2,3,1);
							break;
						case 41: // Level 41
							LVUp (5,2,2,3,1);
							break;
						case 42: // Level 42
							LVUp (5,3,2,3,1);
							break;
						case 43: // Level 43
							LVUp (5,2,2,3,1);
							break;
						case 44: // Level 44
							LVUp (5,3,2,3,1);
							AddInsaneUpgrade("Dark Chicken");
							break;
						case 45: // Level 45
							LVUp (5,2,2,3,1);
							break;
						case 46: // Level 46
							LVUp (5,3,2,3,1);
							break;
						case 47: // Level 47
							LVUp (5,2,2,3,1);
							break;
						case 48: // Level 48
							LVUp (5,3,2,3,1);
							break;
						case 49: // Level 49
							LVUp (5,2,2,3,1);
							break;
						case 50: // Level 50
							LVUp (5,3,2,3,1);
							break;
						case 51: // Level 51
							LVUp (5,2,2,3,1);
							break;
						case 52: // Level 52
							LVUp (5,3,2,3,1);
							break;
						case 53: // Level 53
							LVUp (5,2,2,3,1);
							break;
						case 54: // Level 54
							LVUp (5,3,2,3,1);
							break;
						case 55: // Level 55
							LVUp (5,2,2,3,1);
							break;
						case 56: // Level 56
							LVUp (5,3,2,3,1);
							break;
						case 57: // Level 57
							LVUp (5,2,2,3,1);
							break;
						case 58: // Level 58
							LVUp (5,3,2,3,1);
							break;
						case 59: // Level 59
							LVUp (5,2,2,3,1);
							break;
						case 60: // Level 60
							LVUp (5,3,2,3,1);
							break;
						case 61: // Level 61
							LVUp (5,2,2,3,1);
							break;
						case 62: // Level 62
							LVUp (5,3,2,3,1);
							break;
						case 63: // Level 63
							LVUp (5,2,2,3,1);
							break;
						case 64: // Level 64
							LVUp (5,3,2,3,1);
							break;
						case 65: // Level 65
							LVUp (5,2,2,3,1);
							break;
						case 66: // Level 66
							LVUp (5,3,2,3,1);
							break;
						case 67: // Level 67
							LVUp (5,2,2,3,1);
							break;
						case 68: // Level 68
							LVUp (5,3,2,3,1);
							break;
						case 69: // Level 69
							LVUp (5,2,2,3,1);
							break;
						case 70: // Level 70
							LVUp (5,3,2,3,1);
							break;
						case 71: // Level 71
							LVUp (5,2,2,3,1);
							break;
						case 72: // Level 72
							LVUp (5,3,2,3,1);
							break;
						case 73: // Level 73
							LVUp (5,2,2,3,1);
							break;
						case 74: // Level 74
							LVUp (5,3,2,3,1);
							break;
						case 75: // Level 75
							LVUp (5,2,2,3,1);
							break;
						case 76: // Level 76
							LVUp (5,3,2,3,1);
							break;
						case 77: // Level 77
							LVUp (5,2,2,3,1);
							break;
						case 78: // Level 78
							LVUp (5,3,2,3,1);
							break;
						case 79: // Level 79
							LVUp (5,2,2,3,1);
							break;
						case 80: // Level 80
							LVUp (5,3,2,3,1);
							break;
						case 81: // Level 81
							LVUp (5,2,2,3,1);
							break;
						case 82: // Level 82
							LVUp (5,3,2,3,1);
							break;
						case 83: // Level 83
							LVUp (5,2,2,3,1);
							break;
						case 84: // Level 84
							LVUp (5,3,2,3,1);
							break;
						case 85: // Level 85
							LVUp (5,2,2,3,1);
							break;
						case 86: // Level 86
							LVUp (5,3,2,3,1);
							break;
						case 87: // Level 87
							LVUp (5,2,2,3,1);
							break;
						case 88: // Level 88
							LVUp (5,3,2,3,1);
							break;
						case 89: // Level 89
							LVUp (5,2,2,3,1);
							break;
						case 90: // Level 90
							LVUp (5,3,2,3,1);
							break;
						case 91: // Level 91
							LVUp (5,2,2,3,1);
							break;
						case 92: // Level 92
							LVUp (5,3,2,3,1);
							break;
						case 93: // Level 93
							LVUp (5,2,2,3,1);
							break;
						case 94: // Level 94
							LVUp (5,3,2,3,1);
							break;
						case 95: // Level 95
							LVUp (5,2,2,3,1);
							break;
						case 96: // Level 96
							LVUp (5,3,2,3,1);
							break;
						case 97: // Level 97
							LVUp (5,2,2,3,1);
							break;
						case 98: // Level 98
							LVUp (5,3,2,3,1);
							break;
						case 99: // Level 99
							LVUp (5,2,2,3,1);
							break;
						case 100: // Level 100
							LVUp (5,3,2,3,1);
							break;
					} // end switch(LV) inside (i)
					upgradewhich=0;
					insaneupgradewhich=0;
					LV++;
				}// end while(LV<101)
				break;//end Baba
			case 3:
				character[i]="Belsnickel";//insert name here
				LV=0; //start at level 0
				//	level 		MaxHP, Speed, Attack, Ailment, Heal
				while(LV<101) // the Level we want to edit, up to 100 in this case
				{
					switch(LV)
					{
						case 0: // level 0
							// Starting values. From level 1 on, Speed and Attack both go from 2 on
							// odd levels to 3 on even ones, while HP +7, Ailment +2 and Heal +2
							// stay fixed.
							LVUp (45,20,20,30,18);
							AddUpgrade("Bash");
							AddUpgrade("Candy");
							AddInsaneUpgrade("Disarm");
							AddInsaneUpgrade("Burn");
							break;
						case 1: // Level 1
							LVUp (7,2,2,2,2);
							AddUpgrade("Protect");
							AddUpgrade("Sandstorm");
							AddInsaneUpgrade("Icicle");
							AddInsaneUpgrade("Buff Up");
							break;
						case 2: // Level 2
							LVUp (7,3,3,2,2);
							AddUpgrade("Defend");
							break;
						case 3: // Level 3
							LVUp (7,2,2,2,2);
							break;
						case 4: // Level 4
							LVUp (7,3,3,2,2);
							break;
						case 5: // Level 5
							LVUp (7,2,2,2,2);
							break;
						case 6: // Level 6
							LVUp (7,3,3,2,2);
							break;
						case 7: // Level 7
							LVUp (7,2,2,2,2);
							break;
						case 8: // Level 8
							LVUp (7,3,3,2,2);
							AddUpgrade("Naughty");
							break;
						case 9: // Level 9
							LVUp (7,2,2,2,2);
							break;
						case 10: // Level 10
							LVUp (7,3,3,2,2);
							break;
						case 11: // Level 11
							LVUp (7,2,2,2,2);
							break;
						case 12: // Level 12
							LVUp (7,3,3,2,2);
							AddUpgrade("Nice");
							break;
						case 13: // Level 13
							LVUp (7,2,2,2,2);
							AddInsaneUpgrade("Heal");
							break;
						case 14: // Level 14
							LVUp (7,3,3,2,2);
							break;
						case 15: // Level 15
							LVUp (7,2,2,2,2);
							break;
						case 16: // Level 16
							LVUp (7,3,3,2,2);
							AddUpgrade("Enrage Blow");
							break;
						case 17: // Level 17
							LVUp (7,2,2,2,2);
							break;
						case 18: // Level 18
							LVUp (7,3,3,2,2);
							AddInsaneUpgrade("Grab Bag");
							break;
						case 19: // Level 19
							LVUp (7,2,2,2,2);
							AddUpgrade("Naughty Strike");
							break;
						case 20: // Level 20
							LVUp (7,3,3,2,2);
							break;
						case 21: // Level 21
							LVUp (7,2,2,2,2);
							break;
						case 22: // Level 22
							LVUp (7,3,3,2,2);
							AddUpgrade("Tag");
							break;
						case 23: // Level 23
							LVUp (7,2,2,2,2);
							break;
						case 24: // Level 24
							LVUp (7,3,3,2,2);
							AddUpgrade("Entomb");
							break;
						case 25: // Level 25
							LVUp (7,2,2,2,2);
							AddInsaneUpgrade("Final Blow");
							break;
						case 26: // Level 26
							LVUp (7,3,3,2,2);
							AddUpgrade("Jolly Laugh");
							break;
						case 27: // Level 27
							LVUp (7,2,2,2,2);
							break;
						case 28: // Level 28
							LVUp (7,3,3,2,2);
							AddUpgrade("Nice Strike");
							break;
						case 29: // Level 29
							LVUp (7,2,2,2,2);
							break;
						case 30: // Level 30
							LVUp (7,3,3,2,2);
							AddUpgrade("Celebrate");
							break;
						case 31: // Level 31
							LVUp (7,2,2,2,2);
							break;
						case 32: // Level 32
							LVUp (7,3,3,2,2);
							break;
						case 33: // Level 33
							LVUp (7,2,2,2,2);
							AddUpgrade("Silver Fox");
							break;
						case 34: // Level 34
							LVUp (7,3,3,2,2);
							break;
						case 35: // Level 35
							LVUp (7,2,2,2,2);
							break;
						case 36: // Level 36
							LVUp (7,3,3,2,2);
							AddUpgrade("Slap Sense");
							break;
						case 37: // Level 37
							LVUp (7,2,2,2,2);
							break;
						case 38: // Level 38
							LVUp (7,3,3,2,2);
							AddUpgrade("Punish");
							break;
						case 39: // Level 39
							LVUp (7,2,2,2,2);
							break;
						case 40: // Level 40
							LVUp (7,3,3,2,2);
							break;
						case 41: // Level 41
							LVUp (7,2,2,2,2);
							AddInsaneUpgrade("Immortality");
							break;
						case 42: // Level 42
							LVUp (7,3,3,2,2);
							break;
						case 43: // Level 43
							LVUp (7,2,2,2,2);
							break;
						case 44: // Level 44
							LVUp (7,3,3,2,2);
							break;
						case 45: // Level 45
							LVUp (7,2,2,2,2);
							break;
						case 46: // Level 46
							LVUp (7,3,3,2,2);
							break;
						case 47: // Level 47
							LVUp (7,2,2,2,2);
							break;
						case 48: // Level 48
							LVUp (7,3,3,2,2);
							AddInsaneUpgrade("Earthquake");
							break;
						case 49: // Level 49
							LVUp (7,2,2,2,2);
							break;
						case 50: // Level 50
							LVUp (7,3,3,2,2);
							break;
						case 51: // Level 51
							LVUp (7,2,2,2,2);
							break;
						case 52: // Level 52
							LVUp (7,3,3,2,2);
							break;
						case 53: // Level 53
							LVUp (7,2,2,2,2);
							break;
						case 54: // Level 54
							LVUp (7,3,3,2,2);
							break;
						case 55: // Level 55
							LVUp (7,2,2,2,2);
							break;
						case 56: // Level 56
							LVUp (7,3,3,2,2);
							break;
						case 57: // Level 57
							LVUp (7,2,2,2,2);
							break;
						case 58: // Level 58
							LVUp (7,3,3,2,2);
							break;
						case 59: // Level 59
							LVUp (7,2,2,2,2);
							break;
						case 60: // Level 60
							LVUp (7,3,3,2,2);
							break;
						case 61: // Level 61
							LVUp (7,2,2,2,2);
							break;
						case 62: // Level 62
							LVUp (7,3,3,2,2);
							break;
						case 63: // Level 63
							LVUp (7,2,2,2,2);
							break;
						case 64: // Level 64
							LVUp (7,3,3,2,2);
							break;
						case 65: // Level 65
							LVUp (7,2,2,2,2);
							break;
						case 66: // Level 66
							LVUp (7,3,3,2,2);
							break;
						case 67: // Level 67
							LVUp (7,2,2,2,2);
							break;
						case 68: // Level 68
							LVUp (7,3,3,2,2);
							break;
						case 69: // Level 69
							LVUp (7,2,2,2,2);
							break;
						case 70: // Level 70
							LVUp (7,3,3,2,2);
							break;
						case 71: // Level 71
							LVUp (7,2,2,2,2);
							break;
						case 72: // Level 72
							LVUp (7,3,3,2,2);
							break;
						case 73: // Level 73
							LVUp (7,2,2,2,2);
							break;
						case 74: // Level 74
							LVUp (7,3,3,2,2);
							break;
						case 75: // Level 75
							LVUp (7,2,2,2,2);
							break;
						case 76: // Level 76
							LVUp (7,3,3,2,2);
							break;
						case 77: // Level 77
							LVUp (7,2,2,2,2);
							break;
						case 78: // Level 78
							LVUp (7,3,3,2,2);
							break;
						case 79: // Level 79
							LVUp (7,2,2,2,2);
							break;
						case 80: // Level 80
							LVUp (7,3,3,2,2);
							break;
						case 81: // Level 81
							LVUp (7,2,2,2,2);
							break;
						case 82: // Level 82
							LVUp (7,3,3,2,2);
							break;
						case 83: // Level 83
							LVUp (7,2,2,2,2);
							break;
						case 84: // Level 84
							LVUp (7,3,3,2,2);
							break;
						case 85: // Level 85
							LVUp (7,2,2,2,2);
							break;
						case 86: // Level 86
							LVUp (7,3,3,2,2);
							break;
						case 87: // Level 87
							LVUp (7,2,2,2,2);
							break;
						case 88: // Level 88
							LVUp (7,3,3,2,2);
							break;
						case 89: // Level 89
							LVUp (7,2,2,2,2);
							break;
						case 90: // Level 90
							LVUp (7,3,3,2,2);
							break;
						case 91: // Level 91
							LVUp (7,2,2,2,2);
							break;
						case 92: // Level 92
							LVUp (7,3,3,2,2);
							break;
						case 93: // Level 93
							LVUp (7,2,2,2,2);
							break;
						case 94: // Level 94
							LVUp (7,3,3,2,2);
							break;
						case 95: // Level 95
							LVUp (7,2,2,2,2);
							break;
						case 96: // Level 96
							LVUp (7,3,3,2,2);
							break;
						case 97: // Level 97
							LVUp (7,2,2,2,2);
							break;
						case 98: // Level 98
							LVUp (7,3,3,2,2);
							break;
						case 99: // Level 99
							LVUp (7,2,2,2,2);
							break;
						case 100: // Level 100
							LVUp (7,3,3,2,2);
							break;
					} // end switch(LV) inside (i)
					// Same per-level reset as in the other blocks. The counters are left at 0 when
					// Initialize ends.
					upgradewhich=0;
					insaneupgradewhich=0;
					LV++;
				}// end while(LV<101)
				break;//end Belsnickel
			}// end switch(i) for where the character is inserted
		} // end for loop of total characters i
	} // end initialize

	
	// Update is called once per frame
	void Update () 
	{

	}
}
