/*
 * Builds a ten-entry turn order for a battle and positions the icons that show it. SetUpNames
 * copies the party and enemy tags from the Battle object, so it must run after Start has made the
 * arrays and before any ordering. DetermineValues fills per-slot timer rows through CalculateTimer
 * and CalculateTimerRepeat, then keeps taking the smallest running total from HowLong or
 * HowLongRepeat. SetVisible places the icons at once, while SlideVisible gives them targets that
 * TimeBarIcon moves toward each frame. Both copy the new order into the last* arrays, which
 * SlideVisible compares against on its next call.
 */
using UnityEngine;

public class TimeBar : MonoBehaviour {
	tk2dSpriteAnimator anim;
	tk2dSprite sprite;

	// Ally, Enemy, and Repeat Effect Names
	public string[] allyname;
	public string[] enemyname;

	// Ally, Enemy, Repeat Effect Timers. Based on their speeds and atb timers.
	int[,] allytimer;
	int[,] enemytimer;
	int[,] repeattimer;

	// Final attack order
	public bool[] actualisally;
	/// <summary>
	/// Entry k is the k-th upcoming turn. actualisrepeat picks the repeat table, actualisally picks
	/// ally or enemy (for a repeat, the side its icon goes on), actualslot gives the row and
	/// actualsubslot gives the column, meaning which of that row's upcoming turns it is.
	/// </summary>
	public bool[] actualisrepeat;
	public int[] actualslot;
	public int[] actualsubslot;
	public int[] tempvalue;

	// Last known attack order
	public bool[] lastisally;
	public int[] lastslot;
	public int[] lastsubslot;
	public bool[] lastisrepeat;
	/// <summary>
	/// Holds the myname of whoever was at the front when the order was last shown; it keeps its old
	/// value when a repeat effect is at the front.
	/// </summary>
	public string lastname;

	// Whether the TimeBar icons are "sliding" to their destinations, or are teleporting there.
	public bool teleport;

	// Whether each ally and enemy is alive currently.
	public bool[] isallyalive;
	/// <summary>
	/// Start sizes this at 10, so only the first ten enemy tags get a living flag, matching the ten
	/// enemy rows that DetermineValues orders.
	/// </summary>
	public bool[] isenemyalive;

	// Just a boolean to quickly know if there's a change occurring.
	public bool checkliving;

	// Whether this object is visible or not.
	public bool isvisible;

	// Scripts to access.
	GameObject[] theRepeat;
	GameObject theBattle;
	// Sprites to grab.
	GameObject[] mysprites;
	GameObject[] myenemysprites;

	// Grab all of my allyslots, enemyslots, and repeatslots.
	GameObject[,] theAllyTimerSlot;
	/// <summary>
	/// Icons are looked up by the name Time{row}Enemy{column}; only ten enemy rows exist, although
	/// enemyname holds twenty tags.
	/// </summary>
	GameObject[,] theEnemyTimerSlot;
	GameObject[,] theRepeatTimerSlot;

	// How many times has the time bar move.
	public int test;
	/// <summary>
	/// Copy of repeat slot 0's timer row, refreshed on every CalculateTimerRepeat call.
	/// </summary>
	public int[] testarray;
	// Use this for initialization
	void Start () {
		test = 0;

		testarray = new int[10];

		// The master arrays.
		allyname = new string[4];
		enemyname = new string[20];
		allytimer = new int[4,10];
		enemytimer = new int[20,10];
		repeattimer = new int[8,10];

		// Final attack order
		actualisally = new bool[10];
		actualisrepeat = new bool[10];
		actualslot = new int[10];
		actualsubslot = new int[10];
		tempvalue = new int[10];

		// last attack order
		lastisally = new bool[10];
		lastslot = new int[10];
		lastsubslot = new int[10];
		lastisrepeat = new bool[10];

		// Just some tracking variables.
		isallyalive = new bool[4];
		isenemyalive = new bool[10];

		// Scripts to access
		theRepeat = new GameObject[8];

		// Fill out the ally information
		for (int i = 0; i < 4; i++) {
			allyname[i] = string.Empty;
			for (int j = 0; j < 10; j++) {
				// Unnamed slots keep this all -1 row, because DetermineValues calls CalculateTimer
				// only for named slots.
				allytimer[i, j] = -1;
			}
		}

		// Fill out the repeat information
		for (int i = 0; i < 8; i++) {
			// Later methods read a RepeatEffect from each of these eight objects without checking
			// that it was found.
			theRepeat[i] = GameObject.Find ("MyRepeatEffect" + i.ToString ());
			for (int j = 0; j < 10; j++) {
				repeattimer[i,j] = -1;
			}
		}

		// Fill out the enemy information
		for (int i = 0; i < 20; i++) {
			enemyname[i] = string.Empty;
			for (int j = 0; j < 10; j++) {
				enemytimer[i, j] = -1;
			}
		}

		// Grab some components for quick referenceing
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();

		// Get the master script
		theBattle = GameObject.Find("MyBattle");

		// Set up the sprite array
		mysprites = new GameObject[20];
		myenemysprites = new GameObject[20];

		// Grab the Time Bar Icons.
		theAllyTimerSlot = new GameObject[4, 10];
		theEnemyTimerSlot = new GameObject[10, 10];
		theRepeatTimerSlot = new GameObject[8, 10];
		
		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < 10; j++) {
				theAllyTimerSlot[i,j] = GameObject.Find("Time" + i.ToString() + "Ally" + j.ToString());
			}
		}

		for (int i = 0; i < 10; i++) {
			for (int j = 0; j < 10; j++) {
				theEnemyTimerSlot[i, j] = GameObject.Find("Time" + i.ToString() + "Enemy" + j.ToString());
			}
		}

		for (int i = 0; i < 8; i++) {
			for (int j = 0; j < 10; j++) {
				theRepeatTimerSlot[i,j] = GameObject.Find("Time" + i.ToString() + "Repeat" + j.ToString());
			}
		}
		

		// Starts the animator in step with the renderer, so a bar that begins hidden does not
		// animate.
		if (GetComponent<MeshRenderer> ().enabled == true) {
			GetComponent<tk2dSpriteAnimator> ().enabled = true;
		} else {
			GetComponent<tk2dSpriteAnimator> ().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MakeInvisible(){
		// isvisible starts false by default, so this does nothing until MakeVisible has run. It
		// hides the bar, both highlight children and all 220 icons (40 ally, 100 enemy, 80
		// repeat).
		if (isvisible == true) {
			GetComponent<MeshRenderer> ().enabled = false;
			GetComponent<tk2dSpriteAnimator> ().enabled = false;

			transform.Find ("AllyHighlight").GetComponent<TimeAllyHighlight> ().MakeInvisible ();
			transform.Find ("EnemyHighlight").GetComponent<TimeEnemyHighlight> ().MakeInvisible ();

			// Make TimeBar Icons Invisible
			for (int i = 0; i < 4; i++) {
				for (int j = 0; j < 10; j++) {
					theAllyTimerSlot[i, j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}

			for (int i = 0; i < 10; i++) {
				for (int j = 0; j < 10; j++) {
					theEnemyTimerSlot[i, j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}

			for (int i = 0; i < 8; i++) {
				for (int j = 0; j < 10; j++) {
					theRepeatTimerSlot[i,j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}

			// checkliving goes back to false here and is set true again only by SetUpNames.
			checkliving = false;
			isvisible = false;
		}
	}

	/// <summary>
	/// Fills one ally or enemy row. A character with 0 HP gets all -1. Otherwise column 0 is its
	/// atbtimer and columns 1-9 each repeat TrueSpeed(), which HowLong reads as successive gaps.
	/// The slot's name must resolve through GameObject.Find.
	/// </summary>
	public void CalculateTimer(bool isally, int whichslot){
		if (isally == true) {
			if (GameObject.Find(allyname[whichslot]).GetComponent<MyCharacter>().HP == 0) {
				for (int i = 0; i < 10; i++) {
					allytimer[whichslot, i] = -1;
				}
			}else{
				allytimer[whichslot, 0] = GameObject.Find(allyname[whichslot]).GetComponent<MyCharacter> ().atbtimer;
				for (int i = 1; i < 10; i++) {
					allytimer [whichslot, i] = GameObject.Find (allyname [whichslot]).GetComponent<MyCharacter> ().TrueSpeed ();
				}
			}
		} else {
			if (GameObject.Find(enemyname[whichslot]).GetComponent<MyCharacter>().HP == 0) {
				for (int i = 0; i < 10; i++) {
					enemytimer[whichslot, i] = -1;
				}
			}else{
				enemytimer[whichslot, 0] = GameObject.Find(enemyname[whichslot]).GetComponent<MyCharacter>().atbtimer;
				for (int i = 1; i < 10; i++) {
					enemytimer[whichslot, i] = GameObject.Find(enemyname[whichslot]).GetComponent<MyCharacter>().TrueSpeed();
				}
			}
		}
	}

	// Based on the turns left, which slot. Change the values in the array.
	public void CalculateTimerRepeat(int whichslot){
		// An active effect gets its atbtimer in column 0. A howmanyturns of -1 fills all nine
		// later columns with turndelay, 0 leaves only column 0, and a positive count fills that
		// many. For example, 3 sets columns 1-3 to turndelay and 4-9 to -1. An inactive effect
		// gets -1 throughout.
		if (theRepeat [whichslot].GetComponent<RepeatEffect> ().isactive == true) {
			repeattimer[whichslot, 0] = theRepeat[whichslot].GetComponent<RepeatEffect>().atbtimer;
			// Repeat Forever
			if (theRepeat [whichslot].GetComponent<RepeatEffect> ().howmanyturns == -1) {
				test = 42;
				for (int i = 1; i < 10; i ++){
						repeattimer[whichslot, i] = theRepeat[whichslot].GetComponent<RepeatEffect>().turndelay;
				}
			}
			else if (theRepeat [whichslot].GetComponent<RepeatEffect> ().howmanyturns == 0) {
				for (int i = 1; i < 10; i++){
					repeattimer[whichslot, i] = -1;
				}
			}else{
				for (int i = 1; i < 10; i++){
					repeattimer[whichslot, i] = -1;
				}
				// Columns past index 9 do not exist, so the loop stops there.
				for (int i= 1; i < 1 + theRepeat [whichslot].GetComponent<RepeatEffect> ().howmanyturns && i < 10; i ++){
					repeattimer[whichslot, i] = theRepeat[whichslot].GetComponent<RepeatEffect>().turndelay;
				}
			}
		} else {
			for (int i = 0; i < 10; i++){
				repeattimer[whichslot, i] = -1;
			}
		}

		if (whichslot == 0) {
			for (int i = 0; i < 10; i++){
				testarray[i] = repeattimer[0, i];
			}
		}
	}

	/// <summary>
	/// Refreshes every timer row, then chooses ten turns one at a time. Each pass looks only at the
	/// first unused column of each row, takes the smallest running total, records it at position
	/// recordplace and marks that column used. That way the next pass sees that row's following
	/// turn.
	/// </summary>
	public void DetermineValues(){
		// First, determine all of the 4 ally timer speeds.
		for (int i = 0; i < 4; i++) {
			if (allyname[i] != string.Empty) {
				CalculateTimer (true, i);
			}
		}

		// Next, determine all of the 10 enemy timer speeds.
		for (int i = 0; i < 10; i++) {
			// Only enemy rows 0-9 are timed, though enemyname holds twenty tags.
			if (enemyname[i] != string.Empty){
				CalculateTimer (false, i);
			}
		}

		// Next, determine all of the 8 repeat effects speeds.
		for (int i = 0; i < 8; i++) {
			CalculateTimerRepeat(i);
		}

		// Finally, create a 2D array of these values. Always determine by speed. Then, if the speeds are equal, compare the slot values. If those are equal, determine by ally first, enemy second, and then repeat effect.
		// First check the dead guys.
		bool[,] isdead = new bool[4, 10];
		bool[,] isenemydead = new bool[10, 10];
		bool[,] isrepeatdead = new bool[8, 10];

		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < 10; j++) {
				isdead [i, j] = false;
			}
			if (allyname [i] != string.Empty) {
				if (GameObject.Find (allyname [i]).GetComponent<MyCharacter> ().HP == 0) {
					for (int j = 0; j < 10; j++) {
						isdead [i, j] = true;
					}
				}
			}else{
				for (int j = 0; j < 10; j++){
					isdead[i,j]= true;
				}
			}
		}
		
		for (int i = 0; i < 10; i++) {
			for (int j = 0; j < 10; j++) {
				isenemydead[i,j] = false;
			}
			if (enemyname [i] != string.Empty) {
				if (GameObject.Find (enemyname [i]).GetComponent<MyCharacter> ().HP == 0) {
					for (int j = 0; j < 10; j++) {
						isenemydead [i, j] = true;
					}
				}
			}else{
				for (int j = 0; j< 10; j++){
					isenemydead[i,j]=true;
				}
			}
		}
		for (int i = 0; i < 8; i++) {
			for (int j = 0; j < 10; j++) {
				isrepeatdead[i,j] = false;
				// An inactive effect is left out entirely. For an active one, column 0 always
				// counts, and later columns count only where CalculateTimerRepeat stored a delay
				// rather than -1.
				if (theRepeat[i].GetComponent<RepeatEffect>().isactive == false || (j > 0 && repeattimer[i,j] == -1)){
					isrepeatdead[i,j]=true;
				}
			}
		}

		int lowest;
		bool lowestisally = false;
		bool lowestisrepeat = false;
		int arrayslot = -1;
		int arraysubslot = -1;


		int recordplace = 0;

		bool stopwhile = false;
		int k;

		bool done = false;

		// The comparisons below are strict, so on equal totals the first candidate scanned keeps
		// the place: allies before enemies before repeats, and lower rows first.
		while (done == false) {
			// Reset the lowest value.
			lowest = 999999999;

			// Calculate the lowest atb value for the ally slots
			for (int i = 0; i < 4; i++) {
				// k walks to the row's first column not yet taken, and only that column competes
				// in this pass. For example, with a row of 30, 50, 50 and columns 0 and 1 taken,
				// column 2 competes with HowLong = 130.
				stopwhile = false;
				k = 0;
				while (stopwhile == false) {
					if (isdead [i,k] == false) {
						if (HowLong (true, i, k) < lowest) {
							lowest = HowLong (true, i, k);
							lowestisally = true;
							lowestisrepeat = false;
							arrayslot = i;
							arraysubslot = k;
						}
						stopwhile = true;
					} else {
						k ++; 
					}
					// A row whose ten columns are all taken or dead offers no candidate in this
					// pass.
					if (k == 10){
						stopwhile = true;
					}
				}
			}

			// Calculate the lowest atb value for the enemy slots
			for (int i = 0; i < 10; i++) {
				stopwhile = false;
				k = 0;
				while (stopwhile == false) {
					if (isenemydead [i, k] == false) {
						if (HowLong (false, i, k) < lowest) {
							lowest = HowLong (false, i, k);
							lowestisally = false;
							lowestisrepeat = false;
							arrayslot = i;
							arraysubslot = k;
						}
						stopwhile = true;
					}else{
						k++;
					}
					if (k == 10){
						stopwhile = true;
					}
				}
			}

			// Calculate the lowest atb value for the repeat effects.
			for (int i = 0; i < 8; i++) {
				stopwhile = false;
				k = 0;
				while (stopwhile == false) {
					if (isrepeatdead [i, k] == false) {
						if (HowLongRepeat (i, k) < lowest) {
							lowest = HowLongRepeat (i, k);
							lowestisrepeat = true;
							arrayslot = i;
							arraysubslot = k;
							// A repeat's side comes from its RepeatEffect.isally and later decides
							// which column of the bar its icon sits in.
							if (theRepeat [i].GetComponent<RepeatEffect> ().isally == true) {
								lowestisally = true;
							}else{
								lowestisally = false;
							}
						}
						stopwhile = true;
					}else{
						k ++;
					}
					if (k == 10){
						stopwhile = true;
					}
				}
			}

			actualisally [recordplace] = lowestisally;
			actualslot [recordplace] = arrayslot;
			actualsubslot [recordplace] = arraysubslot;
			actualisrepeat [recordplace] = lowestisrepeat;

			// Marking the chosen column used is what moves the next pass on to that row's
			// following turn.
			if (lowestisrepeat == false) {
				if (lowestisally == true) {
					isdead [arrayslot, arraysubslot] = true;
				} else {
					isenemydead [arrayslot, arraysubslot] = true;
				}
			} else {
				isrepeatdead [arrayslot, arraysubslot] = true;
			}

			recordplace ++;
			if (recordplace == 10){
				done = true;
			}
		}
	}

	/// <summary>
	/// Recomputes the order and puts icons straight into place. Icon [i,j] goes to position k when
	/// entry k names that table, row and column, and every icon absent from the ten entries is
	/// hidden.
	/// </summary>
	public void SetVisible(){
		bool ispopulated = false;
		// Update the array.
		DetermineValues ();

		// Reorder the buttons.
		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < 10; j++) {
				ispopulated = false;
				for (int k = 0; k < 10; k++) {
					if (actualisally[k] == true && actualslot[k] == i && actualsubslot[k] == j && actualisrepeat[k] == false) {
						// The icon's animation clip is the character's myname.
						theAllyTimerSlot[i,j].GetComponent<TimeBarIcon>().SetIconPic (GameObject.Find (allyname [i]).GetComponent<MyCharacter> ().myname);
						theAllyTimerSlot[i, j].GetComponent<TimeBarIcon>().SetLocation(true, k);
						ispopulated = true;
					}else{
					}
				}
				if (ispopulated == false) {
					theAllyTimerSlot[i,j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}
		}
		
		for (int i = 0; i < 10; i++) {
			for (int j = 0; j < 10; j++) {
				ispopulated = false;
				for (int k = 0; k < 10; k++) {
					if (actualisally [k] == false && actualslot [k] == i && actualsubslot [k] == j && actualisrepeat [k] == false) {
						theEnemyTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetIconPic (GameObject.Find (enemyname [i]).GetComponent<MyCharacter> ().myname);
						theEnemyTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetLocation (false, k);
						ispopulated = true;
					}else{
					}
				}
				if (ispopulated == false) {
					theEnemyTimerSlot[i, j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}
		}
		
		for (int i = 0; i < 8; i++) {
			for (int j = 0; j < 10; j++) {
				ispopulated = false;
				for (int k = 0; k < 10; k++) {
					if (actualisrepeat [k] == true && actualslot [k] == i && actualsubslot [k] == j) {
												theRepeatTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetIconPic (theRepeat[i].GetComponent<RepeatEffect>().whichicon);
						if (theRepeat[i].GetComponent<RepeatEffect>().isally == true){
							theRepeatTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetLocation (true, k);
						}else{
							theRepeatTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetLocation (false, k);
						}
						ispopulated = true;
					}
				}
				if (ispopulated == false) {
					theRepeatTimerSlot[i, j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}
		}

		// Saved so the next SlideVisible call can tell whether the front turn changed.
		for (int i = 0; i < 10; i++) {
			lastisally[i] = actualisally[i];
			lastslot[i] = actualslot[i];
			lastsubslot[i] = actualsubslot[i];
			lastisrepeat[i] = actualisrepeat[i];
		}

		// When the front turn belongs to a repeat effect, lastname is left unchanged.
		if (lastisrepeat [0] == false) {
			if (lastisally [0] == true) {
				lastname = GameObject.Find (allyname [lastslot [0]]).GetComponent<MyCharacter> ().myname;
			} else {
				lastname = GameObject.Find (enemyname [lastslot [0]]).GetComponent<MyCharacter> ().myname;
			}
		} else {
		}

	}

	/// <summary>
	/// Works like SetVisible, but icons get destinations to slide to instead of being placed at
	/// once.
	/// </summary>
	public void SlideVisible(){
		bool ispopulated = false;
		// Update the array.
		DetermineValues ();

		test ++;






		string nametouse;
		// This local counts the moved icons' column and hides the tempvalue field.
		int tempvalue = 0;



		// Only side, row and column of the front entry are compared, not actualisrepeat.
		if (lastisally [0] == actualisally [0] && lastslot [0] == actualslot [0] && lastsubslot [0] == actualsubslot [0]) {

		} else {
			teleport = true;
			// Teleport to the correct location.
			if (lastisrepeat [0] == false) {
				// The character previously at the front has acted, so its later entries are
				// renumbered from column 0 and each is placed at once. For example, old entries at
				// positions 3 and 7 put icon 0 at 3 and icon 1 at 7, and both then slide on from
				// there.
				if (lastisally [0] == true) {
					for (int i = 1; i < 10; i++) {
						if (lastslot [i] == lastslot [0] && lastisally [i] == lastisally [0]) {
							theAllyTimerSlot [lastslot [0], tempvalue].GetComponent<TimeBarIcon> ().SetLocation (true, i);
							tempvalue ++;
						}
					}
				} else {
					for (int i = 1; i < 10; i++) {
						if (lastslot [i] == lastslot [0] && lastisally [i] == lastisally [0]) {
							theEnemyTimerSlot [lastslot [0], tempvalue].GetComponent<TimeBarIcon> ().SetLocation (false, i);
							tempvalue ++;
						}
					}
				}
			} else {
				if (lastisally [0] == true) {
					for (int i = 1; i < 10; i++) {
						if (lastslot [i] == lastslot [0] && lastisally [i] == lastisally [0]) {
							theRepeatTimerSlot [lastslot [0], tempvalue].GetComponent<TimeBarIcon> ().SetLocation (true, i);
						}
					}
				} else {
					for (int i = 1; i < 10; i++) {
						if (lastslot [i] == lastslot [0] && lastisally [i] == lastisally [0]) {
							theRepeatTimerSlot [lastslot [0], tempvalue].GetComponent<TimeBarIcon> ().SetLocation (false, i);
						}
					}
				}
			}
		}




		// Now set new destinations.
		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < 10; j++) {
				ispopulated = false;
				for (int k = 0; k < 10; k++) {
					if (actualisally[k] == true && actualslot[k] == i && actualsubslot[k] == j && actualisrepeat[k] == false) {
						nametouse = GameObject.Find (allyname [i]).GetComponent<MyCharacter> ().myname;
						theAllyTimerSlot[i,j].GetComponent<TimeBarIcon>().SetIconPic (nametouse);
						ispopulated = true;
						
						// SetDestination leaves TimeBarIcon's Update to slide the icon to position
						// k.
						theAllyTimerSlot[i, j].GetComponent<TimeBarIcon>().SetDestination(true, k);
					}
				}
				if (ispopulated == false) {
					theAllyTimerSlot[i,j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}
		}
		
		for (int i = 0; i < 10; i++) {
			for (int j = 0; j < 10; j++) {
				ispopulated = false;
				for (int k = 0; k < 10; k++) {
					if (actualisally [k] == false && actualslot [k] == i && actualsubslot [k] == j && actualisrepeat [k] == false) {
						nametouse = GameObject.Find (enemyname [i]).GetComponent<MyCharacter> ().myname;
						theEnemyTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetIconPic (nametouse);
						ispopulated = true;

						theEnemyTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetDestination (false, k);
					}
				}
				if (ispopulated == false) {
					theEnemyTimerSlot[i, j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}
		}
		
		for (int i = 0; i < 8; i++) {
			for (int j = 0; j < 10; j++) {
				ispopulated = false;
				for (int k = 0; k < 10; k++) {
					if (actualslot [k] == i && actualsubslot [k] == j && actualisrepeat [k] == true) {
						theRepeatTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetIconPic (theRepeat[i].GetComponent<RepeatEffect>().whichicon);
						if (theRepeat[i].GetComponent<RepeatEffect>().isally == true){
							theRepeatTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetDestination (true, k);
						}else{
							theRepeatTimerSlot [i, j].GetComponent<TimeBarIcon> ().SetDestination (false, k);
						}
						ispopulated = true;
					}else{
					}
				}
				if (ispopulated == false) {
					theRepeatTimerSlot[i, j].GetComponent<TimeBarIcon>().MakeInvisible();
				}
			}
		}
		
		// Same bookkeeping as at the end of SetVisible.
		for (int i = 0; i < 10; i++) {
			lastisally[i] = actualisally[i];
			lastslot[i] = actualslot[i];
			lastsubslot[i] = actualsubslot[i];
			lastisrepeat[i] = actualisrepeat[i];
		}

		if (lastisrepeat [0] == false) {
			if (lastisally [0] == true) {
				lastname = GameObject.Find (allyname [lastslot [0]]).GetComponent<MyCharacter> ().myname;
			} else {
				lastname = GameObject.Find (enemyname [lastslot [0]]).GetComponent<MyCharacter> ().myname;
			}
		}


	}

	/// <summary>
	/// Sums columns 0 through howmany of a row, giving the total time until that row's
	/// (howmany+1)-th upcoming turn. For example, a row of 30, 50, 50 with howmany 2 gives 130.
	/// Columns holding -1 are summed too, so callers ask only for columns their dead grids leave
	/// open.
	/// </summary>
	public int HowLong(bool isally, int whichslot, int howmany){
		int howlong = 0;
		for (int i = 0; i < howmany + 1; i++) {
			if (isally == true) {
				howlong += allytimer[whichslot, i];
			} else {
				howlong += enemytimer[whichslot, i];
			}
		}

		return howlong;
	}

	/// <summary>
	/// Same running sum, taken over a repeat row.
	/// </summary>
	public int HowLongRepeat(int whichslot, int howmany){
		int howlong = 0;
		for (int i = 0; i < howmany + 1; i ++) {
			howlong += repeattimer [whichslot, i];
		}
		
		return howlong;
	}

	/// <summary>
	/// Shows the bar and its two highlight children. The icons are left as they are for SetVisible
	/// or SlideVisible to arrange.
	/// </summary>
	public void MakeVisible(){
		if (isvisible == false) {
			GetComponent<MeshRenderer> ().enabled = true;
			GetComponent<tk2dSpriteAnimator> ().enabled = true;

			transform.Find("AllyHighlight").GetComponent<TimeAllyHighlight>().MakeVisible();
			transform.Find ("EnemyHighlight").GetComponent<TimeEnemyHighlight> ().MakeVisible ();



			isvisible = true;
		}
	}

	// Early on, get all the names in their respective arrays. Also get the ally and enemy "living" statuses.
	public void SetUpNames(){
		// Tags come from Battle.partytag and Battle.enemytag; an empty tag leaves that sprite
		// entry unset.
		for (int i = 0; i < 4; i ++) {
			allyname[i] = theBattle.GetComponent<Battle>().partytag[i];
			if (allyname[i] != string.Empty){
				mysprites[i] = GameObject.Find(allyname[i]);
			}
		}

		for (int i = 0; i < 20; i ++) {
			enemyname[i] = theBattle.GetComponent<Battle>().enemytag[i];
			if (enemyname[i] != string.Empty){
				myenemysprites[i] = GameObject.Find (enemyname[i]);
			}
		}

		// Slots with empty tags keep their previous alive flag, and only enemies 0-9 are checked.
		for (int i = 0; i < 4; i++) {
			if (allyname[i] != string.Empty){
				if (mysprites[i].GetComponent<MyCharacter>().HP == 0){
					isallyalive[i] = false;
				}else{
					
					
					isallyalive[i] = true;
				}
			}
		}

		for (int i = 0; i < 10; i++) {
			if (enemyname[i] != string.Empty){
				if (myenemysprites[i].GetComponent<MyCharacter>().HP == 0){
					isenemyalive[i] = false;
				}else{
					isenemyalive[i] = true;
				}
			}
		}

		checkliving = true;
	}
}
