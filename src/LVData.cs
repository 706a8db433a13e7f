using UnityEngine;

/// <summary>
/// Per-character progression table. The first index of every array is the character slot, 0 to 11,
/// and matches the order of cases in Initialize. The second index is the level, 0 to 100. Nothing
/// here is filled until Start has run, so other scripts must not read it any earlier, for example
/// in their own Awake.
/// </summary>
public class LVData : MonoBehaviour {
	/// <summary>
	/// Display names for the twelve slots. FindCharacter compares against these, so renaming one
	/// changes which lookups succeed.
	/// </summary>
	public string[] character;
	
	/// <summary>
	/// Each entry is the gain for that one level, not a running total; level 0 holds the base
	/// stats. For example, Alyssa's Physique reads 16 at level 0, 0 at level 1 and 1 at level 2.
	/// Any total has to be summed by the caller.
	/// </summary>
	public int[,] PhysiqueUp;
	public int[,] HackitudeUp;
	public int[,] SparkeUp;
	public int[,] CunningUp;
	/// <summary>
	/// The fifth argument of LVUp lands here, though the repeated "phys hack spark cun" notes name
	/// only the first four.
	/// </summary>
	public int[,] MaxHPUp;
	/// <summary>
	/// The third index has room for exactly two ability names per level. A slot that received no
	/// ability holds string.Empty rather than null, so callers can skip blanks with a plain
	/// equality check.
	/// </summary>
	public string[,,] Upgrade;
	
	/// <summary>
	/// Working cursors shared by LVUp and AddUpgrade, which take no slot or level arguments of
	/// their own. Initialize must set current and LV before each call, and each level's writes must
	/// finish before LV moves on.
	/// </summary>
	private int current;
	/// <summary>
	/// Next free position in the third Upgrade dimension for the current level. It has to go back
	/// to 0 whenever LV advances. Otherwise the first ability of the next level lands in slot 1, or
	/// past the end of the array.
	/// </summary>
	private int upgradewhich;
	private int LV;
	
	/// <summary>
	/// Allocates the tables and then fills them. Calling this again rebuilds everything from
	/// scratch and drops any changes other code made to the arrays.
	/// </summary>
	void Start(){
		character = new string[12];
		
		// 101 columns because the level loops in Initialize run from 0 through 100 inclusive. A
		// smaller size would throw IndexOutOfRangeException on the last pass.
		PhysiqueUp = new int[12,101];
		HackitudeUp = new int[12,101];
		SparkeUp = new int[12,101];
		CunningUp = new int[12,101];
		MaxHPUp = new int[12,101];
		// 12 x 101 x 2 names. The last dimension has to stay in step with how many AddUpgrade
		// calls any single level makes.
		Upgrade = new string[12,101,2];
		
		// Int arrays already start at zero in .NET, so the stat writes here change nothing. The
		// string writes do matter, because new string arrays start as null.
		for(int f = 0; f < 12; f++){
		// Initialize overwrites this with the real name. A slot that Initialize skipped would stay
		// empty and FindCharacter would never match it.
		character[f] = string.Empty;
			for(int q = 0; q < 101; q++){
			PhysiqueUp[f,q] = 0;
			HackitudeUp[f,q] = 0;
			SparkeUp[f,q] = 0;
			CunningUp[f,q] = 0;
			MaxHPUp[f,q] = 0;
			 
				for(int h = 0; h < 2; h++){
				// Empty-string default for every ability slot. Levels that unlock nothing keep
				// this value.
				Upgrade[f,q,h] = string.Empty; 
				}
				
			}
		}
		
		// This has to come after the allocation above, because every LVUp and AddUpgrade call
		// writes into these arrays.
		Initialize();
		
	}
	
	
	/// <summary>
	/// Records one level's gains for the slot in current at the level in LV. It overwrites rather
	/// than adds, so calling it twice for the same level keeps only the second set of values.
	/// </summary>
	void LVUp(int phys, int hack, int spark, int cun, int maxhp){
	
	// The argument order is Physique, Hackitude, Sparke, Cunning, MaxHP. Swapping two arguments
	// silently moves points between stats, since all five are plain ints.
	PhysiqueUp[current,LV] = phys;
	HackitudeUp[current,LV] = hack;
	SparkeUp[current,LV] = spark;
	CunningUp[current,LV] = cun;
	MaxHPUp[current,LV] = maxhp;
	}
	
	/// <summary>
	/// Appends an ability name to the current level. A level holds at most two names: a third call
	/// in the same level reaches index 2 and throws IndexOutOfRangeException.
	/// </summary>
	void AddUpgrade(string upgradename){
	Upgrade[current,LV,upgradewhich] = upgradename;
	// The caller resets this to 0 after every level, never here.
	upgradewhich++;
	}
	
	
	/// <summary>
	/// Returns the slot index whose name equals who exactly, using case-sensitive ordinal
	/// comparison, or -1 when nothing matches. A null or empty who returns -1 after Start has run.
	/// Callers must check for -1 before indexing the stat arrays with the result.
	/// </summary>
	public int FindCharacter(string who){
	int loc = -1;
		// The loop has no early exit, so if two slots ever shared a name, the higher index would
		// win.
		for(int fc = 0; fc < 12; fc++){
			// The null check lets the lookup run against slots that were never named. Before
			// Start, though, character itself is unset, so calling this too early fails before
			// reaching this line.
			if(character[fc] != null && character[fc] == who){ loc = fc; }
		}
	return loc;
	}
	
	
	/// <summary>
	/// Fills all twelve slots from hard-coded tables. Each case sets the name, then walks levels 0
	/// to 100, and an inner switch writes that level's gains and abilities.
	/// </summary>
	void Initialize(){
	
		for(int cc = 0; cc < 12; cc++){
			
			// Points LVUp and AddUpgrade at this slot. Everything written until the next pass of
			// the outer loop belongs to cc.
			current = cc;
			
			
			// Case numbers here fix each character's slot index, and other code gets those indices
			// back through FindCharacter. Reordering cases moves a character's data to another
			// index.
			switch(cc){
			
					case 0:
					
					  //alyssa stats
					  
					  character[cc] = "Alyssa";
					  // Runs to 100 inclusive, but the inner switch only lists cases up to 99.
					  // Level 100 therefore matches no case and keeps the zeros and empty names
					  // set in Start.
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Level 0 is the starting stat block, written as absolute values
							  // rather than gains. Its comment treats it as the character's first
							  // level.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(16,16,16,16,10);
							  // Abilities the character starts with. They fill both slots of level
							  // 0, so no third starting ability can be added here.
							  AddUpgrade("Bash");
							  AddUpgrade("Laser");
							  break;
							  // Level 1 grants no stats, only abilities. Every character's table
							  // follows this same pattern.
							  case 1://level up! Drown and First Aid!
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  // Two abilities on one level is the limit. Drown takes slot 0 and
							  // First Aid takes slot 1.
							  AddUpgrade("Drown");
							  AddUpgrade("First Aid");
							  break;
							  case 2://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 3://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 4://level up! Inspire
							  //phys hack spark cun
							  LVUp(2,0,1,1,4);
							  AddUpgrade("Inspire");
							  break;
							  case 5://level up! Vigilance
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  AddUpgrade("Vigilance");
							  break;
							  case 6://level up!
							  //phys hack spark cun
							  LVUp(0,1,1,2,7);
							  break;
							  case 7:
							  //phys hack spark cun
							  LVUp(1,2,1,1,6);
							  break;
							  case 8://Knock Out
							  //phys hack spark cun
							  LVUp(3,1,2,0,5);
							  AddUpgrade("Knock Out");
							  break;
							  case 9:
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 10:
							  //phys hack spark cun
							  LVUp(0,0,3,0,6);
							  break;
							  case 11: //Flood!
							  //phys hack spark cun
							  LVUp(1,1,0,2,5);
							  AddUpgrade("Flood");
							  break;
							  case 12:
							  //phys hack spark cun
							  LVUp(2,2,1,1,4);
							  break;
							  case 13:
							  //phys hack spark cun
							  LVUp(1,2,1,2,6);
							  break;
							  case 14: //Delegate
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  AddUpgrade("Delegate");
							  break;
							  case 15:
							  //phys hack spark cun
							  LVUp(1,0,1,0,6);
							  break;
							  case 16: //Rally
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  AddUpgrade("Rally");
							  break;
							  case 17://no clears needed 8 values
							  //phys hack spark cun
							  LVUp(0,0,0,1,8);
							  break;
							  case 18:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 19:
							  //phys hack spark cun
							  LVUp(2,2,1,1,4);
							  break;
							  case 20:
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  break;
							  case 21: //pacifist smash
							  //phys hack spark cun
							  LVUp(1,0,4,2,3);
							  AddUpgrade("Pacifist Smash");
							  break;
							  case 22:
							  //phys hack spark cun
							  LVUp(0,2,0,1,6);
							  break;
							  case 23:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 24:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 25:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 26: //Surprise Stash
							  //phys hack spark cun
							  LVUp(2,1,1,1,6);
							  AddUpgrade("Surprise Stash");
							  break;
							  case 27:
							  //phys hack spark cun
							  LVUp(0,2,1,1,7);
							  break;
							  case 28:
							  //phys hack spark cun
							  LVUp(1,0,1,3,5);
							  break;
							  case 29: //spy sense
							  //phys hack spark cun
							  LVUp(0,1,2,1,3);
							  AddUpgrade("Spy Sense");
							  break;
							  case 30:
							  //phys hack spark cun
							  LVUp(1,1,0,0,5);
							  break;
							  case 31:
							  //phys hack spark cun
							  LVUp(0,1,1,0,6);
							  break;
							  case 32:
							  //phys hack spark cun
							  LVUp(4,1,0,2,4);
							  break;
							  case 33: //Final Blow
							  //phys hack spark cun
							  LVUp(1,1,2,1,6);
							  AddUpgrade("Final Blow");
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 35: //Revive
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Revive");
							  break;
							  case 36:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 37: //typhoon oops 
							  //phys hack spark cun
							  LVUp(0,1,0,2,8);
							  AddUpgrade("Typhoon");
							  break;
							  case 38:
							  //phys hack spark cun
							  LVUp(2,2,2,1,4);
							  break;
							  case 39:
							  //phys hack spark cun
							  LVUp(1,0,1,1,3);
							  break;
							  case 40: //All-Out!
							  //phys hack spark cun
							  LVUp(1,2,1,2,6);
							  AddUpgrade("All-Out");
							  break;
							  case 41:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 42:
							  //phys hack spark cun
							  LVUp(0,0,3,1,2);
							  break;
							  case 43:
							  //phys hack spark cun
							  LVUp(3,1,0,0,7);
							  break;
							  case 44: //Heroine Aura
							  //phys hack spark cun
							  LVUp(1,0,1,2,6);
							  AddUpgrade("Heroine Aura");
							  break;
							  case 45:
							  //phys hack spark cun
							  LVUp(0,1,1,0,6);
							  break;
							  case 46:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 49:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 50: //Data Storm
							  //phys hack spark cun
							  LVUp(1,2,3,4,9);
							  AddUpgrade("Data Storm");
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(1,0,2,0,4);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(0,0,0,1,4);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(2,1,0,0,3);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 63:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(1,1,2,0,3);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(0,0,0,1,4);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(1,0,1,0,4);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  break;
							  case 75:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(1,0,1,0,3);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(0,0,0,1,4);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  break;
							  case 83:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  break;
							  case 87:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(1,0,1,0,3);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(0,0,0,1,4);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(1,0,1,0,3);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 99:
							  //phys hack spark cun
							  LVUp(2,2,2,2,5);
							  break;
							  }
						
						// Resets the ability cursor after every level, including levels with no
						// case. Moving this inside the switch would leave it stale for a level
						// that had no matching case.
						upgradewhich = 0;
						
					   }
					
					// Without this break, control would fall into the next character's case. C#
					// also refuses to compile a non-empty case that falls through.
					break;
					case 1:
					
					  //Chahn stats
					  
					  character[cc] = "Chahn";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Chahn's base block, which places him at slot 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(13,14,18,8,17);
							  // A starting ability pair, so both of level 0's slots are used.
							  AddUpgrade("Pistol");
							  AddUpgrade("Heal Blaster");
							  break;
							  case 1://level up! Protective Barrier
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Protective Barrier");
							  break;
							  case 2://level up! focus
							  //phys hack spark cun
							  LVUp(0,1,1,0,6);
							  AddUpgrade("Focus");
							  break;
							  case 3://level up!
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 4://level up!
							  //phys hack spark cun
							  LVUp(0,0,2,0,5);
							  break;
							  case 5://level up!
							  //phys hack spark cun
							  LVUp(2,2,1,1,5);
							  break;
							  case 6://Echo
							  //phys hack spark cun
							  LVUp(1,1,1,0,8);
							  AddUpgrade("Echo");
							  break;
							  case 7://Pick-me-up gun
							  //phys hack spark cun
							  LVUp(2,0,1,0,1);
							  AddUpgrade("Pick-Me-Up Gun");
							  break;
							  case 8://level up!
							  //phys hack spark cun
							  LVUp(0,1,1,0,6);
							  break;
							  case 9://fortify
							  //phys hack spark cun
							  LVUp(0,1,0,1,5);
							  AddUpgrade("Fortify");
							  break;
							  case 10:
							  //phys hack spark cun
							  LVUp(0,1,2,1,6);
							  break;
							  case 11:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 12://New level up stats
							  //phys hack spark cun
							  LVUp(2,2,2,2,6);
							  break;
							  case 13://new game weapon extensions + Revive Ray
							  //phys hack spark cun
							  LVUp(1,1,0,0,5);
							  AddUpgrade("Revive Ray");
							  break;
							  case 14:
							  //phys hack spark cun
							  LVUp(0,0,1,0,5);
							  break;
							  case 15://Sharing
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  AddUpgrade("Sharing");
							  break;
							  case 16:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 17:
							  //phys hack spark cun
							  LVUp(1,1,2,0,7);
							  break;
							  case 18:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  // The comment above this case does not name the ability added here,
							  // so the comment on a case is not a full list of what that level
							  // unlocks.
							  AddUpgrade("Psionic Suppress");
							  break;
							  case 19:
							  //phys hack spark cun
							  LVUp(1,2,2,1,5);
							  break;
							  case 20://New game weapon extensions
							  //phys hack spark cun
							  LVUp(3,0,0,0,4);
							  break;
							  case 21:
							  //phys hack spark cun
							  LVUp(0,1,1,1,6);
							  break;
							  case 22:
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  break;	
							  case 23://Arsenal Maelstrom
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  AddUpgrade("Arsenal Maelstrom");
							  break;
							  case 24:
							  //phys hack spark cun
							  LVUp(1,0,0,0,7);
							  break;
							  case 25://Big Explosion added teamkillz
							  //phys hack spark cun
							  LVUp(0,1,4,1,5);
							  // The stored name is "Explosion", which differs from the case's
							  // comment. Lookups elsewhere have to use the string as written here.
							  AddUpgrade("Explosion");
							  break;
							  case 26://Sealing Ritual
							  //phys hack spark cun
							  LVUp(1,2,1,1,6);
							  AddUpgrade("Sealing Ritual");
							  break;
							  case 27:
							  //phys hack spark cun
							  LVUp(2,1,1,0,4);
							  break;
							  case 28:
							  //phys hack spark cun
							  LVUp(0,0,1,0,5);
							  break;
							  case 29:
							  //phys hack spark cun
							  LVUp(1,1,0,1,3);
							  break;	
							  case 30:
							  //phys hack spark cun
							  LVUp(1,0,1,0,3);
							  break;
							  case 31: //Cheer
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Cheer");
							  break;
							  case 32:
							  //phys hack spark cun
							  LVUp(1,0,1,0,5);
							  break;
							  case 33: //Sniper
							  //phys hack spark cun
							  LVUp(1,2,2,2,9);
							  AddUpgrade("Sniper");
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(2,0,1,0,5);
							  break;
							  case 35:
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  break;	
							  case 36:
							  //phys hack spark cun
							  LVUp(1,2,2,0,5);
							  break;
							  case 37: //Orbital Assault
							  //phys hack spark cun
							  LVUp(1,1,1,1,7);
							  AddUpgrade("Orbital Assault");
							  break;
							  case 38: //Enthusiasm
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  AddUpgrade("Enthusiasm");
							  break;
							  case 39:
							  //phys hack spark cun
							  LVUp(0,0,1,0,5);
							  break;	
							  case 40:
							  //phys hack spark cun
							  LVUp(1,1,0,1,6);
							  break;
							  case 41: //Silver Bullets
							  //phys hack spark cun
							  LVUp(0,1,1,0,2);
							  AddUpgrade("Silver Bullets");
							  break;
							  case 42:
							  //phys hack spark cun
							  LVUp(3,3,1,0,7);
							  break;
							  case 43:
							  //phys hack spark cun
							  LVUp(0,0,3,1,5);
							  break;
							  case 44:
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  break;	
							  case 45:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 46:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(1,1,2,1,5);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(0,0,1,1,5);
							  break;	
							  case 49:
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  break;
							  case 50:
							  //phys hack spark cun
							  LVUp(2,2,2,0,8);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(1,1,1,0,3);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  break;	
							  case 55:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;	
							  case 59:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;	
							  case 63:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;	
							  case 67:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(1,1,1,0,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;	
							  case 71:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;	
							  case 75:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;	
							  case 79:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;	
							  case 83:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;	
							  case 87:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(1,1,1,0,3);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;	
							  case 91:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;	
							  case 95:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;	
							  case 99:
							  //phys hack spark cun
							  LVUp(1,1,2,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					
					
					
					case 2:
					
					  //Dave stats
					  
					  character[cc] = "Dave";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Dave's base block and his starting abilities. He is slot 2.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(8,18,6,18,15);
							  AddUpgrade("Zap");
							  AddUpgrade("Grind");
							  break;
							  case 1://level up! enviro-hack
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Enviro-Hack");
							  break;
							  case 2: //Level up!
							  //phys hack spark cun
							  LVUp(0,1,0,1,5);
							  break;
							  case 3://level up
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 4://CONFOUND!
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  AddUpgrade("Confound");
							  break;
							  case 5://level up!
							  //phys hack spark cun
							  LVUp(0,0,0,1,6);
							  break;
							  case 6:// PATCH!
							  //phys hack spark cun
							  LVUp(1,2,2,2,4);
							  AddUpgrade("Patch");
							  break;
							  case 7://level up
							  //phys hack spark cun
							  LVUp(1,2,0,1,5);
							  break;
							  case 8://System Crash!
							  //phys hack spark cun
							  LVUp(0,1,1,1,6);
							  AddUpgrade("System Crash");
							  break;
							  case 9://TROLL!
							  //phys hack spark cun
							  LVUp(0,1,0,0,5);
							  AddUpgrade("Troll");
							  break;
							  case 10://in the zone!
							  //phys hack spark cun
							  LVUp(1,0,0,1,6);
							  AddUpgrade("In the Zone");
							  break;
							  case 11://level up
							  //phys hack spark cun
							  LVUp(0,2,0,2,4);
							  break;
							  case 12://level up
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 13://HACK!
							  //phys hack spark cun
							  LVUp(0,1,1,2,6);
							  AddUpgrade("Hack");
							  break;
							  case 14://level up
							  //phys hack spark cun
							  LVUp(0,0,0,1,5);
							  break;
							  case 15://BANDWIDTH!
							  //phys hack spark cun
							  LVUp(2,2,1,1,5);
							  AddUpgrade("Bandwidth");
							  break;
							  case 16://level up
							  //phys hack spark cun
							  LVUp(0,2,0,1,5);
							  break;
							  case 17://FAQ
							  //phys hack spark cun
							  LVUp(0,1,0,1,5);
							  AddUpgrade("FAQ");
							  break;
							  case 18://level up
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 19://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,5);
							  break;
							  case 20://BREACH
							  //phys hack spark cun
							  LVUp(1,1,0,1,6);
							  AddUpgrade("Breach");
							  break;
							  case 21://level up
							  //phys hack spark cun
							  LVUp(0,0,1,0,7);
							  break;
							  case 22://level up
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 23://BUFFER ZONE
							  //phys hack spark cun
							  LVUp(0,4,0,3,4);
							  AddUpgrade("Buffer Zone");
							  break;
							  case 24://level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  break;
							  case 25://CHEAT CODE
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  AddUpgrade("Cheat Code");
							  break;
							  case 26://level up
							  //phys hack spark cun
							  LVUp(0,0,0,2,4);
							  break;
							  case 27://level up
							  //phys hack spark cun
							  LVUp(1,0,1,0,3);
							  break;
							  case 28://level up
							  //phys hack spark cun
							  LVUp(0,2,0,1,4);
							  break;
							  case 29://DDOS
							  //phys hack spark cun
							  LVUp(2,2,1,2,7);
							  AddUpgrade("DDOS");
							  break;
							  case 30://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,6);
							  break;
							  case 31: //RNG
							  //phys hack spark cun
							  LVUp(0,1,0,0,6);
							  AddUpgrade("RNG");
							  break;
							  case 32:// level up
							  //phys hack spark cun
							  LVUp(0,2,0,2,5);
							  break;
							  case 33://REBOOT
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Reboot");
							  break;
							  case 34://level up
							  //phys hack spark cun
							  LVUp(0,0,0,1,4);
							  break;
							  case 35://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,5);
							  break;
							  case 36://level up
							  //phys hack spark cun
							  LVUp(0,0,0,0,6);
							  break;
							  // This level adds only stats and no ability, whatever its comment
							  // says about other content.
							  case 37://new game background +points worth
							  //phys hack spark cun
							  LVUp(2,3,2,3,4);
							  break;
							  case 38://pwn!
							  //phys hack spark cun
							  LVUp(0,1,0,1,6);
							  AddUpgrade("Pwn");
							  break;
							  case 39://Level up!
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  break;
							  case 40:// level up 
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 41://level up
							  //phys hack spark cun
							  LVUp(1,0,1,0,5);
							  break;
							  case 42://level up
							  //phys hack spark cun
							  LVUp(0,1,0,2,6);
							  break;
							  case 43://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,5);
							  break;
							  case 44://level up
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 45://level up
							  //phys hack spark cun
							  LVUp(0,3,0,1,4);
							  break;
							  case 46://level up!
							  //phys hack spark cun
							  LVUp(1,0,0,2,5);
							  break;
							  case 47://NULL!
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  AddUpgrade("Null");
							  break;
							  case 48:// lvEE uP!
							  //phys hack spark cun
							  LVUp(0,0,1,0,5);
							  break;
							  case 49:// leff hup
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 50://NG+ stats
							  //phys hack spark cun
							  LVUp(1,3,1,3,7);
							  break;
							  case 51://level up
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52://level up
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 53://level up
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 54://level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 55://level up
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 56://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 57://level up
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 58://level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 59://level up
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 60://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 61://level up
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 62://level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 63://level up
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 64://level up
							  //phys hack spark cun
							  LVUp(0,1,1,1,4);
							  break;
							  case 65:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 66://level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 67:// new game stats?
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 70:// level up
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 71://new game stats
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 72://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 73:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 74:// level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 75:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 77:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 78:// level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 79:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 80://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 81:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 82:// level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 83:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 84:// level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 85:// new game stats?
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 86:// level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 87:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 88://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 89:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 90://level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 91:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 92://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 93:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 94:// level up
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 95:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 96://level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 97:// new game stats?
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 98:// level up
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;	
							  case 99:// final level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
						
					case 3:
					
					  //Sue stats
					  
					  character[cc] = "Sue";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Sue starts with no abilities, so both of her level 0 ability slots
							  // stay empty. Her first abilities arrive at level 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(19,10,8,14,8);
							  break;
							  // Both ability slots at this level are taken, by Face Punch and
							  // Feint.
							  case 1://level up! face punch, feint
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Face Punch");
							  AddUpgrade("Feint");
							  break;
							  // This level also uses both slots, with Bolo Punch and Taunt.
							  case 2://level up! bolo punch, taunt
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  AddUpgrade("Bolo Punch");
							  AddUpgrade("Taunt");
							  break;
							  case 3://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 4://level up!
							  //phys hack spark cun
							  LVUp(1,0,0,0,5);
							  AddUpgrade("Uppercut");
							  break;
							  case 5://level up!
							  //phys hack spark cun
							  LVUp(2,2,1,1,5);
							  break;
							  case 6://rocksolid
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  AddUpgrade("Rock Solid");
							  break;
							  case 7://level up!
							  //phys hack spark cun
							  LVUp(1,0,1,1,5);
							  break;
							  case 8://showboat
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  AddUpgrade("Showboat");
							  break;
							  case 9:
							  //phys hack spark cun
							  LVUp(2,1,1,2,6);
							  break;
							  case 10://counter go!
							  //phys hack spark cun
							  LVUp(1,1,0,0,5);
							  AddUpgrade("Counter");
							  break;
							  case 11:
							  //phys hack spark cun
							  LVUp(2,0,1,2,6);
							  break;
							  case 12:
							  //phys hack spark cun
							  LVUp(1,1,0,0,5);
							  break;	
							  case 13:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 14://combo
							  //phys hack spark cun
							  LVUp(2,0,0,1,5);
							  AddUpgrade("Combo");
							  break;
							  case 15://ground slam
							  //phys hack spark cun
							  LVUp(1,2,1,0,6);
							  AddUpgrade("Ground Slam");
							  break;
							  case 16:
							  //phys hack spark cun
							  LVUp(2,0,0,2,5);
							  break;	
							  case 17: //below the belt
							  //phys hack spark cun
							  LVUp(1,1,1,1,6);
							  AddUpgrade("Below the Belt");
							  break;
							  case 18:
							  //phys hack spark cun
							  LVUp(0,0,0,1,5);
							  break;
							  case 19:
							  //phys hack spark cun
							  LVUp(2,1,1,0,5);
							  break;
							  case 20:
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  break;	
							  case 21://clinch
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Clinch");
							  break;
							  case 22:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 23:
							  //phys hack spark cun
							  LVUp(0,1,0,0,5);
							  break;
							  case 24://ng+ deal with it
							  //phys hack spark cun
							  LVUp(4,1,1,3,7);
							  // The stored name is "Bum Rush", which is not mentioned in this
							  // case's comment.
							  AddUpgrade("Bum Rush");
							  break;	
							  case 25:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 26:
							  //phys hack spark cun
							  LVUp(0,0,0,1,6);
							  break;
							  case 27:
							  //phys hack spark cun
							  LVUp(2,1,1,0,5);
							  break;	
							  case 28://Laugh xD
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  AddUpgrade("Laugh");
							  break;
							  case 29:
							  //phys hack spark cun
							  LVUp(2,0,1,2,5);
							  break;
							  case 30:
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  break;
							  case 31://turnabout
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Turnabout");
							  break;	
							  case 32:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 33:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(3,1,0,2,10);
							  break;	
							  case 35:
							  //phys hack spark cun
							  LVUp(2,1,1,1,4);
							  break;
							  case 36:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 37:
							  //phys hack spark cun
							  LVUp(1,1,1,1,6);
							  break;	
							  case 38:
							  //phys hack spark cun
							  LVUp(1,0,0,0,5);
							  break;
							  case 39://adjust tie
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Adjust Tie");
							  break;
							  case 40:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;	
							  case 41:
							  //phys hack spark cun
							  LVUp(3,1,1,2,6);
							  break;
							  case 42:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 43://avenge me
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Avenge Me");
							  break;	
							  case 44:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 45:
							  //phys hack spark cun
							  LVUp(0,0,1,1,6);
							  break;
							  case 46:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;	
							  case 47:
							  //phys hack spark cun
							  LVUp(2,0,0,0,5);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 49://sue says HELP ME
							  //phys hack spark cun
							  LVUp(0,0,0,1,5);
							  // The ability stored is "Call in a Favor". The comment above it is a
							  // description, not the name.
							  AddUpgrade("Call in a Favor");
							  break;	
							  case 50://ng+ stats
							  //phys hack spark cun
							  LVUp(4,2,2,2,8);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;	
							  case 54:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;	
							  case 57:
							  //phys hack spark cun
							  LVUp(1,0,1,0,3);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;	
							  case 60:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;	
							  case 63:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;	
							  case 66:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;	
							  case 69:
							  //phys hack spark cun
							  LVUp(1,0,1,0,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;	
							  case 72:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;	
							  case 75:
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;	
							  case 78:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;	
							  case 82://level up
							  //phys hack spark cun
							  LVUp(2,1,0,1,4);
							  break;
							  case 83:	// level up
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;       
							  case 84://level up
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 85://level up
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;	
							  case 86:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 87://level up!
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 88://level up!
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 89://level up!
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;	
							  case 90:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(0,1,0,1,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;	
							  case 93:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(2,0,0,1,4);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;	
							  case 96:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;	
							  case 99:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					case 4:
					
					  //Lauren stats
					  
					  character[cc] = "Lauren";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Lauren starts with no abilities. Her first one comes at level 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(10,6,17,21,10);
							  break;
							  case 1://level up! snake strike
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Snake Strike");
							  break;
							  case 2://level up! Opening Slash
							  //phys hack spark cun
							  LVUp(1,0,1,1,5);
							  AddUpgrade("Opening Slash");
							  break;
							  case 3://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 4://level up!
							  //phys hack spark cun
							  LVUp(0,0,2,2,4);
							  AddUpgrade("Mesmerize");
							  break;
							  case 5://level up!
							  //phys hack spark cun
							  LVUp(1,1,0,1,6);
							  AddUpgrade("Microphowned");
							  break;
							  case 6://level up!
							  //phys hack spark cun
							  LVUp(0,0,1,1,6);
							  break;
							  case 7:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 8:
							  //phys hack spark cun
							  LVUp(0,0,0,2,4);
							  AddUpgrade("Cutting Winds");
							  break;
							  case 9://level up (9)!
							  //phys hack spark cun
							  LVUp(0,0,2,0,7);
							  //Solo, Disable, sp cost -
							  break;
							  // Solo Act and Disable are granted here at levels 10 and 11. The
							  // note at level 9 adds nothing to the table.
							  case 10:
							  //phys hack spark cun
							  LVUp(1,0,1,1,3);
							  AddUpgrade("Solo Act");
							  break;
							  case 11://Disable!
							  //phys hack spark cun
							  LVUp(0,0,0,1,4);
							  AddUpgrade("Disable");
							  break;
							  case 12://level up
							  //phys hack spark cun
							  LVUp(3,1,2,3,6);
							  break;
							  case 13://level up (13)
							  //phys hack spark cun
							  LVUp(0,1,1,1,6);
							  //new game weapons + spotlight
							  AddUpgrade("Spotlight");
							  break;
							  case 14:
							  //phys hack spark cun
							  LVUp(0,0,1,1,5);
							  break;
							  case 15://Swift Breeze
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Swift Breeze");
							  break;
							  case 16://Desperate Stab
							  //phys hack spark cun
							  LVUp(0,0,1,2,6);
							  AddUpgrade("Desperate Stab");
							  break;
							  case 17:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 18://level up!
							  //phys hack spark cun
							  LVUp(0,0,1,1,5);
							  break;
							  case 19://level up (19)
							  //phys hack spark cun
							  LVUp(2,0,2,2,4);
							  break;
							  case 20://Sudden Stab!
							  //phys hack spark cun
							  LVUp(0,1,1,2,6);
							  AddUpgrade("Sudden Stab");
							  break;
							  case 21:
							  //phys hack spark cun
							  LVUp(0,0,1,0,6);
							  break;
							  case 22://level up (22)
							  //phys hack spark cun
							  LVUp(1,0,1,2,4);
							  break;
							  case 23:
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  break;
							  case 24:
							  //phys hack spark cun
							  LVUp(0,0,1,2,4);
							  break;
							  case 25://Soul Stealer!
							  //phys hack spark cun
							  LVUp(2,0,2,2,6);
							  AddUpgrade("Soul Stealer");
							  break;
							  case 26://level up (26)
							  //phys hack spark cun
							  LVUp(0,1,0,1,5);
							  //sp cost - + new game weapons
							  break;
							  case 27://plague
							  //phys hack spark cun
							  LVUp(1,0,2,1,5);
							  AddUpgrade("Plague");
							  break;
							  case 28://level up
							  //phys hack spark cun
							  LVUp(1,0,1,2,5);
							  break;	
							  case 29:
							  //phys hack spark cun
							  LVUp(0,0,1,0,6);
							  break;
							  case 30://level up (30)
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  //new game stats - disable
							  break;
							  case 31: //tornado!
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  AddUpgrade("Tornado");
							  break;
							  case 32:
							  //phys hack spark cun (32)
							  LVUp(1,2,2,3,6);
							  break;
							  case 33://siren shriek
							  //phys hack spark cun
							  LVUp(1,0,1,1,6);
							  AddUpgrade("Siren Shriek");
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 35: //encore!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Encore");
							  break;
							  case 36:
							  //phys hack spark cun
							  LVUp(0,0,1,2,6);
							  break;
							  case 37:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 38:// mic drop!
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  AddUpgrade("Mic Drop");
							  break;
							  case 39:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 40: //ng+ stats
							  //phys hack spark cun
							  LVUp(2,0,2,3,7);
							  break;
							  case 41:
							  //phys hack spark cun
							  LVUp(0,1,1,1,4);
							  break;
							  case 42:
							  //phys hack spark cun
							  LVUp(1,0,0,1,5);
							  break;
							  case 43://assassinate
							  //phys hack spark cun
							  LVUp(0,0,1,0,6);
							  AddUpgrade("Assassinate");
							  break;
							  case 44:
							  //phys hack spark cun
							  LVUp(0,1,2,2,4);
							  break;
							  case 45:
							  //phys hack spark cun
							  LVUp(1,0,1,1,6);
							  break;
							  case 46:
							  //phys hack spark cun
							  LVUp(2,0,0,1,4);
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(0,0,1,1,6);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(0,1,1,2,5);
							  break;
							  case 49:
							  //phys hack spark cun
							  LVUp(0,0,1,1,5);
							  break;
							  case 50:
							  //phys hack spark cun
							  LVUp(2,1,3,3,5);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(0,0,1,2,4);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 63:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(0,1,1,1,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(0,0,1,2,4);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(0,1,1,1,4);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(0,0,1,2,4);
							  break;
							  case 75:
							  //phys hack spark cun
							  LVUp(1,1,1,0,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(1,0,1,2,4);
							  break;
							  case 83:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(0,1,1,1,4);
							  break;
							  case 87:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(0,0,1,2,4);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 99:
							  //phys hack spark cun
							  LVUp(1,1,1,2,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					case 5:
					
					  //Finn stats
					  
					  character[cc] = "Finn";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Finn starts with no abilities. Shoot arrives at level 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(18,8,12,12,10);
							  break;
							  case 1://level up! shoot
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Shoot");
							  break;
							  case 2:
							  //phys hack spark cun
							  LVUp(1,0,1,1,5);
							  break;
							  case 3://cover fire
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Cover Fire");
							  break;
							  case 4://entrench
							  //phys hack spark cun
							  LVUp(0,0,2,0,4);
							  AddUpgrade("Entrench");
							  break;
							  case 5://hide
							  //phys hack spark cun
							  LVUp(2,1,0,1,7);
							  AddUpgrade("Hide");
							  break;
							  case 6:
							  //phys hack spark cun
							  LVUp(2,0,0,1,6);
							  break;
							  case 7://stinging fly
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  AddUpgrade("Stinging Fly");
							  break;
							  case 8://defense stance
							  //phys hack spark cun
							  LVUp(1,0,0,1,5);
							  AddUpgrade("Defense Stance");
							  break;
							  case 9:
							  //phys hack spark cun
							  LVUp(0,1,1,1,6);
							  break;
							  case 10: //Heat Up
							  //phys hack spark cun
							  LVUp(2,0,1,0,4);
							  AddUpgrade("Heat Up");
							  break;
							  case 11:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 12:
							  //phys hack spark cun
							  LVUp(0,0,2,1,4);
							  break;
							  case 13:
							  //phys hack spark cun
							  LVUp(2,1,0,0,6);
							  AddUpgrade("Second Wind");
							  break;
							  case 14:
							  //phys hack spark cun
							  LVUp(1,0,0,1,5);
							  break;
							  case 15:
							  //phys hack spark cun
							  LVUp(1,0,1,1,6);
							  break;
							  case 16:
							  //phys hack spark cun
							  LVUp(2,1,0,0,4);
							  break;
							  case 17:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 18:
							  //phys hack spark cun
							  LVUp(0,0,2,0,6);
							  break;
							  case 19://arrest
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  AddUpgrade("Arrest");
							  break;
							  case 20:
							  //phys hack spark cun
							  LVUp(2,0,0,1,5);
							  break;
							  case 21:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 22:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 23:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  // This case is labelled with a different comment, but it takes the
							  // same five arguments as every other level.
							  case 24:
							  //bonus stat file
							  LVUp(2,1,3,2,9);
							  break;
							  case 25:
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  AddUpgrade("Burn");
							  break;
							  case 26:
							  //phys hack spark cun
							  LVUp(2,0,1,0,5);
							  break;
							  case 27:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 28://blind fire
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Blind Fire");
							  break;
							  case 29:
							  //phys hack spark cun
							  LVUp(2,1,1,3,6);
							  break;
							  case 30:
							  //phys hack spark cun
							  LVUp(1,0,1,3,6);
							  break;
							  case 31:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 32://learn new game stuff at heat up/defense stance
							  //phys hack spark cun
							  LVUp(1,0,1,0,4);
							  break;
							  case 33:// flawless shot
							  //phys hack spark cun
							  LVUp(0,3,0,0,3);
							  AddUpgrade("Flawless Shot");
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 35://new ng+ stats
							  //phys hack spark cun
							  LVUp(0,0,1,1,6);
							  break;
							  case 36:
							  //phys hack spark cun
							  LVUp(4,0,0,0,5);
							  break;
							  case 37:// new ng+ stats
							  //phys hack spark cun
							  LVUp(1,0,2,2,8);
							  break;
							  case 38:
							  //phys hack spark cun
							  LVUp(1,0,1,1,5);
							  break;
							  case 39: // combust
							  //phys hack spark cun
							  LVUp(0,1,0,0,6);
							  AddUpgrade("Combust");
							  break;
							  case 40:
							  //phys hack spark cun
							  LVUp(1,0,1,2,4);
							  break;
							  case 41:
							  //phys hack spark cun
							  LVUp(3,1,1,0,6);
							  break;
							  case 42: //energy wave
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  AddUpgrade("Energy Wave");
							  break;
							  case 43://combust mod
							  //phys hack spark cun
							  LVUp(1,1,0,0,5);
							  break;
							  case 44:
							  //phys hack spark cun
							  LVUp(0,0,2,0,5);
							  break;
							  case 45:
							  //phys hack spark cun
							  LVUp(1,0,0,1,6);
							  break;
							  case 46:// il outline impending doom
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  AddUpgrade("Impending Doom");
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(1,1,0,0,5);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 49:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  AddUpgrade("Martyr");
							  break;
							  case 50:
							  //phys hack spark cun
							  LVUp(5,2,3,3,7);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(2,0,1,1,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 63:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 75:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(2,0,0,0,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 83:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 87:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(0,1,0,0,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(0,0,1,1,3);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 99:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					
					case 6:
					
					  //Arete stats
					  
					  character[cc] = "Arete";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Arete starts with no abilities. Freeze Ray arrives at level 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(12,21,8,17,10);
							  break;
							  case 1://level up! 
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  //Freeze Ray
							  AddUpgrade("Freeze Ray");
							  break;
							  case 2://level up!
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  break;
							  case 3://level up!
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 4://Viva La Revolution
							  //phys hack spark cun
							  LVUp(1,2,0,2,6);
							  AddUpgrade("Viva La Revolution");
							  break;
							  case 5://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 6://level up!
							  //phys hack spark cun
							  LVUp(1,1,0,2,5);
							  break;
							  case 7://Alchemize
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  AddUpgrade("Alchemize");
							  break;
							  case 8://level up!
							  //phys hack spark cun
							  LVUp(1,3,1,1,6);
							  break;
							  case 9://level up!
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 10://Acid Vial
							  //phys hack spark cun
							  LVUp(1,0,1,1,6);
							  AddUpgrade("Acid Vial");
							  break;
							  case 11://level up!
							  //phys hack spark cun
							  LVUp(1,2,1,1,5);
							  break;
							  case 12://level up!
							  //phys hack spark cun
							  LVUp(1,2,0,2,4);
							  break;
							  case 13://level up!
							  //phys hack spark cun
							  LVUp(0,1,1,0,6);
							  break;
							  case 14://Activate
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  AddUpgrade("Activate");
							  break;
							  case 15://level up!
							  //phys hack spark cun
							  LVUp(2,0,1,1,5);
							  break;
							  case 16://level up!
							  //phys hack spark cun
							  LVUp(0,3,0,2,4);
							  break;
							  case 17://level up!
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 18://SUPERCHARGE!!
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  AddUpgrade("Supercharge");
							  break;
							  case 19://level up!
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 20:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  AddUpgrade("Dismantle");
							  break;
							  case 21://level up
							  //phys hack spark cun
							  LVUp(0,1,0,0,5);
							  break;
							  case 22:
							  //phys hack spark cun
							  LVUp(2,4,1,3,7);
							  break;
							  case 23:
							  //phys hack spark cun
							  LVUp(1,0,1,0,5);
							  AddUpgrade("Eye Beam");
							  break;
							  case 24:
							  //phys hack spark cun
							  LVUp(0,2,0,1,5);
							  break;
							  case 25://level up
							  //phys hack spark cun
							  LVUp(1,2,1,2,6);
							  break;
							  case 26://level up
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  AddUpgrade("Purity Field");
							  break;
							  case 27:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 28://chill vial
							  //phys hack spark cun
							  LVUp(1,2,0,1,5);
							  AddUpgrade("Chill Vial");
							  break;
							  case 29:
							  //phys hack spark cun
							  LVUp(0,0,0,1,6);
							  break;
							  case 30:
							  //phys hack spark cun
							  LVUp(1,0,1,0,4);
							  break;
							  case 31://stasis field
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  AddUpgrade("Stasis Field");
							  break;
							  case 32:
							  //phys hack spark cun
							  LVUp(2,2,0,1,4);
							  break;
							  case 33:
							  //phys hack spark cun
							  LVUp(0,3,1,3,7);
							  AddUpgrade("Molotov");
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(1,1,0,1,5);
							  break;
							  case 35://debug
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Debug");
							  break;
							  case 36:
							  //phys hack spark cun
							  LVUp(1,2,0,1,5);
							  break;
							  case 37:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Mutate");
							  break;
							  case 38:
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 39:
							  //phys hack spark cun
							  LVUp(1,1,0,2,4);
							  break;
							  case 40:
							  //phys hack spark cun
							  LVUp(2,3,1,2,8);
							  break;
							  case 41:
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  break;
							  case 42:
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  AddUpgrade("Nuke");
							  break;
							  case 43:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 44:
							  //phys hack spark cun
							  LVUp(0,1,0,1,6);
							  break;
							  case 45:
							  //phys hack spark cun
							  LVUp(2,0,1,2,4);
							  break;
							  case 46:
							  //phys hack spark cun
							  LVUp(0,1,0,1,6);
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(1,3,0,0,6);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(0,1,0,2,4);
							  break;
							  case 49:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 50:
							  //phys hack spark cun
							  LVUp(2,3,2,2,7);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(1,2,0,1,4);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 63:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(1,2,0,1,4);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(1,2,0,1,4);
							  break;
							  case 75:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(1,2,0,1,4);
							  break;
							  case 83:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 87:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(1,2,0,1,4);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 99:
							  //phys hack spark cun
							  LVUp(1,2,1,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					
					
					case 7:
					
					  //Clarke stats
					  
					  character[cc] = "Clarke";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Clarke starts with no abilities. Kick arrives at level 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(12,14,14,12,10);
							  break;
							  case 1://level up! Kick
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Kick");
							  break;
							  case 2:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 3://Self Destruct!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Self-Destruct");
							  break;
							  case 4:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 5:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Chillax");
							  break;
							  case 6:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 7://Jazz Hands!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Jazz Hands");
							  break;
							  case 8://level up!
							  //phys hack spark cun
							  LVUp(1,0,0,0,5);
							  break;
							  case 9://petty theft!
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  AddUpgrade("Petty Theft");
							  break;
							  case 10:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 11://Waltz
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Waltz");
							  break;
							  case 12:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 13:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 14:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Mortify");
							  break;
							  case 15:
							  //phys hack spark cun
							  LVUp(1,0,0,1,5);
							  break;
							  case 16:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 17:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Oil Spill");
							  break;
							  case 18:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 19:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 20:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Para Para");
							  break;
							  case 21://level up
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 22:
							  //phys hack spark cun
							  LVUp(1,0,0,1,5);
							  AddUpgrade("Electrify");
							  break;
							  case 23:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 24://Jitterbug!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Jitterbug");
							  break;
							  case 25://level up
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 26:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Spin Spin Spin");
							  break;
							  case 27: //Save/Quit
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  // The slash is part of the ability name, so any lookup by this
							  // string must match it exactly.
							  AddUpgrade("Save/Quit");
							  break;
							  case 28://LEVEL UP!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 29:
							  //phys hack spark cun
							  LVUp(0,0,0,0,5);
							  break;
							  case 30:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Too Cool");
							  break;
							  case 31:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 32:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 33:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Rocket Boot");
							  break;
							  case 34://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 35:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Dance Party");
							  break;
							  case 36:
							  //phys hack spark cun
							  LVUp(1,0,0,1,5);
							  break;
							  case 37:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Dance Off");
							  break;
							  case 38:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 39:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 40:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Glitch");
							  break;
							  case 41:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 42:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 43:
							  //phys hack spark cun
							  LVUp(1,0,0,1,5);
							  break;
							  case 44:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 45:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Limiter Release");
							  break;
							  case 46:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(0,0,0,0,5);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 49:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 50:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 63:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 75:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 83:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(1,0,0,1,4);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 87:
							  //phys hack spark cun
							  LVUp(1,1,1,1,3);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(1,1,1,1,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 99:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					
					case 8:
					
					  //Orson stats
					  
					  character[cc] = "Orson";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Orson starts with no abilities. Spectral Shot arrives at level 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(12,12,21,6,20);
							  break;
							  case 1://level up! Spectral Shot
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Spectral Shot");
							  break;
							  case 2://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 3:
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  break;
							  case 4:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 5://Wind Slice!
							  //phys hack spark cun
							  LVUp(0,0,1,0,5);
							  AddUpgrade("Wind Slice");
							  break;
							  case 6:
							  //phys hack spark cun
							  LVUp(1,0,1,0,4);
							  break;
							  case 7:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 8://Spirit Walk
							  //phys hack spark cun
							  LVUp(2,2,2,1,7);
							  AddUpgrade("Spirit Walk");
							  break;
							  case 9://level up!
							  //phys hack spark cun
							  LVUp(0,0,2,0,5);
							  break;
							  case 10:
							  //phys hack spark cun
							  LVUp(1,1,1,1,6);
							  break;
							  case 11:
							  //phys hack spark cun
							  LVUp(0,0,1,0,5);
							  break;
							  case 12://level up!
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 13:
							  //phys hack spark cun
							  LVUp(1,0,3,1,6);
							  break;
							  case 14://Accuse
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  AddUpgrade("Accuse");
							  break;
							  case 15:
							  //phys hack spark cun
							  LVUp(1,2,2,0,5);
							  break;
							  case 16:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 17:
							  //phys hack spark cun
							  LVUp(0,0,2,0,5);
							  AddUpgrade("Gumshoe Shift");
							  break;
							  case 18://level up!
							  //phys hack spark cun
							  LVUp(2,0,1,0,6);
							  break;
							  case 19:
							  //phys hack spark cun
							  LVUp(0,2,1,0,4);
							  break;
							  case 20://chant!
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  AddUpgrade("Chant");
							  break;
							  case 21:
							  //phys hack spark cun
							  LVUp(0,0,1,1,7);
							  break;
							  case 22:
							  //phys hack spark cun
							  LVUp(1,1,0,0,2);
							  break;
							  case 23:
							  //phys hack spark cun
							  LVUp(0,1,2,0,4);
							  break;
							  case 24:
							  //phys hack spark cun
							  LVUp(2,1,2,0,7);
							  break;
							  case 25:// tempest
							  //phys hack spark cun
							  LVUp(0,0,3,1,6);
							  AddUpgrade("Tempest");
							  break;
							  case 26://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  AddUpgrade("Shadow Shift");
							  break;
							  case 27://level up!
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  AddUpgrade("Anvil Drop");
							  break;
							  case 28: //level up!
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Fireball");
							  break;
							  case 29:
							  //phys hack spark cun
							  LVUp(2,2,3,0,8);
							  break;
							  case 30:
							  //phys hack spark cun (tempest)
							  LVUp(1,1,1,0,5);
							  AddUpgrade("Lightning Bolt");
							  break;
							  case 31:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 32://hundreds of new chants!!
							  //phys hack spark cun
							  LVUp(1,1,2,1,8);
							  AddUpgrade("Astralize");
							  break;
							  case 33:
							  //phys hack spark cun
							  LVUp(0,0,2,0,2);
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(1,1,1,1,6);
							  AddUpgrade("Gravity Blast");
							  break;
							  case 35:
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  break;
							  case 36:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  AddUpgrade("Blizzard");
							  break;
							  case 37://gumshoe edit
							  //phys hack spark cun
							  LVUp(0,0,2,1,5);
							  break;
							  case 38://level up
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Meteor");
							  break;
							  case 39:
							  //phys hack spark cun
							  LVUp(3,2,1,1,4);
							  break;
							  case 40://tempest edit
							  //phys hack spark cun
							  LVUp(0,1,1,0,8);
							  AddUpgrade("Ultimate Curse");
							  break;
							  case 41:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 42:
							  //phys hack spark cun
							  LVUp(1,0,0,0,5);
							  break;
							  case 43://chant mod
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Nether Tendrils");
							  break;
							  case 44:
							  //phys hack spark cun
							  LVUp(3,2,2,1,6);
							  break;
							  case 45:
							  //phys hack spark cun
							  LVUp(0,0,2,1,5);
							  break;
							  case 46:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(0,0,1,0,6);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  // The apostrophe is part of the stored name.
							  AddUpgrade("Gaea's Rage");
							  break;
							  case 49:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 50:
							  //phys hack spark cun
							  LVUp(1,1,5,2,7);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(1,1,2,0,4);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 63:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(1,1,2,0,4);
							  break;
							  case 75:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(1,1,2,0,4);
							  break;
							  case 83:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 87:
							  //phys hack spark cun
							  LVUp(1,1,0,0,3);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(1,1,2,0,4);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 99:
							  //phys hack spark cun
							  LVUp(1,1,2,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					case 9:
					
					  //Psybe stats
					  
					  character[cc] = "Psybe";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Psybe starts with no abilities. Slash arrives at level 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(8,18,16,8,20);
							  break;
							  case 1://level up! 
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Slash");
							  break;
							  case 2://level up!
							  //phys hack spark cun
							  LVUp(0,1,0,0,5);
							  break;
							  case 3:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Share Life");
							  break;
							  case 4://level up!
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 5://Rebirth Song
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Rebirth Song");
							  break;
							  case 6:
							  //phys hack spark cun
							  LVUp(0,2,1,0,5);
							  break;
							  case 7:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 8://Pain Song
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Pain Song");
							  break;
							  case 9://level up!
							  //phys hack spark cun
							  LVUp(0,0,1,1,6);
							  break;
							  case 10:
							  //phys hack spark cun
							  LVUp(1,2,1,0,4);
							  break;
							  case 11:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 12:
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  break;
							  case 13://Sonic Scream
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  AddUpgrade("Sonic Scream");
							  break;
							  case 14:
							  //phys hack spark cun (psybe)
							  LVUp(1,2,1,0,6);
							  break;
							  case 15:
							  //phys hack spark cun
							  LVUp(2,1,1,0,7);
							  break;
							  case 16://level up! unified defense
							  //phys hack spark cun
							  LVUp(0,2,1,1,3);
							  AddUpgrade("Unified Defense");
							  break;
							  case 17://level up! unified offense
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Unified Offense");
							  break;
							  case 18:
							  //phys hack spark cun
							  LVUp(0,1,0,1,4);
							  break;
							  case 19://level up
							  //phys hack spark cun
							  LVUp(1,2,2,1,7);
							  break;
							  case 20:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  AddUpgrade("Crescendo");
							  break;
							  case 21://level up
							  //phys hack spark cun
							  LVUp(1,2,2,1,6);
							  break;
							  case 22:
							  //phys hack spark cun
							  LVUp(0,0,1,0,7);
							  break;
							  case 23://level up
							  //phys hack spark cun
							  LVUp(1,2,0,0,3);
							  break;
							  case 24:
							  //phys hack spark cun
							  LVUp(0,0,2,1,4);
							  AddUpgrade("Wireless");
							  break;
							  case 25:
							  //phys hack spark cun
							  LVUp(1,2,0,0,6);
							  AddUpgrade("Cacophony");
							  break;
							  case 26://level up
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  break;
							  case 27://level up
							  //phys hack spark cun
							  LVUp(2,2,2,1,5);
							  break;
							  case 28:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  AddUpgrade("Hyper Awareness");
							  break;
							  case 29:
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  break;
							  case 30://level up!
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Exoskeleton");
							  break;
							  case 31://level up!
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 32:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Hive Mind");
							  break;
							  case 33:
							  //phys hack spark cun
							  LVUp(2,2,2,2,6);
							  AddUpgrade("Earthquake");
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(0,1,0,0,7);
							  break;
							  case 35:
							  //phys hack spark cun
							  LVUp(1,1,2,1,5);
							  AddUpgrade("Digest");
							  break;
							  case 36:
							  //phys hack spark cun
							  LVUp(0,2,1,0,6);
							  break;
							  case 37://Brisk Song
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  AddUpgrade("Brisk Song");
							  break;
							  case 38:
							  //phys hack spark cun
							  LVUp(0,1,1,1,5);
							  break;
							  case 39:
							  //phys hack spark cun (Psybe)
							  LVUp(2,1,1,1,4);
							  break;
							  case 40:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 41:
							  //phys hack spark cun
							  LVUp(1,2,0,1,8);
							  break;
							  case 42:
							  //phys hack spark cun
							  LVUp(0,0,2,0,5);
							  AddUpgrade("Hypercharge");
							  break;
							  case 43:
							  //phys hack spark cun
							  LVUp(1,1,1,1,6);
							  break;
							  case 44:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Balance");
							  break;
							  case 45://level up
							  //phys hack spark cun
							  LVUp(1,2,1,0,4);
							  break;
							  case 46:
							  //phys hack spark cun
							  LVUp(0,2,2,1,6);
							  AddUpgrade("Avatar");
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 49:
							  //phys hack spark cun
							  LVUp(0,0,0,0,4);
							  break;
							  case 50:
							  //phys hack spark cun
							  LVUp(1,2,2,1,7);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(0,1,0,0,4);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(0,2,1,0,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 63:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 75:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(0,2,1,0,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 83:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 87:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(1,0,0,1,3);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(0,0,1,0,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(0,1,1,0,4);
							  break;
							  case 99:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					case 10:
					
					  //Zxorv stats
					  
					  character[cc] = "Zxorv";
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // Zxorv starts with no abilities. Cut arrives at level 1.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(21,12,12,8,10);
							  break;
							  case 1://level up! 
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  AddUpgrade("Cut");
							  break;
							  case 2://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  break;
							  case 3://Brutalize
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  AddUpgrade("Brutalize");
							  break;
							  case 4://level up!
							  //phys hack spark cun
							  LVUp(2,1,0,0,5);
							  break;
							  case 5:
							  //phys hack spark cun
							  LVUp(1,0,1,1,6);
							  break;
							  case 6:
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  AddUpgrade("Bloodlust");
							  break;
							  case 7://level up!
							  //phys hack spark cun
							  LVUp(0,0,0,1,4);
							  break;
							  case 8://Infect
							  //phys hack spark cun
							  LVUp(2,1,1,0,6);
							  AddUpgrade("Infect");
							  break;
							  case 9://Brink of Defeat
							  //phys hack spark cun
							  LVUp(3,0,0,1,4);
							  AddUpgrade("Brink of Defeat");
							  break;
							  case 10://Cornered Beast
							  //phys hack spark cun
							  LVUp(0,1,1,0,5);
							  AddUpgrade("Cornered Beast");
							  break;
							  case 11://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,6);
							  break;
							  case 12:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  AddUpgrade("Freezing Touch");
							  break;
							  case 13://Rebirth
							  //phys hack spark cun
							  LVUp(2,0,1,1,5);
							  AddUpgrade("Rebirth");
							  break;
							  case 14://Die or Die
							  //phys hack spark cun
							  LVUp(0,0,1,0,4);
							  AddUpgrade("Die or Die");
							  break;
							  case 15://level up!
							  //phys hack spark cun
							  LVUp(1,1,0,1,4);
							  break;
							  case 16:
							  //phys hack spark cun
							  LVUp(1,0,0,0,5);
							  break;
							  case 17:
							  //phys hack spark cun
							  LVUp(2,1,1,0,5);
							  break;
							  case 18://Relentless
							  //phys hack spark cun
							  LVUp(2,2,2,1,7);
							  AddUpgrade("Relentless");
							  break;
							  case 19://level up!
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  case 20:
							  //phys hack spark cun
							  LVUp(1,2,2,0,4);
							  break;
							  case 21:
							  //phys hack spark cun
							  LVUp(2,0,0,1,6);
							  break;
							  case 22://Insult and Injury
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  AddUpgrade("Insult and Injury");
							  break;
							  case 23:
							  //phys hack spark cun
							  LVUp(1,1,1,1,6);
							  break;
							  case 24:
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  break;
							  case 25://Acid Cloud
							  //phys hack spark cun
							  LVUp(2,0,1,0,4);
							  AddUpgrade("Acid Cloud");
							  break;
							  case 26://level up!
							  //phys hack spark cun
							  LVUp(0,1,0,1,5);
							  break;
							  case 27://level up
							  //phys hack spark cun
							  LVUp(3,1,2,1,7);
							  break;
							  case 28://Hot Blooded
							  //phys hack spark cun
							  LVUp(1,1,1,0,5);
							  AddUpgrade("Hot Blooded");
							  break;
							  case 29:
							  //phys hack spark cun
							  LVUp(2,0,0,1,7);
							  break;
							  case 30://Injection
							  //phys hack spark cun
							  LVUp(1,1,1,0,3);
							  AddUpgrade("Injection");
							  break;
							  case 31://Snow Breath
							  //phys hack spark cun
							  LVUp(1,1,0,0,5);
							  AddUpgrade("Snow Breath");
							  break;
							  case 32:
							  //phys hack spark cun
							  LVUp(1,0,1,1,4);
							  break;
							  case 33:
							  //phys hack spark cun
							  LVUp(2,0,0,1,5);
							  break;
							  case 34:
							  //phys hack spark cun
							  LVUp(0,1,0,0,5);
							  break;
							  case 35:// Mince meat
							  //phys hack spark cun
							  LVUp(1,1,0,0,4);
							  AddUpgrade("Mincemeat");
							  break;
							  case 36:
							  //phys hack spark cun ng+ stats
							  LVUp(2,2,4,1,7);
							  break;
							  case 37:
							  //phys hack spark cun
							  LVUp(2,0,0,1,5);
							  break;
							  case 38://Sub-Zero
							  //phys hack spark cun
							  LVUp(0,0,2,0,6);
							  AddUpgrade("Sub-Zero");
							  break;
							  case 39://level up!
							  //phys hack spark cun
							  LVUp(2,2,0,1,4);
							  break;
							  case 40://Murder
							  //phys hack spark cun
							  LVUp(2,2,1,0,5);
							  AddUpgrade("Murder");
							  break;
							  case 41:
							  //phys hack spark cun
							  LVUp(1,0,0,1,6);
							  break;
							  case 42://Risky Assault
							  //phys hack spark cun
							  LVUp(1,0,1,0,4);
							  AddUpgrade("Risky Assault");
							  break;
							  case 43:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 44:
							  //phys hack spark cun
							  LVUp(2,2,2,0,7);
							  break;
							  case 45://level up!
							  // These two levels have no "phys hack spark cun" note, but the
							  // argument order is the same as everywhere else.
							  LVUp(2,0,0,1,5);
							  break;
							  case 46://level up!
							  LVUp(1,1,0,0,5);
							  break;
							  case 47:
							  //phys hack spark cun
							  LVUp(0,0,1,1,4);
							  break;
							  case 48:
							  //phys hack spark cun
							  LVUp(1,0,0,0,5);
							  break;
							  case 49:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 50:
							  //phys hack spark cun
							  LVUp(4,2,2,1,6);
							  break;
							  case 51:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 52:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 53:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 54:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 55:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 56:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 57:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 58:
							  //phys hack spark cun
							  LVUp(2,1,1,0,4);
							  break;
							  case 59:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 60:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 61:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 62:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 63:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 64:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 65:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 66:
							  //phys hack spark cun
							  LVUp(2,1,1,0,4);
							  break;
							  case 67:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 68:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 69:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 70:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 71:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 72:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 73:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 74:
							  //phys hack spark cun
							  LVUp(2,1,1,0,4);
							  break;
							  case 75:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 76:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 77:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 78:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 79:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 80:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 81:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 82:
							  //phys hack spark cun
							  LVUp(2,1,1,0,4);
							  break;
							  case 83:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 84:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 85:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 86:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 87:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 88:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 89:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 90:
							  //phys hack spark cun
							  LVUp(2,1,1,0,4);
							  break;
							  case 91:
							  //phys hack spark cun
							  LVUp(0,0,0,0,3);
							  break;
							  case 92:
							  //phys hack spark cun
							  LVUp(1,1,1,0,4);
							  break;
							  case 93:
							  //phys hack spark cun
							  LVUp(0,0,0,1,3);
							  break;
							  case 94:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 95:
							  //phys hack spark cun
							  LVUp(0,1,1,0,3);
							  break;
							  case 96:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 97:
							  //phys hack spark cun
							  LVUp(1,0,0,0,3);
							  break;
							  case 98:
							  //phys hack spark cun
							  LVUp(1,0,0,0,4);
							  break;
							  case 99:
							  //phys hack spark cun
							  LVUp(1,1,1,1,5);
							  break;
							  }
						
						upgradewhich = 0;
						
					   }
					
					break;
					
					case 11:
					
					  //Mecha stats
					  
					  character[cc] = "Mecha";
					  // Mecha is the only table that uses a default case. That makes every level
					  // from 1 through 100 write explicit zeros, where other characters simply
					  // leave level 100 untouched.
					  for(LV = 0; LV < 101; LV++){
						
							  switch(LV){
							  
							  // The base block is far above every other character's, with 50 in
							  // each stat and 999 MaxHP. Mecha also gets no abilities at any
							  // level, so every Upgrade entry in slot 11 stays empty.
							  case 0://LV0 = LV1
							  //phys hack spark cun
							  LVUp(50,50,50,50,999);
							  //no guns to start
							  break;
							  // This catches levels 1 to 100, so Mecha never gains stats by
							  // levelling. Adding a numbered case above it overrides this for that
							  // level only.
							  default:
							  //phys hack spark cun
							  LVUp(0,0,0,0,0);
							  break;
							  }
						
						// Nothing in Mecha's table calls AddUpgrade, so this reset has no effect
						// here. It keeps the loop shaped like the others, so adding abilities
						// later behaves the same way.
						upgradewhich = 0;
						
					   }
					
					break;
					
				}
			
			
			
		}
	}
	
}
