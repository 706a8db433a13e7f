/*
 * Runs enemy abilities and the battle actions around them. It summons reinforcements into enemy
 * tag slots, stuns or drains the party, wraps the RepeatEffect scene objects, and previews ability
 * and program powers for a character. Enemy abilities and the preview both go through AbilityCode
 * after setting shared fields (abilityitemprogram, and enemypower for enemies). The preview then
 * reads viewtemp back after each call. Scene objects are found by name on every call, so they must
 * exist when these methods run.
 */
using UnityEngine;
	
public partial class AbilityData : MonoBehaviour
{
	
	/// <summary>
	/// Sets abilityitemprogram to 0 and stores power in enemypower, then calls AbilityCode with an
	/// empty third argument. The execute flag is passed straight through and AbilityCode's string
	/// result is returned unchanged.
	/// </summary>
	public string AbilityCodeEnemy(string who, string abilityname, int power, bool execute)
	{
		abilityitemprogram = 0;
		enemypower = power;
		return AbilityCode(who,abilityname,"",execute);
	}
	
	/// <summary>
	/// Acts on the mysummons code. Code 1 brings in NPC11 and NPC12 together, 2 fills one free pair
	/// slot, 3 fills up to two, and 4 or 5 brings in NPC1 or NPC2. Any other value summons nothing.
	/// Each summon sets battle, calls StartBattleReset before SummonAnimation, places the sprite
	/// and writes its enemy tag.
	/// </summary>
	public void LetsSummon()
	{
		bool foundpair= false;
		
		int mynextone = 0;
		int backoffset = 0;
		
		switch (mysummons)
		{
		case 1:
			 
			 theNPC[11].GetComponent<CharSprite>().battle = 35;
			theNPC[11].GetComponent<MyCharacter>().StartBattleReset();
			 theNPC[11].GetComponent<CharSprite>().SummonAnimation();
			 theNPC[11].transform.position = new Vector3(455,122,80);
			 theNPC[12].GetComponent<CharSprite>().battle = 35;
			theNPC[12].GetComponent<MyCharacter>().StartBattleReset();
			 theNPC[12].GetComponent<CharSprite>().SummonAnimation();
			 theNPC[12].transform.position = new Vector3(484,108,80);
		
			GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[1] = "NPC11";
			GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[2] = "NPC12";
			
			
			break;
			
		case 2:
		
			mynextone = 1;
			// Walks pairs 1..3 and stops at the first pair whose front (NPC11+whichpair) and back
			// (NPC14+whichpair) are both at 0 HP. mynextone ends as that pair's number, or 4 when every
			// pair has a living member.
			for (int whichpair = 0; whichpair < 3; whichpair++)
			{
				if (!foundpair)
				{
					if (theNPC[11+whichpair].GetComponent<MyCharacter>().HP==0 && theNPC[14+whichpair].GetComponent<MyCharacter>().HP==0)
					{
						foundpair = true;
					}
					else
					{
						mynextone+=1;
					}
				}
			}
			
			// A value of 4 means every pair still has a living member, so nothing is summoned; the
			// display refresh after the switch still runs.
			if (mynextone == 4)
			{
			
			}
			else
			{
			
				switch (mynextone)
				{
				case 1:
					backoffset = 0;
					// Chooses the front or back member of the pair: if the front's tag already
					// appears in any of the first 10 enemy tags, backoffset 3 picks the back
					// member (NPC11 becomes NPC14).
					for (int whichtag = 0; whichtag < 10; whichtag++)
					{
						if (theBattle.enemytag [whichtag] == "NPC11")
						{
							backoffset = 3;
						}
					}
					 theNPC[11+backoffset].GetComponent<CharSprite>().battle = 35;
			theNPC[11+backoffset].GetComponent<MyCharacter>().StartBattleReset();
				 theNPC[11+backoffset].GetComponent<CharSprite>().SummonAnimation();
					 theNPC[11+backoffset].transform.position = new Vector3(455,122,80);
				
					GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[1] = "NPC"+(11+backoffset).ToString();
				
					break;
				
				case 2:
				
					// Example: pair 1 has a living member and pair 2 is fully down, so mynextone
					// is 2. If "NPC12" is already tagged, NPC15 is placed at the pair-2 position
					// and enemytag[2] becomes "NPC15".
					backoffset = 0;
					for (int whichtag = 0; whichtag < 10; whichtag++)
					{
						if (theBattle.enemytag [whichtag] == "NPC12")
						{
							backoffset = 3;
						}
					}
				
				
					 theNPC[12+backoffset].GetComponent<CharSprite>().battle = 35;
			theNPC[12+backoffset].GetComponent<MyCharacter>().StartBattleReset();
				 theNPC[12+backoffset].GetComponent<CharSprite>().SummonAnimation();
					 theNPC[12+backoffset].transform.position = new Vector3(484,108,80);
					GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[2] = "NPC"+(12+backoffset).ToString();
				
					break;
				
				case 3:
				
					backoffset = 0;
					for (int whichtag = 0; whichtag < 10; whichtag++)
					{
						if (theBattle.enemytag [whichtag] == "NPC13")
						{
							backoffset = 3;
						}
					}
				
					 theNPC[13+backoffset].GetComponent<CharSprite>().battle = 35;
			theNPC[13+backoffset].GetComponent<MyCharacter>().StartBattleReset();
				 theNPC[13+backoffset].GetComponent<CharSprite>().SummonAnimation();
					 theNPC[13+backoffset].transform.position = new Vector3(509,139,80);
					GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[3] = "NPC"+(13+backoffset).ToString();
				
					break;
				
				}
			}
			
			break;
			
		case 3:
		
			// Same first-fully-down-pair search as summon code 2; it checks HP only, not
			// specialbattleanim.
			mynextone = 1;
			for (int whichpair = 0; whichpair < 3; whichpair++)
			{
				if (!foundpair)
				{
					if (theNPC[11+whichpair].GetComponent<MyCharacter>().HP==0 && theNPC[14+whichpair].GetComponent<MyCharacter>().HP==0)
					{
						foundpair = true;
					}
					else
					{
						mynextone+=1;
					}
				}
			}
			
			if (mynextone == 4)
			{
			
			}
			else
			{
			// Two rounds; each summons into the slot in mynextone and then advances it to the next
			// usable pair.
			for (int round = 0; round < 2; round++)	
			{
			
			
				switch (mynextone)
				{
				case 1:
					backoffset = 0;
					for (int whichtag = 0; whichtag < 10; whichtag++)
					{
						if (theBattle.enemytag [whichtag] == "NPC11")
						{
							backoffset = 3;
						}
					}
					 theNPC[11+backoffset].GetComponent<CharSprite>().battle = 35;
			theNPC[11+backoffset].GetComponent<MyCharacter>().StartBattleReset();
				 theNPC[11+backoffset].GetComponent<CharSprite>().SummonAnimation();
					 theNPC[11+backoffset].transform.position = new Vector3(455,122,80);
				
					GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[1] = "NPC"+(11+backoffset).ToString();
				
					break;
				
				case 2:
				
					backoffset = 0;
					for (int whichtag = 0; whichtag < 10; whichtag++)
					{
						if (theBattle.enemytag [whichtag] == "NPC12")
						{
							backoffset = 3;
						}
					}
				
				
					 theNPC[12+backoffset].GetComponent<CharSprite>().battle = 35;
			theNPC[12+backoffset].GetComponent<MyCharacter>().StartBattleReset();
				 theNPC[12+backoffset].GetComponent<CharSprite>().SummonAnimation();
					 theNPC[12+backoffset].transform.position = new Vector3(484,108,80);
					GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[2] = "NPC"+(12+backoffset).ToString();
				
					break;
				
				case 3:
				
					backoffset = 0;
					for (int whichtag = 0; whichtag < 10; whichtag++)
					{
						if (theBattle.enemytag [whichtag] == "NPC13")
						{
							backoffset = 3;
						}
					}
				
					 theNPC[13+backoffset].GetComponent<CharSprite>().battle = 35;
			theNPC[13+backoffset].GetComponent<MyCharacter>().StartBattleReset();
				 theNPC[13+backoffset].GetComponent<CharSprite>().SummonAnimation();
					 theNPC[13+backoffset].transform.position = new Vector3(509,139,80);
					GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[3] = "NPC"+(13+backoffset).ToString();
				
					break;
				
				}
				
				// Steps to the next pair and then skips ahead up to twice while either member has
				// HP or a non-empty specialbattleanim. Example: round one fills slot 1, pair 2 has
				// a living back member and pair 3 is clear, so mynextone goes 2 then 3 and round
				// two fills slot 3. Once mynextone passes 3, the switch matches no case and that
				// round summons nothing.
				mynextone+=1;
		
				if (theNPC[10+mynextone].GetComponent<MyCharacter>().HP!=0|| theNPC[10+mynextone].GetComponent<CharSprite>().specialbattleanim!="" || theNPC[13+mynextone].GetComponent<MyCharacter>().HP!=0 || theNPC[13+mynextone].GetComponent<CharSprite>().specialbattleanim!="" )
				{
					mynextone+=1;
				}
				
				if (theNPC[10+mynextone].GetComponent<MyCharacter>().HP!=0|| theNPC[10+mynextone].GetComponent<CharSprite>().specialbattleanim!="" || theNPC[13+mynextone].GetComponent<MyCharacter>().HP!=0 || theNPC[13+mynextone].GetComponent<CharSprite>().specialbattleanim!="" )
				{
					mynextone+=1;
				}
				}
			}
			
			break;
			
		case 4:
		
			 // Codes 4 and 5 each summon one fixed character with battle set to 104 at a fixed
			 // position, tagged in slot 1 or 2.
			 theNPC[1].GetComponent<CharSprite>().battle = 104;
			theNPC[1].GetComponent<MyCharacter>().StartBattleReset();
			 theNPC[1].GetComponent<CharSprite>().SummonAnimation();
			 theNPC[1].transform.position = new Vector3(426,805,80);
			GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[1] = "NPC1";
			break;
			
		case 5:
			
			 theNPC[2].GetComponent<CharSprite>().battle = 104;
			theNPC[2].GetComponent<MyCharacter>().StartBattleReset();
			 theNPC[2].GetComponent<CharSprite>().SummonAnimation();
			 theNPC[2].transform.position = new Vector3(583,805,80);
			GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[2] = "NPC2";
			break;
		}
		
		// Runs for every summon code, even when nothing was summoned, so the battle text, ailments
		// and time bar names pick up any new enemytag entries. ResetBattlePointers runs last,
		// after the time bar is visible.
		GameObject.Find("MyBattle").GetComponent<Battle>().SetUpTextAndAilments();
		GameObject.Find("MyNewTimeBar").GetComponent<NewTimeBar>().SetUpNames();
		GameObject.Find("MyNewTimeBar").GetComponent<NewTimeBar>().SetVisible();
		GameObject.Find("MyNewTimeBar").GetComponent<NewTimeBar>().MakeVisible();

		theMain.ResetBattlePointers();
		
	}
	
	/// <summary>
	/// Applies Stun with the value 100000 to every sprite from Sprite0 to Sprite19 whose
	/// teamposition is not -1, except the one named Psybe. All 20 sprite objects must exist, since
	/// each Find result is used without a check.
	/// </summary>
	public void Avatar()
	{
				GameObject thesprite;
		for (int g = 0; g < 20; g++)
		{
				thesprite = GameObject.Find("Sprite"+g.ToString());
				if (thesprite.GetComponent<CharSprite>().teamposition != -1)
				{
					if (thesprite.GetComponent<MyCharacter>().myname != "Psybe")
					{
						thesprite.GetComponent<MyCharacter>().TakeAilment("Stun",100000);
					}
				}
		}
	}
	
	/// <summary>
	/// Collects Energy from each teamed sprite other than Lauren into mystyleadd, taking at most 35
	/// per sprite, and calls ModifyStyle(-35) on each regardless of its Energy. Example: Energy 50
	/// and 20 give mystyleadd 35 + 20 = 55. mystyleadd is zeroed first so totals never carry over
	/// between calls.
	/// </summary>
	public void SoloAct()
	{
		mystyleadd = 0;
		
		
		GameObject thesprite;
		for (int g = 0; g < 20; g++)
		{
				thesprite = GameObject.Find("Sprite"+g.ToString());
				if (thesprite.GetComponent<CharSprite>().teamposition != -1)
				{
					if (thesprite.GetComponent<MyCharacter>().myname != "Lauren")
					{
						if (thesprite.GetComponent<MyCharacter>().Energy >= 35)
						{
							mystyleadd+=35;
							thesprite.GetComponent<MyCharacter>().ModifyStyle(-35);
						}
						else
						{
							mystyleadd+=thesprite.GetComponent<MyCharacter>().Energy;
							thesprite.GetComponent<MyCharacter>().ModifyStyle(-35);
						}
					}
				}
		}
	
	}
	/// <summary>
	/// Sets up the RepeatEffect on the object named MyRepeatEffect followed by the slot number; the
	/// overload below always uses slot 0.
	/// </summary>
	public void ActivateRepeat(int whichrepeatslot, string whosource, bool theisally, string theeffect, string theicon, int theturncount, int theturndelay, string thetarget, int thepower)
	{
		GameObject.Find("MyRepeatEffect"+whichrepeatslot.ToString()).GetComponent<RepeatEffect>().SetUp(whosource, theisally, theeffect, theicon, theturncount, theturndelay, thetarget, thepower);
	}
	
	public void ActivateRepeat( string whosource, bool theisally, string theeffect, string theicon, int theturncount, int theturndelay, string thetarget, int thepower)
	{
		GameObject.Find("MyRepeatEffect0").GetComponent<RepeatEffect>().SetUp(whosource, theisally, theeffect, theicon, theturncount, theturndelay, thetarget, thepower);
	}
	
	/// <summary>
	/// Ends only the repeat effect in slot 0 by zeroing its remaining turns and clearing isactive;
	/// other slots keep running.
	/// </summary>
	public void EndSong()
	{
		GameObject.Find("MyRepeatEffect0").GetComponent<RepeatEffect>().howmanyturns = 0;
		GameObject.Find("MyRepeatEffect0").GetComponent<RepeatEffect>().isactive = false;
		
	}
	/// <summary>
	/// Flags the activatelater entry at the current index; current itself is not changed here.
	/// </summary>
	public void ActivateLater()
	{
		activatelater[current] = true;
	}
	
	/// <summary>
	/// Fills the preview arrays for who by calling AbilityCode with execute false on each of the 8
	/// ability slots (abilityitemprogram 0) and the 6 program slots (abilityitemprogram 2). The
	/// value stored is viewtemp as read right after each call, and empty names store 0.
	/// abilityitemprogram is set before every call because AbilityCode reads that shared field.
	/// </summary>
	public void ViewAbilityPowers(string who)
	{
		theuser = GameObject.Find(who);
		for (int n = 0; n < 8; n++)
		{
			if (theuser.GetComponent<MyCharacter>().AbilityName [n] !="")
			{
				abilityitemprogram = 0;
				AbilityCode(who,theuser.GetComponent<MyCharacter>().AbilityName [n],"",false);
				theuser.GetComponent<MyCharacter>().viewabilitypower [n] = viewtemp;

			}
			else
			{
				theuser.GetComponent<MyCharacter>().viewabilitypower [n] = 0;
			}
		}
		
		for (int n = 0; n < 6; n++)
		{
			if (theuser.GetComponent<MyCharacter>().ProgramName [n] !="")
			{
				abilityitemprogram = 2;
				AbilityCode(who,theuser.GetComponent<MyCharacter>().ProgramName [n],"",false);
				theuser.GetComponent<MyCharacter>().viewprogrampower [n] = viewtemp;

			}
			else
			{
				theuser.GetComponent<MyCharacter>().viewprogrampower [n] = 0;
			}
		}
	}
}
