/*
 * Runs battle mode as a state machine driven by the string `submode`, which flows from PreBattle
 * through the ATB turn loop to the victory, defeat, story and VR-exit stages. PreBattle waits
 * until every present party and enemy sprite reports Moved, then sets up the Battle component and
 * the battle music and switches to ATB. Each ATB pass runs any pending counter-attack, applies
 * on-kill and end-of-turn rules, then picks the live unit or repeat effect with the lowest ATB
 * timer. That unit goes to the battle menu, the AI or ATB2, which keeps retrying it until its
 * incoming effects finish. After a win, XP is awarded, each Confirm press steps through the
 * level-up screens, and then play returns to the map or, for VR battles, to the saved checkpoint
 * once the fade completes.
 */
using UnityEngine;
using System.Xml.Serialization;

public partial class GameController : MonoBehaviour {

	/// <summary>
	/// The stages are separate ifs in a fixed order, not else-ifs, so a submode set by one block is
	/// acted on by later blocks in the same call. For example, when PreBattle switches to ATB, the
	/// ATB blocks run at once. When ATB opens the Menu, the Menu block then waits for the cursor to
	/// report a result.
	/// </summary>
	private void UpdateModeBattle() {
		if (submode == "PreBattle") {
			// These resets run on every PreBattle pass, not once per battle. Only the start
			// routine below is guarded.
			ResetSatchel();
			ResetBattlePointers();
			ResetRepeat();
			
			// UpdateStartPreBattle is only called while hasprebattlestart is false.
			if (!hasprebattlestart) {
				UpdateStartPreBattle();
			}
			
			//All units are ready, battle has commenced!
			bool beginbattle = true;
			// Only slots whose exists flag is set are checked: four party slots and ten enemy
			// slots. A single present sprite that is not yet Moved keeps the battle in PreBattle
			// for another call.
			for (int i=0; i < 4; i++) {
				if (existsPartyTag[i] && !thePartyTag[i].GetComponent<CharSprite>().Moved) {
					beginbattle = false;
				}
			}
			for (int i=0; i < 10; i++) {
				if (existsEnemyTag[i] && !theEnemyTag[i].GetComponent<CharSprite>().Moved) {
					beginbattle = false;
				}
			}
			if (beginbattle) {
				// The Battle component is set up in this order (text and ailments, XP, money,
				// start stats) before the first ATB pass can run.
				theBattle.GetComponent<Battle>().SetUpTextAndAilments();
				theBattle.GetComponent<Battle>().DetermineXP();
				theBattle.GetComponent<Battle>().DetermineMoney();
				theBattle.GetComponent<Battle>().RecordStartStats();
				
				submode = "ATB";
				
				//See if any enemy has a battle song!
				string finalchar = string.Empty;
				string finalsong = string.Empty;
				// Scans up to 20 enemy tags and keeps the song of the first enemy whose song is
				// non-empty. An enemy with an empty song does not stop the scan, and once a song
				// is found the remaining slots are skipped.
				for (int i=0; i < 20; i++) {
					if (finalsong == string.Empty) {
						finalchar = theBattle.GetComponent<Battle>().enemytag[i];
						if (finalchar != string.Empty) {
							finalsong = GameObject.Find(finalchar).GetComponent<CharSprite>().song;
						}
					}
				}
				
				//If the battle song is the same as our current map song, then don't restart it
				if (finalsong != string.Empty) {
					// A song that matches the current map or event song is only recorded as
					// battlesong, so the track already playing is not restarted.
					if (finalsong == GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().mapsong || finalsong == GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().eventsong) {
						GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().battlesong = finalsong;
					}
					else {
						GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayBattleSong(finalsong);
					}
				}
				else {
					// No enemy supplies a song, so the default battle song is played.
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayBattleSong();
				}
			}
		}
		
		waitforincoming = false;
		// Recomputed on every call. While CheckForIncoming reports true, both ATB blocks below are
		// skipped, so no counter-attack or new turn starts until incoming effects are resolved.
		waitforincoming = theBattle.GetComponent<Battle>().CheckForIncoming();
		
		// theCurrentCharacter caches the MyCharacter of currentcharacter and is looked up again
		// only when the name changes. If currentcharacter becomes empty, the old reference is
		// kept.
		if (currentcharacter != string.Empty && lastcurrentcharacter != currentcharacter) {
			theCurrentCharacter = GameObject.Find(currentcharacter).GetComponent<MyCharacter>();
			lastcurrentcharacter = currentcharacter;
		}
		
		if (submode == "ATB" && waitforincoming == false) {
			// A value of -1 means no counter is pending. The loop keeps the last qualifying slot,
			// so if slots 1 and 3 both have a counter ready, slot 3 counters on this pass.
			int counterfinalint = -1;
			
			//Check for Counter-Attack
			for (int i=0; i < 4; i++) {
				// A counter is considered only for a present, living (HP not 0), not Grabbed party
				// member that has a counter target.
				if (theBattle.GetComponent<Battle>().theParty[i] != null && theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().HP != 0 && theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().countertarget != string.Empty && !theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().Grabbed) {
					//First we check for an interrupt condition if we have one
					if (GameObject.Find(theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().countertarget).GetComponent<MyCharacter>().HP == 0) {
						// The target has died, so the counter is dropped by clearing the target.
						// counterattackname is left as it is.
						theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().countertarget = string.Empty;
					}
					else {
						// counteractivewhilebuff names an effect the counter depends on. When it
						// is set and the unit no longer has that effect, all three counter fields
						// are cleared, so the check below cannot select this unit.
						if (theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().counteractivewhilebuff != string.Empty && !theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().HasIndividualEffect(theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().counteractivewhilebuff)) {
							theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().counterattackname = string.Empty;
							theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().countertarget = string.Empty;
							theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().counteractivewhilebuff = string.Empty;
						}
						
						if (theBattle.GetComponent<Battle>().theParty[i].GetComponent<MyCharacter>().counterattackname != string.Empty) {
							//We have an attack coming, so we seize control for the AI.
							counterfinalint = i;
						}
					}
				}
			}
			
			// Executes the counter. Incoming effects are reset, the target list becomes just the
			// counter target in slot 0 with slots 1 to 9 cleared, and the attack is run through
			// AbilityCode. Clearing countertarget makes the counter fire once, and Wait keeps the
			// second ATB block from running this call.
			if (counterfinalint != -1) {
				//Get rid of all incomings
				theBattle.GetComponent<Battle>().theParty[counterfinalint].GetComponent<IncomingEffects>().ResetAll();
				theBattle.GetComponent<Battle>().theParty[counterfinalint].GetComponent<MyCharacter>().target[0] = theBattle.GetComponent<Battle>().theParty[counterfinalint].GetComponent<MyCharacter>().countertarget;
				for (int i=1; i < 10; i++) {
					theBattle.GetComponent<Battle>().theParty[counterfinalint].GetComponent<MyCharacter>().target[i] = string.Empty;
				}
				theBattle.GetComponent<Battle>().theParty[counterfinalint].GetComponent<MyCharacter>().attackname = theBattle.GetComponent<Battle>().theParty[counterfinalint].GetComponent<MyCharacter>().counterattackname;
				// The same AbilityCode call appears in the Menu stage with false as the last
				// argument, where its return value is used as the targeting string. Here the
				// return value is ignored.
				GameObject.Find("MyAbilities").GetComponent<AbilityData>().AbilityCode(theBattle.GetComponent<Battle>().theParty[counterfinalint].name,theBattle.GetComponent<Battle>().theParty[counterfinalint].GetComponent<MyCharacter>().counterattackname,string.Empty,true);
				theBattle.GetComponent<Battle>().theParty[counterfinalint].GetComponent<MyCharacter>().countertarget = string.Empty;
				submode = "Wait";
			}
		}
		
		if (submode == "ATB" && waitforincoming == false) {
			// Battle.currentchar still holds the unit chosen on the previous ATB pass, because the
			// timer search below has not yet overwritten it. The on-kill bonuses therefore go to
			// that unit.
			if (theBattle.GetComponent<Battle>().DidEnemyDie()) {
				string whichdude = string.Empty;
				int dudeint = -1;
				
				whichdude = theBattle.GetComponent<Battle>().currentchar;
				
				if (whichdude != string.Empty && whichdude != null) {
					// Maps a name such as "Sprite3" to index 3. Enemy tags and repeat-effect names
					// match no "SpriteN" from 0 to 19, so dudeint stays -1 and the per-unit
					// bonuses are skipped.
					for (int i=0; i < 20; i++) {
						if (whichdude == "Sprite" + i.ToString()) {
							dudeint = i;
						}
					}
					// Any kill that has a named current unit re-readies "Bloodlust" in every one
					// of the 8 ability slots that holds it, on any of the 20 sprites whose myname
					// is "Zxorv", whoever made the kill.
					for (int i=0; i < 20; i++) {
					   if (mysprites[i].GetComponent<MyCharacter>().myname == "Zxorv") {
							for (int dd=0; dd < 8; dd++) {
					          if (mysprites[i].GetComponent<MyCharacter>().AbilityName[dd] == "Bloodlust") {
					             mysprites[i].GetComponent<MyCharacter>().AbilityReady[dd] = true;
								}
							}
						}
					}
					
					if (dudeint != -1) {
						//Momentum bonus?
						if (mysprites[dudeint].GetComponent<MyCharacter>().CheckForEquipPassive("Momentum") != -1) {
							mysprites[dudeint].GetComponent<MyCharacter>().Energy += 10;
						}
						
						//See if we get some Energy instead
						if (mysprites[dudeint].GetComponent<MyCharacter>().attackname == "Bolo Punch") {
							// These Energy gains stack with Momentum. For example, a kill with
							// Kick while Momentum is equipped gives 10 + 25 = 35 Energy.
							mysprites[dudeint].GetComponent<MyCharacter>().Energy += 15;
						}
						
						if (mysprites[dudeint].GetComponent<MyCharacter>().attackname == "Kick") {
							mysprites[dudeint].GetComponent<MyCharacter>().Energy += 25;
						}
						
						if (mysprites[dudeint].GetComponent<MyCharacter>().attackname == "Braaaaains!") {
							mysprites[dudeint].GetComponent<MyCharacter>().AddPersonalEffect("Brains",99,50);
						}
						
						// Re-readies every non-empty satchel slot among the 8.
						if (mysprites[dudeint].GetComponent<MyCharacter>().attackname == "Swipe") {
							for (int i=0; i < 8; i++) {
								if (satchel[i] != string.Empty) {
									satchelready[i] = true;
								}
							}
						}
					}
				}
			}
			
			else if (theBattle.GetComponent<Battle>().currentchar == "Sprite0" && mysprites[0].GetComponent<MyCharacter>().attackname == "Do or Die") {
				// Runs only when no enemy died this pass. HP above 1 on sprites 0 and 8 is lowered
				// to 1, and HP at or below 1 is left unchanged.
				if (mysprites[0].GetComponent<MyCharacter>().HP > 1) {
					mysprites[0].GetComponent<MyCharacter>().HP = 1;
				}
				if (mysprites[8].GetComponent<MyCharacter>().HP > 1) {
					mysprites[8].GetComponent<MyCharacter>().HP = 1;
				}
			}
			
			theMenu100.autocontroltype = string.Empty;
			theTimeBar.GetComponent<NewTimeBar>().SlideVisible();
			// Starts at 10,000,000 so that any live unit's timer replaces it. Because the
			// comparisons below use strict <, a tie keeps the unit found first.
			int lowesttimer = 10000000;
			string lowestchar = string.Empty;
			int templowest = 0;
			// alldead tracks the enemies and alldeadplayer tracks the party. Both start true and
			// are cleared by the first living unit found on their side.
			bool alldead = true;
			bool alldeadplayer = true;
			// Holds the name of a party member due to die. While it is non-empty, the party scan
			// and the whole turn dispatch below are skipped for this call.
			string equipdeath = string.Empty;
			
			for (int i=0;i < 4;i++) {
				if (existsbattleportrait[i]) {
					theBattlePortrait[i].GetComponent<NewBattlePortrait>().EndTurn();
				}
			}
			
			// End-of-turn rules apply only when currentcharacter is one of the four party tags.
			// Enemy turns set currentcharacter to empty, so they skip this block.
			if (currentcharacter != string.Empty) {
				for (int i=0; i < 4; i++) {
					if (currentcharacter == theBattle.GetComponent<Battle>().partytag[i]) {
						//We must take care of the Hyper
						if (theCurrentCharacter.HyperCurrent == theCurrentCharacter.HyperTotal && !theCurrentCharacter.HasIndividualEffect("Preserve Hyper")) {
							theCurrentCharacter.HyperCurrent = 0;
							if (theCurrentCharacter.HyperInterval == -1) {
								theCurrentCharacter.HyperTotal = Random.Range(1,5);
							}
							else {
								theCurrentCharacter.HyperTotal = theCurrentCharacter.HyperInterval;
							}
							theCurrentCharacter.UpdateHyperVisuals();
							if (existsbattleportrait[i]) {
								theBattlePortrait[i].GetComponent<NewBattlePortrait>().UpdateVisibleHyper();
							}
						}
						
						//So we must check for Do-or-Die pain influence
						if (theCurrentCharacter.attackname == "Martyr" || theCurrentCharacter.attackname == "Waltz") {
							if (theCurrentCharacter.HasIndividualEffect("Save Quit")) {
								theCurrentCharacter.RemovePersonalEffect("Save Quit");
								theCurrentCharacter.attackname = string.Empty;
							}
							else {
								theCurrentCharacter.HP = 0;
							}
						}
						if (theCurrentCharacter.LimiterReleaseReady()) {
							if (theCurrentCharacter.HasIndividualEffect("Save Quit")) {
								theCurrentCharacter.RemovePersonalEffect("Save Quit");
								theCurrentCharacter.RemovePersonalEffect("Limiter Release");
							}
							else {
								theCurrentCharacter.HP = 0;
							}
						}
						
						//Check for Brink of Defeat or Rebirth
						if (theCurrentCharacter.HP < 0) {
							if (theCurrentCharacter.attackname == "Brink of Defeat" || theCurrentCharacter.attackname == "Impending Doom") {
								
							}
							else {
								if (theCurrentCharacter.HasIndividualEffect("Rebirth")) {
									theCurrentCharacter.HP = theCurrentCharacter.TrueMaxHP();
								}
								else if (theCurrentCharacter.HasIndividualEffect("Save Quit")) {
									theCurrentCharacter.RemovePersonalEffect("Save Quit");
								}
								else {
									equipdeath = currentcharacter;
								}
							}
						}
					}
				}
			}
			
			// Enemies are scanned first, and each new minimum updates Battle.currentchar. With
			// live enemy timers 30, 12, 12 in slots 0 to 2, slot 1 wins, because the tie at slot 2
			// fails the strict <.
			for (int i=0; i < 10; i++) {
				if (existsEnemyTag[i] && theEnemyTag[i].GetComponent<MyCharacter>().HP != 0) {
					alldead = false;
					templowest = theEnemyTag[i].GetComponent<MyCharacter>().atbtimer;
					if (templowest < lowesttimer) {
						lowesttimer = templowest;
						lowestchar = theBattle.GetComponent<Battle>().enemytag[i];
						theBattle.GetComponent<Battle>().currentchar = lowestchar;
					}
				}
			}
			
			// The queued death is applied only when enemies remain and the unit is readytoact. If
			// it is not ready, equipdeath stays set and this whole pass is retried on the next
			// call. If all enemies are dead, the death is dropped so that victory can proceed.
			if (!alldead) {
				if (equipdeath != string.Empty && GameObject.Find(equipdeath).GetComponent<IncomingEffects>().readytoact) {
					// Death zeroes HP, Energy and Hyper, refreshes the visuals, clears every
					// personal effect and then fires the on-death hook.
					GameObject.Find(equipdeath).GetComponent<MyCharacter>().HP = 0;
					GameObject.Find(equipdeath).GetComponent<MyCharacter>().Energy = 0;
					GameObject.Find(equipdeath).GetComponent<MyCharacter>().HyperCurrent = 0;
					GameObject.Find(equipdeath).GetComponent<MyCharacter>().UpdateHyperVisuals();
					GameObject.Find(equipdeath).GetComponent<MyCharacter>().UpdateBattlePortraitForHealth();
					GameObject.Find(equipdeath).GetComponent<MyCharacter>().ClearAllPersonalEffect();
					GameObject.Find(equipdeath).GetComponent<MyCharacter>().OnDeathEffect();
					equipdeath = string.Empty;
				}
			}
			else {
				equipdeath = string.Empty;
			}
			
			if (equipdeath == string.Empty) {
				// Party timers compete with the enemy minimum already found, so an enemy keeps the
				// turn on a tie. Active repeat effects then compete too, and a winning repeat
				// effect stores its attackname as currentchar.
				for (int i=0; i < 4; i++) {
					if (existsPartyTag[i] && thePartyTag[i].GetComponent<MyCharacter>().HP != 0) {
						alldeadplayer = false;
						templowest = thePartyTag[i].GetComponent<MyCharacter>().atbtimer;
						if (templowest < lowesttimer) {
							lowesttimer = templowest;
							lowestchar = theBattle.GetComponent<Battle>().partytag[i];
							theBattle.GetComponent<Battle>().currentchar = lowestchar;
						}
					}
				}
				//Next we check for Repeats
				for (int i=0; i < 8; i++) {
					if (theRepeatEffect[i].GetComponent<RepeatEffect>().isactive) {
						templowest = theRepeatEffect[i].GetComponent<RepeatEffect>().atbtimer;
						if (templowest < lowesttimer) {
							lowesttimer = templowest;
							lowestchar = theRepeatEffect[i].GetComponent<RepeatEffect>().attackname;
							theBattle.GetComponent<Battle>().currentchar = lowestchar;
						}
					}
				}
				
				//if all characters are dead, then the player loses
				if (alldeadplayer && alldead == false) {
					theTimeBar.GetComponent<NewTimeBar>().SlideVisible();
					defeattimer = 45f;
					submode = "Retry Menu";
					StartRetryMenu();
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayDefeat();
				}
				else if (alldead) {
					theTimeBar.GetComponent<NewTimeBar>().SlideVisible();
					submode = "Wait for Victory";
					victorydelay = 0.5f;
					// The battle's money is credited once here, because submode leaves ATB on this
					// transition.
					money += theBattle.GetComponent<Battle>().money;
				}
				
				//If nobody's dead, then we check for whose turn it is
				else {
					// A delegated unit takes the turn regardless of timers. While delegated is
					// set, the loops below skip ProcessTurnTick for every other unit and repeat
					// effect, so their timers are not ticked.
					if (delegated != string.Empty) {
						lowestchar = delegated;
						theBattle.GetComponent<Battle>().currentchar = lowestchar;
					}
					// The chosen or delegated party member gets its turn. Every other present
					// member, when nothing is delegated, receives lowesttimer through
					// ProcessTurnTick, which is the wait of the unit that won.
					for (int i=0; i < 4; i++) {
						if (existsPartyTag[i]) {
							if (lowestchar == theBattle.GetComponent<Battle>().partytag[i] || delegated == theBattle.GetComponent<Battle>().partytag[i]) {
								// A stunned or Grabbed unit loses the turn. Stun is cleared but
								// Grabbed is not, negative HP is raised to 0, and NextATB is
								// called. submode stays ATB, so the next pass picks again.
								if (thePartyTag[i].GetComponent<MyCharacter>().Stun || thePartyTag[i].GetComponent<MyCharacter>().Grabbed) {
									submode = "ATB";
									thePartyTag[i].GetComponent<MyCharacter>().Stun = false;
									thePartyTag[i].GetComponent<MyCharacter>().UpdateAilmentVisual();
									if (thePartyTag[i].GetComponent<MyCharacter>().HP < 0) {
										thePartyTag[i].GetComponent<MyCharacter>().HP = 0;
									}
									thePartyTag[i].GetComponent<MyCharacter>().NextATB();
								}
								else {
									//We check for emergency deaths, such as Toxic Waste
									CheckForDeadUnite();
									
									//Some units start with a poison ailment
									if (thePartyTag[i].GetComponent<MyCharacter>().TakePoisonDamagePlayer()) {
										submode = "ATB";
									}
									else if (thePartyTag[i].GetComponent<IncomingEffects>().readytoact) {
										thePartyTag[i].GetComponent<MyCharacter>().StartPlayerTurn();
										
										// A berserk target that has died is forgotten. A living
										// one forces a "Relentless" attack on it with no menu,
										// sent through the ability path (abilityitemprogram 0).
										if (thePartyTag[i].GetComponent<MyCharacter>().berserktarget != null && thePartyTag[i].GetComponent<MyCharacter>().berserktarget.GetComponent<MyCharacter>().HP == 0) {
											thePartyTag[i].GetComponent<MyCharacter>().berserktarget = null;
										}
										
										if (thePartyTag[i].GetComponent<MyCharacter>().berserktarget != null) {
											currentcharacter = lowestchar;
											GameObject.Find("MyAbilities").GetComponent<AbilityData>().abilityitemprogram = 0;
											thePartyTag[i].GetComponent<MyCharacter>().attackname = "Relentless";
											GameObject.Find(currentcharacter).GetComponent<MyCharacter>().PlayerAttackTarget((thePartyTag[i].GetComponent<MyCharacter>().berserktarget).name);
											submode = "Wait";
											// When the delegated unit is Sprite8, the delegation
											// is ended instead of calling NextATB. Any other
											// berserk unit gets NextATB.
											if (delegated == "Sprite8") {
												delegated = string.Empty;
											}
											else {
												GameObject.Find(currentcharacter).GetComponent<MyCharacter>().NextATB();
											}
										}
										else {
											// Opens the battle menu on tab 0 with a reset cursor.
											// The Menu block below does nothing until the cursor
											// reports a resultint other than -1.
											submode = "Menu";
											theBattleMenu.GetComponent<BattleMenu>().SwitchTab(0);
											theBattleMenu.GetComponent<BattleMenu>().MakeVisible();
											ismenuactive = true;
											GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().Reset();
											currentcharacter = lowestchar;
											if (existsbattleportrait[i]) {
												theBattlePortrait[i].GetComponent<NewBattlePortrait>().CurrentTurn();
											}
										}
									}
									else {
										// The unit is not readytoact yet, so ATB2 retries this
										// same unit on each later call.
										atb2char = lowestchar;
										submode = "ATB2";
									}
								}
							}
							else if (delegated == string.Empty) {
								thePartyTag[i].GetComponent<MyCharacter>().ProcessTurnTick(lowesttimer);
							}
						}
					}
					
					//Do the same for enemies
					for (int i=0; i < 10; i++) {
						if (existsEnemyTag[i]) {
							if (lowestchar == theBattle.GetComponent<Battle>().enemytag[i] || delegated == theBattle.GetComponent<Battle>().enemytag[i]) {
								if (theEnemyTag[i].GetComponent<MyCharacter>().Stun) {
									submode = "ATB";
									theEnemyTag[i].GetComponent<MyCharacter>().Stun = false;
									theEnemyTag[i].GetComponent<MyCharacter>().UpdateAilmentVisual();
									theEnemyTag[i].GetComponent<MyCharacter>().NextATB();
								}
								else if (theEnemyTag[i].GetComponent<IncomingEffects>().readytoact) {
									currentcharacter = string.Empty;
									theEnemyTag[i].GetComponent<MyCharacter>().StartAITurn();
								}
								else {
									atb2char = lowestchar;
									submode = "ATB2";
								}
							}
							else if (delegated == string.Empty) {
								theEnemyTag[i].GetComponent<MyCharacter>().ProcessTurnTick(lowesttimer);
							}
						}
					}
					
					//Finally, check for Repeat Moves
					for (int i=0; i < 8; i++) {
						if (lowestchar == theRepeatEffect[i].GetComponent<RepeatEffect>().attackname) {
							submode = "Repeat Effect";
							theRepeatEffect[i].GetComponent<RepeatEffect>().currentmove = 0;
						}
						else if (delegated == string.Empty) {
							theRepeatEffect[i].GetComponent<RepeatEffect>().ProcessTurnTick(lowesttimer);
						}
					}
				}
			}
		}
		
		// ATB2 retries the saved unit on each call until it is stunned, Grabbed or readytoact.
		// Unlike ATB, it runs no poison or berserk checks for party members.
		if (submode == "ATB2") {
			string whichchar = atb2char;
			for (int i=0; i < 4; i++) {
				if (theBattle.GetComponent<Battle>().partytag[i] != string.Empty && whichchar == theBattle.GetComponent<Battle>().partytag[i]) {
					if (GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().Stun || GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().Grabbed) {
						submode = "ATB";
						GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().Stun = false;
						GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().UpdateAilmentVisual();
						if (GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().HP < 0) {
							GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().HP = 0;
						}
						GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().NextATB();
					}
					else if (GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<IncomingEffects>().readytoact) {
						GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().StartPlayerTurn();
						submode = "Menu";
						theBattleMenu.GetComponent<BattleMenu>().SwitchTab(0);
						theBattleMenu.GetComponent<BattleMenu>().MakeVisible();
						ismenuactive = true;
						GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().Reset();
						currentcharacter = whichchar;	
						if (existsbattleportrait[i]) {
							theBattlePortrait[i].GetComponent<NewBattlePortrait>().CurrentTurn();
						}
					}
				}
			}
			// An enemy named "Overseer" acts only while none of the first 10 enemy tags belongs to
			// a dead (HP 0) enemy that is not disabled. Otherwise nothing happens and submode
			// stays ATB2, so it is checked again on the next call.
			for (int i=0; i < 20; i++) {
				if (theBattle.GetComponent<Battle>().enemytag[i] != string.Empty && whichchar == theBattle.GetComponent<Battle>().enemytag[i]) {
					bool overseeralive = true;
					if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().myname == "Overseer") {
						for (int j=0; j < 10; j++) {
							if (theBattle.GetComponent<Battle>().enemytag[j] != string.Empty && GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().HP == 0 && !GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<CharSprite>().disabled) {
								overseeralive = false;
							}
						}
						if (overseeralive) {
							if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().Stun) {
								submode = "ATB";
								GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().Stun = false;
								GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().UpdateAilmentVisual();
								GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().NextATB();
							}
							else if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<IncomingEffects>().readytoact) {
								currentcharacter = string.Empty;
								GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().StartAITurn();
							}
						}
					}
					else if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().Stun) {
						submode = "ATB";
						GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().Stun = false;
						GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().UpdateAilmentVisual();
						GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().NextATB();
					}
					else if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<IncomingEffects>().readytoact) {
						currentcharacter = string.Empty;
						GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().StartAITurn();
					}
				}
			}
		}
		
		if (submode == "Story") {
			// The Story stage returns to Victory once theStoryEvents.currentevent is -1.
			if (theStoryEvents.currentevent == -1) {
				submode = "Victory";
			}
		}
		
		if (submode == "Wait for Victory") {
			//check to see if all enemies are dead
			bool alldead = true;
			// An enemy counts as gone when it has been moved to x = -1000 or its candie flag is
			// set. Any other enemy keeps this stage waiting.
			for (int i=0; i < 20; i++) {
				if (theBattle.GetComponent<Battle>().enemytag[i] != string.Empty) {
					if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).transform.position.x != -1000 && !GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().candie) {
						alldead = false;
					}
				}
			}
			if (alldead) {
				//Set the gate to open
				winbattle[theBattle.GetComponent<Battle>().whichbattle] = true;
				if (theGateData.y1[700+theBattle.GetComponent<Battle>().whichbattle] != 0) {
					lastgate = 1000+theBattle.GetComponent<Battle>().whichbattle;
				}
				
				// The Hyper reset and Cure are applied on every call while the victory delay
				// counts down, not just once.
				for (int i=0; i < 4; i++) {
					string thechar = theBattle.GetComponent<Battle>().partytag[i];
					if (thechar != string.Empty) {
						GameObject.Find(thechar).GetComponent<MyCharacter>().HyperCurrent = 0;
						GameObject.Find(thechar).GetComponent<MyCharacter>().UpdateHyperVisuals();
						GameObject.Find(thechar).GetComponent<MyCharacter>().Cure();
					}
				}
				
				// Counts down the 0.5 seconds set when ATB switched to this stage.
				victorydelay -= Time.deltaTime;
				if (victorydelay <= 0) {
					submode = "Victory";
					//Artificially award XP first
					int totalxp = theBattle.GetComponent<Battle>().xp;
					whichcharLVUpStats = -1;
					whichcharLVUpAbility = -1;
					theLVUpShadow[0].GetComponent<FadeScreen>().FeadeIn();
					for (int i=0; i < 4; i++) {
						if (existsbattleportrait[i]) {
							theBattlePortrait[i].GetComponent<NewBattlePortrait>().StartXP();
							theBattlePortrait[i].GetComponent<NewBattlePortrait>().MakeVisibleLVText();
						}
					}
					
					//Award the XP to the party members
					int AwardXP;
					bool stopward;
					
					// All 20 sprites receive the full XP total, not only the party. While the
					// remaining award covers NextXP - xp, the sprite levels up, xp resets to 0 and
					// the remainder carries over; otherwise the remainder is added. For example,
					// xp 80, NextXP 100 and an award of 50 gives a level-up with 30 left over.
					// Level 99 stops the award.
					for (int i=0; i < 20; i++) {
						AwardXP = totalxp;
						stopward = false;
						while (!stopward) {
							if (mysprites[i].GetComponent<MyCharacter>().LV < 99) {
								if (GameObject.Find("Sprite" + i.ToString()).GetComponent<MyCharacter>().NextXP <= AwardXP + GameObject.Find("Sprite" + i.ToString()).GetComponent<MyCharacter>().xp) {
									AwardXP -= GameObject.Find("Sprite" + i.ToString()).GetComponent<MyCharacter>().NextXP - GameObject.Find("Sprite" + i.ToString()).GetComponent<MyCharacter>().xp;
									mysprites[i].GetComponent<MyCharacter>().LV++;
									mysprites[i].GetComponent<MyCharacter>().xp = 0;
									mysprites[i].GetComponent<MyCharacter>().DetermineNextXP();
									mysprites[i].GetComponent<MyCharacter>().SetLV(mysprites[i].GetComponent<MyCharacter>().LV);
								}
								else {
									mysprites[i].GetComponent<MyCharacter>().xp += AwardXP;
									AwardXP = 0;
								}
							}
							else {
								AwardXP = 0;
								stopward = true;
							}
							
							if (AwardXP == 0) {
								stopward = true;
							}
						}
					}
					
					//Also make the Portraits show the current LV
					for (int i=0; i < 4; i++) {
						if (existsbattleportrait[i]) {
							theBattlePortrait[i].GetComponent<NewBattlePortrait>().StartXPNew();
						}
					}
					
					//Make everyone happy who is alive (no other statuses should be on when battle is won)
					for (int i=0; i < 20; i++) {
						//Determine if unit is part of the character roster/teamposition (deprecated) thing
						if (mysprites[i].GetComponent<CharSprite>().teamposition >= 0 && mysprites[i].GetComponent<CharSprite>().teamposition <= 3) {
							// teamposition 0 to 3 marks party members, who are fully healed and
							// start their win animation.
							mysprites[i].GetComponent<MyCharacter>().GainHP(99999);
							mysprites[i].GetComponent<CharSprite>().StartWin();
						}
					}
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayVictory();
					theBattleMenu.GetComponent<BattleMenu>().MakeInvisible();
					//If character 11 leads the party, don't show the rewards
					if (mysprites[11].GetComponent<CharSprite>().teamposition == 0) {
					}
					else {
						thePostBattle.GetComponent<PostBattleUI>().SetRewards(theBattle.GetComponent<Battle>().xp, theBattle.GetComponent<Battle>().money, theBattle.GetComponent<Battle>().itemstring);
						thePostBattle.GetComponent<PostBattleUI>().MakeVisible();
					}
					for (int i=0; i < 4; i++) {
						if (existsbattleportrait[i]) {
							theBattlePortrait[i].GetComponent<NewBattlePortrait>().XPPortrait();
						}
					}
				}
			}
		}
		
		
		
		if (submode == "Victory") {
			// The stage moves on only when every party sprite's winstep is 3, or when sprite 11
			// leads. Until then, each Confirm press advances the level-up screens.
			bool nextstep = true;
			bool everythingdone = false;
			for (int i=0; i < 20; i++) {
				if (mysprites[i].GetComponent<CharSprite>().teamposition >= 0 && mysprites[i].GetComponent<CharSprite>().teamposition <= 3 && mysprites[i].GetComponent<CharSprite>().winstep != 3) {
					nextstep = false;
				}
			}
			// Clears attackname on the 79 NPC slots that have a character.
			for (int i=0; i < 79; i++) {
				if (theNPC[i].GetComponent<CharSprite>().NPCHasCharacter) {
					theNPC[i].GetComponent<MyCharacter>().attackname = string.Empty;
				}
			}
			
			//Custom angle for MW!
			if (mysprites[11].GetComponent<CharSprite>().teamposition == 0) {
				nextstep = true;
			}
			
			if (nextstep) {
				// A pending story event ends the battle and hands control to the Story stage,
				// which returns here when the event finishes.
				if (theStoryEvents.currentevent != -1) {
					
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().EndBattle();
                    theBattle.GetComponent<Battle>().EndBattle();

                    base.GetComponent<StoryCheck>().Finish();
                    theStoryEvents.Next();
                    submode = "Story";
				}
				else {
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().EndBattle();
					theBattle.GetComponent<Battle>().EndBattle();
					// Clears all 400 follow-trail entries and the slot index, so that followers
					// start a new trail from the leader.
					for (int i=0; i < 400; i++) {
						leaderpos[i] = new Vector3(-1,-1,-1);
						recordfacing[i] = 2;
						walktype[i] = 0;
					}
					whichfollowslot = 0;
					
					//Determine who the party leader was, the others run to them
					int whichguy = -1;
					// whichguy is the last sprite with teamposition 0.
					for (int i=0; i < 20; i++) {
						if (mysprites[i].GetComponent<CharSprite>().teamposition == 0) {
							whichguy = i;
						}
					}
					
					// In a normal battle, members 1 to 3 run to the leader, the camera is
					// reparented to the leader, and mode returns to Map.
					if (!isvrbattlemode) {
						//Otherwise, fix normal battle map options
						for (int i=0; i < 20; i++) {
							if (mysprites[i].GetComponent<CharSprite>().teamposition >= 1 && mysprites[i].GetComponent<CharSprite>().teamposition <= 3) {
								mysprites[i].GetComponent<CharSprite>().RunToEndBattle(mysprites[whichguy].transform.position);
							}
						}
						mysprites[whichguy].GetComponent<CharSprite>().EndBattle();
						theCamera.GetComponent<CameraControl>().transform.parent = mysprites[whichguy].transform;
						theCamera.GetComponent<CameraControl>().ResetPosition();
						mode = "Map";
						submode = string.Empty;
						ismenuactive = false;
					}
				
					else {
						//For VR battles:
						vrbattlevictory = true;
						theFadeScreen.FeadeIn();
						submode = "EndVR";
					}
				}
			}
			
			else {
				if (Input.GetButtonDown("Confirm")) {
					hasabilities = false;
					// whichcharLVUpStats is -1 only before the first level-up screen, so the
					// results and spoils boxes are hidden on the first press.
					if (whichcharLVUpStats == -1) {
						rightshadowonscreen = false;
						GameObject.Find("ResultsBox").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("ResultsBoxText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
						GameObject.Find("SpoilsBox").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("SpoilsBoxEdge").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("SpoilsBoxText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
						GameObject.Find("XPGainedText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
						GameObject.Find("CRGainedText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
						GameObject.Find("ItemGainedText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
					}
					
					// Steps to the character's next learned ability. If the next name is empty,
					// the index becomes -1, and the same press moves on to the next character
					// below.
					if (whichcharLVUpAbility != -1) {
						whichcharLVUpAbility++;
						if (lvupabilitynames[whichcharLVUpAbility] == string.Empty) {
							whichcharLVUpAbility = -1;
						}
						else {
							hasabilities = true;
						}
					}
					
					if (whichcharLVUpAbility != -1) {
						
					}
					
					else if (whichcharLVUpStats != 4) {
						bool stopit = false;
						string whichsprite = string.Empty;
						// Advances through party slots 0 to 3 and stops at the first one whose LV
						// differs from its startLV. Characters that did not level are skipped, and
						// reaching 4 means every screen is done.
						while (stopit == false) {
							whichcharLVUpStats++;
							if (whichcharLVUpStats != 4) {
								whichsprite = theBattle.GetComponent<Battle>().partytag[whichcharLVUpStats];
								if (whichsprite != string.Empty) {
									if (theBattle.GetComponent<Battle>().startLV[whichcharLVUpStats] != GameObject.Find(whichsprite).GetComponent<MyCharacter>().LV) {
										if (!rightshadowonscreen) {
											rightshadowonscreen = true;
											theLVUpShadow[1].GetComponent<FadeScreen>().FeadeIn();
										}
										
										GameObject.Find("StartLVValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("StartMaxHPValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("StartPhysiqueValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("StartHackitudeValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("StartSparkeValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("StartCunningValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("NewLVValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("NewMaxHPValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("NewPhysiqueValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("NewHackitudeValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("NewSparkeValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										GameObject.Find("NewCunningValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats,true);
										
										GameObject.Find("StartLVText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
										GameObject.Find("StartMaxHPText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
										GameObject.Find("StartPhysiqueText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
										GameObject.Find("StartHackitudeText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
										GameObject.Find("StartSparkeText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
										GameObject.Find("StartCunningText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
										

										
										GameObject.Find("LVUpTextTheSprite").GetComponent<Visible>().MakeVisible();
										GameObject.Find("LVUpArrow").GetComponent<Visible>().MakeVisible();
										GameObject.Find("LVUpPortrait").GetComponent<BasicAnimation>().StartAnimation(GameObject.Find(whichsprite).GetComponent<MyCharacter>().myname + " LV-Up Right");
										GameObject.Find("LVUpPortrait").GetComponent<Visible>().MakeVisible();
										stopit = true;
										
										for (int i=0; i < 4; i++) {
											if (whichcharLVUpStats == i) {
												if (existsbattleportrait[i]) {
													theBattlePortrait[i].GetComponent<NewBattlePortrait>().LVUpPortrait();
												}
											}
											else if (theBattle.GetComponent<Battle>().partytag[i] != string.Empty) {
												if (existsbattleportrait[i]) {
													theBattlePortrait[i].GetComponent<NewBattlePortrait>().GrayPortrait();
												}
											}
										}
										//Setup for level-up ability screens
										for (int i=0; i < 200; i++) {
											lvupabilitynames[i] = string.Empty;
										}
										int startlevel = theBattle.GetComponent<Battle>().startLV[whichcharLVUpStats];
										int endlevel = GameObject.Find(whichsprite).GetComponent<MyCharacter>().LV;
										int arrayslot = 0;
										int whichchar = GameObject.Find("LVDB").GetComponent<LVData>().FindCharacter(GameObject.Find(whichsprite).GetComponent<MyCharacter>().myname);
										for (int i=startlevel+1; i < endlevel+1; i++) {
											for (int j=0; j < 2; j++) {
												if (GameObject.Find("LVDB").GetComponent<LVData>().Upgrade[whichchar,i,j] != string.Empty) {
													lvupabilitynames[arrayslot] = GameObject.Find("LVDB").GetComponent<LVData>().Upgrade[whichchar,i,j];
													arrayslot++;
													hasabilities = true;
												}
											}
										}
										// Index 0 shows the first new ability. A value of -1 means
										// the next press moves straight on to the next character.
										if (hasabilities) {
											whichcharLVUpAbility = 0;
										}
										else {
											whichcharLVUpAbility = -1;
										}
									}
								}
							}
							if (whichcharLVUpStats == 4) {
								stopit = true;
							}
						}
					}
					
					// Reaching 4 means every party slot has been shown, so the cleanup below runs
					// on this press.
					if (whichcharLVUpStats == 4) {
						everythingdone = true;
					}
					else {
						if (hasabilities) {
							GameObject.Find("LVAbilityBox").GetComponent<BasicAnimation>().StartAnimation("New Ability Bar");
							// The ability box shows the entry at whichcharLVUpAbility, with every
							// field looked up through FindAbility.
							GameObject.Find("LVNewAbilityType").GetComponent<DisplayData>().SetText(theAbilities.upgradetype[theAbilities.FindAbility(lvupabilitynames[whichcharLVUpAbility])] + ":");
							GameObject.Find("LVNewAbilityName").GetComponent<DisplayData>().SetText(theAbilities.nickname[theAbilities.FindAbility(lvupabilitynames[whichcharLVUpAbility])]);
							GameObject.Find("LVNewAbilityDescription").GetComponent<DisplayData>().SetText(theAbilities.longdescription[theAbilities.FindAbility(lvupabilitynames[whichcharLVUpAbility])]);
							GameObject.Find("LVAbilityIcon").GetComponent<BasicAnimation>().StartAnimation(theAbilities.iconname[theAbilities.FindAbility(lvupabilitynames[whichcharLVUpAbility])]);
							thePostBattle.GetComponent<PostBattleUI>().MakeVisibleAbilityBox(true);
						}
						else {
							GameObject.Find("LVAbilityBox").GetComponent<BasicAnimation>().StartAnimation("No Ability Bar");
							GameObject.Find("LVNewAbilityType").GetComponent<DisplayData>().SetText(string.Empty);
							GameObject.Find("LVNewAbilityName").GetComponent<DisplayData>().SetText(string.Empty);
							GameObject.Find("LVNewAbilityDescription").GetComponent<DisplayData>().SetText("No new abilities learned.");
							thePostBattle.GetComponent<PostBattleUI>().MakeVisibleAbilityBox(false);
						}
					}
				}
				
				// Hides the post-battle UI, fades the shadows, ends the win animations, reparents
				// the shadow effect to the leader and calls ActivateDeactivateNonBattle(false).
				if (everythingdone) {
					if (thePostBattle.active) {
						thePostBattle.GetComponent<PostBattleUI>().MakeInvisible();
						thePostBattle.GetComponent<PostBattleUI>().MakeInvisibleAbilityBox();
					}
					for (int i=0; i < 2; i++) {
						theBattleShadow[i].GetComponent<FadeScreen>().FadeOut();
					}
					theLVUpShadow[0].GetComponent<FadeScreen>().FadeOut();
					theLVUpShadow[1].GetComponent<FadeScreen>().FadeOut();
					for (int i=0; i < 4; i++) {
						if (existsbattleportrait[i]) {
							theBattlePortrait[i].GetComponent<NewBattlePortrait>().MakeInvisible();
						}
					}
					for (int i=0; i < 20; i++) {
						if (mysprites[i].GetComponent<CharSprite>().teamposition >= 0 && mysprites[i].GetComponent<CharSprite>().teamposition <= 3) {
							mysprites[i].GetComponent<CharSprite>().FinishWin();
						}
					}
					
					//Shadow Effect parent us back to Party Leader
					int whichguy = 0;
					for (int i=0; i < 20; i++) {
						if (mysprites[i].GetComponent<CharSprite>().teamposition == 0) {
							whichguy = i;
						}
					}
					
					if (isLoadShadowEffect) {
						theShadowEffect.ChangeParent(whichguy);
						theShadowEffect.SetTarget(0,16,0.5f);
					}
					
					ActivateDeactivateNonBattle(false);
				}
			}
		}
		
		// Runs only once the fade alpha is exactly 1. Party members are moved to the VR
		// checkpoint's x and y and keep their own z.
		if (submode == "EndVR" && theFadeScreen.fadeColor.a == 1) {
			//Reset all of the party members, put them at the checkpoint where they started
			for (int i=0; i < 20; i++) {
				if (mysprites[i].GetComponent<CharSprite>().teamposition >= 0 && mysprites[i].GetComponent<CharSprite>().teamposition <= 3) {
					mysprites[i].GetComponent<CharSprite>().EndBattle();
					mysprites[i].transform.position = new Vector3(VRCheckpoint.x,VRCheckpoint.y,mysprites[i].transform.position.z);
				}
			}
			//Find which party leader we are using
			int whichguy = 0;
			for (int i=0; i < 20; i++) {
				if (mysprites[i].GetComponent<CharSprite>().teamposition == 0) {
					whichguy = i;
				}
			}
			//Set party leader's position at start of battle
			mysprites[whichguy].transform.position = new Vector3(VRCheckpoint.x,VRCheckpoint.y,mysprites[whichguy].transform.position.z);
			theCamera.GetComponent<CameraControl>().transform.parent = mysprites[whichguy].transform;
			theCamera.transform.localPosition = new Vector3(-232f,-119f,-80f);
			// AfterVRBattle is called after the camera has been parented and positioned.
			theCamera.GetComponent<CameraControl>().AfterVRBattle(whichguy);
			
			
			//Stop Dying NPCs, they will start again with AfterVRBattle(), which will know if we have beaten the battle
			theFadeScreen.FadeOut();
			// Only the first howmanyNPCs entries are checked here.
			for (int i=0; i < howmanyNPCs; i++) {
				if (theNPC[i].GetComponent<CharSprite>().isdyinganim) {
					theNPC[i].GetComponent<CharSprite>().EndDying();
				}
			}
			
			//Do all the final stuff
			mode = "Map";
			submode = string.Empty;
			ismenuactive = false;
			vrbattlevictory = false;
			isvrbattlemode = false;
			theBattlePosition.isvr = false;
		}
		
		
		
		
		
		
		// Fires once the battle menu cursor has a result. Tab 0 reads the character's abilities,
		// tab 1 the satchel and tab 2 its programs, and abilityitemprogram is set to 0, 1 or 2 to
		// match. Any other tab leaves saveitem empty.
		if (submode == "Menu" && theBattleMenuCursor.resultint != -1) {
			submode = "Select Enemy";
			string saveitem = string.Empty;
			switch (theBattleMenuCursor.tabcursor) {
			case 0:
				saveitem = GameObject.Find(currentcharacter).GetComponent<MyCharacter>().AbilityName[GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().resultint];
				theAbilities.abilityitemprogram = 0;
				break;
			case 1:
				theAbilities.abilityitemprogram = 1;
				saveitem = satchel[GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().resultint];
				break;
			case 2:
				saveitem = GameObject.Find(currentcharacter).GetComponent<MyCharacter>().ProgramName[theBattleMenuCursor.resultint];
				theAbilities.abilityitemprogram = 2;
				break;
			}
			theCurrentCharacter.attackname = saveitem;
			// With false as the last argument, AbilityCode returns the targeting string that
			// SetUpMenu uses to build target menu 100.
			string targetting = theAbilities.AbilityCode(currentcharacter,saveitem,string.Empty,false);
			theBattle.GetComponent<Battle>().SetUpMenu(targetting,currentcharacter);
			theMenu100.ResetPointers();
			theMenu100.SetUp(100);
			theMenu100.ActivateMenu();
			whichmenu = 100;
			GameObject.Find("Menu0").GetComponent<Menu>().MakeInvisible();
			theMenu100.pressedcancel = false;
			theBattleMenu.GetComponent<BattleMenu>().MakeInvisible();
		}
		
		if (submode == "Select Enemy") {
			// Reads the menu named "Menu" plus whichmenu, which is 100 after the Menu block. A
			// chosen target starts the attack and switches to Wait.
			if (GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().resultint != -1) {
				teststring = GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().resultstring;
				GameObject.Find(currentcharacter).GetComponent<MyCharacter>().PlayerAttackTarget(GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().resultstring);
				submode = "Wait";
				theMenu100.MakeInvisible();
				whichmenu = -1;
				// A delegated turn ends its delegation without NextATB, unless the unit has Bonus
				// Turn. In that case delegated stays set and NextATB is called.
				if (delegated == currentcharacter && !GameObject.Find(currentcharacter).GetComponent<MyCharacter>().HasIndividualEffect("Bonus Turn")) {
					delegated = string.Empty;
				}
				else {
					GameObject.Find(currentcharacter).GetComponent<MyCharacter>().NextATB();
				}
				GameObject.Find("BattleAoE").GetComponent<MyBattleAoE>().Deactivate();
			}
			else if (GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().pressedcancel) {
				submode = "Menu";
				theMenu100.MakeInvisible();
				GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().resultint = -1;
				theBattleMenu.GetComponent<BattleMenu>().SwitchTab(GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().tabcursor);
				theBattleMenu.GetComponent<BattleMenu>().MakeVisible();
				GameObject.Find(currentcharacter).GetComponent<MyCharacter>().attackname = string.Empty;
				GameObject.Find("BattleAoE").GetComponent<MyBattleAoE>().Deactivate();
			}
		}
		else {
			// In every submode other than Select Enemy, the character selector is hidden on each
			// call.
			theCharacterSelect.GetComponent<MenuSelector>().MakeInvisible();
		}
	
	}
}
