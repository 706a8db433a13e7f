/*
 * Runs one repeating battle effect. SetUp arms it with a source, ability name, turn count and
 * delay, ProcessTurnTick counts atbtimer down, and Update advances a small state machine held in
 * currentmove. State 10 is idle; 0 picks targets and spawns particle clones on them (or hands
 * Drone abilities to the Eyebot and parks at 29); FinishAttack moves 0 or 10 to 1; 1 activates
 * each target's IncomingEffects; 2 returns the GameController to ATB mode and calls NextATB to
 * reload the timer. State 30 replays the visuals on targets already chosen, and Dead forces a move
 * in progress back to ATB mode.
 */
using UnityEngine;

public class RepeatEffect : MonoBehaviour {
	public bool isactive;
	public bool isvisible;
	/// <summary>
	/// Step of the Update state machine: 10 idle, 0 start, 1 apply, 2 return control, 29 Drone
	/// hand-off, 30 replay visuals.
	/// </summary>
	public int currentmove;
	/// <summary>
	/// Counts down through ProcessTurnTick from turndelay; Reset and Dead park it at 1000000 and
	/// SpeedUp sets it to -40000.
	/// </summary>
	public int atbtimer;
	public bool isally;
	public string thesource;
	public string attackname;
	public string whichicon;
	/// <summary>
	/// Remaining repeats; NextATB decrements it and deactivates the effect at 0, but a value of 8
	/// is never decremented, so the effect keeps re-arming.
	/// </summary>
	public int howmanyturns;
	public int turndelay;
	public int power;
	public bool isdead;
	private string particlename;

	public int test;

	public string firsttarget;
	/// <summary>
	/// Ten slots filled by SetTargets: party abilities use slots 0 to 3, enemy abilities 0 to 9,
	/// single-target abilities slot 0 only.
	/// </summary>
	public GameObject[] target;
	public GameController theMain;
	public Battle theBattle;
	public AbilityData theAbilities;
	public GameObject myparticlemisc;
	public GameObject myclone;
	public GameObject theDrone;
	public GameObject temporary;

	
	/// <summary>
	/// Reset, Dead and Update all need the target array and the components found here, so they
	/// assume Start has already run.
	/// </summary>
	void Start () {
		particlename = string.Empty;
		target = new GameObject[10];
		for(int j = 0; j < 10; j++)
		{
			target[j] = null;
		}
		theBattle = GameObject.Find ("MyBattle").GetComponent<Battle>();
		theAbilities = GameObject.Find ("MyAbilities").GetComponent<AbilityData>();
		theMain = GameObject.Find ("GameControl").GetComponent<GameController>();
	}
	/// <summary>
	/// Clears the effect like Reset but sets isdead, which makes the next Update return a move in
	/// progress to ATB mode.
	/// </summary>
	public void Dead()
	{
		for(int j = 0; j < 10; j++)
		{
			target[j] = null;
		}
		thesource = string.Empty;
		isally = false;
		attackname = string.Empty;
		whichicon = string.Empty;
		howmanyturns = 0;
		turndelay = 0;
		firsttarget = string.Empty;
		atbtimer = 1000000;
		isactive = false;
		isdead = true;
	}
	/// <summary>
	/// Returns the effect to an unused state with isdead false, so Update skips its death branch.
	/// </summary>
	public void Reset()
	{
		for(int j = 0; j < 10; j++)
		{
			target[j] = null;
		}
		thesource = string.Empty;
		isally = false;
		attackname = string.Empty;
		whichicon = string.Empty;
		howmanyturns = 0;
		turndelay = 0;
		firsttarget = string.Empty;
		atbtimer = 1000000;
		isactive = false;
		isdead = false;
	}
	/// <summary>
	/// Arms the effect: atbtimer starts at turndelay, so the first repeat waits one full delay, and
	/// currentmove starts idle at 10. For an Arete source the drone sprite is found here because
	/// the Drone cases in Update call into it.
	/// </summary>
	public void SetUp(string whosource, bool theisally, string theeffect, string theicon, int theturncount, int theturndelay, string thetarget)
	{
		thesource = whosource;
		isally = theisally;
		attackname = theeffect;
		howmanyturns = theturncount;
		turndelay = theturndelay;
		firsttarget = thetarget;
		whichicon = theicon;
		atbtimer = turndelay;
		isactive = true;
		currentmove = 10; //0 start, //1 active frame 1, etc.
		if(whosource == "Arete")
		{
			theDrone = GameObject.Find ("EyeRobotSprite");
		}
		isdead = false;
	}
	/// <summary>
	/// Same as the other overload but also stores power; the shorter overload leaves power at
	/// whatever it held before.
	/// </summary>
	public void SetUp(string whosource, bool theisally, string theeffect, string theicon, int theturncount, int theturndelay, string thetarget, int thepower)
	{
		thesource = whosource;
		power = thepower;
		isally = theisally;
		attackname = theeffect;
		howmanyturns = theturncount;
		turndelay = theturndelay;
		firsttarget = thetarget;
		whichicon = theicon;
		atbtimer = turndelay;
		isactive = true;
		currentmove = 10; //0 start, //1 active frame 1, etc.
		if(whosource == "Arete")
		{
			theDrone = GameObject.Find ("EyeRobotSprite");
		}
		isdead = false;
	}

	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled = false;
		isvisible = false;
	}	
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled = true;
		isvisible = true;
	}

	public void ProcessTurnTick(int howmany)
	{
		atbtimer -= howmany;
	}
	/// <summary>
	/// Only an armed effect (non-empty attackname) is forced to -40000; cleared slots stay at
	/// 1000000.
	/// </summary>
	public void SpeedUp()
	{
		if(attackname != string.Empty)
		{
			atbtimer = -40000;
		}
	}

	/// <summary>
	/// For an Arete source reads Sprite9's Supercharge power as a percentage, so a power of 25
	/// gives supercharger 1.25, then consumes that Supercharge effect at the end.
	/// </summary>
	public void StartRepeatTurn()
	{
		float supercharger = 1.0f;
		if(thesource == "Arete")
		{
			temporary = GameObject.Find ("Sprite9");
			if(temporary.GetComponent<MyCharacter>().HasIndividualEffect("Supercharge"))
			{
				supercharger = 1.0f + (temporary.GetComponent<MyCharacter>().CheckIndividualEffectPower("Supercharge") * 0.01f);
			}
		}
		switch(attackname)
		{
		case "Rebirth S":
			break;
		case "Drone Heal Ray":
			break;		
		case "Pain":
			break;			
		case "Drone Nuke":
			break;
		case "Drone Eye Beam":
			break;
		case "Drone Freeze Ray":
			break;
		case "Purity S":
			break;
		case "Drone Purity":
			break;
		case "Brisk S":
			break;
		case "Drone Stasis Field":
			break;
		case "Whack":
			break;
		case "Doom":
			break;
		}
		// temporary is assigned only for an Arete source, and the && short-circuit keeps it from
		// being read for any other source.
		if(thesource == "Arete" && temporary.GetComponent<MyCharacter>().HasIndividualEffect("Supercharge"))
		{
			temporary.GetComponent<MyCharacter>().RemovePersonalEffect("Supercharge");
		}
	}
	
	/// <summary>
	/// Example: howmanyturns 3 becomes 2 and atbtimer reloads to turndelay; at 0 the effect
	/// deactivates and the timer is left unchanged.
	/// </summary>
	public void NextATB()
	{
		if(howmanyturns != 8)
		{
			if(howmanyturns == 0)
			{
				isactive = false;
			}
			else
			{
				howmanyturns--;
			}
		}
		if(isactive)
		{
			atbtimer = turndelay;
		}
	}	

	/// <summary>
	/// Clears every slot, then fills by ability: ally abilities take party slots 0 to 3 whose
	/// partytag is non-empty, enemy abilities take enemy slots 0 to 9 whose enemytag is non-empty,
	/// and Whack or Doom take only the object named firsttarget. Any other name leaves every slot
	/// null.
	/// </summary>
	private void SetTargets()
	{
		bool ally = false;
		bool enemy = false;
		for(int j = 0; j < 10; j++)
		{
			target[j] = null;
		}
		switch(attackname)
		{
		case "Rebirth S":
			ally = true;
			break;
		case "Drone Heal Ray":
			ally = true;
			break;
		case "Pain":
			enemy = true;
			break;
		case "Purity S":
			ally = true;
			break;
		case "Drone Purity":
			ally = true;
			break;
		case "Brisk S":
			ally = true;
			break;
		case "Whack":
			target[0] = GameObject.Find(firsttarget);
			break;
		case "Doom":
			target[0] = GameObject.Find(firsttarget);
			break;
		case "Drone Nuke":
			enemy = true;
			break;
		case "Drone Eye Beam":
			enemy = true;
			break;
		case "Drone Freeze Ray":
			enemy = true;
			break;
		case "Drone Stasis Field":
			enemy = true;
			break;
		}
		if(ally)
		{
			for(int j = 0; j < 4; j++)
			{
				if(theBattle.partytag[j] != string.Empty)
				{
					target[j] = theBattle.theParty[j];
				}
			}
		}
		if(enemy)
		{
			for(int j = 0; j < 10; j++)
			{
				if(theBattle.enemytag[j] != string.Empty)
				{
					target[j] = theBattle.theEnemy[j];
				}
			}
		}
	}

	/// <summary>
	/// Moves to the apply step only from idle or start, so a call during steps 1, 2, 29 or 30 does
	/// nothing.
	/// </summary>
	public void FinishAttack()
	{
		if((currentmove == 0 || currentmove == 10))
		{
			currentmove = 1;
		}
	}
	void Update () {
		//DEATH
		if(isdead && currentmove != 10 && currentmove != 0)
		{
			// A death mid-move returns control, clears waitforincoming and zeroes the turns so
			// NextATB leaves the effect inactive.
			theMain.GetComponent<GameController>().submode = "ATB";
			currentmove = 10;
			theMain.waitforincoming = false;
			howmanyturns = 0;
			isactive = false;
			NextATB();
			GameObject.Find ("MyNewTimeBar").GetComponent<NewTimeBar>().SlideVisible();
		}
		if(isactive)
		{
			//WHOLE ALLY PARTY DEAD
			if(thesource == string.Empty && currentmove != 10 && currentmove != 0)
			{
				// A source cleared mid-move ends the move; the switch below still runs this frame
				// with currentmove 10, which matches no case.
				theMain.GetComponent<GameController>().submode = "ATB";
				currentmove = 10;
				NextATB();
			}
			switch(currentmove)
			{
			//START MOVE
			case 0:
				//CHECKS
				if(thesource == string.Empty)
				{
					theMain.GetComponent<GameController>().submode = "ATB";
					currentmove = 10;
					NextATB();
				}
				else if(attackname == "Drone Nuke" || attackname == "Drone Purity" || attackname == "Drone Heal Ray" || attackname == "Drone Freeze Ray" || attackname == "Drone Eye Beam" || attackname == "Drone Stasis Field")
				{
					// Drone abilities choose targets but leave the visuals to the Eyebot, then
					// park at 29.
					SetTargets();
					switch(attackname)
					{
					case "Drone Nuke":
						theDrone.GetComponent<Eyebot>().UseAbility("Nuke");
						break;	
					case "Drone Purity":
						theDrone.GetComponent<Eyebot>().UseAbility("Purity Field");
						break;
					case "Drone Heal Ray":
						theDrone.GetComponent<Eyebot>().UseAbility("Heal Ray");
						break;
					case "Drone Freeze Ray":
						theDrone.GetComponent<Eyebot>().UseAbility("Freeze Ray");
						break;	
					case "Drone Eye Beam":
						theDrone.GetComponent<Eyebot>().UseAbility("Eye Beam");
						break;
					case "Drone Stasis Field":
						theDrone.GetComponent<Eyebot>().UseAbility("Stasis Field");
						break;
					}			
					currentmove = 29;
				}
				else if(attackname == "Whack" && GameObject.Find(firsttarget).GetComponent<MyCharacter>().HP == 0 || attackname == "Doom" && GameObject.Find(firsttarget).GetComponent<MyCharacter>().HP == 0)
				{
					//STOP FROM ACTIVATING
					currentmove = 2;
				}
				else
				{
					// Any other ability plays its start sound, spawns the source's SpecialEffects
					// object on each target and returns to idle 10, where only FinishAttack moves
					// it on to step 1. Whack or Doom aimed at a target with 0 HP went straight to
					// step 2 above instead.
					GameObject.Find ("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(theAbilities.soundeffectstart[theAbilities.FindAbility(attackname)]);
					myparticlemisc = GameObject.Find ("SpecialEffects" + thesource);
					SetTargets();
					StartRepeatTurn();
					// With useheight the clone sits at the target's CharSprite height at z 79;
					// otherwise one unit below the target at z 80.
					if(theAbilities.useheight[theAbilities.FindAbility(attackname)])
					{
						for(int j = 0; j < 10; j++)
						{
							if(target[j] != null)
							{
								myclone = Instantiate(myparticlemisc, new Vector3(target[j].transform.position.x,target[j].transform.position.y + target[j].GetComponent<CharSprite>().height,79f), Quaternion.identity) as GameObject;
								myclone.GetComponent<OnEnemyFX>().SetUpRepeat(theAbilities.GetComponent<AbilityData>().onenemyeffectvisual[theAbilities.GetComponent<AbilityData>().FindAbility(attackname)], name, 0.3f);
							}
						}
					}
					else
					{
						for(int j = 0; j < 10; j++)
						{
							if(target[j] != null)
							{
								myclone = Instantiate(myparticlemisc, new Vector3(target[j].transform.position.x,target[j].transform.position.y - 1f, 80f), Quaternion.identity) as GameObject;
								myclone.GetComponent<OnEnemyFX>().SetUpRepeat(theAbilities.GetComponent<AbilityData>().onenemyeffectvisual[theAbilities.GetComponent<AbilityData>().FindAbility(attackname)], name, 0.3f);

							}
						}
					}
					currentmove = 10;
				}
				break;
			//APPLY TURN
			case 1:
				bool isfinished = true;
				if(isfinished)
				{
					for(int j = 0; j < 10; j++)
					{
						if(target[j] != null)
						{
							// Each target's IncomingEffects fires once, and the next frame's step
							// 2 hands control back to ATB mode.
							target[j].GetComponent<IncomingEffects>().Activate();
						}
					}
					currentmove = 2;
				}
				break;
			//RETURN CONTROL
			case 2:
				theMain.GetComponent<GameController>().submode = "ATB";
				currentmove = 10;
				NextATB();
				break;
			// Replays the start sound and visuals on the targets already in the slots, without
			// calling SetTargets again.
			case 30:
				GameObject.Find ("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(theAbilities.soundeffectstart[theAbilities.FindAbility(attackname)]);
				myparticlemisc = GameObject.Find ("SpecialEffects" + thesource);
				StartRepeatTurn();
				if(theAbilities.useheight[theAbilities.FindAbility(attackname)])
				{
					for(int j = 0; j < 10; j++)
					{
						if(target[j] != null)
						{
							myclone = Instantiate(myparticlemisc, new Vector3(target[j].transform.position.x,target[j].transform.position.y + target[j].GetComponent<CharSprite>().height,79f), Quaternion.identity) as GameObject;
							myclone.GetComponent<OnEnemyFX>().SetUpRepeat(theAbilities.GetComponent<AbilityData>().onenemyeffectvisual[theAbilities.GetComponent<AbilityData>().FindAbility(attackname)], name, 0.3f);
						}
					}
				}
				else
				{
					for(int j = 0; j < 10; j++)
					{
						if(target[j] != null)
						{
							myclone = Instantiate(myparticlemisc, new Vector3(target[j].transform.position.x,target[j].transform.position.y - 1f, 80f), Quaternion.identity) as GameObject;
							myclone.GetComponent<OnEnemyFX>().SetUpRepeat(theAbilities.GetComponent<AbilityData>().onenemyeffectvisual[theAbilities.GetComponent<AbilityData>().FindAbility(attackname)], name, 0.3f);

						}
					}
				}
				currentmove = 10;
				break;
			}
		}
	}
}
