/*
 * Lets the game script an event as a list of steps, then plays that list back one frame at a time.
 * The builder methods such as Talk, Story or ChoiceBox each write one step into the parallel
 * arrays at index currentcreate and then advance it. StartEvent points currentevent at step 0 and
 * switches playback on. On each frame Update runs steps back to back until it hits one that must
 * wait for the text box, a choice, a fade, a battle or a map switch. Playback resumes when
 * NextEvent is called or a wait condition clears, and a step whose action is the empty string ends
 * the event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class RxEvents : MonoBehaviour
{
	// The table from a step's action name to its case in Update, built on first use.
	private static Dictionary<string, int> actioncases;

	/// <summary>
	/// Picks the closing scene from pairs of story flags, checked in a fixed order. The pairs are
	/// 4/109, 9/110, 13/111, 17/112, 21/113, 25/114 and 29/115, and the first pair whose first flag
	/// is set and second is not wins. For example, with story[4] true and story[109] false it plays
	/// ChristmasCrystal even if later pairs also qualify. If no pair matches, newgameplus chooses
	/// NGEnding over ChristmasEnding.
	/// </summary>
	private void LetsFinale()
	{
		if (this.theMain.story[4] && !this.theMain.story[109])
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.ChristmasCrystal));
			// StartEvent sets currentevent back to 0, so when this runs from the Finale step the
			// loop in Update goes on from the first new step in the same frame.
			this.StartEvent();
		}
		else if (this.theMain.story[9] && !this.theMain.story[110])
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.ChristmasBaba));
			this.StartEvent();
		}
		else if (this.theMain.story[13] && !this.theMain.story[111])
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.ChristmasBelsnickel));
			this.StartEvent();
		}
		else if (this.theMain.story[17] && !this.theMain.story[112])
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.ChristmasMall));
			this.StartEvent();
		}
		else if (this.theMain.story[21] && !this.theMain.story[113])
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.ChristmasPO));
			this.StartEvent();
		}
		else if (this.theMain.story[25] && !this.theMain.story[114])
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.ChristmasMovie));
			this.StartEvent();
		}
		else if (this.theMain.story[29] && !this.theMain.story[115])
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.ChristmasCultists));
			this.StartEvent();
		}
		else if (this.theMain.newgameplus)
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.NGEnding));
			this.StartEvent();
		}
		else
		{
			this.NoChoices(new RxEvents.CreateWhichEvent(this.ChristmasEnding));
			this.StartEvent();
		}
	}

	/// <summary>
	/// Each builder below fills only the array slots its step reads in Update, writes at
	/// currentcreate and then increments it, so the call order is the playback order.
	/// </summary>
	private void Trophy(int whichtrophy)
	{
		this.action[this.currentcreate] = "Trophy";
		this.actint[this.currentcreate] = whichtrophy;
		this.currentcreate++;
	}

	private void Random()
	{
		this.action[this.currentcreate] = "Random Encounters";
		this.currentcreate++;
	}

	private void Finale()
	{
		this.action[this.currentcreate] = "Finale";
		this.currentcreate++;
	}

	private void EndGame()
	{
		this.action[this.currentcreate] = "End Game";
		this.currentcreate++;
	}

	private void EndBattle()
	{
		this.action[this.currentcreate] = "End Battle";
		this.currentcreate++;
	}

	private void EndVN()
	{
		this.action[this.currentcreate] = "End VN";
		this.currentcreate++;
	}

	private void FixVNMenu()
	{
		this.action[this.currentcreate] = "Fix VN Menu";
		this.currentcreate++;
	}

	private void SwitchMap(string whichmap, int whichgate)
	{
		this.action[this.currentcreate] = "Switch Map";
		this.actint[this.currentcreate] = whichgate;
		this.actstringa[this.currentcreate] = whichmap;
		this.currentcreate++;
	}

	private void StartDay()
	{
		this.action[this.currentcreate] = "Start Day";
		this.currentcreate++;
	}

	private void ActivateMenu()
	{
		this.action[this.currentcreate] = "Activate Menu";
		this.currentcreate++;
	}

	private void SwitchEvent(int whichevent)
	{
		this.action[this.currentcreate] = "Event";
		this.actint[this.currentcreate] = whichevent;
		this.currentcreate++;
	}

	private void MapStuff(int whichstuff)
	{
		this.action[this.currentcreate] = "Map Stuff";
		this.actint[this.currentcreate] = whichstuff;
		this.currentcreate++;
	}

	private void Story(int whichstory)
	{
		this.action[this.currentcreate] = "Story";
		this.actint[this.currentcreate] = whichstory;
		this.currentcreate++;
	}

	private void StoryFalse(int whichstory)
	{
		this.action[this.currentcreate] = "StoryFalse";
		this.actint[this.currentcreate] = whichstory;
		this.currentcreate++;
	}

	private void Battle(int whichbattle)
	{
		this.action[this.currentcreate] = "Battle";
		this.actint[this.currentcreate] = whichbattle;
		this.currentcreate++;
	}

	private void VNMenu()
	{
		this.action[this.currentcreate] = "VN Menu";
		this.currentcreate++;
	}

	private void ShowMapVN()
	{
		this.action[this.currentcreate] = "Show Map VN";
		this.currentcreate++;
	}

	private void ShowMap2()
	{
		this.action[this.currentcreate] = "Show Map 2";
		this.currentcreate++;
	}

	private void ShowMap()
	{
		this.action[this.currentcreate] = "Show Map";
		this.currentcreate++;
	}

	private void TitleSong(string whichsong)
	{
		this.action[this.currentcreate] = "Title Song";
		this.actstringa[this.currentcreate] = whichsong;
		this.currentcreate++;
	}

	private void Song(string whichsong)
	{
		this.action[this.currentcreate] = "Song";
		this.actstringa[this.currentcreate] = whichsong;
		this.currentcreate++;
	}

	private void StartVN()
	{
		this.action[this.currentcreate] = "Start VN";
		this.currentcreate++;
	}

	private void NextDay()
	{
		this.action[this.currentcreate] = "Next Day";
		this.currentcreate++;
	}

	private void StartNG()
	{
		this.action[this.currentcreate] = "StartNG";
		this.currentcreate++;
	}

	private void BG(int whichbg)
	{
		this.action[this.currentcreate] = "BG";
		this.actint[this.currentcreate] = whichbg;
		this.currentcreate++;
	}

	private void StartFade()
	{
		this.action[this.currentcreate] = "Start Fade";
		this.currentcreate++;
	}

	private void EndFade()
	{
		this.action[this.currentcreate] = "End Fade";
		this.currentcreate++;
	}

	private void EndTalk()
	{
		this.action[this.currentcreate] = "EndTalk";
		this.currentcreate++;
	}

	/// <summary>
	/// Sets actint to -1 and blanks the other two strings, so only actstringa, the equipment name,
	/// carries meaning.
	/// </summary>
	private void Equipment(string whatequipment)
	{
		this.action[this.currentcreate] = "Equipment";
		this.actint[this.currentcreate] = -1;
		this.actstringa[this.currentcreate] = whatequipment;
		this.actstringb[this.currentcreate] = string.Empty;
		this.actstringc[this.currentcreate] = string.Empty;
		this.currentcreate++;
	}

	/// <summary>
	/// actint indexes theMain.itemquantity when played, and that count goes up by one.
	/// </summary>
	private void Item(int whichitem)
	{
		this.action[this.currentcreate] = "Item";
		this.actint[this.currentcreate] = whichitem;
		this.actstringa[this.currentcreate] = string.Empty;
		this.actstringb[this.currentcreate] = string.Empty;
		this.actstringc[this.currentcreate] = string.Empty;
		this.currentcreate++;
	}

	private void Talk(string who, string thetext)
	{
		this.action[this.currentcreate] = "Talk";
		this.actint[this.currentcreate] = -1;
		this.actstringa[this.currentcreate] = who;
		this.actstringb[this.currentcreate] = thetext;
		this.currentcreate++;
	}

	/// <summary>
	/// Speaker-less form: it passes an empty name in actstringa to the text manager.
	/// </summary>
	private void Talk(string thetext)
	{
		this.action[this.currentcreate] = "Talk";
		this.actint[this.currentcreate] = -1;
		this.actstringa[this.currentcreate] = string.Empty;
		this.actstringb[this.currentcreate] = thetext;
		this.currentcreate++;
	}

	/// <summary>
	/// Prompt and labels go to actstringa to actstringd, and each label's delegate goes to choicea
	/// to choicec at the same index, so Update can match the picked result 0, 1 or 2 to its
	/// follow-up.
	/// </summary>
	private void ChoiceBox(string theprompt, string thechoicea, RxEvents.CreateWhichEvent choiceresulta, string thechoiceb, RxEvents.CreateWhichEvent choiceresultb, string thechoicec, RxEvents.CreateWhichEvent choiceresultc)
	{
		this.action[this.currentcreate] = "ChoiceBox";
		this.actstringa[this.currentcreate] = theprompt;
		this.actstringb[this.currentcreate] = thechoicea;
		this.actstringc[this.currentcreate] = thechoiceb;
		this.actstringd[this.currentcreate] = thechoicec;
		this.choicea[this.currentcreate] = choiceresulta;
		this.choiceb[this.currentcreate] = choiceresultb;
		this.choicec[this.currentcreate] = choiceresultc;
		this.currentcreate++;
	}

	public void Sound(string whatsound)
	{
		this.action[this.currentcreate] = "Sound";
		this.actstringa[this.currentcreate] = whatsound;
		this.currentcreate++;
	}

	/// <summary>
	/// Restarts playback from step 0 of the current list and clears no flag, so a leftover
	/// waitingtocontinue would still hold the first step.
	/// </summary>
	public void StartEvent()
	{
		this.currentevent = 0;
		this.eventisrunning = true;
	}

	/// <summary>
	/// Closes the text box and stops playback, so the next Update does nothing until StartEvent is
	/// called again.
	/// </summary>
	private void Finish()
	{
		GameObject.Find("MyTextManager").GetComponent<TextManager>().RxEndTextBox();
		this.eventisrunning = false;
	}

	/// <summary>
	/// Public so other components can resume a waiting step, for example after a Talk line.
	/// Clearing waitingtocontinue lets the next Update run steps again.
	/// </summary>
	public void NextEvent()
	{
		this.currentevent++;
		this.waitingtocontinue = false;
	}

	private void Update()
	{
		if (this.eventisrunning)
		{
			// A waiting step only polls its own condition here. Talk, Battle and Switch Map have
			// no branch, so they stay put until NextEvent is called from elsewhere.
			if (this.waitingtocontinue)
			{
				if (this.action[this.currentevent] == "ChoiceBox")
				{
					// resultint stays -1 until a choice is made, and any other value keeps
					// waiting. On 0, 1 or 2 the box closes, the result is reset to -1 for the next
					// box, and the chosen delegate is handed to NoChoices. currentevent is not
					// advanced here.
					switch (this.theChoiceResult.resultint)
					{
					case 0:
						this.theChoiceBox.End();
						this.theChoiceResult.resultint = -1;
						this.NoChoices(this.choicea[this.currentevent]);
						this.waitingtocontinue = false;
						break;
					case 1:
						this.theChoiceBox.End();
						this.theChoiceResult.resultint = -1;
						this.NoChoices(this.choiceb[this.currentevent]);
						this.waitingtocontinue = false;
						break;
					case 2:
						this.theChoiceBox.End();
						this.theChoiceResult.resultint = -1;
						this.NoChoices(this.choicec[this.currentevent]);
						this.waitingtocontinue = false;
						break;
					}
				}
				// The fade is over once FadeScreen has cleared isfadein, which was set when the
				// step ran.
				if (this.action[this.currentevent] == "Start Fade" && !GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadein)
				{
					this.NextEvent();
				}
				if (this.action[this.currentevent] == "End Fade" && !GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadeout)
				{
					// Pushes the fade overlay back to z = 5 after fading out. The Start Fade step
					// brought it forward to z = 9.
					GameObject.Find("FadeOut").transform.position = new Vector3(GameObject.Find("FadeOut").transform.position.x, GameObject.Find("FadeOut").transform.position.y, 5f);
					this.NextEvent();
				}
			}
			else
			{
				this.isbusy = true;
				// Runs instant steps back to back in one frame. Each case that must wait clears
				// isbusy to leave the loop, while the others call NextEvent and loop on to the
				// next step.
				while (this.isbusy)
				{
					string key = this.action[this.currentevent];
					if (key != null)
					{
						// The name-to-case table is built once and kept in a static field, so
						// every RxEvents instance shares it. Its 34 entries match the initial
						// capacity.
						if (RxEvents.actioncases == null)
						{
							Dictionary<string, int> dictionary = new Dictionary<string, int>(34);
							dictionary.Add(string.Empty, 0);
							dictionary.Add("Show Map VN", 1);
							dictionary.Add("Show Map 2", 2);
							dictionary.Add("VN Menu", 3);
							dictionary.Add("Show Map", 4);
							dictionary.Add("Talk", 5);
							dictionary.Add("EndTalk", 6);
							dictionary.Add("ChoiceBox", 7);
							dictionary.Add("Equipment", 8);
							dictionary.Add("Item", 9);
							dictionary.Add("Fix VN Menu", 10);
							dictionary.Add("BG", 11);
							dictionary.Add("Start Fade", 12);
							dictionary.Add("End Fade", 13);
							dictionary.Add("Next Day", 14);
							dictionary.Add("Start VN", 15);
							dictionary.Add("Title Song", 16);
							dictionary.Add("Song", 17);
							dictionary.Add("Battle", 18);
							dictionary.Add("End Battle", 19);
							dictionary.Add("Story", 20);
							dictionary.Add("StoryFalse", 21);
							dictionary.Add("Map Stuff", 22);
							dictionary.Add("Event", 23);
							dictionary.Add("Activate Menu", 24);
							dictionary.Add("Start Day", 25);
							dictionary.Add("Switch Map", 26);
							dictionary.Add("End VN", 27);
							dictionary.Add("Finale", 28);
							dictionary.Add("End Game", 29);
							dictionary.Add("Random Encounters", 30);
							dictionary.Add("Trophy", 31);
							dictionary.Add("Sound", 32);
							dictionary.Add("StartNG", 33);
							RxEvents.actioncases = dictionary;
						}
						int num;
						if (RxEvents.actioncases.TryGetValue(key, out num))
						{
							switch (num)
							{
							// The empty action marks the end of the list: the loop stops and
							// Finish closes the text box.
							case 0:
								this.isbusy = false;
								this.Finish();
								break;
							case 1:
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
								this.theMain.mode = "VN";
								this.theMain.submode = "VN";
								this.NextEvent();
								break;
							case 2:
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
								this.theMain.mode = "VN";
								this.theMain.submode = "Map";
								this.NextEvent();
								break;
							case 3:
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
								this.theMain.mode = "VN";
								this.theMain.submode = "Top Menu";
								// Only this menu step sets cancelnextconfirm on theMain.
								this.theMain.cancelnextconfirm = true;
								this.NextEvent();
								break;
							case 4:
								this.theMain.submode = "Map";
								this.NextEvent();
								break;
							case 5:
								GameObject.Find("MyTextManager").GetComponent<TextManager>().SetUpTextRx(this.actstringa[this.currentevent], this.actstringb[this.currentevent]);
								// The line stays on screen and playback waits. Update never
								// advances past Talk itself.
								this.waitingtocontinue = true;
								this.isbusy = false;
								break;
							case 6:
								GameObject.Find("MyTextManager").GetComponent<TextManager>().RxEndTextBox();
								this.NextEvent();
								break;
							case 7:
								// After showing the choices, the step resets the result to -1,
								// sets ignoreconfirm on the box and removes the text portrait
								// before waiting in the branch above.
								this.theChoiceBox.SetUp(this.actstringa[this.currentevent], this.actstringb[this.currentevent], this.actstringc[this.currentevent], this.actstringd[this.currentevent], -1);
								this.waitingtocontinue = true;
								this.isbusy = false;
								this.theChoiceResult.resultint = -1;
								this.theChoiceBox.ignoreconfirm = true;
								GameObject.Find("TextPortrait").GetComponent<NewTextPortrait>().RemoveTextPortrait();
								break;
							case 8:
								this.theMain.AddEquipmentOnlyOne(this.actstringa[this.currentevent]);
								this.NextEvent();
								break;
							case 9:
								this.theMain.itemquantity[this.actint[this.currentevent]]++;
								this.NextEvent();
								break;
							case 10:
								GameObject.Find("VNMap0").transform.localPosition = new Vector3(GameObject.Find("VNMap0").transform.localPosition.x, GameObject.Find("VNMap0").transform.localPosition.y, 5f);
								this.NextEvent();
								break;
							case 11:
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
								// The backdrop animation is named by the number as text, so BG(3)
								// plays animation "3".
								GameObject.Find("VNBackdrop").GetComponent<BasicAnimation>().StartAnimation(this.actint[this.currentevent].ToString());
								GameObject.Find("VNBackdrop").GetComponent<Visible>().MakeVisible();
								this.NextEvent();
								break;
							case 12:
								GameObject.Find("MyTextManager").GetComponent<TextManager>().RxEndTextBox();
								this.isbusy = false;
								this.waitingtocontinue = true;
								// Brings the fade overlay forward to z = 9 and starts the fade-in.
								// The wait branch above advances once isfadein turns false.
								GameObject.Find("FadeOut").transform.position = new Vector3(GameObject.Find("FadeOut").transform.position.x, GameObject.Find("FadeOut").transform.position.y, 9f);
								GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadein = true;
								break;
							case 13:
								this.isbusy = false;
								this.waitingtocontinue = true;
								GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadeout = true;
								break;
							case 14:
								// Replaces the rest of the list with the EndDay event and restarts
								// at step 0 in the same loop. Steps after Next Day in the old list
								// never run.
								this.ResetAction();
								this.NoChoices(new RxEvents.CreateWhichEvent(this.EndDay));
								this.StartEvent();
								break;
							case 15:
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
								this.theMain.submode = "VN";
								this.NextEvent();
								break;
							case 16:
								GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayVNSong(this.actstringa[this.currentevent]);
								this.NextEvent();
								break;
							case 17:
								GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlaySimSong(this.actstringa[this.currentevent]);
								this.NextEvent();
								break;
							case 18:
								// Keeps the current mode and submode in savebattlemode and
								// savebattlesubmode before the story battle starts, then waits.
								this.savebattlemode = this.theMain.mode;
								this.savebattlesubmode = this.theMain.submode;
								GameObject.Find("EncounterMeter").GetComponent<Encounter>().StoryBattle(this.actint[this.currentevent]);
								this.isbusy = false;
								this.waitingtocontinue = true;
								break;
							case 19:
								GameObject.Find("PostBattle").GetComponent<PostBattleUI>().MakeInvisible();
								this.NextEvent();
								break;
							case 20:
								this.theMain.story[this.actint[this.currentevent]] = true;
								// Setting flag 103 also clears flag 202, so Story(103) leaves
								// story[103] true and story[202] false.
								if (this.actint[this.currentevent] == 103)
								{
									this.theMain.story[202] = false;
								}
								this.NextEvent();
								break;
							case 21:
								this.theMain.story[this.actint[this.currentevent]] = false;
								this.NextEvent();
								break;
							case 22:
								// This case and the Event and Finale cases do not call NextEvent
								// here. Moving on is left to the called method.
								this.DoMapStuff(this.actint[this.currentevent]);
								break;
							case 23:
								this.SwitchtoTheEvent(this.actint[this.currentevent]);
								break;
							case 24:
								GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
								this.NextEvent();
								break;
							case 25:
								// Stops playback outright and hands control to SetUpDay without
								// calling Finish, so the text box is not closed here.
								this.isbusy = false;
								this.eventisrunning = false;
								this.theMain.SetUpDay();
								break;
							case 26:
								GameObject.Find("MyGateData").GetComponent<GateData>().SwitchToMap(this.actstringa[this.currentevent]);
								// Loads the map named in actstringa, records actint as lastgate,
								// then waits.
								this.theMain.lastgate = this.actint[this.currentevent];
								this.isbusy = false;
								this.waitingtocontinue = true;
								break;
							case 27:
								this.theMain.mode = "Map";
								this.theMain.submode = string.Empty;
								// The backdrop is looked up before use because it may be absent
								// when leaving VN mode.
								if (GameObject.Find("VNBackdrop") != null)
								{
									GameObject.Find("VNBackdrop").GetComponent<Visible>().MakeInvisible();
								}
								GameObject.Find("EncounterMeter").GetComponent<Encounter>().MakeVisible();
								this.NextEvent();
								break;
							case 28:
								this.LetsFinale();
								break;
							case 29:
								this.theMain.BackToTitle();
								this.NextEvent();
								break;
							case 30:
								GameObject.Find("EncounterMeter").GetComponent<Encounter>().ispause = false;
								this.NextEvent();
								break;
							case 31:
								this.theMain.ActivateTrophy(this.actint[this.currentevent]);
								this.NextEvent();
								break;
							case 32:
								GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect(this.actstringa[this.currentevent]);
								this.NextEvent();
								break;
							case 33:
								this.NextEvent();
								break;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// The type of every event-building method, passed to NoChoices and stored per choice in
	/// choicea to choicec.
	/// </summary>
	public delegate void CreateWhichEvent();
}
