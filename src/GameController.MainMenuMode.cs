/*
 * Runs the in-game main menu as a per-frame state machine keyed on the shared string submode. Each
 * call reads buttons through Input.GetButtonDown and a direction name from currentinput, and
 * forwards them to the NewTopMenu component on MyNewMainMenu and to the HighlightMenu and
 * MidscrollMenu list widgets. It then polls those widgets' resultint, where -1 means nothing was
 * chosen, to decide whether to change submode, mode or game data such as money, equip,
 * accessequip, difficulty and storyint. Top-level commands branch into party abilities and items,
 * equipment, saving, tutorials, audio and difficulty settings, and a shop buy/sell flow that
 * reuses the equipment lists. Widgets are looked up by name with GameObject.Find on every use, so
 * the scene must hold objects with exactly these names.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour {
	/// <summary>
	/// Handles one frame of menu input. Most branches follow one pattern: Cancel backs out, a
	/// direction moves a cursor inside a widget, Confirm tells the widget to confirm, and
	/// afterwards the widget's resultint is read. A value other than -1 means a choice landed, and
	/// since the check repeats every frame, the branch that acts on it resets resultint to -1 (or
	/// leaves the submode) so the same choice is not handled twice.
	/// </summary>
	private void UpdateModeNewMainMenu(){
		// Scratch index for whichever widget is polled in the current branch; -1 means no choice
		// this frame, and a non-negative value is a cursor row or slot.
		int pick = 0;
		// Equipment slot number derived from subequiptype in the shop purchase path: 0 for Weapon,
		// 1 for Shield, 2 for Accessory.
		int pick2 = 0;
		// Reused for different jobs depending on the branch: the sprite index of a chosen party
		// member, a running count of rows added to an equipment list, a saved slot cursor, or the
		// passive count in the shop.
		int pickint = 0;
		// Top-layer cursor position to restore when backing out; -1 means leave the cursor alone.
		// It is only applied by the tail block, and only when backupdate is also set.
		int foundchoice = -1;
		// Set by Cancel in branches that return to the top layer, so the block after the switch
		// reactivates the top layer once the branch has finished its own updates.
		bool backupdate = false;
		// Exactly one submode branch runs per call. A branch that changes submode does not run the
		// new branch until the next frame, so each transition costs one frame.
		switch (submode){
		// Root of the menu. While nextsubmode is empty the player picks a top-level command; once
		// a command that needs a character is picked, nextsubmode holds that command and this same
		// case switches to choosing a party member before entering the real submode.
		case "Top Layer":
			// Called on every frame spent on the top layer, before any input is looked at,
			// including the frames spent picking a party member.
			GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().DetermineTime();
			if (nextsubmode == string.Empty){
				if (Input.GetButtonDown("Cancel")){
					// The menu can be opened from two places: when isreturntovn is false Cancel
					// returns to the map; when true it goes back to the VN town menu.
					if (!isreturntovn){
						mode = "Map";
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisible();
						// Story flag 200 decides whether the encounter meter resumes counting on
						// return to the map; when the flag is false the meter stays paused and is
						// only shown.
						if (story[200]){
							theEncounterMeter.ispause = false;
						}else{
							theEncounterMeter.ispause = true;
						}
						theEncounterMeter.MakeVisible();
						GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("CloseMenu");
					}else{
						// The VN town menu is rebuilt without a fade before mode and submode
						// change, so the VN handler finds it ready at its Top Menu on the next
						// frame.
						SetUpVNTownMenuNoFade();
						mode = "VN";
						submode = "Top Menu";
					}
				}
				// currentinput holds a single direction name per frame, so at most one of these
				// four checks matches; the cursor movement itself, including what happens at the
				// edges of the grid, is left to MoveTopLayerCursor.
				if (currentinput == "Up"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MoveTopLayerCursor("Up");
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Down"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MoveTopLayerCursor("Down");
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Left"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MoveTopLayerCursor("Left");
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Right"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MoveTopLayerCursor("Right");
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				
				// Confirm turns the top-layer cursor position into pick, and the confirm sound
				// plays before the command is known, even for a command that then does nothing.
				// Without Confirm pick is -1, which matches no case below.
				if (Input.GetButtonDown("Confirm")){
					pick = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().toplayercursor;
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
				}else{
					pick = -1;
				}
				// Cursor positions map to commands as labelled on each case. Positions 0 and 1
				// only arm nextsubmode and show the party highlight; every other position changes
				// submode or mode straight away.
				switch (pick){
				case 0://ability
					// Ability needs a character first, so only nextsubmode is set here and submode
					// stays Top Layer; the switch to submode Ability happens later, when the party
					// highlight reports a pick. Clearing the battle cursor's resultint keeps an
					// old icon pick from opening a list on entry.
					nextsubmode = "Ability";
					theBattleMenuCursor.resultint = -1;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().isdefend = false;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().lastdefend = false;
					// The lower list is scrolled back to its first row so the ability list does
					// not reopen at an earlier scroll offset.
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
					// Party selection always starts on the first member and the highlight becomes
					// visible so the player can see which character is picked.
					GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().cursor = 0;
					GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeVisible();
					break;
				case 1://equip
					// Same two-step entry as Ability: nextsubmode waits for a party pick, and the
					// lower list and defend flags are left as they are.
					nextsubmode = "Equip";
					theBattleMenuCursor.resultint = -1;
					GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().cursor = 0;
					GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeVisible();
					break;
				case 2://item
					// The item menu opens only when itemquantity[0] equals 1; any other value
					// leaves the player on the top layer after the confirm sound. Unlike Ability
					// and Equip, items skip character selection and set submode directly.
					if (itemquantity[0] == 1){
						submode = "Item";
						theBattleMenuCursor.resultint = -1;
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleItemLayer();
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					}
					break;

				// Leaves the menu the same way in both paths, setting insight to true and
				// insightbattle to false; the battle command below differs by setting
				// insightbattle to true on the VN path.
				case 3://return
					if (isreturntovn){
						mode = "VN";
						submode = "Menu BG";
						insight = true;
						SetUpVNTownMenuNoFade();
						insightbattle = false;
					}else{
						mode = "Map";
						submode = string.Empty;
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisible();
						// Unlike the Cancel path above, this exit unpauses the encounter meter
						// without checking story flag 200.
						theEncounterMeter.ispause = false;
						theEncounterMeter.MakeVisible();
						insight = true;
						insightbattle = false;
					}
					break;
				// Save, Tutorials, Music System and Difficulty System share one set-up: clear the
				// battle cursor result, scroll the lower list to the top, set theHighlight[2].type
				// to 0, then call the matching MakeVisible method on NewTopMenu.
				case 4://save
					submode = "Save";
					theBattleMenuCursor.resultint = -1;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().type = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleSaveSystem();
					break;
				case 5://battle
					// On the VN path the battle command only returns to the VN menu with
					// insightbattle set to true; the fight itself is not started here.
					if (isreturntovn){
						mode = "VN";
						submode = "Menu BG";
						insight = true;
						insightbattle = true;
						SetUpVNTownMenuNoFade();
					}else{
						// Outside the VN path the fight starts at once: trophy 11 is activated,
						// the menu is hidden, other objects are switched back on with
						// ActivateDeactivateNonMainMenu(true), and the battle object is enabled
						// before the encounter meter forces the encounter.
						ActivateTrophy(11);
						insightbattle = false;
						mode = "Map";
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisible();
						ActivateDeactivateNonMainMenu(true);
						theBattle.SetActive(true);
						theEncounterMeter.ForceBattle();
					}
					break;
				case 6://tutorials
					// Tutorials opens on its own submode; the text shown is then driven each frame
					// by the tutorial case further down.
					submode = "Tutorials";
					theBattleMenuCursor.resultint = -1;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().type = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleTutorials();
					break;
				case 7://music system
					submode = "Music System";
					theBattleMenuCursor.resultint = -1;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().type = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleAudioSystem();
					break;

				case 8://difficulty system
					submode = "Difficulty System";
					theBattleMenuCursor.resultint = -1;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().type = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleDifficultySystemTop();
					break;
				}
			}else{
				// Cancel drops the pending command and hides every picker that any of the three
				// sub-states may have shown, so it is safe to press from any of them;
				// NMHighlight0's result is cleared as well.
				if (Input.GetButtonDown("Cancel")){
					nextsubmode = string.Empty;
					GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
					GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
					GameObject.Find("NMPartySwap").GetComponent<Visible>().MakeInvisible();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSupportSelect();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
				}
				// In Support, Up and Down cycle the support choice; Left or Right move into the
				// party row. Right enters at the first member and Left at the last, so the support
				// slot sits at both ends of the row.
				if (nextsubmode == "Support"){
					if (currentinput == "Up"){
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SwitchSupport(-1);
					}
					if (currentinput == "Down"){
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SwitchSupport(1);
					}
					if (currentinput == "Right"){
						nextsubmode = "Party";
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSupportSelect();
						GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().cursor = 0;
						GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeVisible();
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePartyLockSwap();
						GameObject.Find("NMPartySwap").GetComponent<Visible>().MakeVisible();
					}
					if (currentinput == "Left"){
						nextsubmode = "Party";
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSupportSelect();
						// DeterminePartySize()-1 is the last index in the row; with a party of
						// three, the cursor lands on 2.
						GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().cursor = DeterminePartySize()-1;
						GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeVisible();
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePartyLockSwap();
						GameObject.Find("NMPartySwap").GetComponent<Visible>().MakeVisible();
					}
				}else if (nextsubmode == "Party"){
					if (currentinput == "Left"){
						// partysize is refreshed here, while the end check on Right asks
						// DeterminePartySize again instead of reading this field.
						partysize = DeterminePartySize();
						// At the first member, Left wraps back to Support instead of moving; the
						// party pickers are hidden and NMHighlight0's result is cleared on the
						// way.
						if (GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().cursor == 0){
							nextsubmode = "Support";
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleSupportSelect();
							GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
							GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
							GameObject.Find("NMPartySwap").GetComponent<Visible>().MakeInvisible();
						}else{
							// The party highlight is driven as a vertical list, so Left is sent to
							// it as Up and Right as Down; UpdatePartyLockSwap is refreshed after
							// every move.
							GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().MenuControl("Up");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePartyLockSwap();
						}
					}
					if (currentinput == "Right"){
						// With a party of 4, cursor 3 is the last slot, so Right there wraps to
						// Support instead of moving further.
						if (GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().cursor == DeterminePartySize()-1){
							nextsubmode = "Support";
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleSupportSelect();
							GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
							GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
							GameObject.Find("NMPartySwap").GetComponent<Visible>().MakeInvisible();
						}else{
							GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().MenuControl("Down");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePartyLockSwap();
						}
					}
					if (currentinput == "Up"){
						// Up and Down move the highlighted member within the lineup; -1 and 1 give
						// the direction of the swap.
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().PartySwap(-1);
					}
					if (currentinput == "Down"){
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().PartySwap(1);
					}
					// nextsubmode is cleared first, so the lineup state is left and the party-pick
					// branch is not reached this frame; Confirm is forwarded to the highlight
					// after the pickers are hidden.
					if (Input.GetButtonDown("Confirm")){
						nextsubmode = string.Empty;
						GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
						GameObject.Find("NMPartySwap").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().MenuControl("Confirm");
					}
				}else{
					if (currentinput == "Left"){
						GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().MenuControl("Up");
						GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
					}
					if (currentinput == "Right"){
						GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().MenuControl("Down");
						GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
					}
					
					if (Input.GetButtonDown("Confirm")){
						GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().MenuControl("Confirm");
						GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
					}
					// The highlight's resultint is a team position, not a sprite index; -1 means
					// no member has been picked yet.
					pick = GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().resultint;
					if (pick != -1){
						pickint = 0;
						// Finds which of the 20 sprites holds that team position. If several
						// match, the last one wins; if none match, pickint stays 0. For example,
						// pick 1 with sprite 7 at teamposition 1 gives pickint 7, which then
						// becomes NewTopMenu.who.
						for (int a = 0; a < 20; a++){
							if (mysprites[a].GetComponent<CharSprite>().teamposition == pick){
								pickint = a;
							}
						}
						GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
						
						// Turns the pending command into the real submode and opens the matching
						// layer on NewTopMenu.
						switch (nextsubmode){
						case "Ability":
							submode = "Ability";
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
							// who is the sprite index found above; the ability and equip layers,
							// character cycling and the equipment lists all read it to know whose
							// data to show.
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who = pickint;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleAbilityLayer();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
							break;
						case "Equip":
							submode = "Equip";
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who = pickint;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipLayer();
							break;
						case "Item":
							submode = "Item";
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleItemLayer();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
							break;
						case "Tutorial":
							submode = "Tutorial";
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleTutorials();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
							break;
						}
						// Both the pending command and the highlight result are cleared, so the
						// pick is handled once and the top layer is back in its plain state next
						// frame.
						nextsubmode = string.Empty;
						GameObject.Find("NMHighlight1").GetComponent<HighlightMenu>().resultint = -1;
					}
				}
			}
			break;
		// Two layers, chosen by NewTopMenu.whichlayer: layer 0 moves among the character's ability
		// icons with the battle menu cursor, and layer 1 browses the lower list of abilities that
		// can be placed into the chosen icon.
		case "Ability":
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichlayer == 0){
				// Cancel goes back to the top layer and asks the tail block, through foundchoice 0
				// and backupdate, to put the top cursor back on the Ability command.
				if (Input.GetButtonDown("Cancel")){
					submode = "Top Layer";
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
					foundchoice = 0;
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
					backupdate = true;
				}
				if (currentinput == "Up"){
					// Every move passes who so the cursor works against the shown character's
					// icons; the left description, ability list and up/down arrows are then
					// redrawn from the new cursor position.
					theBattleMenuCursor.MenuControlAbility("Up", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateAbilityList();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Down"){
					theBattleMenuCursor.MenuControlAbility("Down", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateAbilityList();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
					
				}
				if (currentinput == "Right"){
					theBattleMenuCursor.MenuControlAbility("Right", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateAbilityList();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Left"){
					theBattleMenuCursor.MenuControlAbility("Left", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateAbilityList();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (Input.GetButtonDown("Confirm")){
					// Confirm is forwarded to the cursor; a resulting icon pick is read below
					// through resultint, not here.
					theBattleMenuCursor.MenuControlAbility("Confirm", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
				}
				// LTrigger and RTrigger cycle to the previous or next character; currentinput
				// values LTrigger2 and RTrigger2 give a second way to trigger the same action.
				if (Input.GetButtonDown("LTrigger") || currentinput == "LTrigger2"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().PreviousCharacter();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (Input.GetButtonDown("RTrigger") || currentinput == "RTrigger2"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().NextCharacter();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				// The battle cursor's resultint is the chosen icon index, or -1 when no icon was
				// confirmed.
				pick = theBattleMenuCursor.resultint;
				// Skipped when Cancel ran this frame, so a leftover icon result cannot open the
				// list after the player has already left.
				if (submode != "Top Layer"){
					if (pick != -1){
						// All 8 icon overlays except the chosen one are darkened and made visible,
						// marking the selected icon while the lower list is in use; names are
						// built like MyBattleMenuIcon3X.
						for (int a = 0; a < 8; a++){
							if (a != pick){
								GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<BasicAnimation>().StartAnimation("Darken");
								GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<Visible>().MakeVisible();
							}
						}
						theBattleMenuCursor.StartAnimation("Icon Highlight No Animation");
						// The chosen icon index goes to NewTopMenu, and then the bottom display
						// and arrows are refreshed from the opened list.
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateAbilityMidSelector(pick);
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateBottomDisplay();
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					}
				}
			}else if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichlayer == 1){
				// Cancel undoes what layer 0 set up: the cursor result is cleared, an empty
				// command is sent so the cursor redraws, the lower list is hidden, whichlayer
				// returns to 0, and all 8 overlays are hidden and reset to their Used animation.
				if (Input.GetButtonDown("Cancel")){
					theBattleMenuCursor.resultint = -1;
					theBattleMenuCursor.MenuControlAbility(string.Empty, GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<Visible>().MakeInvisible();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichlayer = 0;
					theBattleMenuCursor.StartAnimation("Icon Highlight");
					for (int a = 0; a < 8; a++){
						GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<BasicAnimation>().StartAnimation("Used");
					}
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
				}
				// After each move the left description shows the name in the row under the list
				// cursor, or is blanked when WhatsinSlot returns an empty string for that row.
				if (currentinput == "Up"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Up");
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateBottomDisplay();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
				if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor) != string.Empty){
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription(GameObject.Find("MyNewMainMenu").
							GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(GameObject.Find("MyNewMainMenu").
							GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor));
					}else{
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription(string.Empty);
					}
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Down"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Down");
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateBottomDisplay();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor) != string.Empty){
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription(GameObject.Find("MyNewMainMenu").
							GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(GameObject.Find("MyNewMainMenu").
							GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor));
					}else{
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription(string.Empty);
					}
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				// Confirm only tells the list to confirm; the swap itself happens below, once the
				// list's resultint is not -1.
				if (Input.GetButtonDown("Confirm")){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Confirm");
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("EquipAbility");
				}
				pick = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().resultint;
				// On a list choice the icon highlight and all 8 overlays are restored first, then
				// SwapAbility applies the change and the lower list is hidden.
				if (pick != -1){
					theBattleMenuCursor.StartAnimation("Icon Highlight");
					for (int a = 0; a < 8; a++){
						GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<BasicAnimation>().StartAnimation("Used");
					}
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SwapAbility();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<Visible>().MakeInvisible();
				}
			}
			break;
		// Mirrors the Ability case with item data: the same battle cursor picks among item slots,
		// but the description comes from UpdateLeftDescriptionItem and the list is rebuilt with
		// CreateItemList after each move.
		case "Item":
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichlayer == 0){
				// Cancel returns straight to the top layer through ActivateTopLayer; backupdate is
				// not set on this path, so the tail block does not run.
				if (Input.GetButtonDown("Cancel")){
					submode = "Top Layer";
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
					foundchoice = 2;
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
				}
				if (currentinput == "Up"){
					theBattleMenuCursor.MenuControlAbility("Up", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescriptionItem();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().CreateItemList();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Down"){
					theBattleMenuCursor.MenuControlAbility("Down", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescriptionItem();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().CreateItemList();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
					
				}
				if (currentinput == "Right"){
					theBattleMenuCursor.MenuControlAbility("Right", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescriptionItem();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().CreateItemList();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Left"){
					theBattleMenuCursor.MenuControlAbility("Left", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescriptionItem();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().CreateItemList();
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (Input.GetButtonDown("Confirm")){
					theBattleMenuCursor.MenuControlAbility("Confirm", GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
				}
				pick = theBattleMenuCursor.resultint;
				// Only slots below satchelsize can be opened; with satchelsize 4, picks 0 to 3
				// open the item list and picks 4 to 7 are ignored.
				satchelsize = 4;
				if (pick != -1){
					if (pick < satchelsize){
						// Same marking as in the Ability case: every overlay except the chosen
						// slot is darkened and shown.
						for (int a = 0; a < 8; a++){
							if (a != pick){
								GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<BasicAnimation>().StartAnimation("Darken");
								GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<Visible>().MakeVisible();
							}
						}
						theBattleMenuCursor.StartAnimation("Icon Highlight No Animation");
						// The chosen slot index goes to ActivateItemMidSelector, then the bottom
						// display and arrows are refreshed.
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateItemMidSelector(pick);
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateBottomDisplay();
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					}
				}
			}else if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichlayer == 1){
				// Same undo steps as the Ability Cancel on layer 1: cursor result cleared, empty
				// command resent, list hidden, whichlayer set to 0 and all overlays reset.
				if (Input.GetButtonDown("Cancel")){
					theBattleMenuCursor.resultint = -1;
					theBattleMenuCursor.MenuControlAbility(string.Empty, GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<Visible>().MakeInvisible();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichlayer = 0;
					theBattleMenuCursor.StartAnimation("Icon Highlight");
					for (int a = 0; a < 8; a++){
						GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<BasicAnimation>().StartAnimation("Used");
					}
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
				}
				// The description follows the row under the list cursor, or is blanked when that
				// row is empty.
				if (currentinput == "Up"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Up");
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateBottomDisplay();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor) != string.Empty){
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription(GameObject.Find("MyNewMainMenu").
							GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(GameObject.Find("MyNewMainMenu").
							GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor));
					}else{
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription(string.Empty);
					}
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Down"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Down");
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateBottomDisplay();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateUpDownVisibleAbility();
					if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor) != string.Empty){
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription(GameObject.Find("MyNewMainMenu").
							GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(GameObject.Find("MyNewMainMenu").
							GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor));
					}else{
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateLeftDescription(string.Empty);
					}
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				// Confirm plays EquipItem rather than EquipAbility, but the change below goes
				// through the same SwapAbility call as abilities.
				if (Input.GetButtonDown("Confirm")){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Confirm");
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("EquipItem");
				}
				pick = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().resultint;
				if (pick != -1){
					theBattleMenuCursor.StartAnimation("Icon Highlight");
					for (int a = 0; a < 8; a++){
						GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<Visible>().MakeInvisible();
						GameObject.Find("MyBattleMenuIcon" + a.ToString() + "X").GetComponent<BasicAnimation>().StartAnimation("Used");
					}
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SwapAbility();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<Visible>().MakeInvisible();
				}
			}
			break;
		// Picks which equipment slot of NewTopMenu.who to change with NMHighlight0: result 0 is
		// the weapon slot, 1 the shield slot and 2 the accessory slot. A pick fills the lower list
		// with candidates and moves to Sub-Equip.
		case "Equip":
			// Cancel clears NMHighlight0's result and sets backupdate; foundchoice stays -1, so
			// the top cursor is left where it is.
			if (Input.GetButtonDown("Cancel")){
				submode = "Top Layer";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
				backupdate = true;
			}
			if (currentinput == "Up"){
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().MenuControl("Confirm");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
			}
			// The triggers switch characters within the equip layer through the equip-specific
			// cycling methods.
			if (Input.GetButtonDown("LTrigger") || currentinput == "LTrigger2"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().PreviousCharacterEquip();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("RTrigger") || currentinput == "RTrigger2"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().NextCharacterEquip();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			// NMHighlight0's resultint is polled every frame; it is not reset in this branch when
			// a slot is picked.
			pick = GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint;
			// Declared inside the switch block, which is one scope in C#, so the Shop case further
			// down assigns and uses this same variable.
			string categoryofequip = string.Empty;
			if (pick != -1){
				// pickint counts rows added to the list, and the 500 checked before each add caps
				// its length.
				pickint = 0;
				// The list cursor and scroll offset are reset so the candidate list opens at its
				// top row whichever slot is chosen.
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor = 0;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().topspot = 0;
				switch (pick){
				case 0:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype = "Weapon";
					submode = "Sub-Equip";
					// Recomputed before the list is built, since the rows below come from the
					// accessequip counts.
					DetermineUnequippedEquipment();
					// The category string is the character's myname followed by " Weapon"; the
					// loop below keeps only database entries whose EquipCategory equals it
					// exactly.
					categoryofequip = mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().myname + " Weapon";
					// After Reset, the first row is always the item currently in this slot, paired
					// with its database index from FindEquip, so the list opens on what is
					// equipped now.
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().Reset();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextString(
							mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().EquipmentSlotted[0]);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextInt(theEquipDB.GetComponent<NewEquipData>().FindEquip(
							mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().EquipmentSlotted[0]));
					
					
					pickint++;
					if (categoryofequip != string.Empty){
						// Scans database indices 0 to 999; each matching entry is added once per
						// copy counted in accessequip[b], so an entry with accessequip 3 fills
						// three rows, all carrying index b.
						for (int b = 0; b < 1000; b++){
							if (theEquipDB.GetComponent<NewEquipData>().EquipCategory[b] == categoryofequip){
								if (accessequip[b] > 0){
									for (int c = 0; c < accessequip[b]; c++){
										if (pickint < 500){
											GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextString(
												theEquipDB.GetComponent<NewEquipData>().name[b]);
											GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextInt(b);
											pickint++;
										}
									}
								}
							}
						}
					}
					// The list type and row layout values are set before MakeVisibleEquipSubLayer
					// draws the list; the same three values are used for all three slots.
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().type = 5;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().ystart = 213;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().yvariance = 31;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipSubLayer("Weapon");
					break;
				// Same build as the weapon case, with slot 1 and the " Armor" category, plus a
				// second category accepted for one character.
				case 1:
					bool currentequipnone = false;
					submode = "Sub-Equip";
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype = "Shield";
					DetermineUnequippedEquipment();
					categoryofequip = mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().myname + " Armor";
					// The None entry's counts are zeroed in both equip and accessequip, so None
					// can appear only as the first row, when it is what the slot holds, and never
					// among the rows added by the loop.
					equip[theEquipDB.GetComponent<NewEquipData>().FindEquip("None")] = 0;
					accessequip[theEquipDB.GetComponent<NewEquipData>().FindEquip("None")] = 0;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().Reset();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextString(
							mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().EquipmentSlotted[1]);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextInt(theEquipDB.GetComponent<NewEquipData>().FindEquip(
							mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().EquipmentSlotted[1]));
					
					pickint++;
					if (mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().EquipmentSlotted[1] == "None"){
						currentequipnone = true;
					}
					if (categoryofequip != string.Empty){
						for (int b = 0; b < 1000; b++){
							// && binds tighter than ||, so this reads: the category matches, or
							// (the category is the extra shield category and the character's
							// myname is the name it is paired with).
							if (theEquipDB.GetComponent<NewEquipData>().EquipCategory[b] == categoryofequip || theEquipDB.GetComponent<NewEquipData>().EquipCategory[b] == "Alyssa Shield"
							    	&& mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().myname == "Alyssa"){
								if (accessequip[b] > 0){
									for (int c = 0; c < accessequip[b]; c++){
										if (pickint < 500){
											GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextString(
												theEquipDB.GetComponent<NewEquipData>().name[b]);
											GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextInt(b);
										}
									}
								}
							}
						}
					}
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().type = 5;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().ystart = 213;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().yvariance = 31;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipSubLayer("Shield");
					break;
				// Same build again with slot 2 and the " Acc" category.
				case 2:
					submode = "Sub-Equip";
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype = "Accessory";
					DetermineUnequippedEquipment();
					categoryofequip = mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().myname + " Acc";
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().Reset();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextString(
							mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().EquipmentSlotted[2]);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextInt(theEquipDB.GetComponent<NewEquipData>().FindEquip(
							mysprites[GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().who].GetComponent<MyCharacter>().EquipmentSlotted[2]));
					
					pickint++;
					if (categoryofequip != string.Empty){
						for (int b = 0; b < 1000; b++){
							if (theEquipDB.GetComponent<NewEquipData>().EquipCategory[b] == categoryofequip){
								if (accessequip[b] > 0){
									for (int c = 0; c < accessequip[b]; c++){
										if (pickint < 500){
											GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextString(
												theEquipDB.GetComponent<NewEquipData>().name[b]);
											GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().NextInt(b);
										}
									}
								}
							}
						}
					}
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().type = 5;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().ystart = 213;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().yvariance = 31;
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipSubLayer("Accessory");
					break;
				}
				// Runs for any pick other than -1, after the list has been filled and shown.
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().UpdatePosition();
			}
			break;
		// Browsing candidates for the chosen slot. theHighlight[0].cursor names the slot; it is
		// saved in pickint and written back after MakeVisibleEquipLayer, so going back to Equip
		// keeps the slot cursor where it was.
		case "Sub-Equip":
			pickint = 0;
			if (Input.GetButtonDown("Cancel")){
				submode = "Equip";
				pickint = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipLayer();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor = pickint;
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			// Each move refreshes the slot preview and the visibility of the sub-layer for the
			// current subequiptype.
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Up");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateSubEquipSlots(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype);
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateEquipSubVisibility(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype);
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Down");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateSubEquipSlots(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype);
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateEquipSubVisibility(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype);
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			// Confirm sends Confirm to the list, then SwitchEquipment puts the list's resultstring
			// into the slot given by theHighlight[0].cursor and returns to Equip in the same
			// frame.
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Confirm");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SwitchEquipment(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor,
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().resultstring);
				submode = "Equip";
				pickint = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipLayer();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor = pickint;
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("EquipItem");
			}
			break;
		// Scrolls the passive effects of a candidate. For shields, theHighlight[1] and
		// theHighlight[2] act as one column: currentpassivemenu records which one is active, and
		// moving past either end hands the cursor to the other list.
		case "Sub-Equip Passive":
			if (Input.GetButtonDown("Cancel")){
				submode = "Equip";
				pickint = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipLayer();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor = pickint;
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype == "Shield"){
					switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu){
					case 0:
						// Up at row 0 of the first list jumps to the last row of the second; with
						// a pagesize of 4 it lands on row 3.
						if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor == 0){
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<Visible>().MakeInvisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().cursor = 
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().pagesize-1;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeVisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu = 1;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}else{
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}
						break;
					case 1:
						// Up at row 0 of the second list goes back to the last row of the first
						// list.
						if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().cursor == 0){
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor = 
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().pagesize-1;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<Visible>().MakeVisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu = 0;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}else{
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}
						break;	
					}
				}else{
					// Other slot types use only theHighlight[1], so there is no hand-over between
					// lists.
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype == "Shield"){
					switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu){
					case 0:
						// Down on the last row of the first list moves to row 0 of the second;
						// otherwise the move stays inside the first list.
						if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor == 
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().pagesize-1){
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<Visible>().MakeInvisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().cursor = 0;
								
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeVisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu = 1;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}else{
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}
						break;
					case 1:
						// Down on the last row of the second list wraps to row 0 of the first
						// list.
						if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().cursor == 
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().pagesize-1){
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor = 0;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<Visible>().MakeVisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu = 0;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}else{
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}
						break;	
					}
				}else{
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			// Left leaves the passive view and returns to the candidate list through
			// EndEquipPassiveMenu.
			if (currentinput == "Left"){
				submode = "Sub-Equip";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().EndEquipPassiveMenu();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				
			}
			// Confirm equips the list's current choice exactly as in Sub-Equip, but plays
			// MenuConfirm instead of EquipItem.
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Confirm");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SwitchEquipment(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor,
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().resultstring);
				submode = "Equip";
				pickint = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipLayer();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[0].GetComponent<HighlightMenu>().cursor = pickint;
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
			}
			break;
		// Browsing the shop list in the lower menu. whichstoremode 1 leads to a buy dialog and 2
		// to a sell dialog; other values ignore the triggers and Confirm opens no dialog.
		case "Shop":
			pickint = 0;
			// Cancel returns to the shop's top choice through TopLayerActivate, which is a
			// different method from the ActivateTopLayer used elsewhere.
			if (Input.GetButtonDown("Cancel")){
				submode = "Shop Top";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().TopLayerActivate();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			// Each move redraws the store, its right-hand panel and the current-equipment
			// comparison, and RemoveNothing runs last, after the sound.
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Up");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleStore();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateStoreRight();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshCurrentEquipStore();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RemoveNothing();
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Down");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleStore();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateStoreRight();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshCurrentEquipStore();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RemoveNothing();
			}
			// Right asks the database, through HowManyPassive, how many passive effects the
			// highlighted entry has.
			if (currentinput == "Right"){
				if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype == "Shield"){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().SetUp(
						theEquipDB.GetComponent<NewEquipData>().HowManyPassive(
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor)));
				}else{
					// For non-shield types the count lands in pickint; a non-zero count switches
					// to Shop Passive, sizes theHighlight[1] with it and starts the passive menu.
					pickint = theEquipDB.GetComponent<NewEquipData>().HowManyPassive(
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().cursor));
				}
				if (pickint != 0){
					submode = "Shop Passive";
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().SetUp(pickint);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().StartEquipPassiveMenu();
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			// The triggers change tabs with separate methods for buying and selling, then refresh
			// the current-equipment display.
			if (Input.GetButtonDown("LTrigger") || currentinput == "LTrigger2"){
				if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichstoremode == 1){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().LeftTabStoreSwap();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshCurrentEquipStore();
				}else if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichstoremode == 2){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().LeftTabStoreSellSwap();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshCurrentEquipStore();
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("RTrigger") || currentinput == "RTrigger2"){
				if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichstoremode == 1){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RightTabStoreSwap();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshCurrentEquipStore();
				}else if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichstoremode == 2){
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RightTabStoreSellSwap();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshCurrentEquipStore();
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			// The list's resultstring becomes ItemToBuy. A "None" row stops after the list
			// confirm. For shields, " Shield" is added to the name shown in the dialog, while
			// prices are still looked up from ItemToBuy itself.
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControl("Confirm");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy = 
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().resultstring;
				categoryofequip = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy;
				if (categoryofequip != "None"){
					if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype == "Shield"){
						categoryofequip += " Shield";
					}
					if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichstoremode == 1){
						// A purchase needs EquipCost at the item's index to be no greater than
						// money; when the cost is higher the first branch is empty, submode stays
						// Shop and no dialog opens, though the confirm sound below still plays.
						if (theEquipDB.GetComponent<NewEquipData>().EquipCost[
							theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)] > money){
						}else{
							theChoiceBox.SetUpBuy(categoryofequip, theEquipDB.GetComponent<NewEquipData>().EquipCost[
									theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)]);
							submode = "Shop Confirm";
						}
					}else if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichstoremode == 2){
						// The sell price is (int)(cost * 0.5f), which truncates toward zero: cost
						// 25 sells for 12 and cost 1 sells for 0.
						theChoiceBox.SetUpSell(categoryofequip, (int)(theEquipDB.GetComponent<NewEquipData>().EquipCost[
								theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)] * 0.5f ));
						submode = "Shop Confirm";
					}
					GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
				}
			}
			break;
		// Polls the dialog's highlight, MyTextBoxChoiceSelect, every frame; -1 matches no case, so
		// the shop waits here until the player answers.
		case "Shop Confirm":
			pick = GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>().resultint;
			switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichstoremode){
			case 1:
				switch (pick){
				// Buy choice 0 pays, adds one copy to equip, and equips it straight away into slot
				// pick2, derived from subequiptype (Weapon 0, Shield 1, Accessory 2, any other
				// value 0).
				case 0:
					money -= theEquipDB.GetComponent<NewEquipData>().EquipCost[
						theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)];
					equip[theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)]++;
					pick2 = 0;
					switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype){
					case "Weapon":
						pick2 = 0;
						break;
					case "Shield":
						pick2 = 1;
						break;
					case "Accessory":
						pick2 = 2;
						break;
					}
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SwitchEquipment(pick2, GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy);
					submode = "Shop";
					theChoiceBox.End();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshMoneyDisplay();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshCurrentEquipStore();
					break;
				// Buy choice 1 pays and adds the copy without equipping it, so only the money
				// display is refreshed.
				case 1:
					money -= theEquipDB.GetComponent<NewEquipData>().EquipCost[
						theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)];
					equip[theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)]++;
					submode = "Shop";
					theChoiceBox.End();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshMoneyDisplay();
					break;
				// Choice 2 closes the dialog and returns to the list without a purchase.
				case 2:
					submode = "Shop";
					theChoiceBox.End();
					break;
				}
				break;
			case 2:
				switch (pick){
				// Selling adds half the cost, truncated, and removes one copy from both equip and
				// accessequip. When the cost is 1 or less the entry's sellequip flag is set to
				// true.
				case 0:
					money += (int)(theEquipDB.GetComponent<NewEquipData>().EquipCost[
						theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)] * 0.5f);
					equip[theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)]--;
					accessequip[theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)]--;
					if (theEquipDB.GetComponent<NewEquipData>().EquipCost[
						theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)] <= 1){
						sellequip[theEquipDB.GetComponent<NewEquipData>().FindEquip(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ItemToBuy)] = true;
					}
					// After a sale the sell list, sub-layer, tabs, character icon and right panel
					// are rebuilt, and CheckForValidMenuPosition runs last so the cursor is
					// checked against the list after it has shrunk.
					submode = "Shop";
					theChoiceBox.End();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RefreshMoneyDisplay();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().DetermineSellList();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleEquipSubLayer(
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype);
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().DetermineStoreTabsSell();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetEquipCharacterIconStore();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateStoreRight();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().RemoveNothing();
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().CheckForValidMenuPosition();
					break;
				// Choice 1 on the sell dialog closes it and returns to the list with nothing sold.
				case 1:
					submode = "Shop";
					theChoiceBox.End();
					break;
				}
				break;
			}
			break;
		// Waits on the same dialog highlight: 0 opens the store for whichstore, 1 opens selling,
		// and 2 leaves for the map and calls StoryCheck.Finish on the menu object.
		case "Shop Top":
			switch(GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>().resultint){
			case 0:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateStore(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().whichstore);
				submode = "Shop";
				theChoiceBox.End();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdateStoreRight();
				break;
			case 1:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateSell();
				submode = "Shop";
				theChoiceBox.End();
				break;
			case 2:
				mode = "Map";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisible();
				GameObject.Find("MyNewMainMenu").GetComponent<StoryCheck>().Finish();
				theChoiceBox.End();
				break;
			}
			break;
		// Same two-list passive scrolling as Sub-Equip Passive, used from the shop and without
		// sounds; Left returns to Shop.
		case "Shop Passive":
			if (Input.GetButtonDown("Cancel")){
			}
			if (currentinput == "Up"){
				if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype == "Shield"){
					switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu){
					case 0:
						// At row 0 of the first list, Up hands over to the last row of the second
						// list.
						if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor == 0){
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<Visible>().MakeInvisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().cursor = 
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().pagesize-1;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeVisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu = 1;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}else{
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}
						break;
					case 1:
						if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().cursor == 0){
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor = 
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().pagesize-1;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<Visible>().MakeVisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu = 0;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}else{
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}
						break;	
					}
				}else{
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
				}
			}
			if (currentinput == "Down"){
				if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().subequiptype == "Shield"){
					switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu){
					case 0:
						// On the last row of the first list, Down hands over to row 0 of the
						// second list.
						if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor == 
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().pagesize-1){
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<Visible>().MakeInvisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().cursor = 0;
								
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeVisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu = 1;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}else{
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}
						break;
					case 1:
						if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().cursor == 
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().pagesize-1){
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor = 0;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<Visible>().MakeVisible();
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().currentpassivemenu = 0;
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}else{
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
							GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
						}
						break;	
					}
				}else{
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().UpdatePassiveDescription();
				}
			}
			// Left ends the passive view and returns to the shop list.
			if (currentinput == "Left"){
				submode = "Shop";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().EndEquipPassiveMenu();
			}
			break;
		// The tutorial text follows theHighlight[1].cursor on every frame, so moving the cursor
		// changes the text without a Confirm. Each case passes text strings interleaved with
		// integer arguments to SetTutorialText.
		case "Tutorials":
			switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor){	
			case 0:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("Most character abilities can be used once and then they're disabled.", 
					"Use a defend command like Rest to recharge your character abilities!", 5);
				break;
			case 1:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("Characters gain a Hyper Point each turn. When a character reaches " +
						"their max hyper amount, they go into Hyper Mode!", "In Hyper Mode, your skills transform. They " +
						"may do more damage, target more enemies, or have new effects!", 6, "Check out all the Hyper effects in the ability menu outside combat!", 11);
				break;
			case 2:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("Each combination of characters has a special unite ability that they " +
						"can use only once per battle!", "Unite abilities gain 10% charge each turn, reaching maximum power at " +
						"100% on the 10th turn.", 6, "Using unite while hyper gives an extra 20% charge. This extra charge cannot " +
						"exceed the normal 100% charge cap.", 10);
				break;
			case 3:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("Besides their own abilities, characters can also use items. Items " + 
						"recharge at the start of battle, but can't be recharged mid-battle.", "Items are shared by the party. Gain new items from treasure " +
						"chests and from working on your R'lyehtionship levels!", 7,
					"Don't forget to equip your items with the Item command otherwise you can't use them in battle!", 12);
				break;
			case 4:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("Normally, losing all HP knocks a character out for the rest of " +
						"the battle. Usually, but not always!", "If a character has the Unstoppable buff, " +
						"they can survive with negative HP! This is called Desperation Mode!", 5, "In Desperation Mode, damage is increased by 50%. " +
						"If a character is still in Desperation Mode at the end of their turn, they get knocked out! Heal quickly or go out with a bang!", 10);
				break;
			case 5:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("Cthulhu can inflict insanity on enemies!", "Insane enemies will take a " +
						"little extra damage (more from dark abilities) and also deal a little more damage.", 4, "Insane enemies have their elemental resistances reversed! " +
					"Also, certain ailments are more effective against insane enemies and vice versa.", 9);
				break;
			case 6:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("When you're not fighting the League of Christmas Evil, spend time with those " +
						"around you for profit!", "As Cthulhu spends time with people, they'll give him free stuff and his R'lyehtionship " +
						"level with them will increase.", 6, "Higher R'lyehtionship levels with an individual may unlock additional opportunities to spend time " +
						"with them, along with more rewards!", 11);
				break;
			case 7:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("You know how sometimes enemies resist ailments? It's not random.", 
					"For example, if you want to stun an enemy, you need to lower their \"Stun HP\" to zero.", 4,
					"This means that if an ailment ability doesn't work, it's not a waste since it makes it easier for the next ability to succeed.", 8,
					"Enemies gain resistance as they recover from ailments so it becomes harder and harder to inflict the same ailment on them.", 13);
				break;
			case 8:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("These ailments are more effective against sane enemies.", 
					"Stun: Skip a turn.", 4, "Disarm: 35% damage penalty. Lasts one turn.", 6, "Poison: Take damage every turn.", 9);
				break;
			case 9:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("These ailments are more effective against insane enemies.", 
					"Charm: Attack allies. Lasts one turn.", 4, "Vulnerable: Take 50% more damage from the next hit.", 7,
					"Enrage: All hits received taunt (will target the attacker if possible). 25% damage penalty on attacks that hit multiple targets. Lasts for the rest of the battle.", 10);
				break;
			case 10:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTutorialText("Power affects the damage of your abilities.", 
					"Speed affects the frequency of your turns.", 4, "Healing affects the power of your healing abilities.", 7,
					"Ailment affects the infliction power of ailments and resistance to ailments.", 10);
				break;
			}
			// Cancel hides the tutorial text as well as returning to the top layer, since the text
			// stays up while Tutorials is open.
			if (Input.GetButtonDown("Cancel")){
				submode = "Top Layer";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleTutorialText();
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			break;
		// Picks a save slot on theHighlight[2]. A result calls Save with the slot index and clears
		// both highlight results, and the submode stays Save so more saves can follow without
		// leaving.
		case "Save":
			if (Input.GetButtonDown("Cancel")){
				submode = "Top Layer";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			// Checked every frame, not only on Confirm, so any result left on theHighlight[2]
			// triggers a save as soon as this branch runs.
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint != -1){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().Save(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint);
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("SaveGame");
			}
			break;
		// Row 0 of theHighlight[1] shows the difficulty panel and row 1 the movement panel,
		// refreshed every frame from the cursor before input is read.
		case "Difficulty System":
			switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor){
			case 0:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSaveSlots();
				break;
			case 1:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleMovement();
				break;
			}
			if (Input.GetButtonDown("Cancel")){
				submode = "Top Layer";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			// A confirmed row prepares theHighlight[2] and moves to the matching setting submode.
			// The difficulty list is set up with 3 or, when newgameplus is true, with 4; the
			// movement list with 2.
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint != -1){
				switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint){
				case 0:
					if (!newgameplus){
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(3, 
							0);
					}else{
						GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 
							0);
					}
					submode = "System Difficulty";
					break;
				case 1:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(2, 
						0);
					submode = "System Movement";
					break;
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
				// StartSaveLoadMenu runs for any confirmed row after the second list has been set
				// up.
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().StartSaveLoadMenu();
			}
			break;	
		// Row 0 shows the music panel and row 1 the sound panel; confirming either sets up
		// theHighlight[2] with 4 and opens System Music or System Sound.
		case "Music System":
			switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor){
			case 0:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSaveSlots();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleMusic();
				break;
			case 1:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSaveSlots();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleSound();
				break;
			}
			if (Input.GetButtonDown("Cancel")){
				submode = "Top Layer";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint != -1){
				switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint){
				case 0:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 
							0);
					submode = "System Music";
					break;
				case 1:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 
							0);
					submode = "System Sound";
					break;
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().StartSaveLoadMenu();
			}
			break;	
		// A combined settings page with five rows mapped to save, difficulty, movement, music and
		// sound; it follows the same preview, confirm and StartSaveLoadMenu steps as the pages
		// above.
		case "System":
			switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().cursor){
			case 0:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleSaveSlots();
				break;
			case 1:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSaveSlots();
				break;
			case 2:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSaveSlots();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleMovement();
				break;
			case 3:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSaveSlots();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleMusic();
				break;
			case 4:
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleDifficulty();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisibleSaveSlots();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleSound();
				break;
			}
			if (Input.GetButtonDown("Cancel")){
				submode = "Top Layer";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
				GameObject.Find("NMHighlight0").GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("NMHighlight1").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint != -1){
				switch (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint){
				case 0:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 
							0);
					submode = "System Save";
					break;
				case 1:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 
							0);
					submode = "System Difficulty";
					break;
				case 2:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(2, 
						0);
					submode = "System Movement";
					break;
				case 3:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 
							0);
					submode = "System Music";
					break;
				case 4:
					GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 
							0);
					submode = "System Sound";
					break;
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().StartSaveLoadMenu();
			}
			break;
		// Saves into the chosen slot, clears both results, hides the slot list and returns to
		// System.
		case "System Save":
			if (Input.GetButtonDown("Cancel")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				submode = "System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint != -1){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().Save(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint);
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint = -1;
				submode = "System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
			}
			break;
		// A slot choice closes the menu, switches to Map and stores the slot index in startload,
		// read from theHighlight[2] after the list has been hidden.
		case "System Load":
			if (Input.GetButtonDown("Cancel")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				submode = "System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint != -1){
				mode = "Map";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeInvisible();
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				submode = string.Empty;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				startload = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint;
			}
			break;
		// The chosen row becomes difficulty directly, so the row order of the list is the
		// difficulty value; both results are cleared before returning to Difficulty System.
		case "System Difficulty":
			if (Input.GetButtonDown("Cancel")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				submode = "Difficulty System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint != -1){
				difficulty = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint = -1;
				submode = "Difficulty System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
			}
			break;
		// The chosen row is stored in storyint[20] and mapped to defaultisrun: 0 sets it false and
		// 1 sets it true; other values leave it unchanged.
		case "System Movement":
			if (Input.GetButtonDown("Cancel")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				submode = "Difficulty System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint != -1){
				storyint[20] = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint;
				switch (storyint[20]){
				case 0:
					defaultisrun = false;
					break;
				case 1:
					defaultisrun = true;
					break;
				}
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint = -1;
				submode = "Difficulty System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
			}
			break;
		// The chosen row is stored in storyint[21] and mapped to a maximum music volume: 0 gives
		// 0.7, 1 gives 0.5, 2 gives 0.3 and 3 gives 0.0.
		case "System Music":
			if (Input.GetButtonDown("Cancel")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				submode = "Music System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint != -1){
				storyint[21] = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint;
				switch (storyint[21]){
				case 0:
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.7f);
					break;
				case 1:
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.5f);
					break;
				case 2:
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.3f);
					break;
				case 3:
					GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.0f);
					break;
				}
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint = -1;
				submode = "Music System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
			}
			break;
		// The chosen row is only stored in storyint[22]; nothing else in this branch applies it.
		case "System Sound":
			if (Input.GetButtonDown("Cancel")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				submode = "Music System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
			}
			if (currentinput == "Up"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Up");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (currentinput == "Down"){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Down");
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			}
			if (Input.GetButtonDown("Confirm")){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().MenuControl("Confirm");
			}
			if (GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint != -1){
				storyint[22] = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<HighlightMenu>().resultint = -1;
				submode = "Music System";
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theHighlight[2].GetComponent<Visible>().MakeInvisible();
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
			}
			break;
		}	
		
		// Runs after the switch so the top layer is activated once the branch has finished its own
		// updates; when foundchoice is set, the top cursor goes back to the command that was left,
		// such as 0 after backing out of Ability.
		if (backupdate){
			GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();
			backupdate = false;
			if (foundchoice != -1){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetTopLayerCursor(foundchoice);
				foundchoice = -1;
			}
		}
	}
}
