/*
 * Turns each frame's stick, trigger, keyboard and button state into one input token in
 * currentinput, then acts on the choice-box answer in theChoiceResult.resultint for whichever mode
 * or submode is open. GetInput runs in stages: read the axes, apply cheat keys, build the token
 * with press-versus-hold detection, handle menu answers, open the quit prompt or main menu on
 * Start or Menu, and finally turn held directions into timed repeats. Its state lives in class
 * fields such as mode, submode, lastinput, holdtimer and the trigger latches, so each call depends
 * on what the previous call left behind. CheckParty searches the party slots of mysprites, and the
 * shorter SetUpBattle overloads fill unused enemy slots with empty strings before calling the
 * six-argument form.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour
{
	/// <summary>
	/// Later steps overwrite currentinput, so the value that leaves this method is the last one
	/// written: directions, then triggers, then Cancel and Confirm, then the hold-repeat
	/// conversion. It must run once per frame, because hold detection compares against lastinput
	/// from the previous call and the repeat timer adds Time.deltaTime.
	/// </summary>
	public void GetInput () //Called by the event script
	{
		// Stick vectors shorter than this radius count as no input. For example, (0.2, 0.1) has
		// length about 0.22 and becomes zero, while (0.3, 0.0) survives the deadzone but does not
		// pass the strict 0.3 direction threshold below, so it still produces no direction.
		float tempdeadzone = .25f;

		// The deadzone tests the length of the combined vector, so a diagonal can pass even when
		// each axis alone is small: (0.2, 0.2) has length about 0.28 and is kept.
		stickInput.x = Input.GetAxis("Horizontal"); //get stick input
		stickInput.y = Input.GetAxis("Vertical");
		RTriggerInput = Input.GetAxis("RTrigger2");
		LTriggerInput = Input.GetAxis("LTrigger2");


		if (stickInput.magnitude < tempdeadzone) { stickInput = Vector2.zero; } //cheap deadzone implementation
		// Cleared on every call, so a token appears only on frames where some input sets one;
		// empty means nothing happened this frame.
		currentinput = string.Empty;
		
		// Cheat keys act only while ischeatcode is set.
		if (ischeatcode) //Debug code (end battle, tilt variance)
		{
			if (Input.GetKeyDown (KeyCode.Y))
			{
				// Drops each of the first five theNPC entries that still has HP to 1 HP; entries
				// already at 0 or below are left alone.
				for (int i=0; i < 5; i++)
				{
					if (theNPC[i].GetComponent<MyCharacter>().HP > 0) { theNPC[i].GetComponent<MyCharacter>().HP = 1; }
				}
			}
			if (Input.GetKeyDown (KeyCode.O))
			{
				// areabattlecount[1] cycles through 0 to 116 with wraparound: 116 plus one gives
				// 117, which resets to 0, and 0 minus one gives -1, which becomes 116.
				// DetermineBattlesRemaining is called after each change so the meter recalculates
				// from the new value.
				theEncounterMeter.areabattlecount[1] += 1;
				if (theEncounterMeter.areabattlecount[1] > 116) { theEncounterMeter.areabattlecount[1] = 0; }
				theEncounterMeter.DetermineBattlesRemaining();
			}
			if (Input.GetKeyDown (KeyCode.P))
			{
				theEncounterMeter.areabattlecount[1] += -1;
				if (theEncounterMeter.areabattlecount[1] < 0) { theEncounterMeter.areabattlecount[1] = 116; }
				theEncounterMeter.DetermineBattlesRemaining();
			}
			if (Input.GetKeyDown(KeyCode.N)) //Screenshot
			{
				Application.CaptureScreenshot("C:/Transfer/CSTW2.png");
			}

			if (scenename == "Title")
			{
				// Number keys 1 to 8 set the day only while the title scene is loaded.
				if (Input.GetKeyDown(KeyCode.Alpha1)) { day = 1; }
				if (Input.GetKeyDown(KeyCode.Alpha2)) { day = 2; }
				if (Input.GetKeyDown(KeyCode.Alpha3)) { day = 3; }
				if (Input.GetKeyDown(KeyCode.Alpha4)) { day = 4; }
				if (Input.GetKeyDown(KeyCode.Alpha5)) { day = 5; }
				if (Input.GetKeyDown(KeyCode.Alpha6)) { day = 6; }
				if (Input.GetKeyDown(KeyCode.Alpha7)) { day = 7; }
				if (Input.GetKeyDown(KeyCode.Alpha8)) { day = 8; }
			}

			if (Input.GetKeyDown(KeyCode.I)) //VN gambit
			{
				// The menu is activated before its VN layout is built, then mode and submode
				// switch to VN and TestEvents receives the current areabattlecount[1].
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetUpVNMenu();
				mode = "VN";
				submode = "VN";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().TestEvents(theEncounterMeter.areabattlecount[1]);
			}
		}
		
		if (isvitatest)
		{
			switch (scenename) //This leads to all of the cutscene variations for vita battle transitions
			{
				case ("Jungle1"):
				// Door0 is looked up on each call until it exists; once its door opens the flag is
				// cleared, so the door opens at most once.
				if (GameObject.Find("Door0") != null)
				{
					GameObject.Find("Door0").GetComponent<SpriteObstruct>().OpenDoor();
					isvitatest = false;
				}
				break;
			}
		}
		
		//***TEMP***
		if ((ischeatcode) && (Input.GetKeyDown(KeyCode.D))) //debug kill all
		{
			// Every non-empty tag among the ten enemy slots names a scene object whose HP is set
			// to zero, and submode is forced to ATB. Empty slots are skipped, so GameObject.Find
			// receives only non-empty tags.
			for (int i = 0; i < 10; i++)
			{
				if (GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[i] != string.Empty)
				{
					GameObject.Find (GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().HP = 0;
					submode = "ATB";
				}		
			}
		}
		//***/TEMP***
		
		// display result
		if ((stickInput.x < -0.3)||(Input.GetKey(KeyCode.LeftArrow)))
		{
			// A direction counts as a fresh press only when the previous frame's token was neither
			// that direction nor its hold form; otherwise it becomes the hold form. The checks run
			// Left, Right, Up, Down, so a later axis wins: a stick at (0.5, 0.4) first sets Right
			// and then Up or HoldUp, which is what remains.
			if ((lastinput != "Left")&&(lastinput != "HoldLeft")) { currentinput = "Left"; }
			else { currentinput = "HoldLeft"; }
		}
		if ((stickInput.x > 0.3)||(Input.GetKey(KeyCode.RightArrow)))
		{
			if ((lastinput != "Right")&&(lastinput != "HoldRight")) { currentinput = "Right"; }
			else { currentinput = "HoldRight"; }
		}
		if ((stickInput.y > 0.3)||(Input.GetKey(KeyCode.UpArrow)))
		{
			if ((lastinput != "Up")&&(lastinput != "HoldUp")) { currentinput = "Up"; }
			else { currentinput = "HoldUp"; }
		}
		if ((stickInput.y < -0.3)||(Input.GetKey(KeyCode.DownArrow)))
		{
			if ((lastinput != "Down")&&(lastinput != "HoldDown")) { currentinput = "Down"; }
			else { currentinput = "HoldDown"; }
		}
		// The right trigger fires only at exactly -1 and the left only at exactly +1. The latch
		// makes a held trigger give one token. It clears only when the axis reads exactly 0, so a
		// value in between, such as -0.5, keeps the latch as it was.
		if (RTriggerInput == -1f)
		{
			if (holdingrtrigger) { }
			else
			{
				holdingrtrigger = true;
				currentinput = "RTrigger2";
			}
		}
		else if (RTriggerInput == 0f) { holdingrtrigger = false; }
		
		if (LTriggerInput == 1f)
		{
			if (holdingltrigger) { }
			else
			{
				holdingltrigger = true;
				currentinput = "LTrigger2";
			}
		}
		else if (LTriggerInput == 0f) { holdingltrigger = false; }
		// Checked last among the token sources, so a Cancel or Confirm press replaces any
		// direction or trigger token from the same frame, and Confirm wins if both are pressed at
		// once.
		if (Input.GetButtonDown("Cancel")) { currentinput = "Cancel"; }
		if (Input.GetButtonDown("Confirm")) { currentinput = "Confirm"; }
		
		// Cancel doubles as the run modifier: holding it inverts the default movement speed, and
		// ismovementrun is recomputed on every call from the button state. version grows by one
		// for every frame Cancel is held, in either branch.
		if (defaultisrun) //start as run enabled, holding sprint disables
		{
			if (Input.GetButton("Cancel"))
			{
				version += 1;
				ismovementrun = false;
			}
			else
			{
				ismovementrun = true;	
			}
		}
		else //start as run disabled, holding sprint enables
		{
			if (Input.GetButton("Cancel"))
			{
				version += 1;
				ismovementrun = true;
			}
			else
			{
				ismovementrun = false;	
			}
		}
		
		// A resultint of -1 means the choice box has no answer yet, so these handlers wait until
		// the player picks.
		if ((mode == "Quit")&&(theChoiceResult.resultint != -1))
		{
			switch (theChoiceResult.resultint)
			{
				case (0): //Keep playing
				{
					// Keeping play returns to the map and unpauses the encounter meter that the
					// Start prompt paused; quitting also unpauses it before BackToTitle.
					mode = "Map";
					theChoiceBox.End();
					theEncounterMeter.ispause = false;
				}
				break;
				
				case (1): //Quit
				{
					theEncounterMeter.ispause = false;
					theChoiceBox.End();
					BackToTitle();
				}
				break;
			}
		}
		
		if ((submode == "Quit")&&(theChoiceResult.resultint != -1))
		{
			// This is the VN top menu's version of the quit prompt; keeping play returns to Top
			// Menu and sets cancelnextconfirm.
			switch (theChoiceResult.resultint)
			{
				case (0): //Keep playing
				{
					submode = "Top Menu";
					theChoiceBox.End();
					cancelnextconfirm = true;
				}
				break;
				
				case (1): //Quit
				{
					theChoiceBox.End();
					BackToTitle();
				}
				break;
			}
		}
		
		// Grapple Menu
		
		if ((mode == "Grapple Menu")&&(theChoiceResult.resultint != -1))
		{
			// Any answer closes the box, returns to the map and starts story event 38, whichever
			// option was chosen.
			mode = "Map";
			theChoiceBox.End();
			theStoryEvents.Activate(38);
		}
		
		// Terminal
		if (mode == "Terminal") { UpdateModeTerminal(); }
		
		//Elevator
		if (mode == "Elevator Start Menu")
		{
			// Each option clears sprite 0's scripted animation and allows its animation to change
			// again before starting a story event. mode is not changed here, so resultint is reset
			// to -1; otherwise the same case would match on the next frame and start the event
			// again. A result of -1 matches no case, so the menu waits.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(203);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(221);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(2):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(215);
					theChoiceResult.resultint = -1;
				}
				break;
			}
		}
		
		if (mode == "Elevator Start Menu B")
		{
			// Same pattern as the first elevator menu, with options 0, 1 and 2 mapped to story
			// events 222, 217 and 216.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(222);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(217);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(2):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(216);
					theChoiceResult.resultint = -1;
				}
				break;
			}
		}
		
		if (mode == "Elevator Start Menu C")
		{
			// Options 0, 1 and 2 start story events 220, 219 and 218.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(220);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(219);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(2):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(218);
					theChoiceResult.resultint = -1;
				}
				break;
			}
		}
		
		//Jungle
		if (mode == "Jungle Start Menu")
		{
			// Like the elevator menus, but it releases sprites 0, 4 and 5 from their scripted
			// animations. mode again stays as it is, so resetting resultint keeps the event from
			// firing twice.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[4].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[5].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[4].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[5].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(52);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[4].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[5].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[4].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[5].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(53);
					theChoiceResult.resultint = -1;
				}
				break;
			}
		}
		
		//Rebel Camp
		if (mode == "Rebel Base Rest Menu")
		{
			// Releases sprites 0, 10 and 5; option 0 starts event 183 and option 1 starts event
			// 182.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[10].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[5].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[10].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[5].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(183);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[10].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[5].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[10].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[5].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(182);
					theChoiceResult.resultint = -1;
				}
				break;
			}
		}
		
		//Nightshade
		if (mode == "Nightshade Start Menu")
		{
			// Releases sprites 0, 4, 5 and 6 before starting event 134 or 133.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[4].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[5].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[6].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[4].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[5].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[6].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(134);
					theChoiceResult.resultint = -1;
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					mysprites[0].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[4].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[5].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[6].GetComponent<CharSprite>().autoplayanim = string.Empty;
					mysprites[0].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[4].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[5].GetComponent<CharSprite>().dontchangeanim = false;
					mysprites[6].GetComponent<CharSprite>().dontchangeanim = false;
					theStoryEvents.Activate(133);
					theChoiceResult.resultint = -1;
				}
				break;
			}
		}
		
		//Vendorr
		if (mode == "Vendorr Menu")
		{
			// Option 0 only closes the box; option 1 also starts story event 92. Both return to
			// the map, so the block no longer matches on the next frame.
			switch (theChoiceResult.resultint)
			{
				case(0): { theChoiceBox.End(); theChoiceResult.resultint = -1; mode = "Map"; } break;
				case(1):
				{
					theChoiceBox.End();
					theStoryEvents.Activate(92);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		if (mode == "Vendorr Menu 2")
		{
			switch (theChoiceResult.resultint)
			{
				case(0): { theChoiceBox.End(); theChoiceResult.resultint = -1; mode = "Map"; } break;
				case(1):
				{
					theChoiceBox.End();
					theStoryEvents.Activate(463);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		//Food Vendor
		if (mode == "Food Vendor A Menu")
		{
			// Both answers return to the map and play a dialogue line; option 1 also starts event
			// 92, the same event the first Vendorr menu uses.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
					LetsDialogue(4027);
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					theStoryEvents.Activate(92);
					theChoiceResult.resultint = -1;
					mode = "Map";
					LetsDialogue(4030);
				}
				break;
			}
		}
		if (mode == "Food Vendor B Menu")
		{
			// Same layout as Food Vendor A, with different dialogue entries.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
					LetsDialogue(4033);
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					theStoryEvents.Activate(92);
					theChoiceResult.resultint = -1;
					mode = "Map";
					LetsDialogue(4036);
				}
				break;
			}
		}
		
		//Raffle
		if (mode == "Raffle Menu")
		{
			// Option 1 starts story event 163; option 0 only closes the box.
			switch (theChoiceResult.resultint)
			{
				case(0): { theChoiceBox.End(); theChoiceResult.resultint = -1; mode = "Map"; } break;
				case(1):
				{
					theChoiceBox.End();
					theStoryEvents.Activate(163);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		//Theme Menu
		if (mode == "Theme Song Menu")
		{
			// Option 1 plays dialogue 4460 rather than starting a story event.
			switch (theChoiceResult.resultint)
			{
				case(0): { theChoiceBox.End(); theChoiceResult.resultint = -1; mode = "Map"; } break;
				case(1):
				{
					theChoiceBox.End();
					LetsDialogue(4460);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		//DEM Menu
		if (mode == "Dem Menu")
		{
			switch (theChoiceResult.resultint)
			{
				case(0): { theChoiceBox.End(); theChoiceResult.resultint = -1; mode = "Map"; } break;
				case(1):
				{
					theChoiceBox.End();
					theStoryEvents.Activate(469);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		//Satchel Menu
		if (mode == "Satchel Menu")
		{
			// Accepting plays its dialogue, sets story[158] and sets satchelsize to 4; no money is
			// checked or spent here.
			switch (theChoiceResult.resultint)
			{
				case(0): { theChoiceBox.End(); theChoiceResult.resultint = -1; mode = "Map"; } break;
				case(1):
				{
					theChoiceBox.End();
					LetsDialogue(4512);
					story[158] = true;
					satchelsize = 4;
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		//Hermit Menu
		if (mode == "Hermit Menu") //Dialogue tree in VN, changed to map mode
		{
			// Option 0 sets story[283] and option 2 sets story[284] before their dialogue. Option
			// 1 plays dialogue without setting a flag, and option 3 just closes the box.
			switch (theChoiceResult.resultint)
			{
				//Basic info
				case(0):
				{
					theChoiceBox.End();
					story[283] = true;
					LetsDialogue(7506);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//Core Number
				case(1):
				{
					theChoiceBox.End();
					LetsDialogue(7509);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//The Ten Swords
				case(2):
				{
					theChoiceBox.End();
					story[284] = true;
					LetsDialogue(7508);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//Leave
				case(3):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		if (mode == "Hermit Barter")
		{
			switch (theChoiceResult.resultint)
			{
				//Back
				case(0):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//Blue
				case(1):
				{
					theChoiceBox.End();
					// The purchase costs 10000 and goes through only when money covers it. On
					// success story[282] is set and dialogue 7511 plays; otherwise dialogue 7513
					// plays and money is untouched. With 12000 money, the player is left with
					// 2000.
					if (money >= 10000)
					{
						money += -10000;
						story[282] = true;
						LetsDialogue(7511);
					}
					else
					{
						LetsDialogue(7513);
					}
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//Leave
				case(3):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		if (mode == "Hermit Threaten")
		{
			switch (theChoiceResult.resultint)
			{
				//Back
				case(0):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//Want
				case(1):
				{
					theChoiceBox.End();
					// Same outcome as the barter purchase, including story[282] and the choice of
					// dialogue, but the price is 30000.
					if (money >= 30000)
					{
						money += -30000;
						story[282] = true;
						LetsDialogue(7511);
					}
					else
					{
						LetsDialogue(7513);
					}
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//Leave
				case(3):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		//Tailor menu
		if (mode == "Tailor Menu")
		{
			switch (theChoiceResult.resultint)
			{
				//Sorry Dog
				case(0):
				{
					theChoiceBox.End();
					LetsDialogue(4766);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//New Jacket
				case(1):
				{
					theChoiceBox.End();
					// A new jacket costs 9000 and sets story[186]. With 8999 money, the code takes
					// the dialogue 4769 branch and deducts nothing.
					if (money >= 9000)
					{
						money += -9000;
						story[186] = true;
						LetsDialogue(4768);
					}
					else
					{
						LetsDialogue(4769);
					}
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		//Bail menu
		if (mode == "Bail Menu")
		{
			switch (theChoiceResult.resultint)
			{
				//No
				case(0):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//Yes
				case(1):
				{
					theChoiceBox.End();
					// Bail costs 20000 and sets the same story[186] flag as the tailor purchase,
					// then starts story event 245 instead of a dialogue line.
					if (money >= 20000)
					{
						money += -20000;
						story[186] = true;
						theStoryEvents.Activate(245);
					}
					else
					{
						LetsDialogue(4797);
					}
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		//Attend Party menu
		if (mode == "Attend Party Menu")
		{
			switch (theChoiceResult.resultint)
			{
				//No
				case(0):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				//Yes
				case(1):
				{
					theChoiceBox.End();
					LetsDialogue(4916);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		// Paw's Fight Menu
		if (mode == "Paws Fight Menu")
		{
			// Option 1 starts story event 164; option 0 only closes the box.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					theChoiceBox.End();
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
				
				case(1):
				{
					theChoiceBox.End();
					theStoryEvents.Activate(164);
					theChoiceResult.resultint = -1;
					mode = "Map";
				}
				break;
			}
		}
		
		// Telepick
		if ((mode == "Telepick Menu")&&(theChoiceResult.resultint != -1))
		{
			// Whatever option is picked, the same dialogue 4016 follows, and submode is cleared as
			// well.
			theChoiceBox.End();
			LetsDialogue(4016);
			theChoiceResult.resultint = -1;
			mode = "Map";
			submode = string.Empty;
		}

		// Rock Paper Scissors
		if ((mode == "Rock Paper Scissors Menu")&&(theChoiceResult.resultint != -1))
		{
			// submode holds the round number as text, from "1" to "8". Each round stores the pick
			// in rps at index round minus one and calls StartRockPaperScissorsMenu with the next
			// round. For example, round "3" with choice 2 writes rps[2] = 2 and starts round 4.
			// Round 8 stores rps[7], closes the box and starts story event 161 with rps filled at
			// indices 0 to 7.
			switch (submode)
			{
				case ("1"):
				{
					rps[0] = theChoiceResult.resultint;
					StartRockPaperScissorsMenu(2);
				}
				break;
				
				case ("2"):
				{
					rps[1] = theChoiceResult.resultint;
					StartRockPaperScissorsMenu(3);
				}
				break;
				
				case ("3"):
				{
					rps[2] = theChoiceResult.resultint;
					StartRockPaperScissorsMenu(4);
				}
				break;
				
				case ("4"):
				{
					rps[3] = theChoiceResult.resultint;
					StartRockPaperScissorsMenu(5);
				}
				break;
				
				case ("5"):
				{
					rps[4] = theChoiceResult.resultint;
					StartRockPaperScissorsMenu(6);
				}
				break;
				
				case ("6"):
				{
					rps[5] = theChoiceResult.resultint;
					StartRockPaperScissorsMenu(7);
				}
				break;
				
				case ("7"):
				{
					rps[6] = theChoiceResult.resultint;
					StartRockPaperScissorsMenu(8);
				}
				break;
				
				case ("8"):
				{
					rps[7] = theChoiceResult.resultint;
					theChoiceBox.End();
					theStoryEvents.Activate(161);
					theChoiceResult.resultint = -1;
					mode = "Map";
					submode = string.Empty;
				}
				break;
			}
		}
		
		// Informant
		if (mode == "Informant Menu")
		{
			// submode selects the informant. In both cases declining plays dialogue 2192, and
			// accepting starts event 116 for InfA or event 464 for InfB. Either answer clears mode
			// and submode.
			switch (submode)
			{
				case ("InfA"):
				{
					switch (theChoiceResult.resultint)
					{
						case(0):
						{
							theChoiceBox.End();
							theChoiceResult.resultint = -1;
							mode = "Map";
							submode = string.Empty;
							LetsDialogue(2192);
						}
						break;
						
						case(1):
						{
							theChoiceBox.End();
							theStoryEvents.Activate(116);
							theChoiceResult.resultint = -1;
							mode = "Map";
							submode = string.Empty;
						}
						break;
					}
				}
				break;
				
				case ("InfB"):
				{
					switch (theChoiceResult.resultint)
					{
						case(0):
						{
							theChoiceBox.End();
							theChoiceResult.resultint = -1;
							mode = "Map";
							submode = string.Empty;
							LetsDialogue(2192);
						}
						break;
						
						case(1):
						{
							theChoiceBox.End();
							theStoryEvents.Activate(464);
							theChoiceResult.resultint = -1;
							mode = "Map";
							submode = string.Empty;
						}
						break;
					}
				}
				break;
			}
		}
		
		// Investigate
		if (mode == "Invest Menu")
		{
			// InvA is the one investigation handled: declining plays dialogue 2128 and accepting
			// starts event 120.
			switch (submode)
			{
				case ("InvA"):
				{
					switch (theChoiceResult.resultint)
					{
						case(0):
						{
							theChoiceBox.End();
							theChoiceResult.resultint = -1;
							mode = "Map";
							submode = string.Empty;
							LetsDialogue(2128);
						}
						break;
						
						case(1):
						{
							theChoiceBox.End();
							theStoryEvents.Activate(120);
							theChoiceResult.resultint = -1;
							mode = "Map";
							submode = string.Empty;
						}
						break;
					}
				}
				break;
			}
		}
		
		if (submode == "Retry Menu")
		{
			// The retry prompt is keyed on submode, so it is checked whatever mode holds. Option 0
			// retries through RetryBattle before closing the box.
			switch (theChoiceResult.resultint)
			{
				case(0):
				{
					RetryBattle();
					theChoiceBox.End();
				}
				break;
				
				case(1):
				{
					// Giving up tears down the battle in order. The battle state and defeat music
					// are reset, Sprite0 is detached from its parent, the first 20 mysprites
					// entries return to map mode, and each of the first 79 NPCs that carries a
					// character has its attack name cleared. Only after that are the camera glide,
					// EndBattle, the choice box and story events wound down and BackToTitle
					// called.
					GameObject.Find("MyBattle").GetComponent<Battle>().Reset();
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().EndDefeat();
					GameObject.Find("Sprite0").transform.parent = null;
					for (int i=0; i<20; i++) { mysprites[i].GetComponent<CharSprite>().mode = "Map"; }
					for (int i=0; i<79; i++)
					{
						if (theNPC[i].GetComponent<CharSprite>().NPCHasCharacter) //Reset NPCs
						{
							theNPC[i].GetComponent<MyCharacter>().attackname = string.Empty;
						}
					}
					theCamera.GetComponent<CameraControl>().isafterbattleglide = true;
					theBattle.GetComponent<Battle>().EndBattle();
					theChoiceBox.End();
					isvrbattlemode = false;
					theStoryEvents.Finish();
					BackToTitle();
				}
				break;
			}
		}
		
		// Start
		if (Input.GetButtonDown("Start"))
		{
			//To avoid overlap of menus in bad circumstances.
			if ((mode == "Map")&&(!currentlytalking)&&(theStoryEvents.currentevent == -1)&&(!theGateData.isbusy))
			{
				// The quit prompt opens only outside Scene0 and Title, and it pauses the encounter
				// meter, which the Quit handler unpauses. The guard on mode, talking, current
				// event and gate state stops the prompt from opening over another menu or event.
				if ((scenename != "Scene0")&&(scenename != "Title"))
				{
					theChoiceBox.SetUp("Warning! Make sure to save before quitting!", "Keep Playing", "Quit", string.Empty, 0);
					mode = "Quit";
					theEncounterMeter.ispause = true;
				}
			}
			if ((mode == "VN")&&(submode == "Top Menu"))
			{
				// In VN mode the prompt is tracked through submode instead of mode, so mode stays
				// VN while the prompt is open.
				theChoiceBox.SetUp("Warning! Make sure to save before quitting!", "Keep Playing", "Quit", string.Empty, 0);
				submode = "Quit";
			}
		}
		
		// Menu
		if (Input.GetButtonDown("Menu")&&(mode == "Map"))
		{
			//To avoid overlap of menus in bad circumstances.
			if ((!currentlytalking)&&(theStoryEvents.currentevent == -1)&&(!theGateData.isbusy)&&(scenename != "Title"))
			{
				// Opening the main menu clears isreturntovn, insight and nextsubmode and enters
				// the Top Layer submode. It then pauses and hides the encounter meter before
				// activating the menu's top layer and playing its sound.
				isreturntovn = false;
				insight = false;
				nextsubmode = string.Empty;
				mode = "Main Menu";
				submode = "Top Layer";
				theEncounterMeter.ispause = true;
				theEncounterMeter.MakeInvisible();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("OpenMenu");
			}
		}
		
		// Stored before the hold-repeat rewrite below, so the next frame compares against the hold
		// form rather than the repeated direction. Any other token breaks a hold: if Confirm is
		// pressed while Up is held, the next frame sees lastinput as Confirm and reports a fresh
		// Up.
		lastinput = currentinput;
		
		if ((currentinput == "HoldUp")||(currentinput == "HoldDown")||(currentinput == "HoldRight")||(currentinput == "HoldLeft"))
		{
			// The first repeat comes once the direction has been held 0.6 s past its initial
			// press, and later repeats every 0.12 s. Subtracting the interval instead of zeroing
			// keeps leftover time. At 60 frames per second, the timer passes 0.6 on the 37th hold
			// frame at about 0.617, emits Up and keeps about 0.017; the next repeat then arrives 7
			// frames later. A frame without a hold token resets the timer and the first-delay
			// flag.
			bool movenow = false;
			holdtimer += Time.deltaTime;
			if (holdmenudirection)
			{
				if (holdtimer > 0.12f)
				{
					holdtimer -= 0.12f;
					movenow = true; //Subsequent inputs
				}
			}
			else
			{
				if (holdtimer > 0.6f)
				{
					holdtimer -= 0.6f;
					holdmenudirection = true;
					movenow = true; //First input
				}
			}
			
			if (movenow)
			{
				if (currentinput == "HoldUp") { currentinput = "Up"; }
				if (currentinput == "HoldDown") { currentinput = "Down"; }
				if (currentinput == "HoldRight") { currentinput = "Right"; }
				if (currentinput == "HoldLeft") { currentinput = "Left"; }
			}
		}
		else { holdtimer = 0f; holdmenudirection = false; }
	}
	
	public bool CheckParty (string who) //Is there a particular character in the party?
	{
		// Scans the first 20 mysprites entries and returns true if any sprite in team position 0
		// to 3 has a myname exactly equal to who, with case-sensitive comparison. There is no
		// early exit, so a match does not stop the scan. An empty party or an unknown name gives
		// false.
		bool ishere = false;
		for (int i = 0; i < 20; i++)
		{
			if ((mysprites[i].GetComponent<CharSprite>().teamposition >= 0)&&(mysprites[i].GetComponent<CharSprite>().teamposition <= 3)&&(mysprites[i].GetComponent<MyCharacter>().myname == who))
			{
				ishere = true;
			}
		}
		return ishere;
	}
	
	public void SetUpBattle (int frontrow, string enemya)
	{
		// Each shorter overload passes straight to the six-argument SetUpBattle and pads the
		// missing enemy slots with string.Empty. For example, SetUpBattle(2, "a", "b") becomes
		// SetUpBattle(2, "a", "b", string.Empty, string.Empty, string.Empty).
		SetUpBattle(frontrow, enemya, string.Empty, string.Empty, string.Empty, string.Empty);
	}
	
	public void SetUpBattle (int frontrow, string enemya, string enemyb)
	{
		SetUpBattle (frontrow, enemya, enemyb, string.Empty, string.Empty, string.Empty);
	}
	
	public void SetUpBattle (int frontrow, string enemya, string enemyb, string enemyc)
	{
		SetUpBattle (frontrow, enemya, enemyb, enemyc, string.Empty, string.Empty);
	}
	
	public void SetUpBattle (int frontrow, string enemya, string enemyb, string enemyc, string enemyd)
	{
		SetUpBattle (frontrow, enemya, enemyb, enemyc, enemyd, string.Empty);
	}
}
