/*
 * Runs one frame of the battle flow, branching on the string field submode, which each branch
 * reads and rewrites. PreBattle builds the enemy and party tag lists, picks music and starts a
 * fade. ATB picks the next actor by lowest atbtimer and sends it to the menu, the AI, an automatic
 * attack or the ATB2 retry. Wait for Victory and Victory give out XP and step through level-up
 * screens, EndVR returns to the map, and Menu and Select Enemy turn the player's picks into an
 * attack. The blocks are separate ifs in a fixed order, so a submode set by an earlier block is
 * handled by a later block in the same call.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour {

    /// <summary>
    /// Shared fields carry state between frames: currentcharacter and theCurrentCharacter for the
    /// acting party member, delegated for a forced actor, atb2char for a deferred actor, and
    /// whichcharLVUpStats, whichcharLVUpAbility and lvupabilitynames for the level-up pager.
    /// </summary>
    private void UpdateModeNewBattle()
    {
        // PreBattle leaves itself by setting submode to "StartBattle EndFade" below, and no block
        // in this method matches that value.
        if (submode == "PreBattle")
        {
            ActivateDeactivateNonBattle(true); //kind of a hack to make the stepped classes work
            DetermineBattleBackground(); //new battle stage setup
            theBattle.GetComponent<Battle>().Reset(); //moved from ATB because it's needed for new UI
            // Five NPC slots are read. A slot counts as an enemy when its myname is non-empty, but
            // the tag stored is the GameObject name, because later code passes these tags to
            // GameObject.Find. Empty slots get an empty tag so later loops skip them.
            for (int i = 0; i < 5; i++)
            {
                if (theNPC[i].GetComponent<MyCharacter>().myname != string.Empty)
                {
                    theBattle.GetComponent<Battle>().enemytag[i] = theNPC[i].GetComponent<MyCharacter>().name; //moved from ATB because it's needed for new UI
                    theNPC[i].GetComponent<MyCharacter>().StartBattleReset(); //moved from ATB because it's needed for new UI
                }
                else
                {
                    theBattle.GetComponent<Battle>().enemytag[i] = string.Empty;
                }
            }
            // A teamposition other than -1 marks a sprite as in the party. That value is used
            // directly as the partytag index, so it has to be a valid slot.
            for (int i = 0; i < 20; i++)
            {
                if (mysprites[i].GetComponent<CharSprite>().teamposition != -1)
                {
                    // Party tags have the form "Sprite" plus the mysprites index, for example
                    // "Sprite3" for mysprites[3]. The rest of the method compares against these
                    // strings and looks objects up by them.
                    theBattle.GetComponent<Battle>().partytag[mysprites[i].GetComponent<CharSprite>().teamposition] = "Sprite" + i.ToString(); //moved from ATB because it's needed for new UI
                    mysprites[i].GetComponent<MyCharacter>().StartBattleReset(); //moved from ATB because it's needed for new UI
                }
            }
            // The four ally battle sprites are found by name, so each of "AllyBattleSprite0" to
            // "AllyBattleSprite3" must exist in the scene.
            for (int i = 0;i < 4;i++)
            {
                GameObject.Find("AllyBattleSprite" + i.ToString()).GetComponent<AllySprite>().StartIdle();
            }
            ResetBattlePortraitPosition();
            theBattlePosition.isvr = false;
            ResetSatchel(); //moved from ATB because it's always needed
            // Pointers and unites are reset after the tag lists are filled, so both calls see this
            // battle's party and enemies.
            ResetBattlePointers();
            SetUnites();
            // The time bar names are set up only after enemytag and partytag are filled above.
            theTimeBar.GetComponent<NewTimeBar>().SetUpNames();
            theTimeBar.GetComponent<NewTimeBar>().SetVisible();
            theTimeBar.GetComponent<NewTimeBar>().MakeVisible();
            bool newpartyselect = true; //true means new party select (cutscene), false means no party select
            if (newpartyselect) //start some / most of party select
            {
                theBattle.GetComponent<Battle>().RecordStartStats();
                theBattle.GetComponent<Battle>().SetUpTextAndAilments();
                theBattle.GetComponent<Battle>().DetermineXP();
                theBattle.GetComponent<Battle>().DetermineMoney();
                theBattle.GetComponent<Battle>().RecordStartStats(); //determine levels, needed for LVUp stuff maybe
                // Setting submode in the same step as the fade keeps PreBattle from running again
                // while the fade plays.
                GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadeout = true; //fade to next submode
                submode = "StartBattle EndFade";
                string thesong = string.Empty;
                string possiblesong = string.Empty;
                // The first enemy tag whose sprite has a non-empty song wins. After that
                // possiblesong is non-empty and the rest of the loop does nothing. For example,
                // with tags "", "A", "B", where A's song is empty and B's is "X", the loop picks
                // "X".
                for (int i = 0; i < 20; i++)
                {
                    if (possiblesong == string.Empty)
                    {
                        thesong = theBattle.GetComponent<Battle>().enemytag[i];
                        if (thesong != string.Empty)
                        {
                            possiblesong = GameObject.Find(thesong).GetComponent<CharSprite>().song;
                        }
                    }
                }

                if (possiblesong != string.Empty)
                {
                    // If the enemy's song matches the current map or event song, it is only stored
                    // in battlesong and PlayBattleSong is not called.
                    if (possiblesong == GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().mapsong || possiblesong == GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().eventsong)
                    {
                        GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().battlesong = possiblesong;
                    }
                    else
                    { 
                        GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayBattleSong(possiblesong);
                    }
                }
                else
                {
                    // No enemy supplied a song, so the overload with no argument is used.
                    GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayBattleSong();
                }
            }
        }
        waitforincoming = false;
        // While CheckForIncoming returns true, the ATB block below is skipped. No new actor is
        // chosen until the pending effects clear.
        waitforincoming = theBattle.GetComponent<Battle>().CheckForIncoming(); //needed for certain effect types so that powerup can occur after incoming damage
        // The MyCharacter lookup runs only when the name changes, so GameObject.Find is called
        // once per change. The Hyper check in ATB and the Menu block use the cached
        // theCurrentCharacter.
        if (currentcharacter != string.Empty && lastcurrentcharacter != currentcharacter)
        {
            theCurrentCharacter = GameObject.Find(currentcharacter).GetComponent<MyCharacter>();
            lastcurrentcharacter = currentcharacter;
        }
        //ATB
        theEncounterMeter.MakeInvisible(); //needed for new UI because this is in ATB
        // ATB does nothing while waitforincoming is true. submode stays "ATB" and the choice is
        // retried on a later frame.
        if (submode == "ATB" && !waitforincoming)
        {
            if (theBattle.GetComponent<Battle>().DidEnemyDie())
            {
                string whichenemy = string.Empty;
                int whichenemytag = -1;
                whichenemy = theBattle.GetComponent<Battle>().currentchar;
                if (whichenemy != string.Empty && whichenemy != null)
                {
                    // Turns a currentchar of the form "Sprite" plus a number into that number by
                    // testing 0 to 19.
                    for (int i = 0; i < 20; i++)
                    {
                        if (whichenemy == "Sprite" + i.ToString())
                        {
                            whichenemytag = i;
                        }
                    }
                }
            }
            theMenu100.autocontroltype =string.Empty;
            theTimeBar.GetComponent<NewTimeBar>().SlideVisible();
            // lowestnumber starts far above any expected atbtimer, so the first living combatant
            // always sets it. The comparison is strict and enemies are scanned before the party,
            // so an enemy wins a tie. For example, enemy timers 30 and 12 with party timers 12 and
            // 20 pick the enemy at 12.
            int lowestnumber = 10000000;
            string whichname = string.Empty;
            int newnumber = 0;
            bool allpartydead = true;
            bool allenemydead = true;
            string suicidestring = string.Empty;
            // The previous actor's turn display ends on every portrait before the next actor is
            // chosen.
            for (int i = 0; i < 4; i++)
            {
                if (existsbattleportrait[i])
                {
                    theBattlePortrait[i].GetComponent<NewBattlePortrait>().EndTurn();
                }
            }
            if (currentcharacter != string.Empty)
            {
                // This block runs only when currentcharacter is one of the four party tags, so an
                // enemy turn, which clears currentcharacter, never takes this path.
                for (int i = 0; i < 4; i++)
                {
                    if (currentcharacter == theBattle.GetComponent<Battle>().partytag[i])
                    {
                        // A full Hyper gauge is emptied unless the "Preserve Hyper" effect is
                        // present. The new HyperTotal is random when HyperInterval is -1 or the
                        // "Random Hyper" passive is found. Random.Range with int bounds 1 and 4
                        // excludes the top bound, so it yields 1, 2 or 3.
                        if (theCurrentCharacter.HyperCurrent == theCurrentCharacter.HyperTotal && !theCurrentCharacter.HasIndividualEffect("Preserve Hyper")) //needed for New UI
                        {
                            theCurrentCharacter.HyperCurrent = 0;
                            if (theCurrentCharacter.HyperInterval == -1 || theCurrentCharacter.CheckForEquipPassive("Random Hyper") != -1)
                            {
                                theCurrentCharacter.HyperTotal = Random.Range(1, 4);
                            }
                            else
                            {
                                theCurrentCharacter.HyperTotal = theCurrentCharacter.HyperInterval;
                            }
                            theCurrentCharacter.UpdateHyperVisuals();
                            // Only the portrait in the matching slot is refreshed, and only if
                            // that slot has a portrait.
                            if (existsbattleportrait[i])
                            {
                                theBattlePortrait[i].GetComponent<NewBattlePortrait>().UpdateVisibleHyper();
                            }
                        }
                        // A negative HP marks the character for the zero-out step below through
                        // suicidestring. For "Sub-Zero", continue leaves suicidestring untouched,
                        // so the negative HP stays as it is.
                        if (theCurrentCharacter.HP < 0) //sub-zero, set them to zero later
                        {
                            if (theCurrentCharacter.attackname == "Sub-Zero")
                            {
                                continue;
                            }
                            suicidestring = currentcharacter;
                        }
                    }
                }
            }
            // Ten enemy slots are scanned. Any HP other than 0 counts as alive, including a
            // negative value. currentchar is rewritten at each new lowest, so it ends on the
            // winner.
            for (int i = 0; i < 10; i++)
            {
                if (existsEnemyTag[i] && theEnemyTag[i].GetComponent<MyCharacter>().HP != 0)
                {
                    allenemydead = false;
                    newnumber = theEnemyTag[i].GetComponent<MyCharacter>().atbtimer;
                    if (newnumber < lowestnumber)
                    {
                        lowestnumber = newnumber;
                        whichname = theBattle.GetComponent<Battle>().enemytag[i];
                        theBattle.GetComponent<Battle>().currentchar = whichname;
                    }
                }
            }

            // The zero-out only happens while some enemy is alive. When all enemies are down,
            // suicidestring is cleared so the victory path below can run.
            if (!allenemydead)
            {
                if (suicidestring != string.Empty)
                {
                    // If the marked character is not readytoact yet, suicidestring stays set. The
                    // whole party scan and turn dispatch are then skipped this frame and retried
                    // on a later frame.
                    if (GameObject.Find(suicidestring).GetComponent<IncomingEffects>().readytoact)
                    {
                        // Order here: HP, Energy and Hyper are zeroed first, then the visuals are
                        // refreshed, effects are cleared, and OnDeathEffect runs last, after the
                        // character is already at 0 HP.
                        GameObject.Find(suicidestring).GetComponent<MyCharacter>().HP = 0;
                        GameObject.Find(suicidestring).GetComponent<MyCharacter>().Energy = 0;
                        GameObject.Find(suicidestring).GetComponent<MyCharacter>().HyperCurrent = 0;
                        GameObject.Find(suicidestring).GetComponent<MyCharacter>().UpdateHyperVisuals();
                        GameObject.Find(suicidestring).GetComponent<MyCharacter>().UpdateBattlePortraitForHealth();
                        GameObject.Find(suicidestring).GetComponent<MyCharacter>().ClearAllPersonalEffect();
                        GameObject.Find(suicidestring).GetComponent<MyCharacter>().OnDeathEffect();
                        suicidestring = string.Empty;
                    }
                }
            }
            else
            {
                suicidestring = string.Empty;
            }

            if (suicidestring == string.Empty) //not committing suicide
            {
                // The party scan carries on from the enemy scan's lowestnumber, so the winner is
                // the lowest timer across both sides.
                for (int i = 0; i < 4; i++)
                {
                    if (existsPartyTag[i] && thePartyTag[i].GetComponent<MyCharacter>().HP != 0)
                    {
                        allpartydead = false;
                        newnumber = thePartyTag[i].GetComponent<MyCharacter>().atbtimer;
                        if (newnumber < lowestnumber)
                        {
                            lowestnumber = newnumber;
                            whichname = theBattle.GetComponent<Battle>().partytag[i];
                            theBattle.GetComponent<Battle>().currentchar = whichname;
                        }
                    }
                }
                // If both sides are down at once, this test fails and the allenemydead branch
                // wins, so the fight counts as a victory.
                if (allpartydead && !allenemydead)
                {
                    defeattimer = 45.0f;
                    submode = "Retry Menu";
                    StartRetryMenu();
                    GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayDefeat();
                }
                else if (allenemydead)
                {
                    // Money is added only once, because submode leaves "ATB" here and this block
                    // is not entered again.
                    submode = "Wait for Victory";
                    victorydelay = 0.5f;
                    money += theBattle.GetComponent<Battle>().money;
                }
                else
                {
                    // A non-empty delegated overrides the timer winner. Slots that match neither
                    // whichname nor delegated call ProcessTurnTick only when delegated is empty,
                    // so no other timers are ticked during a delegated turn.
                    if (delegated != string.Empty)
                    {
                        whichname = delegated;
                        theBattle.GetComponent<Battle>().currentchar = whichname;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (existsPartyTag[i])
                        {
                            if (whichname == theBattle.GetComponent<Battle>().partytag[i] || delegated == theBattle.GetComponent<Battle>().partytag[i])
                            {
                                // Stun or Grabbed uses up the turn. Poison is applied, only Stun
                                // is cleared, a negative HP is raised to 0, and NextATB moves the
                                // character on.
                                if (thePartyTag[i].GetComponent<MyCharacter>().Stun || thePartyTag[i].GetComponent<MyCharacter>().Grabbed)
                                {
                                    thePartyTag[i].GetComponent<MyCharacter>().TakePoisonDamagePlayer();
                                    submode = "ATB";
                                    thePartyTag[i].GetComponent<MyCharacter>().Stun = false;
                                    thePartyTag[i].GetComponent<MyCharacter>().UpdateAilmentVisual();
                                    if (thePartyTag[i].GetComponent<MyCharacter>().HP < 0)
                                    {
                                        thePartyTag[i].GetComponent<MyCharacter>().HP = 0;
                                    }
                                    thePartyTag[i].GetComponent<MyCharacter>().NextATB();
                                }
                                else
                                {
                                    // Poison damage is checked before the turn starts. If
                                    // TakePoisonDamagePlayer returns true, the turn is used up and
                                    // submode stays "ATB".
                                    CheckForDeadUnite();
                                    if (thePartyTag[i].GetComponent<MyCharacter>().TakePoisonDamagePlayer())
                                    {
                                        submode = "ATB";
                                    }
                                    else if (thePartyTag[i].GetComponent<IncomingEffects>().readytoact)
                                    {
                                        thePartyTag[i].GetComponent<MyCharacter>().StartPlayerTurn();
                                        // A berserk target already at 0 HP is dropped first, so
                                        // the automatic attack below only goes at a living target.
                                        if (thePartyTag[i].GetComponent<MyCharacter>().berserktarget != null)
                                        {
                                            if (thePartyTag[i].GetComponent<MyCharacter>().berserktarget.GetComponent<MyCharacter>().HP == 0)
                                            {
                                                thePartyTag[i].GetComponent<MyCharacter>().berserktarget = null;
                                            }
                                        }
                                        // With a berserk target set, the menu is skipped and a
                                        // "Relentless" attack is made at the target's GameObject
                                        // name, with abilityitemprogram set to 0.
                                        if (thePartyTag[i].GetComponent<MyCharacter>().berserktarget != null)
                                        {
                                            currentcharacter = whichname;
                                            GameObject.Find("MyAbilities").GetComponent<AbilityData>().abilityitemprogram = 0;
                                            GameObject.Find(currentcharacter).GetComponent<MyCharacter>().attackname = "Relentless";
                                            GameObject.Find(currentcharacter).GetComponent<MyCharacter>().PlayerAttackTarget(thePartyTag[i].GetComponent<MyCharacter>().berserktarget.name);
                                            submode = "Wait";
                                            // When delegated is exactly "Sprite8", the delegation
                                            // is cleared in place of calling NextATB for the
                                            // attacker.
                                            if (delegated == "Sprite8")
                                            {
                                                delegated = string.Empty;
                                            }
                                            else
                                            {
                                                GameObject.Find(currentcharacter).GetComponent<MyCharacter>().NextATB();
                                            }
                                        }
                                        else
                                        {
                                            // Opens the command menu on the first tab and resets
                                            // the cursor. Because the Menu block comes later in
                                            // this method, it runs in this same frame and
                                            // highlights the portrait.
                                            submode = "Menu";
                                            theBattleMenu.GetComponent<BattleMenu>().SwitchTab(0);
                                            theBattleMenu.GetComponent<BattleMenu>().MakeVisible();
                                            ismenuactive = true;
                                            GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().Reset();
                                            currentcharacter = whichname;
                                            // whichturn is counted here, on the path that opens
                                            // the menu from ATB.
                                            GameObject.Find(currentcharacter).GetComponent<MyCharacter>().whichturn++;
                                            if (existsbattleportrait[i])
                                            {
                                                theBattlePortrait[i].GetComponent<NewBattlePortrait>().CurrentTurn();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The chosen actor is not readytoact yet, so its name is
                                        // kept in atb2char and the ATB2 block retries it each
                                        // frame.
                                        atb2char = whichname;
                                        submode = "ATB2";
                                    }
                                }
                            }
                            else if (delegated == string.Empty)
                            {
                                // Every slot that is not acting gets the winner's timer value
                                // passed to ProcessTurnTick.
                                thePartyTag[i].GetComponent<MyCharacter>().ProcessTurnTick(lowestnumber);
                            }
                        }
                    }
                    // Enemies are dispatched the same way as the party. Only slots that exist and
                    // match the winner or the delegated tag act, and the others are ticked.
                    for (int i = 0; i < 10; i++)
                    {
                        if (existsEnemyTag[i])
                        {
                            if (whichname == theBattle.GetComponent<Battle>().enemytag[i] || delegated == theBattle.GetComponent<Battle>().enemytag[i])
                            {
                                if (theEnemyTag[i].GetComponent<MyCharacter>().Stun)
                                {
                                    // Poison is lethal when it is at least the current HP. When
                                    // the enemy is Insane, it is lethal when it is at least the HP
                                    // after scaling by 1.1. For example, HP 100 and Poison 92 is
                                    // not lethal normally, but with Insane 92 × 1.1 = 101.2 ≥ 100,
                                    // so it is.
                                    if (theEnemyTag[i].GetComponent<MyCharacter>().Poison >= theEnemyTag[i].GetComponent<MyCharacter>().HP || ((theEnemyTag[i].GetComponent<MyCharacter>().Insane) && theEnemyTag[i].GetComponent<MyCharacter>().Poison * 1.1f >= theEnemyTag[i].GetComponent<MyCharacter>().HP))
                                    {
                                        //kill character
                                        theEnemyTag[i].GetComponent<IncomingEffects>().AddDamage(theEnemyTag[i].GetComponent<MyCharacter>().Poison);
                                        // Lethal poison is queued through IncomingEffects and the
                                        // death animation starts. submode stays "ATB", so
                                        // CheckForIncoming holds the next choice until the damage
                                        // resolves.
                                        theEnemyTag[i].GetComponent<IncomingEffects>().Activate();
                                        theEnemyTag[i].GetComponentInChildren<SpriteVisual>().StartDying();
                                    }
                                    else
                                    {
                                        // A stunned enemy that survives its poison loses only the
                                        // turn. Poison is applied if it is non-zero, Stun is
                                        // cleared, and NextATB moves it on.
                                        if (theEnemyTag[i].GetComponent<MyCharacter>().Poison != 0)
                                        {
                                            theEnemyTag[i].GetComponent<IncomingEffects>().AddDamage(theEnemyTag[i].GetComponent<MyCharacter>().Poison);
                                            theEnemyTag[i].GetComponent<IncomingEffects>().Activate();
                                        }
                                        submode = "ATB";
                                        theEnemyTag[i].GetComponent<MyCharacter>().Stun = false;
                                        theEnemyTag[i].GetComponent<MyCharacter>().UpdateAilmentVisual();
                                        theEnemyTag[i].GetComponent<MyCharacter>().NextATB();
                                    }
                                }
                                else if (theEnemyTag[i].GetComponent<MyCharacter>().Poison >= theEnemyTag[i].GetComponent<MyCharacter>().HP || ((theEnemyTag[i].GetComponent<MyCharacter>().Insane) && theEnemyTag[i].GetComponent<MyCharacter>().Poison * 1.1f >= theEnemyTag[i].GetComponent<MyCharacter>().HP))
                                {
                                    theEnemyTag[i].GetComponent<IncomingEffects>().AddDamage(theEnemyTag[i].GetComponent<MyCharacter>().Poison);
                                    theEnemyTag[i].GetComponent<IncomingEffects>().Activate();
                                    theEnemyTag[i].GetComponentInChildren<SpriteVisual>().StartDying();
                                }
                                else if (theEnemyTag[i].GetComponent<IncomingEffects>().readytoact)
                                {
                                    // currentcharacter is cleared for AI turns, so the party Hyper
                                    // and HP check at the top of ATB does not run on the next
                                    // pass.
                                    currentcharacter = string.Empty;
                                    submode = "AI";
                                    theEnemyTag[i].GetComponent<MyCharacter>().StartAITurn();
                                }
                                else
                                {
                                    atb2char = whichname;
                                    submode = "ATB2";
                                }
                            }
                            else if (delegated == string.Empty)
                            {
                                theEnemyTag[i].GetComponent<MyCharacter>().ProcessTurnTick(lowestnumber);
                            }
                        }
                    }
                }
            }
        }
        // ATB2 retries the deferred actor atb2char each frame. It leaves ATB2 only when the actor
        // is stunned or grabbed, which sends it back to ATB, or when a party actor becomes ready,
        // which opens the menu.
        if (submode == "ATB2")
        {
            string whichname = atb2char;
            for (int i = 0; i < 4; i++)
            {
                if (theBattle.GetComponent<Battle>().partytag[i] != string.Empty)
                {
                    if (whichname == theBattle.GetComponent<Battle>().partytag[i])
                    {
                        // For a party actor, Stun or Grabbed clears Stun, raises a negative HP to
                        // 0 and calls NextATB. No poison is applied on this path.
                        if (GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().Stun || GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().Grabbed)
                        {
                            submode = "ATB";
                            GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().Stun = false;
                            GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().UpdateAilmentVisual();
                            if (GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().HP < 0)
                            {
                                GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().HP = 0;
                            }
                            GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().NextATB();
                        }
                        else if (GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<IncomingEffects>().readytoact)
                        {
                            GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().StartPlayerTurn();
                            submode = "Menu";
                            theBattleMenu.GetComponent<BattleMenu>().SwitchTab(0);
                            theBattleMenu.GetComponent<BattleMenu>().MakeVisible();
                            ismenuactive = true;
                            GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().Reset();
                            currentcharacter = whichname;
                            if (existsbattleportrait[i])
                            {
                                theBattlePortrait[i].GetComponent<NewBattlePortrait>().CurrentTurn();
                            }
                        }
                    }
                }
            }
            // Enemy tags are checked by name. When a ready enemy gets StartAITurn here, this block
            // does not change submode.
            for (int j = 0; j < 20; j++)
            {
                if (theBattle.GetComponent<Battle>().enemytag[j] != string.Empty)
                {
                    if (whichname == theBattle.GetComponent<Battle>().enemytag[j])
                    {
                        bool overseeralldead = true;
                        // For an enemy whose myname is "Overseer", the turn is held while any of
                        // the first ten enemy tags has HP 0 and is not disabled. overseeralldead
                        // is true only when no enemy meets that test.
                        if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().myname == "Overseer")
                        {
                            for (int k = 0; k < 10;k++)
                            {
                                if (theBattle.GetComponent<Battle>().enemytag[k] != string.Empty)
                                {
                                    if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[k]).GetComponent<MyCharacter>().HP == 0 && !GameObject.Find(theBattle.GetComponent<Battle>().enemytag[k]).GetComponent<CharSprite>().disabled)
                                    {
                                        overseeralldead = false;
                                    }
                                }
                            }
                            if (overseeralldead)
                            {
                                if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().Stun)
                                {
                                    submode = "ATB";
                                    GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().Stun = false;
                                    GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().UpdateAilmentVisual();
                                    GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().NextATB();
                                }
                                else if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<IncomingEffects>().readytoact)
                                {
                                    currentcharacter = string.Empty;
                                    GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().StartAITurn();
                                }
                            }
                        }
                        else
                        {
                            if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().Stun)
                            {
                                submode = "ATB";
                                GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().Stun = false;
                                GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().UpdateAilmentVisual();
                                GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().NextATB();
                            }
                            else if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<IncomingEffects>().readytoact)
                            {
                                currentcharacter = string.Empty;
                                GameObject.Find(theBattle.GetComponent<Battle>().enemytag[j]).GetComponent<MyCharacter>().StartAITurn();
                            }
                        }
                    }
                }
            }
        }
        // A story event started from Victory has finished when currentevent returns to -1, and
        // control goes back to Victory.
        if (submode == "Story" && theStoryEvents.currentevent == -1)
        {
            submode = "Victory";
        }
        if (submode == "Wait for Victory")
        {
            // Enemies whose sprite x position is -1000 are skipped. Each other enemy tag must have
            // candie set before the win steps below run.
            bool alldowned = true;
            for (int i = 0; i < 20; i++)
            {
                if (theBattle.GetComponent<Battle>().enemytag[i] != string.Empty)
                {
                    if (GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).transform.position.x != -1000)
                    {
                        if (!GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]).GetComponent<MyCharacter>().candie)
                        {
                            alldowned = false;
                        }
                    }
                }
            }
            if (alldowned)
            {
                // While all enemies are down, these steps repeat every frame until victorydelay
                // runs out, and they write the same values each time.
                winbattle[theBattle.GetComponent<Battle>().whichbattle] = true;
                // lastgate is set only when theGateData.y1 holds a non-zero entry for this
                // battle's offset.
                if (theGateData.y1[700 + theBattle.GetComponent<Battle>().whichbattle] != 0)
                {
                    lastgate = 1000 + theBattle.GetComponent<Battle>().whichbattle;
                }
                for (int i = 0; i < 4; i++)
                {
                    string party = theBattle.GetComponent<Battle>().partytag[i];
                    if (party != string.Empty)
                    {
                        GameObject.Find(party).GetComponent<MyCharacter>().HyperCurrent = 0;
                        GameObject.Find(party).GetComponent<MyCharacter>().UpdateHyperVisuals();
                        GameObject.Find(party).GetComponent<MyCharacter>().Cure();
                    }
                }
                // victorydelay is set to 0.5 in ATB and only counts down while alldowned is true,
                // so the results wait at least that long after the last enemy is down.
                victorydelay -= Time.deltaTime;
                if (victorydelay <= 0.0f)
                {
                    submode = "Victory";
                    // Each of mysprites 0 to 3 gets the full totalxp, which is the battle XP plus
                    // the encounter meter bonus. The XP is not split between them.
                    int totalxp = theBattle.GetComponent<Battle>().xp + theEncounterMeter.bonusxp;
                    whichcharLVUpStats = -1;
                    whichcharLVUpAbility = -1;
                    theTimeBar.GetComponent<NewTimeBar>().MakeInvisible(); //needed for new UI
                    //XP
                    for (int i = 0; i < 4; i++)
                    {
                        // StartXP runs before XP is applied and StartXPNew runs after it. Moving
                        // the level loop between them would change what each call sees.
                        if (existsbattleportrait[i])
                        {
                            theBattlePortrait[i].GetComponent<NewBattlePortrait>().StartXP();
                            theBattlePortrait[i].GetComponent<NewBattlePortrait>().MakeVisibleLVText();
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        int tempxp = totalxp;
                        bool done = false;
                        // XP is spent level by level. For example, with xp 40, NextXP 100 and
                        // tempxp 150, the check is 100 ≤ 190, so tempxp becomes 90, LV goes up by
                        // 1 and xp is 0. If the new NextXP is 120, then 120 > 90, so xp becomes 90
                        // and the loop ends.
                        while (!done)
                        {
                            // At LV 99 the remaining XP is dropped and the loop ends. A tempxp of
                            // 0 at the start still runs one pass, which adds 0 to xp.
                            if (mysprites[i].GetComponent<MyCharacter>().LV < 99)
                            {


                                if (GameObject.Find("Sprite" + i.ToString()).GetComponent<MyCharacter>().NextXP <= tempxp + GameObject.Find("Sprite" + i.ToString()).GetComponent<MyCharacter>().xp)
                                {
                                    // NextXP is read through GameObject.Find by name, while LV and
                                    // xp are written through mysprites[i]. This assumes
                                    // mysprites[i] is the object named "Sprite" plus i.
                                    tempxp -= (GameObject.Find("Sprite" + i.ToString()).GetComponent<MyCharacter>().NextXP - GameObject.Find("Sprite" + i.ToString()).GetComponent<MyCharacter>().xp);
                                    mysprites[i].GetComponent<MyCharacter>().LV++;
                                    mysprites[i].GetComponent<MyCharacter>().xp = 0;
                                    mysprites[i].GetComponent<MyCharacter>().DetermineNextXP();
                                    mysprites[i].GetComponent<MyCharacter>().SetLV(mysprites[i].GetComponent<MyCharacter>().LV);
                                }
                                else
                                {
                                    mysprites[i].GetComponent<MyCharacter>().xp += tempxp;
                                    tempxp = 0;
                                }
                            }
                            else
                            {
                                tempxp = 0;
                                done = true;
                            }
                            if (tempxp == 0)
                            {
                                done = true;
                            }
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        if (existsbattleportrait[i])
                        {
                            theBattlePortrait[i].GetComponent<NewBattlePortrait>().StartXPNew();
                        }
                    }
                    // Each party member with teamposition 0 to 3 gets GainHP(99999), which acts as
                    // a full heal for HP values below that amount.
                    for (int i = 0; i < 20; i++)
                    {
                        if (mysprites[i].GetComponent<CharSprite>().teamposition >= 0 && mysprites[i].GetComponent<CharSprite>().teamposition <= 3)
                        {
                            mysprites[i].GetComponent<MyCharacter>().GainHP(99999);
                        }
                    }
                    GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayVictory();
                    theBattleMenu.GetComponent<BattleMenu>().MakeInvisible();
                    // The money shown here was already added to the total when the win was
                    // detected in ATB.
                    thePostBattle.GetComponent<PostBattleUI>().SetRewards(totalxp, theBattle.GetComponent<Battle>().money, theBattle.GetComponent<Battle>().itemstring);
                    thePostBattle.GetComponent<PostBattleUI>().MakeVisible();
                    for (int i = 0; i < 4; i++)
                    {
                        if (existsbattleportrait[i])
                        {
                            theBattlePortrait[i].GetComponent<NewBattlePortrait>().XPPortrait();
                        }
                    }
                }
            }
        }
        if (submode == "Victory")
        {
            // Victory waits until every party sprite reaches winstep 3. While that has not
            // happened, Confirm presses page through the level-up screens.
            bool alianceswon = true;
            bool fadeatdone = false;
            for (int i = 0; i < 20; i++)
            {
                if (mysprites[i].GetComponent<CharSprite>().teamposition >= 0 && mysprites[i].GetComponent<CharSprite>().teamposition <= 3)
                {
                    if (mysprites[i].GetComponent<CharSprite>().winstep != 3)
                    {
                        alianceswon = false;
                    }
                }
            }
            //added 12/13/19 to fix expression bug
            for (int i = 0; i < 79; i++)
            {
                if (theNPC[i].GetComponent<CharSprite>().NPCHasCharacter)
                {
                    theNPC[i].GetComponent<MyCharacter>().attackname = string.Empty;
                }
            }
            // If mysprites[11] is in team position 0, the winstep wait is skipped.
            if (mysprites[11].GetComponent<CharSprite>().teamposition == 0)
            {
                alianceswon = true;
            }
            if (alianceswon)
            {
                // A running story event takes over here: the battle ends and submode becomes
                // "Story". The check near the top of this method returns to Victory once
                // currentevent is -1.
                if (theStoryEvents.currentevent != -1)
                {
                    GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().EndBattle();
                    theBattle.GetComponent<Battle>().EndBattle();
                    GetComponent<StoryCheck>().Finish();
                    theStoryEvents.Next();
                    submode = "Story";
                }
                else
                {
                    submode = "EndBattle StartFade";
                    GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadein = true;
                }
            }
            else
            {
                // The pager uses two counters. whichcharLVUpStats is -1 while the results box is
                // still showing, 0 to 3 for the party slot shown, and 4 once all slots are done.
                // whichcharLVUpAbility indexes lvupabilitynames, or is -1 when no ability is
                // showing.
                if (Input.GetButtonDown("Confirm"))
                {
                    hasabilities = false;
                    // The first Confirm hides the results and spoils boxes. It also resets
                    // rightshadowonscreen, so the level-up shadow can fade in once below.
                    if (whichcharLVUpStats == -1)
                    {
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
                    // Each press moves to the next learned ability. Reaching an empty entry ends
                    // the list. For example, with "A", "B", "" and index 0 showing, one press
                    // shows "B" and the next press sets -1 and moves the stats page on.
                    if (whichcharLVUpAbility != -1)
                    {
                        whichcharLVUpAbility++;
                        if (lvupabilitynames[whichcharLVUpAbility] == string.Empty)
                        {
                            whichcharLVUpAbility = -1;
                        }
                        else
                        {
                            hasabilities = true;
                        }
                    }
                    // While an ability from the list is still showing, the stats page stays on the
                    // current character and only the ability box below changes.
                    if (whichcharLVUpAbility != -1)
                    {
                    }
                    else if (whichcharLVUpStats != 4)
                    {

                        bool done = false;
                        string checkingchar = string.Empty;
                        // Moves to the next party slot whose level changed since startLV was
                        // recorded. Empty slots and slots with no level gain are skipped, and
                        // reaching 4 ends the search.
                        while (!done)
                        {
                            whichcharLVUpStats++;
                            if (whichcharLVUpStats != 4)
                            {
                                checkingchar = theBattle.GetComponent<Battle>().partytag[whichcharLVUpStats];
                                if (checkingchar != string.Empty && theBattle.GetComponent<Battle>().startLV[whichcharLVUpStats] != GameObject.Find(checkingchar).GetComponent<MyCharacter>().LV)
                                {
                                    if (!rightshadowonscreen)
                                    {
                                        rightshadowonscreen = true;
                                        theLVUpShadow[1].GetComponent<FadeScreen>().FeadeIn();
                                    }
                                    // Each DisplayData value is told which slot to show. The Start
                                    // and New fields show that slot's stats before and after the
                                    // level-up.
                                    GameObject.Find("StartLVValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("StartMaxHPValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("NewLVValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("NewMaxHPValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("StartLVText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
                                    GameObject.Find("StartMaxHPText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
                                    GameObject.Find("StartPowerText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
                                    GameObject.Find("StartHealingText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
                                    GameObject.Find("StartSpeedText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
                                    GameObject.Find("StartAilmentText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
                                    GameObject.Find("StartPowerValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("StartHealingValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("StartSpeedValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("StartAilmentValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("NewPowerValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("NewHealingValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("NewSpeedValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("NewAilmentValue").GetComponent<DisplayData>().UpdateValue(whichcharLVUpStats, true);
                                    GameObject.Find("LVUpTextTheSprite").GetComponent<Visible>().MakeVisible();
                                    GameObject.Find("LVUpArrow").GetComponent<Visible>().MakeVisible();
                                    GameObject.Find("LVUpPortrait").GetComponent<BasicAnimation>().StartAnimation(GameObject.Find(checkingchar).GetComponent<MyCharacter>().myname + " LV-Up Right");
                                    GameObject.Find("LVUpPortrait").GetComponent<Visible>().MakeVisible();
                                    done = true;
                                    // The levelled character's portrait is shown in level-up style
                                    // and every other occupied slot is grayed.
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (whichcharLVUpStats == i)
                                        {
                                            if (existsbattleportrait[i])
                                            {
                                                theBattlePortrait[i].GetComponent<NewBattlePortrait>().LVUpPortrait();
                                            }
                                        }
                                        else if (theBattle.GetComponent<Battle>().partytag[i] != string.Empty)
                                        {
                                            if (existsbattleportrait[i])
                                            {
                                                theBattlePortrait[i].GetComponent<NewBattlePortrait>().GrayPortrait();
                                            }
                                        }
                                    }
                                    // All 200 name slots are cleared so no entries are left from
                                    // the previous character. The empty entry after the last name
                                    // is what ends the list when paging.
                                    for (int j = 0; j < 200; j++)
                                    {
                                        lvupabilitynames[j] = string.Empty;
                                    }
                                    int startabilitiesrow = theBattle.GetComponent<Battle>().startLV[whichcharLVUpStats];
                                    int endablilitiesrow = GameObject.Find(checkingchar).GetComponent<MyCharacter>().LV;
                                    int abilitiesrowiterator = 0;
                                    int whocharrowiterator = GameObject.Find("LVDB").GetComponent<NewLVData>().FindCharacter(GameObject.Find(checkingchar).GetComponent<MyCharacter>().myname);
                                    // Rows are read for levels startLV+1 through the current LV,
                                    // with two columns each, skipping empty cells. For example,
                                    // going from LV 5 to LV 7 reads rows 6 and 7, giving up to
                                    // four names.
                                    for (int i = startabilitiesrow + 1; i < endablilitiesrow + 1; i++)
                                    {
                                        for (int j = 0; j < 2; j++)
                                        {
                                            if (GameObject.Find("LVDB").GetComponent<NewLVData>().Upgrade[whocharrowiterator, i, j] != string.Empty)
                                            {
                                                lvupabilitynames[abilitiesrowiterator] = GameObject.Find("LVDB").GetComponent<NewLVData>().Upgrade[whocharrowiterator, i, j];
                                                abilitiesrowiterator++;
                                                hasabilities = true;
                                            }
                                        }
                                    }
                                    if (hasabilities)
                                    {
                                        whichcharLVUpAbility = 0;
                                    }
                                    else
                                    {
                                        whichcharLVUpAbility = -1;
                                    }
                                }
                            }
                            if (whichcharLVUpStats == 4)
                            {
                                done = true;
                            }
                        }
                    }
                    // hasabilities is reset at each Confirm press and set again only when a list
                    // entry is still showing or a new list was built. This chooses between the
                    // ability bar and "No new abilities learned."
                    if (whichcharLVUpStats == 4)
                    {
                        fadeatdone = true;
                    }
                    else if (hasabilities)
                    {
                        GameObject.Find("LVAbilityBox").GetComponent<BasicAnimation>().StartAnimation("New Ability Bar");
                        // Each text field does its own FindAbility lookup on the same name, so the
                        // name must be found in theAbilities for all four lookups.
                        GameObject.Find("LVNewAbilityType").GetComponent<DisplayData>().SetText(theAbilities.upgradetype[theAbilities.FindAbility(lvupabilitynames[whichcharLVUpAbility])] + ":");
                        GameObject.Find("LVNewAbilityName").GetComponent<DisplayData>().SetText(theAbilities.nickname[theAbilities.FindAbility(lvupabilitynames[whichcharLVUpAbility])]);
                        GameObject.Find("LVNewAbilityDescription").GetComponent<DisplayData>().SetText(theAbilities.longdescription[theAbilities.FindAbility(lvupabilitynames[whichcharLVUpAbility])]);
                        GameObject.Find("LVAbilityIcon").GetComponent<BasicAnimation>().StartAnimation(theAbilities.iconname[theAbilities.FindAbility(lvupabilitynames[whichcharLVUpAbility])]);
                        thePostBattle.GetComponent<PostBattleUI>().MakeVisibleAbilityBox(true);
                    }
                    else
                    {
                        GameObject.Find("LVAbilityBox").GetComponent<BasicAnimation>().StartAnimation("No Ability Bar");
                        GameObject.Find("LVNewAbilityType").GetComponent<DisplayData>().SetText(string.Empty);
                        GameObject.Find("LVNewAbilityName").GetComponent<DisplayData>().SetText(string.Empty);
                        GameObject.Find("LVNewAbilityDescription").GetComponent<DisplayData>().SetText("No new abilities learned.");
                        thePostBattle.GetComponent<PostBattleUI>().MakeVisibleAbilityBox(false);
                    }
                }
                if (fadeatdone)
                {
                    submode = "EndBattle StartFade";
                    GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadein = true;
                }
            }
        }
        // EndVR waits for the fade color's alpha to reach exactly 1.0 before moving anything.
        if (submode == "EndVR" && theFadeScreen.fadeColor.a == 1.0f)
        {
            for (int i = 0; i < 20; i++) //move a particular ally to battle start spot
            {
                // Party sprites are moved to VRCheckpoint and keep their own z value.
                if (mysprites[i].GetComponent<CharSprite>().teamposition >= 0 && mysprites[i].GetComponent<CharSprite>().teamposition <= 3)
                {
                    mysprites[i].GetComponent<CharSprite>().EndBattle();
                    mysprites[i].transform.position = new Vector3(VRCheckpoint.x, VRCheckpoint.y, mysprites[i].transform.position.z);
                }
            }
            int whichchartocenter = 0;
            // The loop keeps the last sprite with teamposition 0. If none has it,
            // whichchartocenter stays 0.
            for (int i = 0; i < 20; i++) //move a particular ally to battle start spot
            {
                if (mysprites[i].GetComponent<CharSprite>().teamposition == 0)
                {
                    whichchartocenter = i;
                }
            }
            mysprites[whichchartocenter].transform.position = new Vector3(VRCheckpoint.x, VRCheckpoint.y, mysprites[whichchartocenter].transform.position.z);
            // The camera is parented to that sprite and given a fixed local offset, then
            // AfterVRBattle is called with the same index.
            theCamera.GetComponent<CameraControl>().transform.parent = mysprites[whichchartocenter].transform;
            theCamera.transform.localPosition = new Vector3(-232, -119, -80);
            theCamera.GetComponent<CameraControl>().AfterVRBattle(whichchartocenter);
            theFadeScreen.FadeOut();
            for (int i = 0; i < howmanyNPCs; i++)
            {
                if (theNPC[i].GetComponent<CharSprite>().isdyinganim)
                {
                    theNPC[i].GetComponent<CharSprite>().EndDying();
                }
            }
            // Battle and VR flags are reset and control returns to the map. submode is emptied, so
            // none of these blocks match again.
            mode = "Map";
            submode = string.Empty;
            ismenuactive = false;
            vrbattlevictory = false;
            isvrbattlemode = false;
            theBattlePosition.isvr = false;
        }
        // Every frame in Menu, the portrait of the acting sprite is highlighted. Only "Sprite0" to
        // "Sprite3" are matched, so any other name highlights nothing.
        if (submode == "Menu")
        {
            switch (currentcharacter)
            {
                case "Sprite0":
                    theBattlePortrait[0].GetComponent<NewBattlePortrait>().CurrentTurn();
                    break;
                case "Sprite1":
                    theBattlePortrait[1].GetComponent<NewBattlePortrait>().CurrentTurn();
                    break;
                case "Sprite2":
                    theBattlePortrait[2].GetComponent<NewBattlePortrait>().CurrentTurn();
                    break;
                case "Sprite3":
                    theBattlePortrait[3].GetComponent<NewBattlePortrait>().CurrentTurn();
                    break;
            }

            // A resultint other than -1 means the player picked an entry. The tab decides whether
            // it indexes the character's AbilityName list, the satchel, or the ProgramName list,
            // and abilityitemprogram is set to 0, 1 or 2 to match.
            if (theBattleMenuCursor.resultint != -1)
            {
                submode = "Select Enemy";
                string abilityname = string.Empty;
                
                switch (theBattleMenuCursor.tabcursor)
                {
                    case 0: //Abilities
                        abilityname = GameObject.Find(currentcharacter).GetComponent<MyCharacter>().AbilityName[GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().resultint];
                        theAbilities.abilityitemprogram = 0;
                        break;
                    case 1: //Items
                        theAbilities.abilityitemprogram = 1;
                        abilityname = satchel[GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().resultint];
                        break;
                    case 2: //Programs
                        abilityname = GameObject.Find(currentcharacter).GetComponent<MyCharacter>().ProgramName[theBattleMenuCursor.resultint];
                        theAbilities.abilityitemprogram = 2;
                        break;
                }
                // attackname is set before AbilityCode runs, and Select Enemy's cancel path clears
                // it again.
                theCurrentCharacter.attackname = abilityname;
                
                // The code string from AbilityCode is what SetUpMenu uses to fill target menu 100,
                // which then opens. whichmenu is set to 100 so Select Enemy can find "Menu100" by
                // name.
                string thecode = theAbilities.AbilityCode(currentcharacter, abilityname, string.Empty, false);
                theBattle.GetComponent<Battle>().SetUpMenu(thecode, currentcharacter);
                theMenu100.ResetPointers();
                theMenu100.SetUp(100);
                theMenu100.ActivateMenu();
                whichmenu = 100;
                theMenu100.pressedcancel = false;
                theBattleMenu.GetComponent<BattleMenu>().MakeInvisible();
            }
        }
        if (submode == "Select Enemy")
        {
            // Menu lookups use "Menu" plus whichmenu, so this block relies on whichmenu still
            // being 100 from the Menu block.
            if (GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().resultint != -1)
            {
                teststring = GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().resultstring;
                // resultstring holds the target's name, which goes to PlayerAttackTarget.
                // whichmenu is set to -1 only after the target has been read.
                GameObject.Find(currentcharacter).GetComponent<MyCharacter>().PlayerAttackTarget(GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().resultstring);
                submode = "Wait";
                theMenu100.MakeInvisible();
                whichmenu = -1;
                // The actor ends a delegated turn by clearing delegated, without calling NextATB,
                // unless it has the "Bonus Turn" effect. Any other actor calls NextATB to move its
                // timer on.
                if (delegated == currentcharacter && !GameObject.Find(currentcharacter).GetComponent<MyCharacter>().HasIndividualEffect("Bonus Turn"))
                {
                    delegated = string.Empty;
                }
                else
                {
                    GameObject.Find(currentcharacter).GetComponent<MyCharacter>().NextATB();
                }
            }
            else if (GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().pressedcancel)
            {
                submode = "Menu";
                theMenu100.MakeInvisible();
                // The cursor's resultint is put back to -1 so the Menu block does not take the
                // same pick again on the next frame. The previous tab is restored and attackname
                // is cleared.
                GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().resultint = -1;
                theBattleMenu.GetComponent<BattleMenu>().SwitchTab(GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().tabcursor);
                theBattleMenu.GetComponent<BattleMenu>().MakeVisible();
                GameObject.Find(currentcharacter).GetComponent<MyCharacter>().attackname = string.Empty;
            }
        }
        else
        {
            // In every submode other than Select Enemy, the character selector is hidden on each
            // frame.
            theCharacterSelect.GetComponent<MenuSelector>().MakeInvisible();
        }
    }

}
