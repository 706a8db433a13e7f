/*
 * Sets up battles, fills the paired-program slots of the four core characters, opens the shared
 * choice box for many yes/no and multi-option prompts, drives the "Terminal" screen, and recounts
 * owned versus equipped gear. Almost every method communicates through the shared mode and submode
 * strings: it configures theChoiceBox or another object and then records which screen or prompt is
 * active. Terminal starters follow a fixed pattern: optionally configure the choice box, start a
 * named animation on the object called "Terminal", make that object visible, and set mode to
 * "Terminal". Battle setup clears stale enemy names before loading new ones. Ally positioning runs
 * before enemy placement and idle animations start.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour {

    /// <summary>
    /// Lays enemies out by hand. frontrow is how many enemy slots, counting from slot 0, go in the
    /// front row (y 125, row 0). The named slots after them go in the back row (y 165, row 1). For
    /// example, frontrow 3 with five named enemies puts slots 0-2 at x 128/238/348 and slots 3-4 at
    /// x 183/293. A frontrow of 10 selects a fixed two-front, three-back formation.
    /// </summary>
    public void SetUpBattle(int frontrow, string enemya, string enemyb, string enemyc, string enemyd, string enemye)
    {
        // Number of named enemies from slot frontrow through slot 4, which the second switch uses
        // as the back-row size.
        int f = 0;

        // Parks all six NPC objects far off-screen. Any slot that the layout below does not place
        // stays hidden there.
        for (int e = 0; e < 6; e++)
        {
            theNPC[e].transform.position = new Vector3(-500, -500, 60);
        }
        // Marks sprites 4 through 19 as out of the team. Sprites 0-3 keep their current
        // teamposition, and the idle loop further down checks only those four.
        for (int h = 4; h < 20; h++)
        {
            mysprites[h].GetComponent<CharSprite>().teamposition = -1;
        }
        // Names must be cleared first because the counting loop and the idle loop treat a
        // non-empty myname as an occupied slot. A stale name from an earlier battle would
        // otherwise be counted.
        for (int k = 0; k < 5; k++)
        {
            theNPC[k].GetComponent<MyCharacter>().myname = string.Empty;
        }

        // Slot 0 is always loaded. Slots 1-4 are loaded only when their string is non-empty.
        theNPC[0].GetComponent<MyCharacter>().SetEnemy(enemya);
        if (enemyb != string.Empty) { theNPC[1].GetComponent<MyCharacter>().SetEnemy(enemyb); }
        if (enemyc != string.Empty) { theNPC[2].GetComponent<MyCharacter>().SetEnemy(enemyc); }
        if (enemyd != string.Empty) { theNPC[3].GetComponent<MyCharacter>().SetEnemy(enemyd); }
        if (enemye != string.Empty) { theNPC[4].GetComponent<MyCharacter>().SetEnemy(enemye); }

        SetAllyPartyPosition();

        // Counts back-row enemies. With frontrow 2 and slots 0-3 named, slots 2 and 3 count, so f
        // = 2. For frontrow 5 or more the loop body never runs.
        for (int l = frontrow; l < 5; l++)
        {
            if (theNPC[l].GetComponent<MyCharacter>().myname != string.Empty) { f = f + 1; }
        }
        // Any frontrow above 5, including the formation code 10, leaves f at 0, so the back-row
        // switch places nothing.
        if (frontrow > 5) { f = 0; }

        // With exactly two in front and two behind, a wider four-across arrangement replaces the
        // normal rows. Slots 1 and 2 sit in front at x 200/275, and slots 0 and 3 flank them at
        // the back at x 135/340.
        if (frontrow == 2 && f == 2)
        {
            theNPC[0].transform.position = new Vector3(135, 165, 60);
            theNPC[1].transform.position = new Vector3(200, 125, 60);
            theNPC[2].transform.position = new Vector3(275, 125, 60);
            theNPC[3].transform.position = new Vector3(340, 165, 60);
            theNPC[0].GetComponent<MyCharacter>().row = 1;
            theNPC[1].GetComponent<MyCharacter>().row = 0;
            theNPC[2].GetComponent<MyCharacter>().row = 0;
            theNPC[3].GetComponent<MyCharacter>().row = 1;
        }
        else
        {
            // Front-row x positions are centred on 238. One enemy sits at 238, two at 183/293
            // (±55), and three at 128/238/348 (110 apart). A frontrow other than 1, 2, 3 or 10
            // places no front-row enemy.
            switch (frontrow)
            {
                case 1:
                    theNPC[0].transform.position = new Vector3(238, 125, 60);
                    theNPC[0].GetComponent<MyCharacter>().row = 0;
                    break;
                case 2:
                    theNPC[0].transform.position = new Vector3(183, 125, 60);
                    theNPC[1].transform.position = new Vector3(293, 125, 60);
                    theNPC[0].GetComponent<MyCharacter>().row = 0;
                    theNPC[1].GetComponent<MyCharacter>().row = 0;
                    break;
                case 3:
                    theNPC[0].transform.position = new Vector3(128, 125, 60);
                    theNPC[1].transform.position = new Vector3(238, 125, 60);
                    theNPC[2].transform.position = new Vector3(348, 125, 60);
                    theNPC[0].GetComponent<MyCharacter>().row = 0;
                    theNPC[1].GetComponent<MyCharacter>().row = 0;
                    theNPC[2].GetComponent<MyCharacter>().row = 0;
                    break;
                // Fixed five-enemy formation. Slots 0-1 form the front row, and slots 2-4 form the
                // back row with the middle one raised to y 150.
                case 10:
                    theNPC[0].transform.position = new Vector3(183, 125, 60);
                    theNPC[1].transform.position = new Vector3(293, 125, 60);
                    theNPC[2].transform.position = new Vector3(128, 165, 60);
                    theNPC[3].transform.position = new Vector3(238, 150, 60);
                    theNPC[4].transform.position = new Vector3(348, 165, 60);
                    theNPC[0].GetComponent<MyCharacter>().row = 0;
                    theNPC[1].GetComponent<MyCharacter>().row = 0;
                    theNPC[2].GetComponent<MyCharacter>().row = 1;
                    theNPC[3].GetComponent<MyCharacter>().row = 1;
                    theNPC[4].GetComponent<MyCharacter>().row = 1;
                    break;
            }
            // Back-row enemies start at slot index frontrow and use the same x spacing as the
            // front row. An f of 0 or above 3 matches no case. For example, frontrow 1 with five
            // named enemies gives f = 4, so slots 1-4 keep their parked position.
            switch (f)
            {
                case 1:
                    theNPC[frontrow].transform.position = new Vector3(238, 165, 60);
                    theNPC[frontrow].GetComponent<MyCharacter>().row = 1;
                    break;
                case 2:
                    theNPC[frontrow].transform.position = new Vector3(183, 165, 60);
                    theNPC[frontrow + 1].transform.position = new Vector3(293, 165, 60);
                    theNPC[frontrow].GetComponent<MyCharacter>().row = 1;
                    theNPC[frontrow + 1].GetComponent<MyCharacter>().row = 1;
                    break;
                case 3:
                    theNPC[frontrow].transform.position = new Vector3(128, 165, 60);
                    theNPC[frontrow + 1].transform.position = new Vector3(238, 165, 60);
                    theNPC[frontrow + 2].transform.position = new Vector3(348, 165, 60);
                    theNPC[frontrow].GetComponent<MyCharacter>().row = 1;
                    theNPC[frontrow + 1].GetComponent<MyCharacter>().row = 1;
                    theNPC[frontrow + 2].GetComponent<MyCharacter>().row = 1;
                    break;
            }
        }

        // Only core allies 0-3 that are in the team (teamposition not -1) switch to the battle
        // idle animation.
        for (int g = 0; g < 4; g++)
        {
            if (mysprites[g].GetComponent<CharSprite>().teamposition != -1)
            {
                mysprites[g].GetComponent<MyCharacter>().theAllySprite.SetIdleAnimation("Battle Idle");
                mysprites[g].GetComponent<MyCharacter>().theAllySprite.StartIdle();
            }
        }
        // Empty slots are skipped, so only loaded enemies animate.
        for (int i = 0; i < 5; i++)
        {
            if (theNPC[i].GetComponent<MyCharacter>().myname != string.Empty) { theNPC[i].GetComponent<EnemySprite>().StartIdle(); }
        }

        // This overload enters battle through a fade-in with submode "StartBattle StartFade",
        // unlike the automatic-layout overload, which uses "PreBattle".
        mode = "Battle";
        GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadein = true;
        submode = "StartBattle StartFade";
    }

    /// <summary>
    /// Automatic-layout battle setup. Unlike the frontrow overload, it does not park the NPC
    /// objects; enemy placement is left to SetEnemyPartyPosition. It also calls
    /// ActivateDeactivateNonBattle(true), then sets mode and submode before calling
    /// UpdateModeNewBattle.
    /// </summary>
    public void SetUpBattle(string enemya, string enemyb, string enemyc, string enemyd, string enemye)
    {
        for (int b = 4; b < 20; b++)
        {
            mysprites[b].GetComponent<CharSprite>().teamposition = -1;
        }
        for (int d = 0; d < 5; d++)
        {
            theNPC[d].GetComponent<MyCharacter>().myname = string.Empty;
        }

        theNPC[0].GetComponent<MyCharacter>().SetEnemy(enemya);
        if (enemyb != string.Empty) { theNPC[1].GetComponent<MyCharacter>().SetEnemy(enemyb); }
        if (enemyc != string.Empty) { theNPC[2].GetComponent<MyCharacter>().SetEnemy(enemyc); }
        if (enemyd != string.Empty) { theNPC[3].GetComponent<MyCharacter>().SetEnemy(enemyd); }
        if (enemye != string.Empty) { theNPC[4].GetComponent<MyCharacter>().SetEnemy(enemye); }

        SetAllyPartyPosition();
        SetEnemyPartyPosition();

        ActivateDeactivateNonBattle(true);

        // mode and submode are assigned before UpdateModeNewBattle runs, so that call sees
        // "Battle"/"PreBattle".
        mode = "Battle";
        submode = "PreBattle";
        UpdateModeNewBattle();
    }
    /// <summary>
    /// The shorter overloads pad the missing enemies with empty strings, which the five-enemy
    /// overload treats as empty slots. For example, SetUpBattle("x") loads only slot 0.
    /// </summary>
    public void SetUpBattle(string enemya, string enemyb, string enemyc, string enemyd)
    {
        SetUpBattle(enemya, enemyb, enemyc, enemyd, string.Empty);
    }
    public void SetUpBattle(string enemya, string enemyb, string enemyc)
    {
        SetUpBattle(enemya, enemyb, enemyc, string.Empty, string.Empty);
    }
    public void SetUpBattle(string enemya, string enemyb)
    {
        SetUpBattle(enemya, enemyb, string.Empty, string.Empty, string.Empty);
    }
    public void SetUpBattle(string enemya)
    {
        SetUpBattle(enemya, string.Empty, string.Empty, string.Empty, string.Empty);
    }

    

    /// <summary>
    /// Each of the four core characters has three program slots, and each named program links two
    /// characters. Programs are set for the pairs 0-1, 0-2, 1-2, 0-3, 1-3 and 2-3. Every name is
    /// written into one slot of each character in its pair. Each block runs only when the
    /// higher-numbered sprite of that block has teamposition other than -1; sprite 0's own
    /// teamposition is never checked.
    /// </summary>
    public void SetUnites()
    {
        // All twelve names are blanked first so that a character who has left the team no longer
        // leaves programs behind from an earlier call.
        for (int c = 0; c < 4; c++)
        {
            for (int e = 0; e < 3; e++)
            {
                mysprites[c].GetComponent<MyCharacter>().ProgramName[e] = string.Empty;
            }
        }
        if (mysprites[1].GetComponent<CharSprite>().teamposition != -1)
        {
            mysprites[0].GetComponent<MyCharacter>().ProgramName[0] = "Call Kraken";
            mysprites[1].GetComponent<MyCharacter>().ProgramName[0] = "Call Kraken";
        }
        if (mysprites[2].GetComponent<CharSprite>().teamposition != -1)
        {
            mysprites[0].GetComponent<MyCharacter>().ProgramName[1] = "Chicthulhu";
            mysprites[2].GetComponent<MyCharacter>().ProgramName[0] = "Chicthulhu";

            mysprites[1].GetComponent<MyCharacter>().ProgramName[1] = "Eggnog";
            mysprites[2].GetComponent<MyCharacter>().ProgramName[1] = "Eggnog";
        }
        // Sprite 3 joining fills slot 2 for sprites 0-2 and all three of sprite 3's own slots, one
        // per partner.
        if (mysprites[3].GetComponent<CharSprite>().teamposition != -1)
        {
            mysprites[0].GetComponent<MyCharacter>().ProgramName[2] = "Manliness";
            mysprites[3].GetComponent<MyCharacter>().ProgramName[0] = "Manliness";

            mysprites[1].GetComponent<MyCharacter>().ProgramName[2] = "Present Exchange";
            mysprites[3].GetComponent<MyCharacter>().ProgramName[1] = "Present Exchange";

            mysprites[2].GetComponent<MyCharacter>().ProgramName[2] = "Uneasy Alliance";
            mysprites[3].GetComponent<MyCharacter>().ProgramName[2] = "Uneasy Alliance";
        }

        // Visibility and readiness mirror whether a slot has a name. For example, with only
        // sprites 0 and 1 in the team, each of them gets slot 0 visible and ready, and slots 1 and
        // 2 hidden.
        for (int f = 0; f < 4; f++)
        {
            for (int g = 0; g < 3; g++)
            {
                if (mysprites[f].GetComponent<MyCharacter>().ProgramName[g] == string.Empty)
                {
                    mysprites[f].GetComponent<MyCharacter>().ProgramVisible[g] = false;
                    mysprites[f].GetComponent<MyCharacter>().ProgramReady[g] = false;
                }
                else
                {
                    mysprites[f].GetComponent<MyCharacter>().ProgramVisible[g] = true;
                    mysprites[f].GetComponent<MyCharacter>().ProgramReady[g] = true;
                }

            }

        }
    }

    /// <summary>
    /// The dialogue id is passed through unchanged. GameObject.Find looks the manager up by name on
    /// every call and only finds active objects.
    /// </summary>
    public void LetsDialogue(int dialogue)
    {
        GameObject.Find("MyTextManager").GetComponent<TextManager>().ControlDialogue(dialogue);
    }

    /// <summary>
    /// Every menu starter follows the same shape: theChoiceBox.SetUp(prompt, up to three options,
    /// number), where an empty string means no option. The starter then stores in mode which prompt
    /// is open so later code can tell which question was answered.
    /// </summary>
    public void StartGrappleMenu()
    {
        theChoiceBox.SetUp("Are you ready to begin your ascent?", "Yes!", "Booyah!", string.Empty, -1);
        mode = "Grapple Menu";
    }


    /// <summary>
    /// The round number appears in the prompt and is also kept as text in submode. For example,
    /// whichturn 2 shows "Round 2!" and sets submode "2".
    /// </summary>
    public void StartRockPaperScissorsMenu(int whichturn)
    {
        theChoiceBox.SetUp("Round " + whichturn.ToString() + "!", "Rock!", "Paper!", "Scissors!", -1);
        mode = "Rock Paper Scissors Menu";
        submode = whichturn.ToString();
    }

    public void StartTelepickMenu()
    {
        theChoiceBox.SetUp("The prize is in which cyber-shell?", "Left!", "Middle!", "Right", -1);
        mode = "Telepick Menu";
    }

    public void StartFoodVendorMenuA()
    {
        theChoiceBox.SetUp("Which food do you want?", "Lukewarm Glursh", "Ductoid Nuggets", string.Empty, -1);
        mode = "Food Vendor A Menu";
    }

    public void StartFoodVendorMenuB()
    {
        theChoiceBox.SetUp("Which food do you want?", "Fried Zaarlak", "Roast Brogglegs", string.Empty, -1);
        mode = "Food Vendor B Menu";
    }

    /// <summary>
    /// The credit amount appears only in the prompt text; nothing here changes credits.
    /// </summary>
    public void StartRaffleMenu()
    {
        theChoiceBox.SetUp("Buy a raffle ticket for 200 credits?", "Don't Buy", "Buy", string.Empty, 0);
        mode = "Raffle Menu";
    }

    public void StartThemeSongMenu()
    {
        theChoiceBox.SetUp("Listen to the Astrea theme song?", "Don't Listen", "Listen", string.Empty, 0);
        mode = "Theme Song Menu";
    }

    public void StartSatchelMenu()
    {
        theChoiceBox.SetUp("Hand over satchel?", "Don't hand over", "Hand over", string.Empty, 0);
        mode = "Satchel Menu";
    }

    public void StartDemMenu()
    {
        theChoiceBox.SetUp("Challenge the legendary hero?", "Not now", "Let's Fight!", string.Empty, 0);
        mode = "Dem Menu";
    }

    /// <summary>
    /// Only "Begin", "Barter" and "Threaten" are handled. Any other value, such as "Reason", leaves
    /// the choice box and mode unchanged.
    /// </summary>
    public void StartHermitMenu(string whichmenu)
    {
        switch (whichmenu)
        {
            case "Begin":
                theChoiceBox.SetUp("What will you do?", "Barter", "Reason", "Threaten", 3);
                mode = "Hermit Menu";
                break;
            case "Barter":
                theChoiceBox.SetUp("Will you buy the eyeball for 10000 credits?", "Don't Buy", "Buy", string.Empty, 3);
                mode = "Hermit Barter";
                break;
            case "Threaten":
                theChoiceBox.SetUp("Will you buy the eyeball for 30000 credits?", "Don't Buy", "Buy", string.Empty, 3);
                mode = "Hermit Threaten";
                break;
        }
    }

    public void StartTailorMenu()
    {
        theChoiceBox.SetUp("Buy party dress for 9000 credits?", "Don't Buy", "Buy", string.Empty, 0);
        mode = "Tailor Menu";
    }

    public void StartBailMenu()
    {
        theChoiceBox.SetUp("Pay off debts for 20000 credits?", "Don't Pay", "Pay", string.Empty, 0);
        mode = "Bail Menu";
    }

    public void StartPawsMenu()
    {
        theChoiceBox.SetUp("Enter arena for 500 credits?", "No", "Yes", string.Empty, 0);
        mode = "Paws Fight Menu";
    }

    public void StartAttendPartyMenu()
    {
        theChoiceBox.SetUp("Show Party Invite", "Not Yet", "Show", string.Empty, 0);
        mode = "Attend Party Menu";
    }

    /// <summary>
    /// Only forwards story event 248; it opens no choice box and does not change mode.
    /// </summary>
    public void StartBeginParty()
    {
        theStoryEvents.Activate(248);
    }

    /// <summary>
    /// The three elevator variants differ only in the pair of decks offered and the mode string.
    /// Each also sets sprite 0's autoplayanim to "Stand Up" before the prompt opens.
    /// </summary>
    public void StartStartElevatorMenu()
    {
        mysprites[0].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        theChoiceBox.SetUp("Choose your destination", "Crew Deck", "Lower Deck", string.Empty, 2);
        mode = "Elevator Start Menu";
    }
    public void StartStartElevatorMenuB()
    {
        mysprites[0].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        theChoiceBox.SetUp("Choose your destination", "Bridge Deck", "Lower Deck", string.Empty, 2);
        mode = "Elevator Start Menu B";
    }
    public void StartStartElevatorMenuC()
    {
        mysprites[0].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        theChoiceBox.SetUp("Choose your destination", "Bridge Deck", "Crew Deck", string.Empty, 2);
        mode = "Elevator Start Menu C";
    }

    /// <summary>
    /// Sprites 0, 4 and 5 are set to stand before the prompt. The rest and Nightshade starters do
    /// the same for their own sprite sets (0, 10, 5 and 0, 4, 5, 6).
    /// </summary>
    public void StartStartJungleMenu()
    {
        mysprites[0].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        mysprites[4].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        mysprites[5].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        theChoiceBox.SetUp("Are you ready to begin the mission?", "Not yet.", "Yes!", string.Empty, 0);
        mode = "Jungle Start Menu";
    }

    public void StartRebelBaseRest()
    {
        mysprites[0].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        mysprites[10].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        mysprites[5].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        theChoiceBox.SetUp("Are you done for the day?", "I still have some errands.", "Let's take a break!", string.Empty, 0);
        mode = "Rebel Base Rest Menu";

    }

	public void StartStartNightshadeMenu()
    {
        mysprites[0].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        mysprites[4].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        mysprites[5].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        mysprites[6].GetComponent<CharSprite>().autoplayanim = "Stand Up";
        theChoiceBox.SetUp("Enter Nightshade?", "Not yet.", "Yes!", string.Empty, 0);
        mode = "Nightshade Start Menu";
    }

    /// <summary>
    /// The two Vendorr prompts differ only in price text and mode string, so code reading mode can
    /// tell them apart.
    /// </summary>
    public void StartVendorrMenu()
    {
        theChoiceBox.SetUp("Buy a mystery item for 500 credits?","Cancel","Buy",string.Empty,0);
	    mode = "Vendorr Menu";
    }
    public void StartVendorrMenu2()
    {
        theChoiceBox.SetUp("Buy a mystery item for 50000 credits?", "Cancel", "Buy", string.Empty, 0);
        mode = "Vendorr Menu 2";
    }
    /// <summary>
    /// Both price tiers share mode "Informant Menu", and submode ("InfA" or "InfB") tells them
    /// apart. Any other whichmenu changes nothing.
    /// </summary>
    public void StartInformantMenu(int whichmenu)
    {
        switch (whichmenu)
        {
            case 0:
                theChoiceBox.SetUp("Pay 600 credits?", "Cancel", "Pay", string.Empty, 0);
                mode = "Informant Menu";
                submode = "InfA";
                break;
            case 1:
                theChoiceBox.SetUp("Pay 10000 credits?", "Cancel", "Pay", string.Empty, 0);
                mode = "Informant Menu";
                submode = "InfB";
                break;
        }
    }

    /// <summary>
    /// Only whichmenu 0 is handled; other values leave the choice box, mode and submode as they
    /// were.
    /// </summary>
    public void StartInvestMenu(int whichmenu)
    {
        switch (whichmenu)
        {
            case 0:
                theChoiceBox.SetUp("Pay 3000 credits?", "Cancel", "Pay", string.Empty, 0);
                mode = "Invest Menu";
                submode = "InvA";
                break;
        }
    }

    /// <summary>
    /// Unlike the menus above, the make-visible call and mode = "Terminal" after the switch run for
    /// every whichmenu, including unmatched ones, which keep the previous submode and choice box.
    /// </summary>
    public void StartScimerexMenu(string whichmenu)
    {
        switch (whichmenu)
        {
            case "Scimerex Outside":
                // story[253] decides whether the outside terminal shows its two-option menu or the
                // single-exit gibberish screen; the two cases get different submodes.
                if (story[253])
                {
                    theChoiceBox.SetUp("Make a selection", "Map", "Unlock Storage", string.Empty, 3);
                    GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("CyberBugTerminal1Exterior_1b_374x203");
                    submode = "Scimerex Outside";
                }
                else
                {
                    theChoiceBox.SetUp("You don't understand!", "Exit", string.Empty, string.Empty, 3);
                    GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("CyberBugTerminal1Exterior_1a_374x203");
                    submode = "Scimerex Gibberish";
                }
                break;
            case "Scimerex Outside A":
                theChoiceBox.SetUp("Action complete", "Exit", string.Empty, string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("CyberBugTerminal1Exterior_1d_374x203");
                submode = "Scimerex Outside A";
                break;
            case "Scimerex Outside B":
                // The story flag is set before the completion screen is shown, so it holds even if
                // the player exits straight away.
                story[252] = true;
                theChoiceBox.SetUp("Action complete", "Exit", string.Empty, string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("CyberBugTerminal1Exterior_1c_374x203");
                submode = "Scimerex Outside B";
                break;
            case "Scimerex Inside":
                theChoiceBox.SetUp("Make a selection", "Scan Hive Tower", "Hivemind Status", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("CyberBugTerminal1Interior_1a_374x203");
                submode = "Scimerex Inside";
                break;
            case "Scimerex Inside A":
                theChoiceBox.SetUp("Action complete", "Exit", string.Empty, string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("CyberBugTerminal1Interior_1b_374x203");
                submode = "Scimerex Inside A";
                break;
            case "Scimerex Inside B":
                theChoiceBox.SetUp("Action complete", "Exit", string.Empty, string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("CyberBugTerminal1Interior_1c_374x203");
                submode = "Scimerex Inside B";
                break;
        }
        GameObject.Find("Terminal").GetComponent<Visible>().MakeVisible();
        mode = "Terminal";
    }

    /// <summary>
    /// The "A"/"B" cases, except South, only swap the terminal animation and leave the choice box
    /// as it was configured by an earlier call. submode is always set to whichmenu, even for
    /// unmatched values.
    /// </summary>
    public void StartNewRhomuMenu(string whichmenu)
    {
        switch (whichmenu)
        {
            case "Saloon":
                theChoiceBox.SetUp("Welcome to New Rhomu!", "Verify Age", "View Map", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp1a");
                break;
            case "Saloon A":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp1b");
                break;
            case "Saloon B":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp1c");
                break;
            case "Hotel":
                theChoiceBox.SetUp("Welcome to New Rhomu!", "Check Weather", "Check News", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp2a");
                break;
            case "Hotel A":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp2b");
                break;
            case "Hotel B":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp2c");
                break;
            case "East":
                theChoiceBox.SetUp("Welcome to New Rhomu!", "View Map", "Check Bounty", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp3a");
                break;
            case "East A":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp3b");
                break;
            case "East B":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp3c");
                break;
            case "Weapon":
                theChoiceBox.SetUp("Welcome to New Rhomu!", "View Shopping Options", "View Las Rocas Route Map", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp4a");
                break;
            case "Weapon A":

                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp4b");
                break;
            case "Weapon B":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp4c");
                break;
            case "South":
                // The South screens offer a single option: "Scan ID" on the first screen, then
                // "End" on both result screens.
                theChoiceBox.SetUp("Welcome to New Rhomu!", "Scan ID", string.Empty, string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp6a");
                break;
            case "South A":
                theChoiceBox.SetUp("Welcome to New Rhomu!", "End", string.Empty, string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp6b");
                break;
            case "South B":
                theChoiceBox.SetUp("Welcome to New Rhomu!", "End", string.Empty, string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("NewRhomuWest_Comp6c");
                break;

        }
        GameObject.Find("Terminal").GetComponent<Visible>().MakeVisible();
        mode = "Terminal";
        submode = whichmenu;
    }

    /// <summary>
    /// The trailing SetUp number differs by screen (0 for the error, 2 for the selection menus, 1
    /// for the return prompts). The return screens keep whatever terminal animation was already
    /// running.
    /// </summary>
    public void StartAgencyMenu(string whichmenu)
    {
        switch (whichmenu)
        {
            case "Agency1 A":
                theChoiceBox.SetUp("Your datacard isn't working.", "Exit", string.Empty, string.Empty, 0);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("1_APIterminal1_Error");
                break;
            case "Agency1 B":
                theChoiceBox.SetUp("Enter your selection.", "1. Mission Report", "2. File Taxes", string.Empty, 2);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("1_APIterminal1");
                break;
            case "Agency1 C":
                theChoiceBox.SetUp("Enter your selection.", "1. Map Data", "2. API Data", string.Empty, 2);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("APIterminal2");
                break;
            case "Agency1 B Return":
                theChoiceBox.SetUp("Return to main menu?", "Return", "Exit", string.Empty, 1);
                break;
            case "Agency1 B Return Tax":
                // The credit gain is only stated in the prompt text; nothing here adds credits.
                theChoiceBox.SetUp("50 credits gained! Return to main menu?", "Return", "Exit", string.Empty, 1);
                break;
            case "Agency1 C Return":
                theChoiceBox.SetUp("Return to main menu?", "Return", "Exit", string.Empty, 1);
                break;
        }
        GameObject.Find("Terminal").GetComponent<Visible>().MakeVisible();
        mode = "Terminal";
        submode = whichmenu;

    }

    /// <summary>
    /// submode is "Base Map Menu" for every case, so a later reader of submode cannot tell the map
    /// screens apart. "Map 1"-"Map 3" only change the animation and reuse the existing choice box.
    /// </summary>
    public void StartBaseMapMenu(string whichmenu)
    {
        switch (whichmenu)
        {
            case "Map Select":
                theChoiceBox.SetUp("View which floor schematic?", "Bridge Deck", "Crew Deck", "Lower Deck", 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("Map Select");
                break;
            case "Map 1":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("Map 1");
                break;
            case "Map 2":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("Map 2");
                break;
            case "Map 3":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("Map 3");
                break;
        }
        GameObject.Find("Terminal").GetComponent<Visible>().MakeVisible();
        mode = "Terminal";
        submode = "Base Map Menu";
    }

    /// <summary>
    /// "Planets Ruins" and "Planets Final" show the same options and animation as "3 Planets" and
    /// differ only in submode. An unmatched whichmenu still sets mode "Terminal" but leaves submode
    /// and the choice box unchanged.
    /// </summary>
    public void StartBasePlanetMenu(string whichmenu)
    {
        switch (whichmenu)
        {
            case "2 Planets":
                theChoiceBox.SetUp("Select your destination", "Planet Araenu", "Planet Rhomu", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("2 Planets");
                submode = "2 Planets";
                break;
            case "3 Planets":
                theChoiceBox.SetUp("Select your destination", "Planet Araenu", "Planet Rhomu", "Planet Nuluup", 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("3 Planets");
                submode = "3 Planets";
                break;
            case "Planets Ruins":
                theChoiceBox.SetUp("Select your destination", "Planet Araenu", "Planet Rhomu", "Planet Nuluup", 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("3 Planets");
                submode = "Planets Ruins";
                break;
            case "Ruins":
                theChoiceBox.SetUp("Select your destination", "Planets - Araenu, Rhomu, or Nuluup", "Asteroid Ruins", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("Zevanii");
                submode = "Ruins";
                break;
            case "Final":
                theChoiceBox.SetUp("Select your destination", "Planets - Araenu, Rhomu, or Nuluup", "Enemy Ship", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("Enemy");
                submode = "Final";
                break;
            case "Planets Final":
                theChoiceBox.SetUp("Select your destination", "Planet Araenu", "Planet Rhomu", "Planet Nuluup", 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("3 Planets");
                submode = "Planets Final";
                break;
            
        }
        GameObject.Find("Terminal").GetComponent<Visible>().MakeVisible();
        mode = "Terminal";
    }

    /// <summary>
    /// Only "C" and "F" open a choice and set a submode. "D", "E", "G" and "H" swap the animation
    /// and keep the previous submode and choice box.
    /// </summary>
    public void StartNuluupTerminalMenu(string whichmenu)
    {
        switch (whichmenu)
        {
            case "C":
                theChoiceBox.SetUp("What are you interested in?", "Pleasure", "Business", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("C");
                submode = "Nuluup C";
                break;
            case "D":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("D");
                break;
            case "E":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("E");
                break;
            case "F":
                theChoiceBox.SetUp("What are you interested in?", "Police Alerts", "P.I. and Legal Services", string.Empty, 3);
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("F");
                submode = "Nuluup F";
                break;
            case "G":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("G");
                break;
            case "H":
                GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("H");
                break;
        }
        GameObject.Find("Terminal").GetComponent<Visible>().MakeVisible();
        mode = "Terminal";
    }

    /// <summary>
    /// Only submode is set here; mode is left as it was, so the retry prompt runs inside whatever
    /// mode is already active.
    /// </summary>
    public void StartRetryMenu()
    {
        theChoiceBox.SetUp("Try again?", "Retry", "Game Over", string.Empty, -1);
        submode = "Retry Menu";
    }

	/// <summary>
	/// nextsubmode is cleared and mode/submode are set before the store is activated, so the menu
	/// opens on the shop's top layer.
	/// </summary>
	public void StartShop(int whichshop)
    {
        nextsubmode = string.Empty;
        mode = "Main Menu";
        submode = "Shop Top"; 
        GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateStore(whichshop);
        GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().TopLayerActivate(); 
    }

    /// <summary>
    /// For each of the 1000 equipment ids, accessequip becomes the owned count equip[e] minus the
    /// number of slots, across all 20 characters' 10 slots, holding that item's name. Ids with an
    /// empty name keep accessequip equal to equip.
    /// </summary>
    public void DetermineUnequippedEquipment()
    {
        string equipname = string.Empty;
        for (int e = 0; e < 1000; e++)
        {
            accessequip[e] = equip[e];
            equipname = theEquipDB.GetComponent<NewEquipData>().name[e];
            if (equipname != string.Empty)
            {
                for (int c = 0; c < 20; c++)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        // The match is by item name, not by id, so every slot holding that name
                        // reduces the count by one.
                        if(equipname == mysprites[c].GetComponent<MyCharacter>().EquipmentSlotted[i]) {accessequip[e] = accessequip[e] - 1;}
                    }
                }
                // If more copies are equipped than owned, equip is raised by the shortfall and
                // accessequip ends at 0. For example, equip 1 with two slotted copies gives
                // accessequip -1, so equip becomes 2 and accessequip 0.
                if(accessequip[e] < 0) {
                    while(accessequip[e] < 0) {
                        equip[e] = equip[e] + 1;
                        accessequip[e] = accessequip[e] + 1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The left/right arrow is shown only when the highlighted item has passives. For a Shield the
    /// count goes to the second passive highlight instead and passivecount stays 0, so the arrow is
    /// always hidden.
    /// </summary>
    private void DetermineSubEquipRightArrowVisibility()
    {
        int passivecount = 0;

        // Both branches ask the equipment data how many passives the item under the sub-menu
        // cursor has. Only the non-Shield branch stores that count for the arrow test.
        if(theMenuEquip.GetComponent<MenuEquip>().subequiptype == "Shield") {
            GameObject.Find("MyMainMenuEquipSubHighlightPassiveSecond").GetComponent<HighlightMenu>().SetUp(theEquipDB.GetComponent<NewEquipData>().HowManyPassive(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(theSubEquip.GetComponent<MidscrollMenu>().cursor)));
        }
        else { passivecount = theEquipDB.GetComponent<NewEquipData>().HowManyPassive(theSubEquip.GetComponent<MidscrollMenu>().WhatsinSlot(theSubEquip.GetComponent<MidscrollMenu>().cursor)); }

        if(passivecount == 0) {GameObject.Find("MyMainMenuEquipSubLeftRightArrow").GetComponent<Visible>().MakeInvisible();}
        else {GameObject.Find("MyMainMenuEquipSubLeftRightArrow").GetComponent<Visible>().MakeVisible();}
    }

    /// <summary>
    /// The shorter overloads fill the missing slots with empty strings and delegate to the
    /// four-slot version.
    /// </summary>
    public void SetLockedPartySlots(string slota)
    {
        SetLockedPartySlots(slota, string.Empty, string.Empty, string.Empty);
    }
    public void SetLockedPartySlots(string slota, string slotb)
    {
        SetLockedPartySlots(slota, slotb, string.Empty, string.Empty);
    }
}
