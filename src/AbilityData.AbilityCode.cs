/*
 * Builds one use of an ability, item or program from its name and, when asked, carries it out for
 * the character whose GameObject is named by who. The first phase starts from ResetMyAbility and
 * runs the matching name block, which calls setters for damage or heal factor, target mode,
 * elements, ailments, buffs, reuse, recharge and sprite message. Equipped passives and active
 * effects then add to that set-up. With execute true, the second phase turns the shared fields
 * into a damage or heal total and moves hits onto protectors. It queues damage, heals, ailments,
 * effects and messages on each target, then marks the used slot not ready. The target mode left in
 * mytarget is returned, and enemypower is cleared at the end of an executed use.
 */
using UnityEngine;

public partial class AbilityData : MonoBehaviour {
	
	/// <summary>
	/// who is looked up with GameObject.Find, and abilityname picks the set-up block and the
	/// special cases in the execute phase. When execute is false, only the set-up and the passive
	/// checks run, the user's style changes by zero and viewtemp is set to zero. The caller still
	/// gets the target mode back, so it can learn an ability's targeting without applying it.
	/// </summary>
	public string AbilityCode(string who, string abilityname, string enhancername, bool execute)
	{
		string target = string.Empty;
		// Every later step calls GetComponent on theuser, so who must name a GameObject that
		// exists and carries a MyCharacter component.
		theuser = GameObject.Find(who);

		// Damage is switched off before any block runs, so a use deals damage only if its block,
		// or nothing at all, calls DealsDamage. ResetMyAbility runs next, so every setter call
		// below builds on the state it leaves.
		mydealsdamage = false;
		ResetMyAbility();
		
		
		// The name blocks are plain if statements rather than else-if, but each compares against a
		// different literal, so at most one runs. An unknown name keeps the reset set-up, and the
		// passive checks after the blocks still apply. Laser has no hyper variant: factor 1, one
		// target, Fire.
		if (abilityname == "Laser")
		{
			DealsDamage(); 
			SetMyDamage(1);
			SetMyTarget("One"); 
			AddElement("Fire");
		}	
		
		
		
		// Rest, like most blocks, uses HasHyper to choose the stronger number. It requests
		// Recharge and gives the user Defend power 25, or 40 under hyper. Because selfbuff stays
		// false, the buff goes through the Defend case of the per-target buff switch, where a
		// Chillax holder gets 20 more.
		if (abilityname == "Rest")
		{
			SetMyTarget("Self");
			Recharge(); 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Defend", 0, 40);}
			else
			{AddBuff("Defend", 0, 25);}
		}	
		// Taunt gives the user two buffs in one use: Defend 40 and Taunt 100 normally, or Defend
		// 60 and Taunt 300 under hyper. Both have duration 0.
		if (abilityname == "Taunt")
		{
			SetMyTarget("Self");
			Recharge(); 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				AddBuff("Defend", 0, 60);
				AddBuff("Taunt", 0, 300);
			}
			else
			{
				AddBuff("Defend", 0, 40);
				AddBuff("Taunt", 0, 100);
			}
		}	
		// CheckForEquipPassive returns -1 when the passive is missing, and that test gates every
		// passive branch in this method. Disarm Slash adds a Disarm ailment at factor 1. Reuse is
		// requested on every Slash, hyper or not.
		if (abilityname == "Slash")
		{
			DealsDamage(); 
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f);}
			else
			{SetMyDamage(1);}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Disarm Slash") != -1 )
			{AddAilment("Disarm", 1f);} 
			
			SetMyTarget("One"); 
			AddElement("Phys");
			Reuse();
		}		
		// Cheat uses a damage factor of 10000 against all enemies. It adds no element, so none of
		// the element multipliers scale its total.
		if (abilityname == "Cheat")
		{
			DealsDamage(); 
			SetMyDamage(10000);
			SetMyTarget("All Enemies"); 
			Reuse();
		}
		if (abilityname == "Tentacles")
		{
			DealsDamage(); 
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.4f);}
			else
			{SetMyDamage(0.7f);}
			SetMyTarget("All Enemies"); 
			AddElement("Physical");
		}	
		
		// Dark Blast always adds Insane at factor 1, and it requests Reuse only when the Dark
		// Blast Reuse passive is equipped.
		if (abilityname == "Dark Blast")
		{
			DealsDamage(); 
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.4f);}
			else
			{SetMyDamage(1.2f);}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Dark Blast Reuse") != -1 )
			{Reuse();} 
			SetMyTarget("One"); 
			AddElement("Dark");
			AddAilment("Insane", 1f);
		}	
		// Unstoppable cures the user and heals at factor 0.8, or 1.2 under hyper. Only under hyper
		// does it also add an Unstoppable buff with duration 100.
		if (abilityname == "Unstoppable")
		{
			SetMyTarget("Self"); 
			AddBuff("Cure", 0, 1);
			DealsHealing(); 
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				SetMyHeal(1.2f);
				AddBuff("Unstoppable", 100, 1);
				SetMySpriteMessage("Unstoppable!");
			}
			else
			{
				SetMyHeal(0.8f);
				SetMySpriteMessage("Cure");
			}
		}
		if (abilityname == "Plague")
		{
			SetMyTarget("All Enemies");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Poison", 0.8f);}
			else
			{AddAilment("Poison", 0.5f);}
		}
		if (abilityname == "Fireball")
		{
			DealsDamage(); 
			SetMyDamage(1.3f);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Enemies");}
			else 
			{SetMyTarget("Row");}
			
			AddElement("Fire");
		}
		if (abilityname == "Terrify")
		{
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Stun", 2.5f);}
			else
			{AddAilment("Stun", 1f);}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Terrify Reuse") != -1 )
			{Reuse();} 
			
			AddAilment("Insane", 1f);
		}
		// Both branches set selfbuff, so every buff of this use goes to the user in the buff loop.
		// Safe Berserk only skips adding the Berserk buff, which leaves the user with no buff but
		// the same damage.
		if (abilityname == "Berserk")
		{
			DealsDamage(); 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(3);}
			else
			{SetMyDamage(2);}
			
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Safe Berserk") != -1 )
			{selfbuff = true;}
			else
			{AddBuff("Berserk", 0, 1); selfbuff = true;}
		}	
		
		if (abilityname == "Piercing Strike")
		{
			DealsDamage(); 
			SetMyTarget("One"); 
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2);}
			else
			{SetMyDamage(1.25f);}
		}	
		if (abilityname == "Madness")
		{
			SetMyTarget("All Enemies");
			AddAilment("Insane", 1f);
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Madness", 0, 1);}
			else
			{AddBuff("Madness Solo", 0, 1);}
		}
		// Surprise Stash is given to all allies with duration 99. When a holder later uses an
		// item, the effect is removed from Sprite0 to Sprite3 instead of the item slot being
		// marked not ready.
		if (abilityname == "Bootleg")
		{
			SetMyTarget("All Allies");
			AddBuff("Surprise Stash", 99, 1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{Reuse();}
			
			SetMySpriteMessage("Item Up!");
		}
		// The hyper branch changes both the factor and the element. At factor 2 the hit is Dark,
		// and at 1.25 it is Phys, so the user's TrueDark or TruePhys multiplier applies.
		if (abilityname == "Shadow Strike")
		{
			DealsDamage(); 
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2); AddElement("Dark");}
			else
			{SetMyDamage(1.25f); AddElement("Phys");}
			SetMyTarget("One"); 
			AddBuff("Shadow Strike", 0, 1);
		}
		if (abilityname == "Shatter Strike")
		{
			DealsDamage();  
			AddElement("Phys");
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				SetMyDamage(1.5f);
				AddAilment("Vulnerable", 1.5f);
			}
			else
			{
				SetMyDamage(1);
				AddAilment("Vulnerable", 0.75f);
			}
		}
		if (abilityname == "Torment")
		{
			DealsDamage();  
			AddElement("Dark");
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				SetMyDamage(3);
			}
			else
			{
				SetMyDamage(2);
			}
		}
		// Gathering Darkness is always given to the user. Healing at factor 1 is switched on only
		// under hyper, so a normal use has no heal step.
		if (abilityname == "Gathering Dark")
		{
			SetMyTarget("Self");
			AddBuff("Gathering Darkness", 1, 1);
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				DealsHealing();
				SetMyHeal(1);
			}
			SetMySpriteMessage("Insanity Up!");
		}
		if (abilityname == "Chaos Strike")
		{
			DealsDamage(); 
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2);}
			else
			{SetMyDamage(1);}
			AddElement("Phys");
			SetMyTarget("One"); 
		}
		if (abilityname == "Mock")
		{
			AddAilment("Enrage", 1f); 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Enemies");}
			else 
			{SetMyTarget("One");}
		}
		if (abilityname == "Bury")
		{
			DealsDamage(); 
			SetMyDamage(1.3f);
			
			AddElement("Earth");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Enemies");}
			else 
			{SetMyTarget("One");}
		}
		if (abilityname == "Lightning")
		{
			DealsDamage(); 
			SetMyDamage(1.6f);
			
			AddElement("Wind");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("Row");}
			else 
			{SetMyTarget("One");}
		}
		// The Necronomicon All passive widens the target from one ally to all allies. Any
		// character that holds the Necronomicon effect later raises its own Insane Bane target
		// check from 20 to 35, or to 55 together with the Insane Bane passive.
		if (abilityname == "Necronomicon")
		{
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Necronomicon All") != -1 )
			{SetMyTarget("All Allies");} 
			else
			{SetMyTarget("Ally");} 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				AddBuff("Necronomicon", 10, 35);
				AddBuff("AilmentPower", 10, 1);
			}
			else
			{
				AddBuff("Necronomicon", 5, 35);
				AddBuff("AilmentPower", 5, 1);
			}
			
			SetMySpriteMessage("Insane Bane!");
		}
		if (abilityname == "Void")
		{
			DealsDamage(); 
			
			AddElement("Dark");
			SetMyTarget("All Enemies");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f);}
			else
			{SetMyDamage(1);}
		}
		
		
		if (abilityname == "Disarm")
		{
			DealsDamage(); 
			
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f); AddAilment("Disarm", 2f);}
			else
			{SetMyDamage(1f); AddAilment("Disarm", 1f);}
		}
		
		if (abilityname == "Feint")
		{
			DealsDamage(); 
			
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f); AddAilment("Daze", 2f);}
			else
			{SetMyDamage(1f); AddAilment("Daze", 1f);}
		}
		if (abilityname == "Hyper Strike")
		{
			DealsDamage(); 
			
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(3.5f);}
			else
			{SetMyDamage(0.5f);}
		}
		if (abilityname == "Finisher")
		{
			DealsDamage(); 
			
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.5f);}
			else
			{SetMyDamage(1.25f);}
		}
		
		if (abilityname == "Inferno")
		{
			DealsDamage();  
			
			AddElement("Fire");
			SetMyTarget("All Enemies");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.4f);}
			else
			{SetMyDamage(1.6f);}
		}
		
		if (abilityname == "Erase")
		{
			DealsDamage();  
			
			AddElement("Dark");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(6);}
			else
			{SetMyDamage(3);}
		}
		
		
		// The 0.8 factor and the Fire and Ice elements are set here. In the execute phase the base
		// is the higher TrueDamage of Sprite0 and Sprite1, and a turn-based multiplier applies on
		// top.
		if (abilityname == "Call Kraken")
		{
			DealsDamage(); 
			AddElement("Fire");
			AddElement("Ice");
			SetMyTarget("All Enemies");
			SetMyDamage(0.8f);
		}
		// Chicthulhu uses the higher TrueDamage of Sprite0 and Sprite2 as its base. It is then
		// scaled by turn count and by Sprite2's chickenmulti, and ischicken also applies the
		// user's own chickenmulti.
		if (abilityname == "Chicthulhu")
		{
			DealsDamage(); 
			
			AddElement("Dark");
			SetMyTarget("One");
			SetMyDamage(1f);
			ischicken = true; 
		}
		// The buff power set here is not used for the party. The Manliness handling in the buff
		// loop computes Manly Defend from the turn count and gives it to each living Sprite0 to
		// Sprite3.
		if (abilityname == "Manliness")
		{
			SetMyTarget("All Allies");
			AddBuff("Manliness", 0, 1);
			
			SetMySpriteMessage("Defend!");
		}	
		// Barrier power comes from two conditions: 20 normally, 30 with Inspire Up, 40 under
		// hyper, and 50 under hyper with Inspire Up. Recharge is requested after the buff is set.
		if (abilityname == "Inspire")
		{
			SetMyTarget("Self");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Inspire Up") != -1 )
				{AddBuff("Protective Barrier", 0, 50);}
				else
				{AddBuff("Protective Barrier", 0, 40);}
			}
			else
			{
				if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Inspire Up") != -1 )
				{AddBuff("Protective Barrier", 0, 30);}
				else
				{AddBuff("Protective Barrier", 0, 20);}
			}
			
			Recharge(); 
		}	
		
		if (abilityname == "Chill")
		{
			DealsDamage(); 
			
			AddElement("Ice");
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Chill Row") != -1 )
			{SetMyTarget("Row");} 
			else
			{SetMyTarget("One");} 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f);}
			else
			{SetMyDamage(1);}
			
			AddBuff("Chill", 3, 1);
		}	
		// The Hot Chocolate power of 50 set here is replaced in the buff loop. It becomes a half
		// or a third of the user's heal total times myheal, depending on the Regen Up passive.
		if (abilityname == "Hot Chocolate")
		{
			DealsHealing(); 
			SetMyTarget("Ally");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				SetMyHeal(1);
				AddBuff("Hot Chocolate", 3, 50);
				
				SetMySpriteMessage("Regen!");
			}
			else
			{SetMyHeal(1);}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Hot Chocolate Reuse") != -1 )
			{Reuse();} 
		}	
		
		if (abilityname == "Wrap") 
		{
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				AddAilment("Stun", 1.5f);
				AddBuff("Wrap", 0, 1);
			}
			else
			{AddAilment("Stun", 1f);}
		}	
		
		// Good Cheer Eternal raises the duration from 2 to 4. The power of 15 is replaced in the
		// buff loop by 30 percent of the heal total, or 45 percent with Regen Up.
		if (abilityname == "Good Cheer")
		{
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Good Cheer Eternal") != -1 )
			{AddBuff("Good Cheer", 4, 15);} 
			else
			{AddBuff("Good Cheer", 2, 15);} 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Allies");}
			else
			{SetMyTarget("Ally");}
			
			SetMySpriteMessage("Regen!");
		}	
		if (abilityname == "Freeze")
		{
			DealsDamage(); 
			
			AddElement("Ice");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.4f); AddAilment("Stun", 1f);}
			else
			{SetMyDamage(0.7f); AddAilment("Stun", 0.5f);}
		}	
		if (abilityname == "Cleanse")
		{
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Allies");}
			else
			{SetMyTarget("Ally");}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Cleanse Healing") != -1 )
			{DealsHealing(); SetMyHeal(1);} 
			
			AddBuff("Cure", 0, 1);
			AddBuff("Cleanse", 0, 1);
			SetMySpriteMessage("Cure!");
		}	
		// The Mistletoe buffs go to the charmed target. A character holding Mistletoe deals double
		// damage while its Charm is non-zero, and one holding Mistletoe 2 deals triple. Only the
		// Mistletoe Hyper passive under hyper gives the stronger pair, Charm 3 with Mistletoe 2.
		if (abilityname == "Mistletoe")
		{
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				if(theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Mistletoe Hyper") != -1 )
				{
					AddAilment("Charm", 3f); 
					AddBuff("Mistletoe 2", 1, 1000);
				}
				else
				{
					AddAilment("Charm", 1.5f); 
					AddBuff("Mistletoe", 1, 1000);
				}
			}
			else
			{AddAilment("Charm", 1f);}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Mistletoe Reuse") != -1 )
			{Reuse();} 
		}	
		if (abilityname == "Second Chance")
		{
			AddBuff("Unstoppable", 99, 1);
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Allies");}
			else
			{SetMyTarget("Ally");}
			
			SetMySpriteMessage("Unstoppable!");
		}	
		// The factor here is only the start. In the execute phase the total rises from ×1.3 to
		// ×2.5 with the number of non-empty satchel slots 0 to 3 that are not ready.
		if (abilityname == "Throw Gift") 
		{
			DealsDamage(); 
			AddElement("Phys"); 
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.2f);}
			else
			{SetMyDamage(0.8f);}
		}	
		if (abilityname == "Gentle Rain")
		{
			DealsHealing(); 
			SetMyTarget("All Allies");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				SetMyHeal(0.7f);
			}
			else
			{
				SetMyHeal(0.35f);
			}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Gentle Rain Reuse") != -1 )
			{Reuse();} 
		}	
		
		// Hyper Bar power 9 under hyper, otherwise 1, is passed to AddHyper on the ally. Preserve
		// Hyper is added in both cases, and Reuse is requested on every use.
		if (abilityname == "Warm Wishes")
		{
			SetMyTarget("Ally");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Hyper Bar", 1, 9);}
			else
			{AddBuff("Hyper Bar", 1, 1);}
			
			AddBuff("Preserve Hyper", 0, 1);
			Reuse(); 
		}	
		if (abilityname == "Blizzard")
		{
			DealsDamage(); 
			
			AddElement("Ice");
			SetMyTarget("All Enemies");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.65f);}
			else
			{SetMyDamage(1.1f);}
		}	
		if (abilityname == "Resolution")
		{
			DealsHealing(); 
			
			SetMyTarget("Ally");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyHeal(1.5f); AddBuff("Resolution", 3, 30);}
			else
			{SetMyHeal(1f); AddBuff("Resolution", 1, 30);}
		}	
		// In the normal branch the Stun buff is paired with selfbuff, so the buff loop calls
		// TakeAilment Stun 999999 on the user. The user stuns itself in exchange for Stun 1.5 on
		// all enemies. The hyper branch has no such cost.
		if (abilityname == "Peace on Earth")
		{
			SetMyTarget("All Enemies");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Stun", 2f);}
			else
			{AddAilment("Stun", 1.5f); AddBuff("Stun", 1, 1); selfbuff = true;}
		}	
		// The heal factor depends on hyper and on the Revive Up passive: 0.15, 0.3, 0.45 or 0.9.
		// The Ally Dead target mode is used together with the givelife flag, which is set in the
		// heal step.
		if (abilityname == "Revive")
		{
			SetMyTarget("Ally Dead");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Revive Up") != -1 )
				{SetMyHeal(0.9f);}
				else
				{SetMyHeal(0.45f);}
			}
			else
			{
				if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Revive Up") != -1 )
				{SetMyHeal(0.3f);}
				else
				{SetMyHeal(0.15f);}
			}
			DealsHealing(); 
		}	
		if (abilityname == "Sub-Zero")
		{
			DealsDamage(); 
			
			AddElement("Ice");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(3.2f);}
			else
			{SetMyDamage(1.6f);}
		}	
		if (abilityname == "Smack")
		{
			DealsDamage(); 
			
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.5f);}
			else
			{SetMyDamage(1.25f);}
		}	
		if (abilityname == "Heal")
		{
			DealsHealing(); 
			SetMyHeal(1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Allies");}
			else
			{SetMyTarget("Ally");}
		}	
		if (abilityname == "Buff Up")
		{
			SetMyTarget("Ally");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Buff", 6, 35);}
			else
			{AddBuff("Buff", 3, 35);}
			
			SetMySpriteMessage("Damage Up!");
		}	
		if (abilityname == "Flurry")
		{
			DealsDamage(); 
			
			AddElement("Ice");
			SetMyTarget("One"); 
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2);}
			else
			{SetMyDamage(1);}
			
			AddBuff("Flurry", 99, 1);
			
			SetMySpriteMessage("Frostbite!");
		}	
		if (abilityname == "Secret Santa")
		{
			AddBuff("Secret Santa", 99, 1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Allies");}
			else
			{SetMyTarget("Ally");}
			
			SetMySpriteMessage("Ailment Up!");
		}	
		// The Recharge buff marks all seven ability slots, 0 to 6, of each target as ready.
		// Healing at factor 2 is added only under hyper.
		if (abilityname == "Sweet Dreams")
		{
			SetMyTarget("Ally");
			AddBuff("Recharge", 1, 1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{DealsHealing(); SetMyHeal(2);}
			
			SetMySpriteMessage("Recharge!");
		}	
		// Under hyper this use adds no buff and only shows a message. The normal branch gives the
		// user Hyper Up with duration 1 and power 50.
		if (abilityname == "Christmas Eve")
		{
			SetMyTarget("Self");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMySpriteMessage("Nothing!");}
			else
			{AddBuff("Hyper Up", 1, 50); SetMySpriteMessage("Hyper Up!");}
		}	
		if (abilityname == "Shining Star")
		{
			SetMyTarget("All Allies");
			AddBuff("Hyper Bar", 1, 9);
			AddBuff("Preserve Hyper", 0, 1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{DealsHealing(); SetMyHeal(1);}
			
			SetMySpriteMessage("Hyper!");
		}	
		// The buff values here are not used. The Eggnog case of the per-target switch computes a
		// loyalty value from the turn count, and Sprite2 gets it through AddChicken instead of as
		// an effect.
		if (abilityname == "Eggnog")
		{
			SetMyTarget("All Allies");
			AddBuff("Eggnog", 1, 1);
			
			SetMySpriteMessage("Eggy!");
		}	
		if (abilityname == "Present Exchange")
		{
			SetMyTarget("All Allies");
			DealsHealing();
			SetMyHeal(0.5f);
		}
		

		// selfbuff sends Chicken through AddChicken on the user with power/100, so power 50 adds
		// 0.5. The Mist passive raises Defend from 15 to 50 normally, or from 30 to 65 under
		// hyper.
		if (abilityname == "Cooped Up")
		{
			SetMyTarget("Self"); selfbuff = true;
			Recharge();
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				if(theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Mist") != -1 )
				{AddBuff("Defend", 0, 65);}
				else{AddBuff("Defend", 0, 30);}
				AddBuff("Chicken", 1, 50);
			}
			else
			{
				if(theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Mist") != -1 )
				{AddBuff("Defend", 0, 50);}
				else{AddBuff("Defend", 0, 15);}
				AddBuff("Chicken", 1, 50);
			}
		}	
		if (abilityname == "Biting Winds")
		{
			DealsDamage(); 
			
			AddElement("Wind");
			SetMyTarget("All Enemies"); 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f);}
			else
			{SetMyDamage(1);}
		}	
		// With selfbuff, Chicken power 100 under hyper adds 1.0 to the user's chicken multiplier
		// and power 50 adds 0.5. AilmentPower 5 or 3 is given through AddPersonalEffect.
		if (abilityname == "Chicken Feed")
		{
			SetMyTarget("Self"); selfbuff = true;
			Reuse(); 
			DealsHealing();
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyHeal(2); AddBuff("Chicken", 1, 100); AddBuff("AilmentPower", 5, 1);}
			else
			{SetMyHeal(1); AddBuff("Chicken", 1, 50);AddBuff("AilmentPower", 3, 1);}
			
			SetMySpriteMessage("Chicken Up!");
		}	
		
		if (abilityname == "Rotten Egg")
		{
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Poison", 0.8f);}
			else
			{AddAilment("Poison", 0.5f);}
			ischicken = true; 
		}	
		
		if (abilityname == "Muddle")
		{
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Daze", 2.5f);}
			else
			{AddAilment("Daze", 1.25f);}
		}	
		
		// The damage is the same in both branches. Only under hyper does the Mortar Combat buff go
		// to the user, because selfbuff is set in that branch alone.
		if (abilityname == "Mortar Combat")
		{
			DealsDamage();
			AddElement("Phys");
			SetMyTarget("One");
			SetMyDamage(1.25f);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Mortar Combat", 99, 1); selfbuff = true;}
			
		}	
		if (abilityname == "Bagawk!")
		{
			SetMyTarget("All Enemies");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Stun", 0.9f);}
			else
			{AddAilment("Stun", 0.5f);}
			ischicken = true; 
		}	
		
		if (abilityname == "Break") 
		{
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Vulnerable", 2f); Reuse();}
			else
			{AddAilment("Vulnerable", 1f);}
		}	
		
		if (abilityname == "Wither")
		{
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Disarm", 2.5f);}
			else
			{AddAilment("Disarm", 1.25f);}
		}	
		
		
		if (abilityname == "Toil and Trouble")
		{
			SetMyTarget("Self");
			AddBuff("Toil and Trouble", 99, 100);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{Reuse();}
			
			SetMySpriteMessage("Ailment Up!");
		}	
		if (abilityname == "Clockwork")
		{
			AddBuff("Clockwork", 4, 20);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Allies");}
			else
			{SetMyTarget("Ally");}
			
			SetMySpriteMessage("Speed Up!");
		}	
		if (abilityname == "Rooster Cry")
		{
			SetMyTarget("All Allies");
			AddBuff("Cure", 1, 1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Chicken", 1, 100); SetMySpriteMessage("Chicken!");}
			else
			{SetMySpriteMessage("Cure!");}
		}	
		if (abilityname == "Chicken Dance")
		{
			SetMyTarget("One");
			ischicken = true;
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Charm", 2f);}
			else
			{AddAilment("Charm", 1f);}
		}	
		if (abilityname == "Wind Arrow")
		{
			DealsDamage();
			AddElement("Wind");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(3);}
			else
			{SetMyDamage(1.5f);}
		}	
		// selfbuff puts the Chicken buff on the user, while the Enrage ailment still goes to the
		// chosen target. The ailment step reads the target list and does not check selfbuff.
		if (abilityname == "Nyah Nyah")
		{
			selfbuff = true;
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Enrage", 3f);AddBuff("Chicken", 1, 75);}
			else
			{AddAilment("Enrage", 1.5f);AddBuff("Chicken", 1, 50);}
		}	
		// Chickenize is not a self buff, so it goes to the Self target through the default case. A
		// holder of the Chickenize effect has its damage and ailment powers multiplied by
		// chickenmulti, and that multiplier is used up on every such use except Chickenize itself.
		if (abilityname == "Chickenize")
		{
			SetMyTarget("Self");
			
			AddBuff("Chickenize", 1, 1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Chicken", 1, 50);}
			SetMySpriteMessage("Chicken!");
		}	
		
		if (abilityname == "Mighty Peck")
		{
			DealsDamage();
			AddElement("Phys");
			SetMyTarget("One");
			ischicken = true;
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.5f);}
			else
			{SetMyDamage(1.25f);}
		}	
		
		if (abilityname == "Burn")
		{
			DealsDamage();  
			AddElement("Fire");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.1f);}
			else
			{SetMyDamage(1.4f);}
		}	
		if (abilityname == "Icicle")
		{
			DealsDamage();  
			AddElement("Ice");
			SetMyTarget("One");
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.1f);}
			else
			{SetMyDamage(1.4f);}
		}	
		// The damage factor is fixed at 1.75 against all enemies. Hyper only adds Reuse.
		if (abilityname == "Hurricane")
		{
			DealsDamage();  
			AddElement("Wind");
			SetMyTarget("All Enemies");
			SetMyDamage(1.75f);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				Reuse();
			}
		}			
		// The factor set here does not count. In the execute phase the total is replaced by the
		// first target's Poison value times 3 under hyper, or times 2 otherwise.
		if (abilityname == "Apply Leeches")
		{
			SetMyTarget("One");
			AddElement("Dark");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(5);}
			else
			{SetMyDamage(3);}
			
			DealsDamage(); 
		}
		if (abilityname == "Dark Chicken")
		{
			DealsDamage(); 
			
			AddElement("Dark");
			SetMyDamage(1.5f);
			
			ischicken = true; 
			
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Enemies");}
			else
			{SetMyTarget("One");}
		}	
		// The duration 10 and power 1 here are replaced in the Uneasy Alliance case. That case
		// uses the turn count, capped at 10, as the duration and a turn-based power capped at 70.
		if (abilityname == "Uneasy Alliance")
		{
			SetMyTarget("All Allies");
			
			AddBuff("Uneasy Alliance", 10, 1);
			
			SetMySpriteMessage("Ailment!");
		}	
		
		
		// This is the plain Defend: 40, or 80 under hyper, given to the user together with a
		// Recharge request.
		if (abilityname == "Defend")
		{
			SetMyTarget("Self");
			Recharge(); 
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Defend", 0, 80);}
			else
			{AddBuff("Defend", 0, 40);}
		}	
		if (abilityname == "Bash")
		{
			DealsDamage();  
			
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.5f);}
			else
			{SetMyDamage(1);}
		}	
		// The heal factor is 0.9, or 1.35 with Candy Up. Candy is always added with duration 1 and
		// power 300. Hyper adds Unstoppable, and the Candy Reuse passive requests Reuse.
		if (abilityname == "Candy")
		{
			DealsHealing(); 
			
			SetMyTarget("Ally");
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Candy Up") != -1 )
			{SetMyHeal(1.35f);}
			
			else
			{SetMyHeal(0.9f);}
			
			AddBuff("Candy", 1, 300);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Unstoppable", 99, 1);}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Candy Reuse") != -1 )
			{Reuse();} 
			
			SetMySpriteMessage("Taunt Up!");
		}	
		if (abilityname == "Protect")
		{
			AddBuff("Protect", 3, 20);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Allies");}
			else
			{SetMyTarget("Ally");}
			
			SetMySpriteMessage("Defense!");
		}	
		
		if (abilityname == "Sandstorm")
		{
			DealsDamage();  
			AddElement("Earth");
			SetMyTarget("All Enemies");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f);}
			else
			{SetMyDamage(1);}
			
		}	
		if (abilityname == "Naughty")
		{
			SetMyTarget("Ally");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Naughty", 6, 35);}
			else
			{AddBuff("Naughty", 3, 35);}
			
			SetMySpriteMessage("Damage Up!");
		}	
		if (abilityname == "Nice")
		{
			AddBuff("Nice", 4, 65);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyTarget("All Allies");}
			else
			{SetMyTarget("Ally");}
			
			SetMySpriteMessage("Healing Up!");
		}	
		// Enrage Blow doubles both the damage factor and the Enrage power under hyper: 1 and 1
		// become 1.5 and 2.
		if (abilityname == "Enrage Blow")
		{
			DealsDamage();  
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f);AddAilment("Enrage", 2f);}
			else
			{SetMyDamage(1);AddAilment("Enrage", 1f);}
		}	
		// Besides the factor of 2 or 1, the execute phase scales the total by the user's missing
		// health: ×2 below 10 percent of TrueMaxHP, ×1.5 below half, and ×1.25 below full.
		if (abilityname == "Naughty Strike")
		{
			DealsDamage();  
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2);}
			else
			{SetMyDamage(1);}
		}	
		// Tag always has duration 5. Hyper triples the power from 400 to 1200.
		if (abilityname == "Tag")
		{
			SetMyTarget("Ally");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Tag", 5, 1200);}
			else
			{AddBuff("Tag", 5, 400);}
			
			SetMySpriteMessage("Taunt Up!");
		}	
		if (abilityname == "Entomb")
		{
			DealsDamage();  
			AddElement("Earth");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.5f);}
			else
			{SetMyDamage(1.25f);}
		}	
		// Jolly Laugh Party raises the duration of Jolly Taunt, and of the hyper-only Jolly Laugh,
		// from 0 to 99. The heal factor of 1.2 is the same either way.
		if (abilityname == "Jolly Laugh")
		{
			SetMyTarget("Self");
			
			SetMyHeal(1.2f);
			DealsHealing();
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Jolly Laugh Party") != -1 )
			{AddBuff("Jolly Taunt", 99, 400);}
			else
			{AddBuff("Jolly Taunt", 0, 400);}
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{
				if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Jolly Laugh Party") != -1 )
				{AddBuff("Jolly Laugh", 99, 30);}
				else
				{AddBuff("Jolly Laugh", 0, 30);}
			}
			
			if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Jolly Laugh Reuse") != -1 )
			{Reuse();} 
		}	
		// In the execute phase this total doubles only when the user's HP equals TrueMaxHP
		// exactly.
		if (abilityname == "Nice Strike")
		{
			DealsDamage();  
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.75f);}
			else
			{SetMyDamage(1f);}
			
		}	
		if (abilityname == "Celebrate")
		{
			SetMyTarget("All Allies");
			AddBuff("Preserve Hyper", 0, 1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddBuff("Hyper Bar", 1, 1); Reuse();}
			else
			{AddBuff("Hyper Bar", 1, 1);}
			
			SetMySpriteMessage("Hyper!");
		}	
		if (abilityname == "Silver Fox")
		{
			SetMyTarget("All Enemies");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{AddAilment("Charm", 1.5f);}
			else
			{AddAilment("Charm", 0.5f);}
		}	
		// In the per-target switch, Slap Sense clears the target's Insane flag and calls Cure on
		// its EnemySprite component, so each target must carry that component.
		if (abilityname == "Slap Sense")
		{
			DealsDamage();  
			AddElement("Phys");
			SetMyTarget("One");
			AddBuff("Slap Sense", 1, 1);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(2.5f);}
			else
			{SetMyDamage(1.25f);}
			
			SetMySpriteMessage("Sane!");
			
		}	
		
		// Punish has a fixed factor of 1. In the execute phase it adds an Enrage Bane target check
		// of 100, or 400 under hyper.
		if (abilityname == "Punish")
		{
			DealsDamage();  
			AddElement("Phys");
			SetMyTarget("One");
			SetMyDamage(1);
		}	
		
		// With selfbuff set, Grab Bag goes to the user. In the buff loop it marks one non-ready,
		// non-empty satchel slot as ready, or up to four under hyper.
		if (abilityname == "Grab Bag")
		{
			SetMyTarget("Self");
			SetMySpriteMessage("Items!");
			selfbuff = true;
			AddBuff("Grab Bag", 0, 1);
		}	
		
		// The base factor is low, 0.5 or 1.5. The execute phase multiplies the total by 5 when the
		// user's HP is below zero, and by 2 when the first target is below half its MaxHP.
		if (abilityname == "Final Blow")
		{
			DealsDamage();  
			AddElement("Phys");
			SetMyTarget("One");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{SetMyDamage(1.5f);}
			else
			{SetMyDamage(0.5f);}
		}	
		
		if (abilityname == "Immortality")
		{
			SetMyTarget("Self");
			AddBuff("Immortality", 0, 1);
			AddBuff("Unstoppable", 99, 99);
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{DealsHealing(); SetMyHeal(2);}
			
			SetMySpriteMessage("Unstoppable");
		}	
		
		if (abilityname == "Earthquake")
		{
			DealsDamage();  
			AddElement("Earth");
			SetMyTarget("All Enemies");
			
			if (theuser.GetComponent<MyCharacter>().HasHyper())
			{ SetMyDamage(3.5f);}
			else
			{ SetMyDamage(1.75f);}
		}	
		// The heal factor here is not used for the amount, because the heal step fixes Potion at
		// 100 and Elixir at 999 before item scaling.
		if (abilityname == "Potion")
		{
			DealsHealing(); 
			SetMyHeal(1);
			
			SetMyTarget("Ally");
		}	
		if (abilityname == "Elixir")
		{
			DealsHealing(); 
			SetMyHeal(1);
			
			SetMyTarget("Ally");
		}	
		if (abilityname == "Aegis")
		{	
			SetMyTarget("Ally");
			AddBuff("Block", 99, 1);
			
			SetMySpriteMessage("Block!");
		}	
		if (abilityname == "Hyperizer")
		{	
			SetMyTarget("Ally");
			AddBuff("Hyper Bar", 1, 8);
			AddBuff("Preserve Hyper", 0, 1);
			
			SetMySpriteMessage("Hyper!");
		}	
		if (abilityname == "Pain Pill")
		{	
			SetMyTarget("Ally");
			AddBuff("Unstoppable", 99, 1);
			
			
			SetMySpriteMessage("Unstoppable!");
		}	
		if (abilityname == "Poison Mist")
		{
			SetMyTarget("One");
			AddAilment("Poison", 0.75f);
		}	
		
		if (abilityname == "Shield Breaker")
		{
			SetMyTarget("One");
			AddAilment("Vulnerable", 1.5f);
		}	
		
		if (abilityname == "Nihilator")
		{
			DealsDamage();  
			SetMyDamage(1.5f);
			SetMyTarget("All Enemies");
			AddElement("Dark");
		}	
		
		
		if (abilityname == "Bomb")
		{
			DealsDamage();  
			SetMyDamage(2);
			SetMyTarget("One");
			AddElement("Fire");
		}
		
		if (abilityname == "Antidote")
		{
			SetMyTarget("Ally");
			AddBuff("Cure", 0, 1);
			SetMySpriteMessage("Cure");
		}
		
		if (abilityname == "Manga")	
		{
			
			SetMyTarget("All Enemies");
			AddAilment("Insane", 1);
		}
		
		if (abilityname == "Cat Ears")
		{
			
			SetMyTarget("One");
			AddAilment("Charm", 2);
		}
		
		if (abilityname == "Warm Soup")
		{
			
			SetMyTarget("Ally");
			AddBuff("Warm Soup", 4, 50);
		}
		
		if (abilityname == "Golden Egg")
		{
			SetMyTarget("Ally");
			AddBuff("Chicken", 1, 150);
			SetMySpriteMessage("Chicken Up!");
		}
		
		
		// The Attack and Cast blocks that follow set only element, target, and style through
		// SetMyStyle. Their damage or heal amount comes from enemypower in the execute phase, not
		// from a factor.
		if (abilityname == "Attack Frog")
		{
			DealsDamage();  
			SetMyDamageType(1f, 0);
			SetMyTarget("One"); 
			SetMyStyle(10);
		}	
		
		if (abilityname == "Attack")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Essencia")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Sea Gull")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(15);
		}
		
		if (abilityname == "Attack Beach Golem")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Elemental")
		{	
			AddElement("Earth");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
		}
		
		if (abilityname == "Attack Arctic Beast")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Jack Frost")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(12);
		}
		if (abilityname == "Cast Jack Frost")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(5);
		}
		
		
		// New game plus raises the enemy ailment power passed to SetMyAilmentPowerEnemy, here from
		// 100 to 300. The player-side ailment scaling after the heal step is skipped when
		// enemypower is set.
		if (abilityname == "Attack Disarming Smyl")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Disarm", 300);}
			else
			{SetMyAilmentPowerEnemy("Disarm", 100);}
		}
		if (abilityname == "Attack Swordy")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Ball Ball")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Cyber-Elf")
		{	
			AddElement("Earth");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Hot Brew")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Hot Brew 2")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Meat Thief")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		
		if (abilityname == "Attack Sniffer")
		{	
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Disarm", 400);}
			else
			{SetMyAilmentPowerEnemy("Disarm", 100);}
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Licker Lad")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
		}
		
		if (abilityname == "Attack Door Slammer")
		{	
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Stun", 280);}
			else
			{SetMyAilmentPowerEnemy("Stun", 80);}
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		// SetMyHeal(-1) is set, but the heal step replaces the total with enemypower scaled by
		// energy whenever enemypower is non-zero.
		if (abilityname == "Attack Yule Cat")
		{	
			SetMyHeal(-1);
			SetMyTarget("All Allies"); 
			DealsHealing();
			SetMyStyle(5);
		}
		
		if (abilityname == "Attack Foul Fairy")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Poison", 42);}
			else
			{SetMyAilmentPowerEnemy("Poison", 21);}
		}
		
		if (abilityname == "Attack Sentient Vomit")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Poison", 24);}
			else
			{SetMyAilmentPowerEnemy("Poison", 12);}
		}
		if (abilityname == "Attack Sir Ooze")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
		}
		
		if (abilityname == "Attack Blazing Aegis")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		// Style power 10 reaches each ally target through ModifyStyle in the Style case of the
		// per-target switch.
		if (abilityname == "Cast General Spider")
		{	
			AddBuff("Style", 0, 10);
			SetMyTarget("All Allies"); 
			SetMyStyle(10);
			SetMySpriteMessage("Power up!");
		}
		
		if (abilityname == "Attack General Spider")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Mouse King")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Poison", 70);}
			else
			{SetMyAilmentPowerEnemy("Poison", 35);}
		}
		
		if (abilityname == "Attack Medique")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Cast Medique")
		{	
			SetMyHeal(-1);
			SetMyTarget("All Allies"); 
			DealsHealing();
			SetMyStyle(5);
		}
		
		if (abilityname == "Attack Mwahaha Maw")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Burning Idol")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
			
		}
		if (abilityname == "Attack Skinned Reindeer")
		{	
			AddElement("Earth");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			
		}
		if (abilityname == "Attack Penanggalan")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			
		}
		if (abilityname == "Attack Mari Lwyd")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Vulnerable", 540);}
			else
			{SetMyAilmentPowerEnemy("Vulnerable", 180);}
		}
		
		
		if (abilityname == "Attack Alien Bull")
		{	
			AddElement("Earth");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Fire Squirrel")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Cursed Caroler")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Stun", 400);}
			else
			{SetMyAilmentPowerEnemy("Stun", 165);}
		}
		
		
		if (abilityname == "Attack Soul Sucker")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Cast Soul Sucker")
		{	
			AddBuff("Style", 0, 10);
			SetMyTarget("All Allies"); 
			SetMyStyle(10);
			SetMySpriteMessage("Power up!");
		}
		
		
		if (abilityname == "Attack Cat?")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Poison", 70);}
			else
			{SetMyAilmentPowerEnemy("Poison", 35);}
		}
		
		if (abilityname == "Attack Bel")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Bel Solo")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Pyrodactyl")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
		}
		
		
		if (abilityname == "Cast Roach Mage")
		{	
			SetMyHeal(-1);
			SetMyTarget("All Allies"); 
			DealsHealing();
			SetMyStyle(5);
		}
		
		if (abilityname == "Attack Roach Mage")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Frozen Brute")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Hopper")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(20);
		}
		if (abilityname == "Attack Lab Experiment")
		{	
			AddElement("Earth");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(5);
		}
		if (abilityname == "Attack Gryla")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		
		if (abilityname == "Attack Warlock")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
		}
		
		if (abilityname == "Attack Quake Bat")
		{	
			AddElement("Earth");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
		}
		if (abilityname == "Attack Ice Shark")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Lord Glubby")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Cast Lord Glubby")
		{	
			AddBuff("Style", 0, 10);
			SetMyTarget("All Allies"); 
			SetMyStyle(10);
			SetMySpriteMessage("Power up!");
		}
		if (abilityname == "Attack Scyther")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		// Unlike Attack Krampus 2, this block sets Vulnerable 170 with no new game plus variant.
		if (abilityname == "Attack Krampus")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			SetMyAilmentPowerEnemy("Vulnerable", 170);
		}
		if (abilityname == "Attack Krampus 2")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Disarm", 510);}
			else
			{SetMyAilmentPowerEnemy("Disarm", 170);}
		}
		
		if (abilityname == "Attack Nyarlathotep")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Soylent")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Stun", 450);}
			else
			{SetMyAilmentPowerEnemy("Stun", 150);}
		}
		if (abilityname == "Attack Neutralizer")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Disarm", 460);}
			else
			{SetMyAilmentPowerEnemy("Disarm", 230);}
		}
		if (abilityname == "Attack Darke")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack Apocalypse Mage")
		{	
			AddElement("Fire");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(20);
		}
		if (abilityname == "Attack Toxic Waste")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Poison", 130);}
			else
			{SetMyAilmentPowerEnemy("Poison", 65);}
		}
		if (abilityname == "Attack Christmas Future")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(15);
		}
		
		if (abilityname == "Cast Jack Frost?")
		{	
			AddElement("Ice");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(5);
		}
		if (abilityname == "Attack Yule Cat?")
		{	
			SetMyHeal(-1);
			SetMyTarget("All Allies"); 
			DealsHealing();
			SetMyStyle(10);
		}
		if (abilityname == "Attack Mouse King?")
		{	
			AddElement("Phys");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(5);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Poison", 100);}
			else
			{SetMyAilmentPowerEnemy("Poison", 50);}
		}
		if (abilityname == "Attack Mari Lwyd?")
		{	
			AddElement("Wind");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(5);
			if (theMain.GetComponent<GameController>().newgameplus)
			{SetMyAilmentPowerEnemy("Vulnerable", 480);}
			else
			{SetMyAilmentPowerEnemy("Vulnerable", 240);}
		}
		if (abilityname == "Attack Eldritch Santa")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("One"); 
			SetMyStyle(10);
		}
		if (abilityname == "Attack All Eldritch Santa")
		{	
			AddElement("Dark");
			DealsDamage();  
			SetMyTarget("All Enemies"); 
			SetMyStyle(10);
		}
		

		// The checks from here on run after the name blocks for every ability. The Add Water
		// passive adds Aqua only when myphysresisted equals 1.
		if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Add Water") != -1 && myphysresisted == 1 )
		{AddElement("Aqua");} 
		// Under hyper, the Hyper Style passive adds its own returned value to mystyleadd. For
		// example, a passive value of 10 with mystyleadd 20 gives 30.
		if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Hyper Style") != -1 && theuser.GetComponent<MyCharacter>().HasHyper())
		{mystyleadd = mystyleadd + theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Hyper Style");} 
		
		
		// Enraged requests Reuse whenever the set-up carries any Enrage power.
		if (myenragepower != 0 && theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Enraged") != -1 )
		{
			Reuse();
		} 
		// Each of these passives queues a named target check, with the passive's own value as the
		// power, except Ailment Bane, which uses a fixed 25. The ten mytargetcheck and
		// mytargetpower pairs are passed with every AddDamage call below.
		if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Poison Bane") != -1 )
		{
			AddTargetCheck("Poison Bane", theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Poison Bane"));
		} 
		if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Enrage Bane") != -1 )
		{
			AddTargetCheck("Enrage Bane", theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Enrage Bane"));
		} 
		if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Disarming") != -1 )
		{
			AddTargetCheck("Disarming", theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Disarming"));
		} 
		if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Ailment Bane") != -1 )
		{
			AddTargetCheck("Ailment Bane", 25);}
		
		// The Insane Bane power is 15 + 20×2 = 55 with both the Necronomicon effect and the
		// passive, 15 + 20 = 35 with the effect alone, and 20 with the passive alone.
		if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Necronomicon") || theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Insane Bane") != -1 )
		{
			if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Necronomicon") && theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Insane Bane") != -1 )
			{
				AddTargetCheck("Insane Bane", 15+(20*2));
			}
			else if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Necronomicon"))
			{
				AddTargetCheck("Insane Bane", 15+20);
			}
			else
			{
				AddTargetCheck("Insane Bane", 20);
			}
		} 
		
		// The execute phase starts here. The shared fields set above are turned into damage,
		// heals, buffs, ailments, effects and cooldowns, in that order.
		if (execute)
		{
			// Only enemy uses, where enemypower is non-zero, change style here by mystyleadd.
			if (enemypower != 0)
			{theuser.GetComponent<MyCharacter>().ModifyStyle(mystyleadd);}
			int total = 0; 
			int energylevel = 0; 
			
			// The player-side damage path runs only when enemypower is zero. It builds total step
			// by step, and each multiplier truncates to int.
			if (enemypower == 0)
			{
				// myweaponpower is set to the weapon power plus twice the level. For example,
				// weapon power 30 at LV 10 gives 50.
				myweaponpower = theuser.GetComponent<MyCharacter>().DetermineWeaponPower() + theuser.GetComponent<MyCharacter>().LV*2;
				// The two joint abilities compare two party members' TrueDamage while
				// dontloseailmentboost is raised on both. Both flags are lowered again before the
				// chosen one's TrueDamage is multiplied by mydamage. On a tie the second sprite,
				// Sprite2 or Sprite1, is used.
				if (abilityname == "Chicthulhu" || abilityname == "Call Kraken")
				{
					if (abilityname == "Chicthulhu")
					{
						GameObject tempguy = GameObject.Find("Sprite0");
						GameObject tempguy2 = GameObject.Find("Sprite2");
						tempguy.GetComponent<MyCharacter>().dontloseailmentboost = true;
						tempguy2.GetComponent<MyCharacter>().dontloseailmentboost = true;
						if ( tempguy.GetComponent<MyCharacter>().TrueDamage() >  tempguy2.GetComponent<MyCharacter>().TrueDamage())
						{
							tempguy.GetComponent<MyCharacter>().dontloseailmentboost = false;
							tempguy2.GetComponent<MyCharacter>().dontloseailmentboost = false;
							total =  (int)(tempguy.GetComponent<MyCharacter>().TrueDamage()*mydamage); 
						}
						else
						{
							tempguy.GetComponent<MyCharacter>().dontloseailmentboost = false;
							tempguy2.GetComponent<MyCharacter>().dontloseailmentboost = false;
							total =  (int)(tempguy2.GetComponent<MyCharacter>().TrueDamage()*mydamage); 
						}
					}
					else
					{
						GameObject tempguy = GameObject.Find("Sprite0");
						GameObject tempguy2 = GameObject.Find("Sprite1");
						tempguy.GetComponent<MyCharacter>().dontloseailmentboost = true;
						tempguy2.GetComponent<MyCharacter>().dontloseailmentboost = true;
						if ( tempguy.GetComponent<MyCharacter>().TrueDamage() >  tempguy2.GetComponent<MyCharacter>().TrueDamage())
						{
							tempguy.GetComponent<MyCharacter>().dontloseailmentboost = false;
							tempguy2.GetComponent<MyCharacter>().dontloseailmentboost = false;
							total =  (int)(tempguy.GetComponent<MyCharacter>().TrueDamage()*mydamage); 
						}
						else
						{
							tempguy.GetComponent<MyCharacter>().dontloseailmentboost = false;
							tempguy2.GetComponent<MyCharacter>().dontloseailmentboost = false;
							total =  (int)(tempguy2.GetComponent<MyCharacter>().TrueDamage()*mydamage); 
						}
					}
				}
				else
				{total =  (int)(theuser.GetComponent<MyCharacter>().TrueDamage()*mydamage);}
				
				// Insanity Up gives ×1.2 when the ability's name sits in slot 4, 5 or 6 of
				// AbilityName. The last matching slot wins, so a total of 100 from slot 5 becomes
				// 120.
				if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Insanity Up") != -1 )
				{
					int slot = -1;
					for (int i = 0; i < 10; i++)
					{if (abilityname == theuser.GetComponent<MyCharacter>().AbilityName[i]) slot = i;} 
					
					if (slot >= 4 && slot <= 6)
					{total = (int)(total*1.2f);}
				}
				
				// These two names double the total only under hyper.
				if (abilityname == "Gravity Blast" || abilityname == "Laser Slash")
				{
					if (theuser.GetComponent<MyCharacter>().HasHyper())
					{
						total*=2;
					}
				}
				
				// The earlier total is thrown away: the first target's Poison becomes the base,
				// times 3 or 2. A target with Poison 40 gives 120 under hyper.
				if (abilityname == "Apply Leeches")
				{
					if (theuser.GetComponent<MyCharacter>().HasHyper())
					{total = GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().Poison * 3;}
					
					else
					{total = GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().Poison * 2;}
				}
				
				// energylevel is capped before it scales the total. Style Break sets the cap to
				// its own value, even above 100, and without it the cap is 100. For example, Style
				// Break 150 with Energy 200 gives 150.
				energylevel = theuser.GetComponent<MyCharacter>().Energy;
				
				if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Style Break") != -1 )
				{
					if (energylevel >= theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Style Break") )
					{
						energylevel = theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Style Break") ;
					}
				}

				else
				{if (energylevel >= 100) {energylevel = 100;}}


				// Hive Mind applies only when energylevel is below 100. It then takes Sprite7's
				// Energy if that is higher, capped at 100, so Sprite7 at 130 lifts an energylevel
				// of 40 to 100.
				int sevenguyenergylevel = 0;
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Hive Mind") && energylevel < 100)
				{
					sevenguyenergylevel = GameObject.Find("Sprite7").GetComponent<MyCharacter>().Energy;
					if (sevenguyenergylevel > energylevel)
					{
						if (sevenguyenergylevel >= 100)
						{energylevel = 100;}
						else
						{energylevel = sevenguyenergylevel;}
					}
				}

				total = total*((100+energylevel)/100);
				
				// A mystyleadd of -999 marks uses scaled by the user's raw Energy as (100+E)×0.01,
				// so Energy 150 gives ×2.5. The four joint names instead use
				// (200+E_user+E_partner)×0.005, so energies 100 and 60 give ×1.8.
				if (mystyleadd == -999)
				{
					if (abilityname == "Star Storm" || abilityname == "Water Cannon" || abilityname == "Double Team" || abilityname == "Do or Die")
					{
						switch (abilityname)
						{
						case "Star Storm":
							total = (int)(total*(((200+theuser.GetComponent<MyCharacter>().Energy+GameObject.Find("Sprite9").GetComponent<MyCharacter>().Energy)*0.005f)));
							break;
						case "Water Cannon":
							total = (int)(total*(((200+theuser.GetComponent<MyCharacter>().Energy+GameObject.Find("Sprite4").GetComponent<MyCharacter>().Energy)*0.005f)));
							break; 
						case "Double Team":
							total = (int)(total*(((200+theuser.GetComponent<MyCharacter>().Energy+GameObject.Find("Sprite6").GetComponent<MyCharacter>().Energy)*0.005f)));
							break; 
						case "Do or Die":
							total = (int)(total*(((200+theuser.GetComponent<MyCharacter>().Energy+GameObject.Find("Sprite8").GetComponent<MyCharacter>().Energy)*0.005f)));
							break; 
						}
					}
					else
					{total = (int)(total*((100+theuser.GetComponent<MyCharacter>().Energy)*0.01f));}
				}

				// The type of use picks the scaling: 0 uses TrueAbility, 1 uses TrueItem, and 2
				// uses TrueProgram. Under hyper, Hyper Program adds ×1.5 to programs.
				switch (abilityitemprogram)
				{
				case 0:
					total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueAbility());
					break; 
				case 1:
					total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueItem());
					break; 
				case 2:
					total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueProgram());
					if (theuser.GetComponent<MyCharacter>().HasHyper() &&theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Hyper Program") != -1 )
					{total =  (int)(total*1.5f);}
					
					break; 
				}
				
				// These passives and effects add elements before the element multipliers below, so
				// they scale the total as well. Add Lightning adds Elec, which none of the
				// multipliers below read.
				if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Add Dark") != -1 ) 
				{AddElement("Dark");} 
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Add Earth"))
				{AddElement("Earth");} 
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Swift Breeze"))
				{AddElement("Wind");} 
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Add Water"))
				{AddElement("Aqua");} 
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Add Fire"))
				{AddElement("Fire");} 
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Add Ice"))
				{AddElement("Ice");} 
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Add Wind"))
				{AddElement("Wind");} 
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Add Lightning"))
				{AddElement("Elec");} 
				
				// The element multipliers stack, so a hit flagged both Fire and Dark is scaled by
				// TrueFire and then by TrueDark. A Phys hit with Add Enrage also gains Enrage at
				// factor 0.5.
				if (myisaqua)
				{total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueAqua());}
				if (myisfire)
				{total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueFire());}
				if (myisearth)
				{total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueEarth());}
				if (myiswind)
				{total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueWind());}
				if (myisphys)
				{
					total =  (int)(total*theuser.GetComponent<MyCharacter>().TruePhys());
					
					if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Add Enrage") != -1 )
					{AddAilment("Enrage", 0.5f);} 
				}
				if (myisdark)
				{total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueDark());}
				
				if (abilityname == "Punish")
				{
					if (theuser.GetComponent<MyCharacter>().HasHyper())
					{
					AddTargetCheck("Enrage Bane", 200+200);
					}
					else
					{
					AddTargetCheck("Enrage Bane", 100);
					}
				}
				
				// These bonuses need the user's HP to be below zero, not just low: Turnabout ×2,
				// Desperate Stab ×3, Sub-Zero ×2 and Final Blow ×5.
				if (theuser.GetComponent<MyCharacter>().HP < 0)
				{
					if (abilityname == "Turnabout")
					{total*=2;}
					if (abilityname == "Desperate Stab")
					{total*=3;}
					
					if (abilityname == "Sub-Zero")
					{total*=2;}
					if (abilityname == "Final Blow")
					{total*=5;}
				}
				
				
				// Only the first matching health band applies. For example, with TrueMaxHP 200 and
				// HP 80, the 10 percent test fails and the half test passes, so the total is ×1.5.
				if (abilityname == "Naughty Strike")
				{
					if (theuser.GetComponent<MyCharacter>().HP < theuser.GetComponent<MyCharacter>().TrueMaxHP()*0.1f)
					{
						total*=2;
					}
					else if (theuser.GetComponent<MyCharacter>().HP < theuser.GetComponent<MyCharacter>().TrueMaxHP()*0.5f)
					{
						total =(int)((float)total * 1.5f);
					}
					else if (theuser.GetComponent<MyCharacter>().HP < theuser.GetComponent<MyCharacter>().TrueMaxHP())
					{
						total =(int)((float)total * 1.25f);
					}
				}
				
				if (abilityname == "Nice Strike" && theuser.GetComponent<MyCharacter>().HP == theuser.GetComponent<MyCharacter>().TrueMaxHP())
				{
					total*=2;
				}
				
				// Counts non-empty satchel slots 0 to 3 that are not ready. With two such slots,
				// 100 becomes 160, and with none the total is left alone.
				if (abilityname == "Throw Gift")
				{
					int unreadyitems = 0; 
					for (int i = 0; i < 4; i++)
					{
						if ( theMain.satchelready[i] == false && theMain.satchel[i] != string.Empty)
						{unreadyitems++;}
					}
					switch (unreadyitems)
					{
					case 1: total =(int)((float)total * 1.3f);break;
					case 2: total =(int)((float)total * 1.6f);break;
					case 3: total =(int)((float)total * 2.0f);break;
					case 4: total =(int)((float)total * 2.5f);break;
					}
				}
				
				// The bands compare against the truncated products. With TrueMaxHP 400 and HP 90,
				// 90 is below 100, so the total is ×2.5. HP 150 gives ×1.75, and HP 200 or more
				// gives no change.
				if (abilityname == "Cornered Beast")
				{
					if (theuser.GetComponent<MyCharacter>().HP < (int)(theuser.GetComponent<MyCharacter>().TrueMaxHP()*0.25f))
					{
						total =(int)((float)total * 2.5f);
					}
					else if (theuser.GetComponent<MyCharacter>().HP < (int)(theuser.GetComponent<MyCharacter>().TrueMaxHP()*0.5f))
					{
						total =(int)((float)total * 1.75f);
					}
				}
				
				if (abilityname == "Finisher")
				{
					AddTargetCheck("Finisher", 25);
				}
				
				// Erase costs the user everything but 1 HP. A user already at 1 HP or less is left
				// as is.
				if (abilityname == "Erase")
				{
					if (theuser.GetComponent<MyCharacter>().HP > 1)
					{
						theuser.GetComponent<MyCharacter>().HP = 1;
					}
				}
				
				// Gunmancy uses get ×1.5 only when storyint[17] equals 22.
				if (isgunmancy && theMain.storyint[17] == 22)
				{
					total = (int)((float)total * 1.5f);
				}
				
				// The total doubles only if each of Sprite0 to Sprite19 with a teamposition other
				// than -1 is at TrueMaxHP. All twenty must exist, because each is looked up and
				// dereferenced.
				if (abilityname == "Energy Wave")
				{
					GameObject tempguy;
					bool allfullhp=true;
					for (int i = 0; i < 20; i++)
					{tempguy = GameObject.Find("Sprite"+i);
						if (tempguy.GetComponent<CharSprite>().teamposition != -1)
						{if (tempguy.GetComponent<MyCharacter>().HP != tempguy.GetComponent<MyCharacter>().TrueMaxHP())
							{allfullhp = false;}
						}
					}
					if (allfullhp)
					{
						total*=2;
					}
				}
				
				// Flawless Shot doubles the total only when the user's HP equals TrueMaxHP.
				if (abilityname == "Flawless Shot")
				{
					if (theuser.GetComponent<MyCharacter>().HP == theuser.GetComponent<MyCharacter>().TrueMaxHP())
					{
						total*=2;
					}
				}
				
				
				// Heat Up, Electrify and Moebius Cycle all read and advance the same heatup
				// counter on the user. The first use at 0 only advances it, and from 4 the counter
				// stops and the top multiplier repeats. For example, Heat Up at heatup 2 gives
				// ×1.5 and moves the counter to 3.
				if (abilityname == "Heat Up")
				{
					switch (theuser.GetComponent<MyCharacter>().heatup)
					{
					case 0: theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 1: total =(int)((float)total * 1.25f) ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 2: total =(int)((float)total * 1.5f) ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 3: total =(int)((float)total * 1.75f) ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 4: total*=2;
						break;
					}
				}
				// Electrify climbs faster on the shared counter: ×2, ×4, ×6, then ×8 from heatup 4
				// on.
				if (abilityname == "Electrify")
				{
					switch (theuser.GetComponent<MyCharacter>().heatup)
					{
					case 0: theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 1: total*=2 ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 2: total*=4 ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 3: total*=6 ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 4: total*=8 ;
						break;
					}
				}
				if (abilityname == "Moebius Cycle")
				{
					switch (theuser.GetComponent<MyCharacter>().heatup)
					{
					case 0: theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 1: total =(int)((float)total * 1.25f) ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 2: total =(int)((float)total * 1.5f) ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 3: total =(int)((float)total * 1.75f) ;theuser.GetComponent<MyCharacter>().heatup+=1;
						break;
					case 4: total =(int)((float)total * 2.0f) ;
						break;
					}
				}
				
				// The cost is taken from theMain.money. If there is not enough, money is set to 0
				// and the whole hit is reduced to 1 damage.
				if (abilityname == "Gold Blast")
				{
					if (theMain.money >= 500) {theMain.money -= 500;}
					else {theMain.money = 0; total = 1;}
				}
				if (abilityname == "Gold Avalanche")
				{
					if (theMain.money >= 1000) {theMain.money -= 1000;}
					else {theMain.money = 0; total = 1;}
				}
				
				// The multiplier is 1 + 0.25 per whichturn, plus 0.5 under hyper. At 3.5 or more
				// it calls ActivateTrophy(15) and is held at 3.5. For example, whichturn 4 under
				// hyper gives 2.5.
				if (abilityname == "Call Kraken")
				{
					float dmgmulti = 1f;
					dmgmulti+= theuser.GetComponent<MyCharacter>().whichturn*0.25f;
					if (theuser.GetComponent<MyCharacter>().HasHyper()){dmgmulti+=0.5f;}
					if (dmgmulti >= 3.5f){theMain.ActivateTrophy(15); dmgmulti = 3.5f;}
					total = (int)((float)total * dmgmulti);
				}
				// The same scheme as above with 0.3 per turn, a 0.6 hyper bonus and a cap of 4.
				// Sprite2's chickenmulti then multiplies the total, and LoseChickenMulti is called
				// on Sprite2.
				if (abilityname == "Chicthulhu")
				{
					float dmgmulti = 1f;
					dmgmulti+= theuser.GetComponent<MyCharacter>().whichturn*0.3f;
					if (theuser.GetComponent<MyCharacter>().HasHyper()){dmgmulti+=0.6f;}
					if (dmgmulti >= 4){theMain.ActivateTrophy(15);dmgmulti = 4;}
					total = (int)((float)total * dmgmulti);
					total = (int)((float)total * GameObject.Find("Sprite2").GetComponent<MyCharacter>().chickenmulti);
					GameObject.Find("Sprite2").GetComponent<MyCharacter>().LoseChickenMulti();
				}


			}
			
			else
			{
				// For enemies the total is enemypower scaled by uncapped Energy. For example, 50
				// with Energy 40 gives 70.
				total = enemypower;
				total = (int)((float)total*((float)(100+theuser.GetComponent<MyCharacter>().Energy)/100));
			}
			

			
			// These user-side penalties apply to players and enemies alike. Curse gives ×0.85, and
			// Disarm gives ×0.65 while using up one Disarm count. For example, 100 becomes 85 and
			// then 55.
			if (theuser.GetComponent<MyCharacter>().Curse)
			{total = (int)(total*0.85f);}
			if ( theuser.GetComponent<MyCharacter>().Disarm > 0)
			{total = (int)(total*0.65f); theuser.GetComponent<MyCharacter>().Disarm--; theuser.GetComponent<MyCharacter>().UpdateAilmentVisual();}
			// Enrage cuts the total to ×0.8 only when more than one of the ten target entries is
			// filled.
			if (theuser.GetComponent<MyCharacter>().Enrage)
			{
				int numberoftargets = 0;
				for (int i = 0; i < 10; i++)
				{if (theuser.GetComponent<MyCharacter>().target[i] != string.Empty) {numberoftargets++;}}
				
				if (numberoftargets > 1)
				{total = (int)(total*0.8f);}
			}
			
			if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Mistletoe") && theuser.GetComponent<MyCharacter>().Charm != 0)
			{total *= 2;}
			if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Mistletoe 2") && theuser.GetComponent<MyCharacter>().Charm != 0)
			{total *= 3;}
			
			// Murder replaces the total when the first target's HP is below 20 percent of its
			// MaxHP. For example, MaxHP 500 and HP 90 give 500×0.2 + 1 = 101.
			if (abilityname == "Murder" && GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().HP < GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().MaxHP*0.2f)
			{total = (int)(GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().MaxHP*0.2f) + 1;}
			
			if (abilityname == "Final Blow" && GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().HP < GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().MaxHP*0.5f)
			{total*=2;}
			
			// powerup starts at 1 and adds 1 for each of eight ailments on the first target. For
			// example, a stunned and poisoned target gives ×3.
			if (abilityname == "Assassinate")
			{
				MyCharacter other;
				int powerup = 1;
				other = GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>();
				if (other.Stun){powerup++;}
				if (other.Charm > 0){powerup++;}
				if (other.Disarm > 0){powerup++;}
				if (other.Vulnerable){powerup++;}
				if (other.Enrage){powerup++;}
				if (other.Poison > 0){powerup++;}
				if (other.Rust){powerup++;}
				if (other.Curse){powerup++;}
				total *= powerup;
			}
			
			// myrepeatpower keeps the finished total. Under hyper it is halved for four of these
			// names, but not for Call in a Favor or Impending Doom.
			if (abilityname == "Pain Song" || abilityname == "Call in a Favor" || abilityname == "Impending Doom" || abilityname == "Nuke" || abilityname == "Eye Beam" || abilityname == "Freeze Ray")
			{
				myrepeatpower = total;
				if (theuser.GetComponent<MyCharacter>().HasHyper())
				{
					if (abilityname == "Pain Song" || abilityname == "Nuke" || abilityname == "Eye Beam" || abilityname == "Freeze Ray" )
					{myrepeatpower = (int)(myrepeatpower * 0.5f);}
				}
			}
			if (abilityname == "Relentless")
			{
				theuser.GetComponent<MyCharacter>().berserktarget = GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]);
			}
			// Adds 0.25 to the multiplier for each not-ready slot among ability slots 0 to 6. For
			// example, three such slots turn 100 into 175.
			if (abilityname == "Chaos Strike")
			{
				float dmgmulti = 1f;
				
				for (int i = 0; i < 7; i++)
				{if (!theuser.GetComponent<MyCharacter>().AbilityReady[i]){dmgmulti+=0.25f;}}

				total = (int)((float)total * dmgmulti);
			}
			if (abilityname == "Nether Tendrils" && GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().Curse)
			{total*=2;}
			
			// Digest stuns the user with Stun 100000 through TakeAilment.
			if (abilityname == "Digest")
			{
				theuser.GetComponent<MyCharacter>().TakeAilment("Stun", 100000);
			}
			
			// removetargetdamage holds each target's damage multiple and starts at 1. addnewname
			// and addsametarget list protectors that are not already targets, with how many hits
			// each takes in place of others.
			int[] removetargetdamage = new int[10];
			int[] addsametarget = new int[10];
			string[] addnewname = new string[10];
			int countnameadd = 0;

			string guartemp = string.Empty;
			for (int i = 0; i < 10; i++)
			{removetargetdamage[i] = 1; addsametarget[i] = 0; addnewname[i] = string.Empty;}

			// If none of the ten enemy slots holds a tagged enemy with HP above 0, the user's HP
			// is set to 0, delegated is cleared, submode becomes Wait for Victory, and damage is
			// switched off.
			if (abilityname == "Blow Up")
			{
				bool theyreguys = false;
				for (int i = 0; i < 10; i++)
				{
					if (theBattle.enemytag[i] != string.Empty && theBattle.theEnemy[i].GetComponent<MyCharacter>().HP > 0)
					{
						theyreguys = true;
					}
				}
				if (theyreguys == false)
				{
					theuser.GetComponent<MyCharacter>().HP = 0;
					theMain.delegated = string.Empty;
					theMain.submode = "Wait for Victory";
					mydealsdamage = false;
				}
			}
			
			// Damage is sent only when a block called DealsDamage and Blow Up did not cancel it.
			// Uses without damage fall to the Passive branch below.
			if (mydealsdamage)
			{
				// Chicken-based damage, from ischicken or a held Chickenize effect, is multiplied
				// by the user's chickenmulti.
				if (ischicken || theuser.GetComponent<MyCharacter>().HasIndividualEffect("Chickenize"))
				{total = (int)(total*theuser.GetComponent<MyCharacter>().chickenmulti);}
				
				
				for (int i = 0; i < 10; i++)
				{
					if (theuser.GetComponent<MyCharacter>().target[i] != string.Empty )
					{
						
						
						// A target holding Protected passes its hit to a protector. The effect's
						// power is the protector's number.
						if (GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().HasIndividualEffect("Protected"))
						{
							// The protector's name is NPC plus that number for player attacks,
							// where enemypower is 0, and Sprite plus that number for enemy
							// attacks.
							if (enemypower == 0)
							{guartemp = "NPC"+(GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().CheckIndividualEffectPower("Protected"));}
							else 
							{guartemp = "Sprite"+(GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().CheckIndividualEffectPower("Protected"));}
							
							
							// The redirect is dropped when the protector is at 0 HP or no longer
							// holds the Protector effect.
							if (GameObject.Find(guartemp).GetComponent<MyCharacter>().HP == 0)
							{guartemp = string.Empty;}
							
							if (guartemp != string.Empty && GameObject.Find(guartemp).GetComponent<MyCharacter>().HasIndividualEffect("Protector") == false)
							{guartemp = string.Empty;}
							
							// A protector that is already a target gets one more share of total.
							// Otherwise it is added to addnewname, and repeated redirects to the
							// same protector raise its count.
							if (guartemp != string.Empty)
							{
								bool theresaguydoing = false;
								for (int j = 0; j < 10; j ++)
								{
									if (theuser.GetComponent<MyCharacter>().target[j] == guartemp)
									{
										removetargetdamage[j]+=1;
										theresaguydoing = true;
									}
								}
								
								if (theresaguydoing == false)
								{
									bool theresanewguyalso = false; 
									for (int k = 0; k < 10; k++)
									{
										if (guartemp == addnewname[k])
										{
											addsametarget[k]+=1;
											theresanewguyalso = true;
										}
									}
									if (theresanewguyalso == false)
									{
										addnewname[countnameadd] = guartemp;
										addsametarget[countnameadd]+=1;
										countnameadd++;
									}
								}
								
								// The protected target drops from 1 to 0 shares. For example, if
								// targets NPC1 and NPC2 are hit and NPC1 is protected by NPC3,
								// NPC2 and NPC3 each take total, and NPC1 takes nothing.
								removetargetdamage[i]-=1;
							}
						}
						
					}
				}
				
				// Each target is dealt total times its share count, so a protector that is also a
				// target with one redirect takes double.
				for (int i = 0; i < 10; i++)
				{
					if (theuser.GetComponent<MyCharacter>().target[i] != string.Empty && removetargetdamage[i] > 0)
					{
						// Torment calls AddPacifist on each target that takes damage.
						if (abilityname == "Torment")
						{
							GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().AddPacifist();
						}
						GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddDamage(total*removetargetdamage[i], myisphys, myisdark, myisfire, myisaqua, myiswind, myisearth, mytargetcheck[0], mytargetpower[0], mytargetcheck[1], mytargetpower[1], mytargetcheck[2], mytargetpower[2], mytargetcheck[3], mytargetpower[3], mytargetcheck[4], mytargetpower[4], mytargetcheck[5], mytargetpower[5], mytargetcheck[6], mytargetpower[6], mytargetcheck[7], mytargetpower[7], mytargetcheck[8], mytargetpower[8], mytargetcheck[9], mytargetpower[9]);
					}
					// Protectors added from outside the target list are paid here, one total per
					// redirected hit.
					if (addnewname[i] != string.Empty)
					{
						GameObject.Find(addnewname[i]).GetComponent<IncomingEffects>().AddDamage(total*addsametarget[i], myisphys, myisdark, myisfire, myisaqua, myiswind, myisearth, mytargetcheck[0], mytargetpower[0], mytargetcheck[1], mytargetpower[1], mytargetcheck[2], mytargetpower[2], mytargetcheck[3], mytargetpower[3], mytargetcheck[4], mytargetpower[4], mytargetcheck[5], mytargetpower[5], mytargetcheck[6], mytargetpower[6], mytargetcheck[7], mytargetpower[7], mytargetcheck[8], mytargetpower[8], mytargetcheck[9], mytargetpower[9]);
					}
				}
				
			}
			else if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Passive") != -1)
			{
				// Uses that deal no damage give the Passive passive's value to the user's style
				// instead.
				theuser.GetComponent<MyCharacter>().ModifyStyle(theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Passive"));
			}
			
			
			teststring = abilityname;
			
			// Groovin' calls theMain.Groove.
			if (abilityname == "Groovin'")
			{theMain.Groove();}
			
			// Each of the ten buff slots is handled in turn. Item uses scale the power by
			// TrueItem, and under hyper the Double Duration modifier doubles the duration.
			for (int i = 0; i < 10; i++)
			{
				if (mybuff[i] != string.Empty)
				{

					int buffduration = mybuffduration[i];
					int buffpower = mybuffpower[i];

					if (abilityitemprogram == 1)
					{buffpower =  (int)(buffpower*theuser.GetComponent<MyCharacter>().TrueItem());}
					if (theuser.GetComponent<MyCharacter>().HasHyper() && CheckHasHyperModifier("Double Duration"))
					{buffduration*=2;}
					
					// Hot Chocolate power comes from the user's heal total. For example, a total
					// of 300 with myheal 1 gives 150 with Regen Up and 100 without it.
					if (mybuff[i] == "Hot Chocolate")
					{
						if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Regen Up") != -1)
						{buffpower = (int)(DetermineMyTotalHeal(theuser.GetComponent<MyCharacter>().TrueHealing())*myheal/2);}
						else
						{buffpower = (int)(DetermineMyTotalHeal(theuser.GetComponent<MyCharacter>().TrueHealing())*myheal/3);}
					}
					
					// Good Cheer power is 45 percent of the heal total with Regen Up, or 30
					// percent without it.
					if (mybuff[i] == "Good Cheer")
					{
						if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Regen Up") != -1)
						{buffpower = (int)(DetermineMyTotalHeal(theuser.GetComponent<MyCharacter>().TrueHealing())*0.45f);}
						else
						{buffpower = (int)(DetermineMyTotalHeal(theuser.GetComponent<MyCharacter>().TrueHealing())*0.3f);}
					}
					
					// Regen Up raises Warm Soup power by half, so 50 becomes 75.
					if (mybuff[i] == "Warm Soup" )
					{
						if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Regen Up") != -1)
						{buffpower = (int)((float)buffpower * 1.5f);}
					}
					
					// Madness calls SetUpInsaneAbilities on each of Sprite0 to Sprite3 whose HP is
					// not 0. Madness Solo calls it on Sprite0 alone.
					if (mybuff[i] == "Madness")
					{
						for (int mad = 0; mad < 4; mad++)
						{if (GameObject.Find("Sprite"+mad).GetComponent<MyCharacter>().HP != 0)
							{GameObject.Find("Sprite"+mad).GetComponent<MyCharacter>().SetUpInsaneAbilities();}
						}
					}
					
					if (mybuff[i] == "Madness Solo")
					{
						GameObject.Find("Sprite0").GetComponent<MyCharacter>().SetUpInsaneAbilities();
					}
					
					// Grab Bag marks non-empty satchel slots that are not ready as ready, starting
					// from slot 0, until giveNumber runs out. For example, with slots 1 and 3 not
					// ready, a normal use readies only slot 1.
					if (mybuff[i] == "Grab Bag")
					{
						int giveNumber = 0;
						if (theuser.GetComponent<MyCharacter>().HasHyper())
						{
							giveNumber = 4;
						}
						else
						{
							giveNumber = 1; 
						}
						
						for (int j = 0; j < 4; j++)
						{
							if (giveNumber > 0)
							{
								if (theMain.satchel[j] != string.Empty && !theMain.satchelready[j])
								{
									theMain.satchelready[j] = true; 
									giveNumber--; 
								}
							}
						}
					}
					
					// Self buffs go to the user whatever the targets are. Stun becomes a
					// TakeAilment of 999999, and Chicken becomes AddChicken with power/100.
					if (selfbuff)
					{
						switch (mybuff[i])
						{
						case "Stun":
							theuser.GetComponent<MyCharacter>().TakeAilment("Stun", 999999);
							break;
						case "Chicken":
							theuser.GetComponent<MyCharacter>().AddChicken(buffpower*0.01f);
							break;
						default:
							theuser.GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, buffpower);
							break;
						}
					}
					
					// Manliness defend power is 30 + 5×whichturn, plus 10 under hyper. At 80 or
					// more it calls ActivateTrophy(15) and is held at 80. For example, turn 6
					// under hyper gives 70 to each living Sprite0 to Sprite3.
					if (mybuff[i] == "Manliness")
					{
						int manlydefendpower;
						manlydefendpower = 30;
						manlydefendpower += theuser.GetComponent<MyCharacter>().whichturn*5;
						if (theuser.GetComponent<MyCharacter>().HasHyper()){manlydefendpower+=10;}
						if (manlydefendpower >= 80){theMain.ActivateTrophy(15);manlydefendpower = 80;}
						theuser.GetComponent<MyCharacter>().AddPersonalEffect("Manliness", 0, 1);
						for (int ps = 0; ps < 4; ps++)
						{
							if (GameObject.Find("Sprite"+ps).GetComponent<MyCharacter>().HP != 0)
							{GameObject.Find("Sprite"+ps).GetComponent<MyCharacter>().AddPersonalEffect("Manly Defend", 99, manlydefendpower);}
						}
					}
					
					// Non-self buffs run once for each filled target entry. Cases that act on the
					// user, such as Supercharge, Self-Motivate or Protected, therefore repeat for
					// every target.
					for (int z = 0; z < 10; z++)
					{
						if (selfbuff == false && theuser.GetComponent<MyCharacter>().target[z] != string.Empty)
						{
							switch (mybuff[i])
							{
							// Recharge marks ability slots 0 to 6 of the target as ready.
							case "Recharge":
								for (int j = 0; j < 7; j++)
								{GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AbilityReady[j] = true;}
								break;
							// Manliness was already handled above. This empty case keeps the
							// default from adding it to each target.
							case "Manliness":
								break; 
							// For example, at turn 4 under hyper, power is 20+20+10 = 50 and the
							// duration is 4. The power is capped at 70 with ActivateTrophy(15),
							// and the duration at 10.
							case "Uneasy Alliance":
								int alliancepower;
								alliancepower = 20;
								int loyal = 0;
								alliancepower += theuser.GetComponent<MyCharacter>().whichturn*5;
								if (theuser.GetComponent<MyCharacter>().HasHyper()){alliancepower+=10;}
								if (alliancepower >= 70){theMain.ActivateTrophy(15);alliancepower = 70;}
								
								loyal+= theuser.GetComponent<MyCharacter>().whichturn; 
								if (loyal > 10) {loyal = 10;}
								
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], loyal, alliancepower);
								break; 
							// Loyalty is 0.1 per turn plus 0.2 under hyper, capped at 2 with
							// ActivateTrophy(15). Sprite2 gets it as AddChicken. Other targets get
							// an effect with power 50×loyalty, so turn 5 gives 25.
							case "Eggnog":
								
								
								float loyalty = 0;
								loyalty+= theuser.GetComponent<MyCharacter>().whichturn*0.1f;
								if (theuser.GetComponent<MyCharacter>().HasHyper()){loyalty+=0.2f;}
								if (loyalty >= 2f){theMain.ActivateTrophy(15);loyalty = 2f;}
								if (theuser.GetComponent<MyCharacter>().target[z] == "Sprite2"){GameObject.Find("Sprite2").GetComponent<MyCharacter>().AddChicken(loyalty);}
								else {GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], 1 , (int)(50*loyalty));}
								break; 
							case "Chicken":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddChicken(buffpower*0.01f);
								break; 
							case "Slap Sense":
								
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().Insane = false;
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<EnemySprite>().Cure();
								
								break;
							case "Style":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().ModifyStyle(buffpower);
								break;
								
							case "Cure":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().Cure();
								break;
								
							// Cleanse picks up to seven random slots from 0 to 6 and readies the
							// first one that is not ready. If all seven picks land on ready slots,
							// the search stops without readying any, even if a slot is not ready.
							case "Cleanse":
								bool done = false;
								int cleansenum=0;
								int stopme=0;
								while (done == false)
								{
									cleansenum = Random.Range(0,7);
									if (GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AbilityReady[cleansenum] == false)
									{
										GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AbilityReady[cleansenum] = true;
										done = true;
									}
									else{stopme++;}
									
									if (stopme >= 7)
									{done = true;}
								}
								break;
							case "Ailment Resist":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().BoostAilments(buffpower);
								break;
							case "Hyper Bar":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddHyper(buffpower);
								break;
								
							case "Sue Counter":
								theuser.GetComponent<MyCharacter>().SetCounterName("Sue Counter");
								break;
								
							// Protected goes to the target, while the user gains Protector with
							// power 99 and Defend with protectvalue. The damage redirect above
							// relies on that Protector effect.
							case "Protected":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, buffpower);
								theuser.GetComponent<MyCharacter>().AddPersonalEffect("Protector", 0, 99);
								
								theuser.GetComponent<MyCharacter>().AddPersonalEffect("Defend", 0, protectvalue);
								break;
								
								
							case "No Style":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().ModifyStyle(-300);
								break;
								
							case "Grabbed":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().Grab();
								theuser.GetComponent<MyCharacter>().grabtarget = theuser.GetComponent<MyCharacter>().target[z];
								break;
								
							case "First Blood":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect("First Blood", buffduration, buffpower);
								break;
								
							// Mic Drop reuses total as scratch space after damage has been sent.
							// Energy 150 gives 30, and the refreshed effect has power 70.
							case "Mic Drop":
								total = (int)(theuser.GetComponent<MyCharacter>().Energy*0.2f); 
								theuser.GetComponent<MyCharacter>().RemovePersonalEffect("Mic Drop");
								theuser.GetComponent<MyCharacter>().AddPersonalEffect("Mic Drop", 99, 100-total);
								break;
								
							case "Astralize":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().isastral = true;
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().CurseHP = 200;
								break;
								
							// Shadow Shift and Gumshoe Shift exclude each other: giving one
							// removes the other from the user.
							case "Shadow Shift":
								theuser.GetComponent<MyCharacter>().RemovePersonalEffect("Gumshoe Shift");
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, buffpower);
								break;
								
							case "Gumshoe Shift":
								theuser.GetComponent<MyCharacter>().RemovePersonalEffect("Shadow Shift");
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, buffpower);
								break;
								
							// A target holding Chillax gets Defend power plus 20.
							case "Defend":
								if (GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().HasIndividualEffect("Chillax"))
								{GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, buffpower+20);}
								else 
								{GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, buffpower);}
								break;
								
							// Supercharge stores the user's current Energy as the effect's power,
							// not the buff's power.
							case "Supercharge":
								theuser.GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, theuser.GetComponent<MyCharacter>().Energy);
								break;
								
							case "Mutate":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().Mutate();
								break;
								
							// Self-Motivate costs 100 money for power 50. With less money, money
							// is set to 0 and the power is 1.
							case "Self-Motivate":
								if (theMain.money >= 100) {theMain.money -= 100;theuser.GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, 50);}
								else {theMain.money = 0; theuser.GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, 1);}
								break;
								
							// Slow pushes the target's atbtimer back by 80000.
							case "Slow":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().atbtimer += 80000; 
								break;
								
							// Duet power is 50 plus half of the user's and Sprite1's Energy. For
							// example, 100 and 60 give 130.
							case "Duet":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, 50+(int)(((theuser.GetComponent<MyCharacter>().Energy+GameObject.Find("Sprite1").GetComponent<MyCharacter>().Energy)*0.5f)));
								break;
								
							// LAN Party gives the Debug effect with power 50 plus a quarter of the
							// user's and Sprite5's Energy. Debug is removed from the user after
							// any program use other than LAN Party.
							case "LAN Party":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect("Debug", buffduration, 50+(int)(((theuser.GetComponent<MyCharacter>().Energy+GameObject.Find("Sprite5").GetComponent<MyCharacter>().Energy)*0.25f)));
								break;
								
							case "Style Drop":
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().ModifyStyle(buffpower);
								break;
								
							default:
								GameObject.Find(theuser.GetComponent<MyCharacter>().target[z]).GetComponent<MyCharacter>().AddPersonalEffect(mybuff[i], buffduration, buffpower);
								break;
							}
						}
					}
				}
			}
			
			
			// The heal step runs for uses whose set-up turned healing on. Every filled target
			// entry gets the same total.
			if (myheals)
			{
				// For players the heal total is DetermineMyTotalHeal on TrueHealing, times myheal.
				if (enemypower == 0)
				{
					total = (int)(DetermineMyTotalHeal(theuser.GetComponent<MyCharacter>().TrueHealing())*myheal);
				}
				
				// Potion and Elixir ignore the formula, with fixed totals of 100 and 999, though
				// item scaling still applies afterwards.
				if (abilityname == "Potion")
				{total = 100;}
				if (abilityname == "Elixir")
				{total = 999;}
				if (abilityitemprogram == 1)
				{total =  (int)(total*theuser.GetComponent<MyCharacter>().TrueItem());}
				energylevel = theuser.GetComponent<MyCharacter>().Energy;
				
				if (energylevel >= 100) {energylevel = 100;}
				// Present Exchange uses the Chicthulhu scheme: 1 + 0.3 per turn, plus 0.6 under
				// hyper, capped at 4 with ActivateTrophy(15).
				if (abilityname == "Present Exchange")
				{
					float dmgmulti = 1f;
					dmgmulti+= theuser.GetComponent<MyCharacter>().whichturn*0.3f;
					if (theuser.GetComponent<MyCharacter>().HasHyper()){dmgmulti+=0.6f;}
					if (dmgmulti >= 4){theMain.ActivateTrophy(15);dmgmulti = 4;}
					total = (int)((float)total * dmgmulti);
				}
				
				// The heal is scaled by capped energy, (100+energylevel)/100, unless mybody,
				// myhack, mysparke and mycunning are all zero. For example, 200 at Energy 50
				// becomes 300.
				if (mybody == 0 && myhack == 0 && mysparke == 0 && mycunning == 0)
				{}
				else {total = (int)((float)total*((float)(100+energylevel)/100));}
				
				// For enemies the heal total is replaced by enemypower scaled by uncapped Energy,
				// which overrides all of the above.
				if (enemypower != 0)
				{
					total = enemypower;
					total = (int)((float)total*((float)(100+theuser.GetComponent<MyCharacter>().Energy)/100));
				}
				for (int i = 0; i < 10; i++)
				{
					if (theuser.GetComponent<MyCharacter>().target[i] != string.Empty )
					{
						// Revive sets givelife on the first target before the heals are queued.
						if (abilityname == "Revive")
						{
							GameObject.Find(theuser.GetComponent<MyCharacter>().target[0]).GetComponent<MyCharacter>().givelife = true;
						}
						
						
						GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddHeal(total, myhealdeath);
						
					}
				}
			}
			
			// Ailment scaling uses Energy capped at 100 for players and uncapped for enemies.
			energylevel = 0; 
			energylevel = theuser.GetComponent<MyCharacter>().Energy; 
			if (enemypower == 0) {if (energylevel >= 100) {energylevel = 100;}}
			// Player ailment powers are multiplied by chickenmulti for chicken uses and then
			// passed to SetMyAilmentPower with the user's TrueAilment. Enemy ailment powers skip
			// this step.
			if (enemypower == 0)
			{
				if (mystunpower > 0)
				{
					if (ischicken || theuser.GetComponent<MyCharacter>().HasIndividualEffect("Chickenize"))
					{mystunpower*=theuser.GetComponent<MyCharacter>().chickenmulti;}
					SetMyAilmentPower("Stun", mystunpower, theuser.GetComponent<MyCharacter>().TrueAilment());
				}
				if (mycharmpower > 0)
				{
					if (ischicken || theuser.GetComponent<MyCharacter>().HasIndividualEffect("Chickenize"))
					{mycharmpower*=theuser.GetComponent<MyCharacter>().chickenmulti;}
					SetMyAilmentPower("Charm", mycharmpower, theuser.GetComponent<MyCharacter>().TrueAilment());
				}
				if (myvulnerablepower > 0)
				{
					if (ischicken || theuser.GetComponent<MyCharacter>().HasIndividualEffect("Chickenize"))
					{myvulnerablepower*=theuser.GetComponent<MyCharacter>().chickenmulti;}
					SetMyAilmentPower("Vulnerable", myvulnerablepower, theuser.GetComponent<MyCharacter>().TrueAilment());
				}
				if (mypoisonpower > 0)
				{
					if (ischicken || theuser.GetComponent<MyCharacter>().HasIndividualEffect("Chickenize"))
					{mypoisonpower*=theuser.GetComponent<MyCharacter>().chickenmulti;}
					SetMyAilmentPower("Poison", mypoisonpower, theuser.GetComponent<MyCharacter>().TrueAilment());
				}
				if (mydisarmpower > 0)
				{
					if (ischicken || theuser.GetComponent<MyCharacter>().HasIndividualEffect("Chickenize"))
					{mydisarmpower*=theuser.GetComponent<MyCharacter>().chickenmulti;}
					SetMyAilmentPower("Disarm", mydisarmpower, theuser.GetComponent<MyCharacter>().TrueAilment());
				}
				if (myenragepower > 0)
				{
					if (ischicken || theuser.GetComponent<MyCharacter>().HasIndividualEffect("Chickenize"))
					{myenragepower*=theuser.GetComponent<MyCharacter>().chickenmulti;}
					SetMyAilmentPower("Enrage", myenragepower, theuser.GetComponent<MyCharacter>().TrueAilment());
				}
			}
			
			
			// When the ability deals damage and has no power of that ailment yet, these effects
			// and passives add a default: Stinging Fly adds Enrage 1, Cursed adds Curse 0.5, and
			// Add Disarm adds Disarm 0.75.
			if (mydealsdamage && theuser.GetComponent<MyCharacter>().HasIndividualEffect("Stinging Fly") && myenragepower == 0)
			{
				SetMyAilmentPower("Enrage", 1, theuser.GetComponent<MyCharacter>().TrueAilment());
			}
			if (mydealsdamage && theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Cursed") != -1 && mycursepower == 0)
			{
				SetMyAilmentPower("Curse", 0.5f, theuser.GetComponent<MyCharacter>().TrueAilment());
			}
			if (mydealsdamage && theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Add Disarm") != -1 && mydisarmpower == 0)
			{
				SetMyAilmentPower("Disarm", 0.75f, theuser.GetComponent<MyCharacter>().TrueAilment());
			}
			
			mystunpower = (int)(mystunpower*((100+energylevel)/100));
			mycharmpower = (int)(mycharmpower*((100+energylevel)/100));
			myvulnerablepower = (int)(myvulnerablepower*((100+energylevel)/100));
			mypoisonpower = (int)(mypoisonpower*((100+energylevel)/100));
			myrustpower = (int)(myrustpower*((100+energylevel)/100));
			mycursepower = (int)(mycursepower*((100+energylevel)/100));
			myenragepower = (int)(myenragepower*((100+energylevel)/100));
			mydisarmpower = (int)(mydisarmpower*((100+energylevel)/100));
			
			//ailment increasingly = ailment power * ( (100+ ailment potential)/100 ) 
			
			
			mystunpower = (int)(mystunpower*theuser.GetComponent<MyCharacter>().TrueStunPower());
			// Each ailment power is then multiplied by the user's matching True power stat.
			mycharmpower = (int)(mycharmpower*theuser.GetComponent<MyCharacter>().TrueCharmPower());
			myvulnerablepower = (int)(myvulnerablepower*theuser.GetComponent<MyCharacter>().TrueVulnerablePower());
			mypoisonpower = (int)(mypoisonpower*theuser.GetComponent<MyCharacter>().TruePoisonPower());
			myrustpower = (int)(myrustpower*theuser.GetComponent<MyCharacter>().TrueRustPower());
			mycursepower = (int)(mycursepower*theuser.GetComponent<MyCharacter>().TrueCursePower());
			myenragepower = (int)(myenragepower*theuser.GetComponent<MyCharacter>().TrueEnragePower());
			mydisarmpower = (int)(mydisarmpower*theuser.GetComponent<MyCharacter>().TrueDisarmPower());
			
			
			// Item uses also scale every ailment power by TrueItem.
			if (abilityitemprogram == 1)
			{
				theMain.test = (int)(mypoisonpower*100) + (int)(theuser.GetComponent<MyCharacter>().TrueItem());
				mystunpower =  (int)(mystunpower*theuser.GetComponent<MyCharacter>().TrueItem());
				mycharmpower =  (int)(mycharmpower*theuser.GetComponent<MyCharacter>().TrueItem());
				myvulnerablepower =  (int)(myvulnerablepower*theuser.GetComponent<MyCharacter>().TrueItem());
				mypoisonpower =  (int)(mypoisonpower*theuser.GetComponent<MyCharacter>().TrueItem());
				myrustpower =  (int)(myrustpower*theuser.GetComponent<MyCharacter>().TrueItem());
				mycursepower =  (int)(mycursepower*theuser.GetComponent<MyCharacter>().TrueItem());
				myenragepower =  (int)(myenragepower*theuser.GetComponent<MyCharacter>().TrueItem());
				mydisarmpower =  (int)(mydisarmpower*theuser.GetComponent<MyCharacter>().TrueItem());
			}
			
			
			//inflict ailments
			
			int stunchance = 0;
			int charmchance = 0;
			int disarmchance = 0;
			int enragechance = 0;
			int vulnchance = 0;
			int poisonchance = 0;
			int rustchance = 0;
			int curschance = 0;
			int insanechance = 0;
			
			// Chances are copied from the powers for each target in turn, so a boost that applies
			// to one target does not carry over to the next. Insane takes none of the boosts
			// below.
			for (int i = 0; i < 10; i++)
			{
				if (theuser.GetComponent<MyCharacter>().target[i] != string.Empty)
				{
					stunchance = (int)mystunpower;
					charmchance = (int)mycharmpower;
					disarmchance = (int)mydisarmpower;
					enragechance = (int)myenragepower;
					vulnchance = (int)myvulnerablepower;
					poisonchance = (int)mypoisonpower;
					rustchance = (int)myrustpower;
					curschance = (int)mycursepower;
					insanechance = (int)myinsanepower;
					
					if (stunchance != 0 || charmchance != 0 || disarmchance != 0 || enragechance != 0 || vulnchance != 0 || poisonchance != 0 || rustchance != 0 || curschance != 0 || insanechance != 0)
					{
					// Hacker ×1.5, Dark Mist ×2.5 and Accuse ×2 each recompute from the base
					// powers, so they do not stack and the last that applies wins. For example,
					// Stun 40 on a robotic target with Accuse ends at 80, not 120.
					if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Hacker") != -1 && GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().isrobotic)
					{
						stunchance = (int)(mystunpower*1.5f);
						charmchance = (int)(mycharmpower*1.5f);
						disarmchance = (int)(mydisarmpower*1.5f);
						enragechance = (int)(myenragepower*1.5f);
						vulnchance = (int)(myvulnerablepower*1.5f);
						poisonchance = (int)(mypoisonpower*1.5f);
						rustchance = (int)(myrustpower*1.5f);
						curschance = (int)(mycursepower*1.5f);
					}
					
					if (abilityname == "Hack" && GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().isrobotic)
					{
						charmchance = (int)(mycharmpower*2);
					}
					
					// Dark Mist and Accuse are removed from the target when they apply, so each
					// boosts only one use.
					if (GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().HasIndividualEffect("Dark Mist"))
					{
						GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().RemovePersonalEffect("Dark Mist");
						stunchance = (int)(mystunpower*2.5f);
						charmchance = (int)(mycharmpower*2.5f);
						disarmchance = (int)(mydisarmpower*2.5f);
						enragechance = (int)(myenragepower*2.5f);
						vulnchance = (int)(myvulnerablepower*2.5f);
						poisonchance = (int)(mypoisonpower*2.5f);
						rustchance = (int)(myrustpower*2.5f);
						curschance = (int)(mycursepower*2.5f);
					}
					
					if (GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().HasIndividualEffect("Accuse"))
					{
						GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().RemovePersonalEffect("Accuse");
						stunchance = (int)(mystunpower*2);
						charmchance = (int)(mycharmpower*2);
						disarmchance = (int)(mydisarmpower*2);
						enragechance = (int)(myenragepower*2);
						vulnchance = (int)(myvulnerablepower*2);
						poisonchance = (int)(mypoisonpower*2);
						rustchance = (int)(myrustpower*2);
						curschance = (int)(mycursepower*2);
					}
					
					
					// Stun is gated on its boosted chance, while the other ailments are gated on
					// their base power.
					if (stunchance > 0)
					GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Stun", stunchance);
					if (myvulnerablepower > 0)
					GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Vulnerable", vulnchance);
					if (mypoisonpower > 0)
					GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Poison", poisonchance);
					if (myrustpower > 0)
					GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Rust", rustchance);
					if (mydisarmpower > 0)
					{
						if (abilityname == "Psionic Suppress")
						{
							GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().multipledisarm = true;
						}
						// Astral targets take double Disarm. Psionic Suppress also sets
						// multipledisarm on each target before the Disarm is queued.
						if (GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<MyCharacter>().isastral)
						{
							GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Disarm", disarmchance*2);
						}
						else
						{
							GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Disarm", disarmchance);
						}
					}
					if (mycursepower > 0)
					{
						// Soul Stealer scales Curse by (100+Energy)/100, so Energy 150 gives ×2.5.
						// At exactly 300 Energy the chance becomes 10000000.
						if (abilityname == "Soul Stealer")
						{curschance = (int)((float)curschance * ((float)(100+theuser.GetComponent<MyCharacter>().Energy)/100));
							if (theuser.GetComponent<MyCharacter>().Energy == 300)
							{curschance = 10000000;}
						}
						GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Curse", curschance);
					}
					if (myenragepower > 0)
					GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Enrage", enragechance);
					if (mycharmpower > 0)
					GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Charm", charmchance);
					if (myinsanepower > 0)
					GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddAilment("Insane", insanechance);
					}
				}
			}
			
			// Summoning runs only when mysummons is non-zero.
			if (mysummons != 0)
			{LetsSummon();}
			
			// The chicken multiplier is used up after any chicken use, except the Chickenize use
			// that grants the effect.
			if ( ischicken || ( theuser.GetComponent<MyCharacter>().HasIndividualEffect("Chickenize") && abilityname != "Chickenize" ) )
			{theuser.GetComponent<MyCharacter>().LoseChickenMulti();}
			
			// Each of the ten effect slots is applied to every filled target through
			// AbilityEffect, skipping null or empty names on either side.
			for (int i = 0; i < 10; i++)
			{if (myeffect[i] != string.Empty && myeffect[i] != null)
				{for (int j = 0; j < 10; j++)
					{if (theuser.GetComponent<MyCharacter>().target[j] != string.Empty && theuser.GetComponent<MyCharacter>().target[j] != null)
						{GameObject.Find(theuser.GetComponent<MyCharacter>().target[j]).GetComponent<MyCharacter>().AbilityEffect(myeffect[i], myeffectpower[i]);}
					}
				}
			}
			
			// The sprite message is queued before the Done marker on each target.
			if (myspritemessage != string.Empty)
			{for (int i = 0; i < 10; i++)
				{
					if (theuser.GetComponent<MyCharacter>().target[i] != string.Empty)
					{GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddEffect("Message", 0, 0, myspritemessage);}
				}
			}
			
			for (int i = 0; i < 10; i++)
			{
				if (theuser.GetComponent<MyCharacter>().target[i] != string.Empty)
				{GameObject.Find(theuser.GetComponent<MyCharacter>().target[i]).GetComponent<IncomingEffects>().AddEffect("Done", 0, 0, string.Empty);}
			}
			
			
			
			int numberins = -1; 
			string originalabilityname = string.Empty;
			originalabilityname = abilityname; 
			
			// A transformed ability takes the slot of the name it transformed into, and
			// myrechargestate is forced to 0 so that slot goes on normal cooldown.
			if (transformedability != string.Empty && transformedability != null)
			{
				originalabilityname = abilityname;
				abilityname = transformedability; myrechargestate = 0;
			}
			
			
			// The slot is looked up by type of use: ten ability names, eight satchel entries, or
			// six program names. The last match wins, and with no match numberins stays -1 and
			// cooldowns are left alone.
			switch (abilityitemprogram)
			{
			case 0:
				for (int i = 0; i < 10; i++)
				{if (abilityname == theuser.GetComponent<MyCharacter>().AbilityName[i]) numberins = i;} 
				break; 
			case 1:
				for (int i = 0; i < 8; i++)
				{if (abilityname == theMain.satchel[i]) numberins = i;} 
				break; 
			case 2:
				for (int i = 0; i < 6; i++)
				{if (abilityname == theuser.GetComponent<MyCharacter>().ProgramName[i]) numberins = i;} 
				break; 
			}
			if (numberins != -1)
			{
				// A recharge state of -10 calls SetUpInsaneAbilities and then marks every ability
				// slot ready. The listed names, Bash in scene Start2, and a used or not-ready
				// Unleash are left out.
				if (myrechargestate == -10)
				{
					theuser.GetComponent<MyCharacter>().SetUpInsaneAbilities();
					for (int i = 0; i < 10; i++)
					{ 
						bool addtome = true;
						if (theMain.scenename == "Start2" && theuser.GetComponent<MyCharacter>().AbilityName[i] == "Bash")
						{addtome = false;}
						string abilitycheck = theuser.GetComponent<MyCharacter>().AbilityName[i];
						if (abilitycheck == "Data Storm" || abilitycheck == "Enthusiasm" || abilitycheck == "Encore" || abilitycheck == "Martyr" || abilitycheck == "Gaea's Rage" || abilitycheck == "Rebirth" || abilitycheck == "Boo!" || abilitycheck == "Revive Ray")
						{addtome = false;}
						
						// Encore first clears each slot, so the left-out slots end up not ready
						// and the rest become ready again.
						if (abilityname == "Encore")
						{
							theuser.GetComponent<MyCharacter>().AbilityReady[i] = false;
						}
						
						if (abilityname == "Unleash" && abilitycheck == "Unleash")
						{
							theuser.GetComponent<MyCharacter>().AbilityReady[i] = false;
							addtome = false;
						}
						
						if (abilitycheck == "Unleash" && theuser.GetComponent<MyCharacter>().AbilityReady[i] == false)
						{
							addtome = false;
						}
						if (addtome)
						{
							theuser.GetComponent<MyCharacter>().AbilityReady[i] = true;
						}
					}
				}
				
				// Harmony readies every non-empty program slot of the user.
				if (abilityname == "Harmony")
				{
					for (int j = 0; j < 6; j++)
					{
						if (theuser.GetComponent<MyCharacter>().ProgramName[j] != string.Empty)
						{
							theuser.GetComponent<MyCharacter>().ProgramReady[j] = true;
						}
					}
				}
				
				// A normal recharge marks the used slot not ready. A user holding the Unleash
				// effect skips this entirely. Null clears all seven ability slots.
				if (myrechargestate == 0)
				{
					if (!theuser.GetComponent<MyCharacter>().HasIndividualEffect("Unleash"))
					{
						if (abilityname == "Null")
						{
							for (int i = 0; i < 7; i++)
							{theuser.GetComponent<MyCharacter>().AbilityReady[i] = false;}
						}
						else{
							switch (abilityitemprogram)
							{
							case 0:
								theuser.GetComponent<MyCharacter>().AbilityReady[numberins] = false; break; 
							case 1:
								// A Surprise Stash holder keeps the item ready, and the effect is
								// removed from Sprite0 to Sprite3 instead.
								if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Surprise Stash"))
								{
									for (int i = 0; i < 4; i++)
									{
										GameObject.Find("Sprite"+i).GetComponent<MyCharacter>().RemovePersonalEffect("Surprise Stash");
									}
								}
								else
								theMain.satchelready[numberins] = false; break; 
							case 2:
								// Wireless is used up in place of the program slot, except that
								// Boo! still marks its slot not ready.
								if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Wireless"))
								{
									theuser.GetComponent<MyCharacter>().RemovePersonalEffect("Wireless");
									if (abilityname == "Boo!")
									{theuser.GetComponent<MyCharacter>().ProgramReady[numberins] = false;}
								}
								else{theuser.GetComponent<MyCharacter>().ProgramReady[numberins] = false;}
								
								// The joint programs also mark the partner's matching program slot
								// not ready, for example slot 0 of both Sprite0 and Sprite1 for
								// Call Kraken.
								switch (abilityname)
								{
								case "Call Kraken":
									GameObject.Find("Sprite0").GetComponent<MyCharacter>().ProgramReady[0] = false;
									GameObject.Find("Sprite1").GetComponent<MyCharacter>().ProgramReady[0] = false;
									break;
								case "Chicthulhu":
									GameObject.Find("Sprite0").GetComponent<MyCharacter>().ProgramReady[1] = false;
									GameObject.Find("Sprite2").GetComponent<MyCharacter>().ProgramReady[0] = false;
									break;
								case "Manliness":
									GameObject.Find("Sprite0").GetComponent<MyCharacter>().ProgramReady[2] = false;
									GameObject.Find("Sprite3").GetComponent<MyCharacter>().ProgramReady[0] = false;
									break;
								case "Eggnog":
									GameObject.Find("Sprite1").GetComponent<MyCharacter>().ProgramReady[1] = false;
									GameObject.Find("Sprite2").GetComponent<MyCharacter>().ProgramReady[1] = false;
									break;
								case "Present Exchange":
									GameObject.Find("Sprite1").GetComponent<MyCharacter>().ProgramReady[2] = false;
									GameObject.Find("Sprite3").GetComponent<MyCharacter>().ProgramReady[1] = false;
									break;
								case "Uneasy Alliance":
									GameObject.Find("Sprite2").GetComponent<MyCharacter>().ProgramReady[2] = false;
									GameObject.Find("Sprite3").GetComponent<MyCharacter>().ProgramReady[2] = false;
									break;
								}
								break; 
							}
						}
						
						// Combo tries up to three random slots from 0 to 6 and readies the first
						// one that is not ready.
						if (abilityname == "Combo")
						{
							bool done = false;
							int cleansenum=0;
							int stopme=0;
							while (done == false)
							{
								cleansenum = Random.Range(0,7);
								if (theuser.GetComponent<MyCharacter>().AbilityReady[cleansenum] == false)
								{
									theuser.GetComponent<MyCharacter>().AbilityReady[cleansenum] = true;
									done = true;
								}
								else{stopme++;}
								
								if (stopme >= 3)
								{done = true;}
							}
						}
					}
				}
				
				// A recharge state of 1 takes 300 from the user's style.
				if (myrechargestate == 1)
				{
					theuser.GetComponent<MyCharacter>().ModifyStyle(-300);
				}
				
				// The name is restored so the gunmancy record and the style switch below see the
				// name that was used.
				abilityname = originalabilityname;
				
			}
			// Gunmancy stores the name in lastgun and removes Focus from the user.
			if (isgunmancy)
			{
				lastgun = abilityname;
				if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Focus"))
				{
					theuser.GetComponent<MyCharacter>().RemovePersonalEffect("Focus");
				}
			}
			
			// Item uses remove Chemist from the user, and program uses other than LAN Party remove
			// Debug.
			if (abilityitemprogram == 1)
			{
				theuser.GetComponent<MyCharacter>().RemovePersonalEffect("Chemist");
			}

			if (abilityitemprogram == 2 && abilityname != "LAN Party")
			{
				theuser.GetComponent<MyCharacter>().RemovePersonalEffect("Debug");
			}
			
			// enemypower is cleared here, so each enemy use must set it again before calling.
			enemypower = 0;
			
			// A -999 use passes -999 to the user's ModifyStyle. When storyint[17] equals 9, 25 is
			// given back.
			if (mystyleadd == -999)
			{ 
				theuser.GetComponent<MyCharacter>().ModifyStyle(mystyleadd); 
				if (theMain.storyint[17] == 9)
				{theuser.GetComponent<MyCharacter>().ModifyStyle(25);}
			}
			// The joint names also pass -999 to the partner sprite's style, with the same 25
			// return, and call ActivateTrophy(30). Harmony touches only Sprite7, and only to add
			// 25.
			switch (abilityname)
			{
			case "Star Storm": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite9").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite9").GetComponent<MyCharacter>().ModifyStyle(25);}
				break; 
			case "LAN Party": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite5").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite5").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			case "Force Field": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite10").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite10").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			case "Water Cannon": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite4").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite4").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			case "Double Team": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite6").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite6").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			case "Duet": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite1").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite1").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			case "Groovin'": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite3").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite3").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			case "Harmony": theMain.ActivateTrophy(30);
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite7").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			case "Spy and Sleuth": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite2").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite2").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			case "Do or Die": theMain.ActivateTrophy(30);
				GameObject.Find("Sprite8").GetComponent<MyCharacter>().ModifyStyle(-999); 
				if (theMain.storyint[17] == 9)
				{GameObject.Find("Sprite8").GetComponent<MyCharacter>().ModifyStyle(25);}
				break;
			}
		}
		else
		{
			// Preview path: no effect is applied, style changes by zero and viewtemp is reset.
			int total = 0; 
			theuser.GetComponent<MyCharacter>().ModifyStyle(0);
			
			viewtemp = total; 
		}
		
		
		// attackhits takes the hit count from the set-up on both paths.
		theuser.GetComponent<MyCharacter>().attackhits = myhitcount;
		
		
		// The target mode set through SetMyTarget is what the caller gets back.
		target = mytarget;
		return (target);
	}
}
