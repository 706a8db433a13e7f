/*
 * Drives one party slot's portrait in the battle HUD. Each frame it reads
 * Battle.partytag[whichslot] to learn which character object to use, then picks tk2d animations
 * such as Normal, Turn, Hyper, Desperate and Dead from that character's MyCharacter HP and
 * HasHyper. Start must have cached anim and theMain, and StartBattle must have set whichslot and
 * placed the portrait before the slot-based methods run. Show and hide calls fan out to child
 * components found with GetComponentInChildren, such as HealthBar, XPBarNew, BattleLVDisplay and
 * BattleNextDisplay, and to five children named Hyper0 to Hyper4.
 */
using UnityEngine;

public class NewBattlePortrait : MonoBehaviour {

	/// <summary>
	/// When true, Update skips all slot syncing and visibility work, leaving the portrait to
	/// StartMainMenu and MakeInvisibleMainMenu.
	/// </summary>
	public bool ismainmenu;

	public string targetload;

	/// <summary>
	/// Index into Battle.partytag; a value of -1 makes Update skip slot syncing and makes StartXP
	/// do nothing.
	/// </summary>
	public int whichslot;
	/// <summary>
	/// Name of the character GameObject looked up with GameObject.Find; when it is empty, Update
	/// hides the portrait.
	/// </summary>
	public string whichchar;
	/// <summary>
	/// The character's MyCharacter.myname; CurrentTurn, EndTurn, UpdateForHealth and XPPortrait
	/// change animations only while it is non-empty.
	/// </summary>
	public string charname;
	
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;

	public string temp;
	public int test;

	/// <summary>
	/// Set by MakeInvisibleLVText and cleared by StartBattle; while true, GetXPRemaining returns 0.
	/// </summary>
	public bool dontdisplaynext;

	public bool isvisible;
	/// <summary>
	/// Recomputed from MyCharacter.HasHyper; CurrentTurn uses it to choose the Hyper animation over
	/// Turn.
	/// </summary>
	private bool ishyperactive;

	public int tempvisible;

	private GameObject theMain;
	/// <summary>
	/// Found by name in Start; Update refills it from GameController.theBattle if it becomes null.
	/// </summary>
	private GameObject theBattle;
	private StoryEvents theStoryEvents;

	// Use this for initialization
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();

		anim.Play("Normal");

		theMain = GameObject.Find("GameControl");
		theBattle = GameObject.Find("MyBattle");
		theStoryEvents = GameObject.Find("MyEvents").GetComponent<StoryEvents>();
	}

	public void Finish(){
		Destroy(this.gameObject);
	}
	
	public void StartBattle(int who) {
		// The child HealthBar is given the slot before its own StartBattle call.
		GetComponentInChildren<HealthBar> ().whichslot = who;
		GetComponentInChildren<HealthBar> ().StartBattle ();

		dontdisplaynext = false;

		// Clearing whichchar makes the next Update see a change in partytag and reload charname,
		// the display targets and the Normal animation, unless the slot's partytag is also empty.
		whichchar = string.Empty;
		whichslot = who;

		// Half the gap between a 480x270 layout and the native resolution, used to centre the
		// portrait; for example, nativeres 400x240 gives temp = 40 and temp2 = 15.
		float temp = ((480 - theMain.GetComponent<GameController>().nativeres.x) * 0.5f);
		float temp2 = ((270 - theMain.GetComponent<GameController>().nativeres.y) * 0.5f);

		// Screens 240 pixels high use a 40-unit step between slots (41, 81, 121, 161 below the
		// top), and others use a 46-unit step (42, 88, 134, 180).
		bool is240 = false;
		if (theMain.GetComponent<GameController> ().nativeres.y == 240) {
			is240 = true;
		}
		
		tempvisible = (int)temp;

		// Slots stack down from the top edge; slot 1 at 400x240 lands at x = 12 + 40 = 52 and y =
		// 240 + 15 - 81 = 174. Slots outside 0 to 3 keep their position.
		switch(whichslot) {
		case 0:
			if(is240) {
				this.gameObject.transform.position = new Vector3(12f + temp,(theMain.GetComponent<GameController>().nativeres.y) + temp2 - 41, 70);
			}
			else {
				this.gameObject.transform.position = new Vector3(12f + temp,(theMain.GetComponent<GameController>().nativeres.y) + temp2 - 42, 70);
			}
			break;
		case 1:
			if(is240) {
				this.gameObject.transform.position = new Vector3(12f + temp,(theMain.GetComponent<GameController>().nativeres.y) + temp2 - 81, 70);
			}
			else {
				this.gameObject.transform.position = new Vector3(12f + temp,(theMain.GetComponent<GameController>().nativeres.y) + temp2 - 88, 70);
			}
			break;
		case 2:
			if(is240) {
				this.gameObject.transform.position = new Vector3(12f + temp,(theMain.GetComponent<GameController>().nativeres.y) + temp2 - 121, 70);
			}
			else {
				this.gameObject.transform.position = new Vector3(12f + temp,(theMain.GetComponent<GameController>().nativeres.y) + temp2 - 134, 70);
			}
			break;
		case 3:
			if(is240) {
				this.gameObject.transform.position = new Vector3(12f + temp,(theMain.GetComponent<GameController>().nativeres.y) + temp2 - 161, 70);
			}
			else {
				this.gameObject.transform.position = new Vector3(12f + temp,(theMain.GetComponent<GameController>().nativeres.y) + temp2 - 180, 70);
			}
			break;
		}

		anim.Play("Normal");
	}

	public void StartMainMenu(int who){
		anim.Play("VerticalPortrait");
		// Lays portraits out 74 units apart starting at x = 166, so slot 2 sits at x = 314.
		this.gameObject.transform.position = new Vector3(166 + 74 * who, 41, 80);
		gameObject.GetComponent<MeshRenderer>().enabled = true;
	}

	public void StartXP(){
		if (whichslot != -1) {
			GetComponentInChildren<XPBarStart> ().StartBattle (whichslot);
		}
	}
	
	public void StartXPNew() {
		GetComponentInChildren<XPBarNew>().DetermineTarget();
		GetComponentInChildren<BattleLVDisplay>().MakeVisible();
		
		GetComponentInChildren<BattleNextDisplay>().Reset();
	}

	//Used for restarting between cycles of battle
	public void Restart() {
		
		//Availability System
		string currentchar = theBattle.GetComponent<Battle>().partytag[whichslot];
		
		//If a character is specified
		if(currentchar != string.Empty) {
			
			//Reset the sprite
			anim.Play ("Normal");
			
			//Update the hyper counter
			UpdateHyper(currentchar);
			
			//Show or hide the Hypers
			int hypertotal = GameObject.Find(currentchar).GetComponent<MyCharacter>().HyperTotal;
			
			// Shows one Hyper child per hyper the character holds; for example, a HyperTotal of 3
			// shows Hyper0 to Hyper2 and hides Hyper3 and Hyper4.
			for(int a = 0; a < 5; a++) {
				if(a < hypertotal) {
					transform.Find("Hyper" + a).GetComponent<Visible>().MakeVisible();
				}
				else {
					transform.Find("Hyper" + a).GetComponent<Visible>().MakeInvisible();
				}
			}
			
			//See if you should highlight it by the comments
			if(GameObject.Find(currentchar).GetComponent<MyCharacter>().HasHyper()) {
				ishyperactive = true;
			}
			else {
				ishyperactive = false;
			}
		}
	}
	
	public void UpdateHyper(string whichcharacter) {
		for(int a = 0;a < 5;a++) {
			transform.Find("Hyper" + a).GetComponent<Hyper>().UpdateVisual(whichcharacter);
		}
	}
	
	public void UpdateVisibleHyper() {
		
		//Availability System
		string currentchar = theBattle.GetComponent<Battle>().partytag[whichslot];
		
		//If a character is specified
		if(currentchar != string.Empty) {
			
			int hypertotal = GameObject.Find(currentchar).GetComponent<MyCharacter>().HyperTotal;
			
			// Unlike Restart, a total of 0 leaves the Hyper children as they are rather than
			// hiding them all.
			if(hypertotal > 0) {
				for(int a = 0; a < 5; a++) {
					if(a < hypertotal) {
						transform.Find("Hyper" + a).GetComponent<Visible>().MakeVisible();
					}
					else {
						transform.Find("Hyper" + a).GetComponent<Visible>().MakeInvisible();
					}
				}
			}
			
			//See if you should highlight it by the comments
			if(GameObject.Find(currentchar).GetComponent<MyCharacter>().HasHyper()) {
				ishyperactive = true;
			}
			else {
				ishyperactive = false;
			}
		}

	}
	public void MakeInvisibleHyper() {
		for(int a = 0; a < 5; a++) {
			transform.Find("Hyper" + a).GetComponent<Visible>().MakeInvisible();
		}
	}
	
	public void MakeVisibleLVText() {
		GetComponentInChildren<BattleNextDisplay>().MakeVisible();
		GetComponentInChildren<BattleLVDisplay>().MakeVisible();
	}
	
	public void MakeInvisibleLVText() {
		// This also zeroes what GetXPRemaining reports until the next StartBattle.
		dontdisplaynext = true;

		ResetTempLV();
		
		GetComponentInChildren<BattleNextDisplay>().Deactivate();
		GetComponentInChildren<BattleNextDisplay>().MakeInvisible();
		GetComponentInChildren<BattleLVDisplay>().MakeInvisible();
	}

	//Makes the battle portrait visible super easy
	public void MakeVisible() {
		
		isvisible = true;
		
		//Enforce an animation press
		anim.Play ("Normal");
		
		//Render the visibility
		GetComponent<MeshRenderer>().enabled = true;
		GetComponentInChildren<HealthBar>().MakeVisible();
		
		// Restores the Hyper children that MakeInvisible hid, using the current slot's HyperTotal.
		UpdateVisibleHyper();
	}
	
	public void NewLV() {
		GetComponentInChildren<XPBarStart>().NewLV();
	}
	
	public void DisplayNext() {
		GetComponentInChildren<BattleNextDisplay>().DisplayNext();
	}
	
	public void ActivateXPBarNew(int slot, float clip) {
		GetComponentInChildren<XPBarNew>().StartBattle(slot, clip);
	}
	
	public int GetXPRemaining() {
		int result = 0;
		string currentchar = theBattle.GetComponent<Battle>().partytag[whichslot];
		if(currentchar != string.Empty) {
			// XP still needed for the next level; for example, NextXP 120 and xp 95 give 25.
			result = GameObject.Find(currentchar).GetComponent<MyCharacter>().NextXP - GameObject.Find(currentchar).GetComponent<MyCharacter>().xp;
		}
		
		if(dontdisplaynext) {
			result = 0;
		}
		
		return result;
	}
	
	public void ResetTempLV() {
		GetComponentInChildren<XPBarNew>().Reset();
	}
	
	public void ClearXPBarNew() {
		GetComponentInChildren<XPBarNew>().ClearAll();
	}
	
	public int GetTempLV() {
		return GetComponentInChildren<XPBarNew>().currentlv;
	}
	
	public void LVUp() {
		GetComponentInChildren<BattleNextDisplay>().LVUp();
	}

	//Makes the battle portrait invisible super easy
	public void MakeInvisibleMainMenu() {
		
		isvisible = false;
		
		//Render the visibility
		GetComponent<MeshRenderer>().enabled = false;
	}

	//Makes the battle portrait invisible super easy
	public void MakeInvisible() {
		
		isvisible = false;
		
		GetComponent<MeshRenderer>().enabled = false;
		GetComponentInChildren<HealthBar>().MakeInvisible();
		
		MakeInvisibleHyper();
		
		GetComponentInChildren<XPBarStart>().MakeInvisible();
		GetComponentInChildren<XPBarNew>().MakeInvisible();
		GetComponentInChildren<BattleLVDisplay>().MakeInvisible();
	}
	
	//This should be called by the Battle itself.  It has notes for when a character in combat is carrying on their
	//turn.  There should be another use of the normal activation of this animation when it's finished.
	public void CurrentTurn() {
		
		whichchar = theBattle.GetComponent<Battle>().partytag[whichslot];
		
		//Availability system
		if(charname == string.Empty) {
			charname = GameObject.Find(whichchar).GetComponent<MyCharacter>().myname;
		}
		
		if(charname != string.Empty) {
			
			if(GameObject.Find(whichchar).GetComponent<MyCharacter>().HasHyper()) {
				ishyperactive = true;
			}
			else {
				ishyperactive = false;
			}
			
			//If less than 0
			if(GameObject.Find(whichchar).GetComponent<MyCharacter>().HP < 0) {
				// Negative HP takes priority over the hyper highlight, which takes priority over a
				// plain turn; each branch starts its clip only when that clip is not already
				// playing, so repeated calls leave a running clip alone.
				if(!anim.IsPlaying("Desperate Turn")) {
					temp = charname;
					anim.Play("Desperate Turn");
				}
			}
			
			else if(ishyperactive) {
				if(!anim.IsPlaying ("Hyper")) {
					temp = charname;
					anim.Play("Hyper");
				}
			}
			
			else if(!anim.IsPlaying("Turn")) {
				temp = charname;
				anim.Play("Turn");
			}
		}
	}
	
	//Dependant on Battle, this might or might not be called.
	public void EndTurn() {
		
		if(charname != string.Empty) {
			
			//Clip off the turn animation
			if(anim.IsPlaying("Turn")) {
				anim.Play ("Normal");
			}
			
			if(anim.IsPlaying("Hyper")) {
				anim.Play ("Normal");
			}
			
			//Eliminate the Desperate Turn
			if(anim.IsPlaying("Desperate Turn")) {
				if(charname != string.Empty) {
					// On leaving Desperate Turn, HP 0 shows Dead, negative HP shows Desperate, and
					// positive HP returns to Normal.
					if(GameObject.Find(whichchar).GetComponent<MyCharacter>().HP == 0) {
						anim.Play ("Dead");
					}
					else if(GameObject.Find(whichchar).GetComponent<MyCharacter>().HP < 0) {
						anim.Play ("Desperate");
					}
					else {
						anim.Play("Normal");
					}
				}
			}
		}
		
	}
	
	/// <summary>
	/// Uses the same HP-to-animation mapping as EndTurn, but driven by the passed value instead of
	/// the character's HP.
	/// </summary>
	public void UpdateForHealth(int currenthp) {
		if(charname != string.Empty) {
			if(currenthp > 0) {
				anim.Play("Normal");
			}
			if(currenthp < 0) {
				anim.Play("Desperate");
			}
			if(currenthp == 0) {
				anim.Play("Dead");
			}
		}
	}
	
	//Sets the XP Portrait version
	public void XPPortrait() {
		GetComponentInChildren<HealthBar>().MakeInvisible();
		GetComponentInChildren<BattleHPDisplay>().MakeInvisible();
		GetComponentInChildren<BattleChickenDisplay>().MakeInvisible();
		MakeInvisibleHyper();
		
		if(charname != string.Empty && !anim.IsPlaying("XP")) {
			anim.Play ("XP");
		}
	}
	
	//Sets the Gray version
	public void GrayPortrait() {
		if(!anim.IsPlaying("Gray")) {
			anim.Play("Gray");
		}
	}
	
	//Sets the LV-Up version
	public void LVUpPortrait() {
		if(!anim.IsPlaying("LV-Up")) {
			anim.Play ("LV-Up");
		}
	}

	// Update is called once per frame
	void Update () {
		// Nothing below runs in Main Menu mode or on a main-menu portrait.
		if(theMain.GetComponent<GameController>().mode != "Main Menu" && !ismainmenu) {
			
			if(whichslot != -1) {
				if(theBattle == null) {
					theBattle = theMain.GetComponent<GameController>().theBattle;
				}
				
				// Watching partytag each frame lets a party change in Battle rebind this portrait:
				// its name, its Normal animation, and the whichchar of the HP and chicken
				// displays.
				string temp = theBattle.GetComponent<Battle>().partytag[whichslot];
				
				//First, make sure that if the current whichchar doesn't equal what you think, change it
				if(temp != whichchar) {
					
					//See if this setting should be changed
					whichchar = temp;
					if(whichchar != string.Empty) {
						charname = GameObject.Find(whichchar).GetComponent<MyCharacter>().myname;
						anim.Play ("Normal");
						GetComponentInChildren<BattleHPDisplay>().whichchar = whichchar;
						GetComponentInChildren<BattleChickenDisplay>().whichchar = whichchar;
					}
				}
				
				// Fills the HP and chicken displays if their whichchar is still empty, a case the
				// change check above misses when whichchar itself did not change.
				if(GetComponentInChildren<BattleHPDisplay>().whichchar == string.Empty) {
					GetComponentInChildren<BattleHPDisplay>().whichchar = whichchar;
				}
				if(GetComponentInChildren<BattleChickenDisplay>().whichchar == string.Empty) {
					GetComponentInChildren<BattleChickenDisplay>().whichchar = whichchar;
				}
				
			}
			
			// The renderer's enabled state is treated as visibility, so each hide or show sequence
			// runs once per transition instead of every frame.
			if(whichchar == string.Empty) {
				if(GetComponent<MeshRenderer>().enabled) {
					MakeInvisible ();
					GetComponentInChildren<BattleHPDisplay>().MakeInvisible();
					GetComponentInChildren<BattleChickenDisplay>().MakeInvisible();
				}
			}
			else if(theMain.GetComponent<GameController>().submode != "Victory") {
				
				//Victory adjustment
				if(theMain.GetComponent<GameController>().mode != "Battle") {
					
					// Reached only outside the Victory submode, which leaves the portrait as it
					// was; any mode other than Battle hides it along with its HP, chicken and
					// heart displays.
					if(GetComponent<MeshRenderer>().enabled) {
						MakeInvisible();
						GetComponentInChildren<BattleHPDisplay>().MakeInvisible();
						GetComponentInChildren<BattleChickenDisplay>().MakeInvisible();
						GetComponentInChildren<BattleHeart>().MakeInvisible();
					}
				}
				else {
					// In Battle mode, a hidden portrait that has a character is shown again, and
					// MakeVisible also restores its Hyper children.
					if(whichchar != string.Empty && !GetComponent<MeshRenderer>().enabled) {
						MakeVisible();
						GetComponentInChildren<BattleHPDisplay>().MakeVisible();
						GetComponentInChildren<BattleChickenDisplay>().MakeVisible();
						GetComponentInChildren<BattleHeart>().MakeVisible();
					}
				}
			}
		}
	}
}
