/*
 * Runs the random-encounter meter for the current scene: it finds which area the scene belongs to,
 * how many counted fights are left there, and when the next fight should trigger. SetUpTrigger
 * resets the meter and picks a threshold. Update moves through animation stages as randomwalk
 * nears that threshold, raises a mark when it is reached, and then either starts a fight when the
 * dodge window runs out or lets a Confirm input dodge and rearm the meter. StartBattle and
 * StoryBattle pass a formation to GameController.SetUpBattle and then disable the meter, while
 * WinBattle adds to a 20-slot count array split between normal play and new game plus.
 */
using System;
using UnityEngine;

public class Encounter : MonoBehaviour
{
    /// <summary>
    /// Area key set by SetArea from the scene name, such as "Beach" or "Cave". Every area switch in
    /// this class branches on it, and a value that none of them lists makes those switches do
    /// nothing.
    /// </summary>
    public string whicharea;
    /// <summary>
    /// Progress toward the next mark, which Update compares with randomtriggervalue. Within this
    /// class it is only ever set back to zero, so the meter advances only when something raises
    /// this public field.
    /// </summary>
    public float randomwalk;
    /// <summary>
    /// Threshold that randomwalk must reach before the mark shows. SetUpTrigger draws it from a
    /// range for each area and then shrinks it according to recent dodges.
    /// </summary>
    public float randomtriggervalue;
    /// <summary>
    /// Wins counted per area. Slots 0 to 7 hold normal play for Beach, Workshop, Candy, Camp,
    /// Street, Cave, Tree and Future, in that order. Slots 8 to 15 hold the same areas under new
    /// game plus. The Test area reads and writes slot 0, which it shares with Beach.
    /// </summary>
    public int[] areabattlecount;
    /// <summary>
    /// Fights left in the current area, equal to the cap minus the win count and never below zero.
    /// StartBattle turns it into the index of the formation to use, so it must be current before a
    /// fight starts.
    /// </summary>
    public int battlesremaining;
    /// <summary>
    /// Number of dodges in a row since the last fight. A higher value shrinks both the next trigger
    /// threshold and the next dodge window. Every fight started here sets it back to zero.
    /// </summary>
    public int recentdodgesuccess;
    /// <summary>
    /// Seconds that the mark stays up before the fight starts. Update draws a new value each time
    /// the mark appears; Start and ForceBattle set fixed values.
    /// </summary>
    public float dodgewindow;
    /// <summary>
    /// Extra experience prepared by StartBattle for the fight being started. It is a fixed sum the
    /// first time an area's last counted formation is reached, half the battle's xp once that
    /// area's flag is set, and zero otherwise.
    /// </summary>
    public int bonusxp;
    /// <summary>
    /// Seconds since the mark appeared. Update adds Time.deltaTime to it while ismarkactive is
    /// true.
    /// </summary>
    public float thetimer;
    /// <summary>
    /// True while the mark is up and the dodge window is running. It stops a second mark from
    /// appearing and turns on the timer and the Confirm check in Update.
    /// </summary>
    public bool ismarkactive;
    /// <summary>
    /// Shared game state that this class reads and writes: scene name, new-game-plus flag, story
    /// flags, current input, the battle object and SetUpBattle.
    /// </summary>
    public GameController theMain;
    /// <summary>
    /// Visible component of the EncounterMark object. Only InitializeMark assigns it.
    /// </summary>
    public Visible theMark;
    /// <summary>
    /// Gate for all of Update's work. SetUpTrigger sets it only when a fight is possible,
    /// ForceBattle sets it without checking, and DisableForBattle clears it.
    /// </summary>
    public bool isactive;
    /// <summary>
    /// Result of the last DetermineBattlesRemaining call, true exactly when battlesremaining is
    /// above zero. SetUpTrigger reads it to decide whether to arm the meter.
    /// </summary>
    public bool canbattle;
    /// <summary>
    /// While this is true, Update skips everything, which freezes the timer, the animation stage
    /// and the mark. This class only ever sets it to false.
    /// </summary>
    public bool ispause;
    /// <summary>
    /// Music component whose startbattlesong StoryBattle sets before a scripted fight and
    /// StartBattle clears before a random one.
    /// </summary>
    public CSCMusic theMusic;
    /// <summary>
    /// The BattleCount object; its ReceiveText shows battlesremaining and is hidden and shown
    /// together with the meter.
    /// </summary>
    public GameObject theText;
    // Use this for initialization
    void Start()
    {
        // These objects are looked up by name, so they must exist in the loaded scene when Start
        // runs. theMark is not set here and needs a separate InitializeMark call.
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();
        theText = GameObject.Find("BattleCount");
        theMusic = GameObject.Find("MyNewMusic").GetComponent<CSCMusic>();
        // The meter starts idle. With isactive false, Update does nothing until SetUpTrigger or
        // ForceBattle arms it, and the window of 1 second holds only until a mark draws its own.
        bonusxp = 0;
        thetimer = 0;
        dodgewindow = 1;
        recentdodgesuccess = 0;
        randomwalk = 0;
        isactive = false;
        // A new array starts at zero for every area in both modes. Every area switch below
        // addresses indices from 0 to 15.
        areabattlecount = new int[20];
        for (int n = 0; n < 20; n++)
        {
            areabattlecount[n] = 0;
        }
    }

    /// <summary>
    /// Clears the counts for both modes at once, so every area reports its full cap again.
    /// battlesremaining, canbattle and the counter text keep their old values until
    /// DetermineBattlesRemaining runs.
    /// </summary>
    public void ResetBattleCount()
    {
        for (int n = 0; n < 20; n++)
        {
            areabattlecount[n] = 0;
        }
    }

    /// <summary>
    /// Hides the meter's own sprite and the battle-count text together. MakeVisible below shows
    /// both again.
    /// </summary>
    public void MakeInvisible()
    {
        GetComponent<Visible>().MakeInvisible();
        theText.GetComponent<ReceiveText>().MakeInvisible();
    }

    public void MakeVisible()
    {
        GetComponent<Visible>().MakeVisible();
        theText.GetComponent<ReceiveText>().MakeVisible();
    }

    /// <summary>
    /// Shuts the meter off for a fight. With isactive false, Update stops on the next frame, and
    /// randomwalk restarts from zero. StoryBattle and StartBattle both end here.
    /// </summary>
    public void DisableForBattle()
    {
        isactive = false;
        MakeInvisible();
        randomwalk = 0;
    }

    /// <summary>
    /// Maps GameController's scene name to an area key. Each area covers a fixed list of scenes;
    /// StreetSecret, for instance, counts as Street. A scene not listed leaves whicharea untouched.
    /// After SetUpTrigger has cleared it, that means the area stays empty and no area branch
    /// matches.
    /// </summary>
    public void SetArea()
    {
        switch (theMain.scenename)
        {
            case "Beach1":
                whicharea = "Beach";
                break;
            case "Beach2":
                whicharea = "Beach";
                break;
            case "Beach3":
                whicharea = "Beach";
                break;
            case "Beach4":
                whicharea = "Beach";
                break;
            case "Camp1":
                whicharea = "Camp";
                break;
            case "Camp2":
                whicharea = "Camp";
                break;
            case "Camp3":
                whicharea = "Camp";
                break;
            case "Camp4":
                whicharea = "Camp";
                break;
            case "Camp5":
                whicharea = "Camp";
                break;
            case "CandyDungeon1":
                whicharea = "Candy";
                break;
            case "CandyDungeon2":
                whicharea = "Candy";
                break;
            case "CandyDungeon3":
                whicharea = "Candy";
                break;
            case "CandyDungeon4":
                whicharea = "Candy";
                break;
            case "Cave0":
                whicharea = "Cave";
                break;
            case "Cave1":
                whicharea = "Cave";
                break;
            case "Cave2":
                whicharea = "Cave";
                break;
            case "Cave3":
                whicharea = "Cave";
                break;
            case "Cave4":
                whicharea = "Cave";
                break;
            case "Cave5":
                whicharea = "Cave";
                break;
            case "Future1":
                whicharea = "Future";
                break;
            case "Future2":
                whicharea = "Future";
                break;
            case "Future3":
                whicharea = "Future";
                break;
            case "Future4":
                whicharea = "Future";
                break;
            case "Future5":
                whicharea = "Future";
                break;
            case "Future6":
                whicharea = "Future";
                break;
            case "Future7":
                whicharea = "Future";
                break;
            case "Street1":
                whicharea = "Street";
                break;
            case "Street2":
                whicharea = "Street";
                break;
            case "Street3":
                whicharea = "Street";
                break;
            case "Street4":
                whicharea = "Street";
                break;
            case "Street5":
                whicharea = "Street";
                break;
            case "StreetSecret":
                whicharea = "Street";
                break;
            case "Tree1":
                whicharea = "Tree";
                break;
            case "Tree2":
                whicharea = "Tree";
                break;
            case "Tree3":
                whicharea = "Tree";
                break;
            case "Tree4":
                whicharea = "Tree";
                break;
            case "Tree5":
                whicharea = "Tree";
                break;
            case "Tree6":
                whicharea = "Tree";
                break;
            case "Tree7":
                whicharea = "Tree";
                break;
            case "Tree8":
                whicharea = "Tree";
                break;
            case "Tree9":
                whicharea = "Tree";
                break;
            case "Workshop1":
                whicharea = "Workshop";
                break;
            case "Workshop2":
                whicharea = "Workshop";
                break;
            case "Workshop3":
                whicharea = "Workshop";
                break;
            case "Workshop4":
                whicharea = "Workshop";
                break;
            case "Workshop5":
                whicharea = "Workshop";
                break;
        }
    }

    /// <summary>
    /// Turns the win count for the current area and mode into fights remaining. The cap is 10 for
    /// Beach, Workshop, Candy and Camp, 15 for Street, Cave, Tree and Future, and 20 for Test. A
    /// count at or above the cap is pulled back to the cap, so the stored count never ends up above
    /// it. Example: Street in normal play with areabattlecount[4] = 12 gives 15 - 12 = 3. A count
    /// of 17 is reset to 15 and gives 0. For an unlisted area, battlesremaining keeps its previous
    /// value.
    /// </summary>
    public void DetermineBattlesRemaining()
    {
        switch (whicharea)
        {
            // SetArea never produces "Test", so this branch runs only when whicharea is assigned
            // directly. Its cap of 20 applies to slot 0, the slot Beach uses in normal play.
            case "Test":
                if (areabattlecount[0] >= 20)
                {
                    areabattlecount[0] = 20;
                    battlesremaining = 0;
                }
                else
                {
                    battlesremaining = 20 - areabattlecount[0];
                }
                break;
            case "Beach":
                // New game plus reads slot 8, so wins from the first playthrough in slot 0 do not
                // count toward it. Every branch below follows the same pattern: a slot 8 higher
                // when newgameplus is set.
                if (theMain.newgameplus)
                {
                    if (areabattlecount[8] >= 10)
                    {
                        areabattlecount[8] = 10;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 10 - areabattlecount[8];
                    }
                }
                else
                {
                    // Normal play for Beach uses slot 0. Example: 10 wins gives 0 remaining, and
                    // 11 is stored back as 10.
                    if (areabattlecount[0] >= 10)
                    {
                        areabattlecount[0] = 10;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 10 - areabattlecount[0];
                    }
                }
                break;
            case "Workshop":
                if (theMain.newgameplus)
                {
                    if (areabattlecount[9] >= 10)
                    {
                        areabattlecount[9] = 10;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 10 - areabattlecount[9];
                    }
                }
                else
                {
                    if (areabattlecount[1] >= 10)
                    {
                        areabattlecount[1] = 10;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 10 - areabattlecount[1];
                    }
                }
                break;
            case "Candy":
                if (theMain.newgameplus)
                {
                    if (areabattlecount[10] >= 10)
                    {
                        areabattlecount[10] = 10;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 10 - areabattlecount[10];
                    }
                }
                else
                {
                    if (areabattlecount[2] >= 10)
                    {
                        areabattlecount[2] = 10;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 10 - areabattlecount[2];
                    }
                }
                break;
            case "Camp":
                if (theMain.newgameplus)
                {
                    if (areabattlecount[11] >= 10)
                    {
                        areabattlecount[11] = 10;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 10 - areabattlecount[11];
                    }
                }
                else
                {
                    if (areabattlecount[3] >= 10)
                    {
                        areabattlecount[3] = 10;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 10 - areabattlecount[3];
                    }
                }
                break;
            case "Street":
                if (theMain.newgameplus)
                {
                    // Street, Cave, Tree and Future cap at 15, so their formation tables in
                    // StartBattle have five more counted steps than the 10-fight areas.
                    if (areabattlecount[12] >= 15)
                    {
                        areabattlecount[12] = 15;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 15 - areabattlecount[12];
                    }
                }
                else
                {
                    if (areabattlecount[4] >= 15)
                    {
                        areabattlecount[4] = 15;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 15 - areabattlecount[4];
                    }
                }
                break;
            case "Cave":
                if (theMain.newgameplus)
                {
                    if (areabattlecount[13] >= 15)
                    {
                        areabattlecount[13] = 15;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 15 - areabattlecount[13];
                    }
                }
                else
                {
                    if (areabattlecount[5] >= 15)
                    {
                        areabattlecount[5] = 15;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 15 - areabattlecount[5];
                    }
                }
                break;
            case "Tree":
                if (theMain.newgameplus)
                {
                    if (areabattlecount[14] >= 15)
                    {
                        areabattlecount[14] = 15;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 15 - areabattlecount[14];
                    }
                }
                else
                {
                    if (areabattlecount[6] >= 15)
                    {
                        areabattlecount[6] = 15;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 15 - areabattlecount[6];
                    }
                }
                break;
            case "Future":
                if (theMain.newgameplus)
                {
                    if (areabattlecount[15] >= 15)
                    {
                        areabattlecount[15] = 15;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 15 - areabattlecount[15];
                    }
                }
                else
                {
                    if (areabattlecount[7] >= 15)
                    {
                        areabattlecount[7] = 15;
                        battlesremaining = 0;
                    }
                    else
                    {
                        battlesremaining = 15 - areabattlecount[7];
                    }
                }
                break;
        }
        // canbattle follows the count alone. For an area that matched no branch, it reflects
        // whatever battlesremaining already held.
        if (battlesremaining > 0)
        {
            canbattle = true;
        }
        else
        {
            canbattle = false;
        }
        // The counter is written and shown even when it reads 0. This also makes the text visible
        // in any state, including right after a battle.
        theText.GetComponent<ReceiveText>().SetText(battlesremaining.ToString());
        theText.GetComponent<ReceiveText>().MakeVisible();

    }

    /// <summary>
    /// Adds one win to the slot for the current area and mode, then recomputes at once, so
    /// canbattle and the counter reflect the new total. Example: Cave in new game plus with 14 wins
    /// moves slot 13 to 15, the counter shows 0 and canbattle turns false. Test and unlisted areas
    /// add nothing, but the refresh still runs.
    /// </summary>
    public void WinBattle()
    {
        // The mode is read at the time of the win, so a win goes to whichever half of the array
        // matches newgameplus at that moment.
        if (theMain.newgameplus)
        {
            switch (whicharea)
            {
                case "Beach":
                    areabattlecount[8] += 1;
                    break;
                case "Workshop":
                    areabattlecount[9] += 1;
                    break;
                case "Candy":
                    areabattlecount[10] += 1;
                    break;
                case "Camp":
                    areabattlecount[11] += 1;
                    break;
                case "Street":
                    areabattlecount[12] += 1;
                    break;
                case "Cave":
                    areabattlecount[13] += 1;
                    break;
                case "Tree":
                    areabattlecount[14] += 1;
                    break;
                case "Future":
                    areabattlecount[15] += 1;
                    break;
            }
        }
        else
        {
            switch (whicharea)
            {
                case "Beach":
                    areabattlecount[0] += 1;
                    break;
                case "Workshop":
                    areabattlecount[1] += 1;
                    break;
                case "Candy":
                    areabattlecount[2] += 1;
                    break;
                case "Camp":
                    areabattlecount[3] += 1;
                    break;
                case "Street":
                    areabattlecount[4] += 1;
                    break;
                case "Cave":
                    areabattlecount[5] += 1;
                    break;
                case "Tree":
                    areabattlecount[6] += 1;
                    break;
                case "Future":
                    areabattlecount[7] += 1;
                    break;
            }
        }
        // Recomputing here also clamps a count that has passed the cap, so extra wins after an
        // area is cleared keep it at the cap.
        DetermineBattlesRemaining();
    }

    /// <summary>
    /// Rearms the meter. It clears the walk, timer, pause and mark, finds the area from the scene
    /// and the fights left, then either picks a new trigger threshold or shows the exhausted state.
    /// Update's dodge path also calls it, with recentdodgesuccess already raised, which is how a
    /// dodge makes the next mark come sooner.
    /// </summary>
    public void SetUpTrigger()
    {
        randomwalk = 0;
        // whicharea is cleared before SetArea, so an unlisted scene cannot inherit the area of the
        // previous scene.
        whicharea = string.Empty;
        ismarkactive = false;
        thetimer = 0;
        ispause = false;
        // theMark must already be set by InitializeMark, otherwise this call has no object to act
        // on.
        theMark.MakeInvisible();
        SetArea();
        DetermineBattlesRemaining();
        // Only an area with fights left gets a threshold and an active meter. Otherwise
        // randomtriggervalue keeps its old value but is never used, because isactive stays false.
        if (canbattle)
        {
            switch (whicharea)
            {
                case "Beach":
                    // The integer overload of Random.Range leaves out its upper bound, so Beach
                    // draws a whole number from 550 to 1699. Each area has its own range, and the
                    // result is stored as a float so the scaling below can apply.
                    randomtriggervalue = UnityEngine.Random.Range(550, 1700);
                    break;
                case "Workshop":
                    randomtriggervalue = UnityEngine.Random.Range(700, 2000);
                    break;
                case "Candy":
                    randomtriggervalue = UnityEngine.Random.Range(700, 1850);
                    break;
                case "Camp":
                    randomtriggervalue = UnityEngine.Random.Range(700, 1750);
                    break;
                case "Street":
                    randomtriggervalue = UnityEngine.Random.Range(650, 1750);
                    break;
                case "Cave":
                    randomtriggervalue = UnityEngine.Random.Range(650, 1750);
                    break;
                case "Tree":
                    randomtriggervalue = UnityEngine.Random.Range(650, 1800);
                    break;
                case "Future":
                    randomtriggervalue = UnityEngine.Random.Range(750, 1750);
                    break;
            }
            // Each dodge in a row shrinks the threshold further, down to half from four dodges on.
            // Example: a Workshop draw of 1500 after two dodges becomes 1500 * 0.7 = 1050, so the
            // next mark needs less walking.
            switch (recentdodgesuccess)
            {
                case 0:
                    break;
                case 1:
                    randomtriggervalue = randomtriggervalue * 0.8f;
                    break;
                case 2:
                    randomtriggervalue = randomtriggervalue * 0.7f;
                    break;
                case 3:
                    randomtriggervalue = randomtriggervalue * 0.6f;
                    break;
                default:
                    randomtriggervalue = randomtriggervalue * 0.5f;
                    break;
            }
            // Animation "1" is also the first stage Update uses while randomwalk is below half the
            // threshold, so the meter starts at its lowest stage.
            GetComponent<BasicAnimation>().StartAnimation("1");
            GetComponent<Visible>().MakeVisible();
            isactive = true;
        }
        else
        {
            // With no fights left, the meter stays visible with animation "0" but inactive. Update
            // then neither raises the mark nor starts a fight; ForceBattle can still arm it.
            GetComponent<BasicAnimation>().StartAnimation("0");
            GetComponent<Visible>().MakeVisible();
            isactive = false;
        }
    }

    /// <summary>
    /// Starts a scripted fight chosen by index, regardless of area or win counts. It plays the
    /// fight sound, hides the mark, clears dodges and bonus, picks a battle song and formation,
    /// then disables the meter. An index with no case sets up no battle, but the meter is still
    /// disabled.
    /// </summary>
    public void StoryBattle(int whichbattle)
    {
        bonusxp = 0;
        // Cleared first so a song from an earlier fight does not carry over. Indices 0, 10 and 25
        // set no song and so keep this empty value.
        theMusic.startbattlesong = string.Empty;
        // Looked up by name on each call, so a SoundEffects object must exist in the scene
        // whenever a fight starts.
        GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("FightStart");
        theMark.MakeInvisible();
        // Any scripted fight ends the dodge streak, just as a random fight does, so the next
        // threshold and window are back at full length.
        recentdodgesuccess = 0;
        switch (whichbattle)
        {
            case 0:
                theMain.SetUpBattle(2, "Essencia", "Essencia");
                break;
            case 1:
                // The song is assigned before SetUpBattle is called in each case, so the battle
                // set up by SetUpBattle can already see it.
                theMusic.startbattlesong = "Boss Battle";
                theMain.SetUpBattle(3, "Beach Golem", "Jack Frost", "Beach Golem", "Essencia", "Essencia");
                break;
            case 2:
                theMusic.startbattlesong = "Boss Battle";
                theMain.SetUpBattle(3, "Meat Thief", "Yule Cat", "Sniffer", "Licker Lad", "Door Slammer");
                break;
            case 3:
                theMusic.startbattlesong = "Boss Battle";
                theMain.SetUpBattle(3, "Blazing Aegis", "Mouse King", "General Spider");
                break;
            case 4:
                theMusic.startbattlesong = "Boss Battle";
                theMain.SetUpBattle(1, "Mari Lwyd");
                break;
            case 5:
                theMusic.startbattlesong = "Carol of the Bels Battle";
                theMain.SetUpBattle(2, "Bel", "Bel");
                break;
            case 6:
                theMusic.startbattlesong = "Boss Battle";
                theMain.SetUpBattle(1, "Gryla");
                break;
            case 7:
                theMusic.startbattlesong = "Boss Battle";
                theMain.SetUpBattle(1, "Krampus");
                break;
            case 8:
                theMusic.startbattlesong = "Carol of the Bels Battle";
                theMain.SetUpBattle(2, "Nyarlathotep", "Krampus");
                break;
            case 9:
                theMusic.startbattlesong = "Final Boss";
                theMain.SetUpBattle(10, "Jack Frost?", "Yule Cat?", "Mari Lwyd?", "Christmas Future", "Mouse King?");
                break;
            case 10:
                theMain.SetUpBattle(3, "Sea Gull", "Essencia", "Sea Gull");
                break;
            case 11:
                theMusic.startbattlesong = "Final Boss";
                theMain.SetUpBattle(1, "Eldritch Santa");
                break;
            case 25:
                theMain.SetUpBattle(1, "Soul Sucker", "Soul Sucker");
                break;
        }
        // Runs after the formation is set up, leaving isactive false and randomwalk at zero
        // whichever case ran.
        DisableForBattle();
    }

    /// <summary>
    /// Builds a random-encounter fight once the dodge window has run out. It turns on the battle
    /// object, resets per-fight state, picks a formation from the current area's table based on how
    /// far the player is through that area, works out bonusxp, and finally disables the meter.
    /// Update is its only caller.
    /// </summary>
    private void StartBattle()
    {
        // The battle object is turned on before any formation is set up, and before the MyBattle
        // lookups below.
        theMain.theBattle.SetActive(true);
        theMark.MakeInvisible();
        theMusic.startbattlesong = string.Empty;
        bonusxp = 0;
        // battlelevel starts from fights remaining, clamped to 3 through 20. Only the Test branch
        // uses that clamped value; every other area overwrites it.
        int battlelevel = 0;
        recentdodgesuccess = 0;
        battlelevel = battlesremaining;
        if (battlelevel < 3) { battlelevel = 3; }
        if (battlelevel > 20) { battlelevel = 20; }
        // The fight sound plays before the formation is chosen, for every area, including one that
        // matches no branch.
        GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("FightStart");
        switch (whicharea)
        {
            case "Test":
                // Because of the clamp above, Test picks case 20 when 20 fights remain and case 3
                // when three or fewer remain, so its formations run from the end of the table
                // backwards as it is cleared.
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle("Eldritch Santa");
                        break;
                    case 1:
                        theMain.SetUpBattle("Eldritch Santa");
                        break;
                    case 2:
                        theMain.SetUpBattle("Eldritch Santa");
                        break;
                    case 3:
                        theMain.SetUpBattle("Eldritch Santa");
                        break;
                    case 4:
                        theMain.SetUpBattle("Christmas Future");
                        break;
                    case 5:
                        theMain.SetUpBattle("Nyarthalotep");
                        break;
                    case 6:
                        theMain.SetUpBattle("Krampus");
                        break;
                    case 7:
                        theMain.SetUpBattle("Gryla");
                        break;
                    case 8:
                        theMain.SetUpBattle("Bel", "Bel", "Bel");
                        break;
                    case 9:
                        theMain.SetUpBattle("Mari Lwyd");
                        break;
                    case 10:
                        theMain.SetUpBattle("General Spider", "Mouse King", "General Spider");
                        break;
                    case 11:
                        theMain.SetUpBattle("Meat Thief", "Sniffer", "Yule Cat", "Licker Lad", "Door Slammer");
                        break;
                    case 12:
                        theMain.SetUpBattle("Essencia", "Sea Gull", "Jack Frost", "Sea Gull", "Essencia");
                        break;
                    case 13:
                        theMain.SetUpBattle("Soylent", "Neutralizer", "Darke", "Apocalypse Mage", "Toxic Waste");
                        break;
                    case 14:
                        theMain.SetUpBattle("Warlock", "Quake Bat", "Ice Shark", "Lord Glubby", "Scyther");
                        break;
                    case 15:
                        theMain.SetUpBattle("Pyrodactyl", "Roach Mage", "Frozen Brute", "Hopper", "Lab Experiment");
                        break;
                    case 16:
                        theMain.SetUpBattle("Alien Bull", "Fire Squirrel", "Cursed Caroler", "Soul Sucker", "Cat?");
                        break;
                    case 17:
                        theMain.SetUpBattle("Medique", "Mwahaha Maw", "Burning Idol", "Skinned Reindeer", "Penanggalan");
                        break;
                    case 18:
                        theMain.SetUpBattle("Foul Fairy", "Sentient Vomit", "Sir Ooze", "Blazing Aegis", "General Spider");
                        break;
                    case 19:
                        theMain.SetUpBattle("Disarming Smyl", "Swordy", "Ball Ball", "Cyber-Elf", "Hot Brew");
                        break;
                    case 20:
                        theMain.SetUpBattle("Essencia", "Sea Gull", "Beach Golem", "Elemental", "Arctic Beast");
                        break;
                }
                break;
            case "Beach":
                // The formation index equals wins so far, because remaining counts down. With 10
                // remaining it is 0, and with one remaining it is 9. With none left, which
                // ForceBattle allows, the index 10 is replaced by a random formation from 0 to 9.
                battlelevel = 10 - battlesremaining;
                if (battlelevel == 10) { battlelevel = UnityEngine.Random.Range(0, 10); }
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle(3, "Sea Gull", "Beach Golem", "Sea Gull");
                        break;
                    case 1:
                        theMain.SetUpBattle(3, "Essencia", "Essencia", "Essencia", "Essencia", "Essencia");
                        break;
                    case 2:
                        theMain.SetUpBattle(3, "Essencia", "Essencia", "Essencia", "Beach Golem", "Beach Golem");
                        break;
                    case 3:
                        theMain.SetUpBattle(3, "Elemental", "Beach Golem", "Elemental");
                        break;
                    case 4:
                        theMain.SetUpBattle(2, "Arctic Beast", "Arctic Beast");
                        break;
                    case 5:
                        theMain.SetUpBattle(2, "Sea Gull", "Sea Gull", "Elemental", "Sea Gull");
                        break;
                    case 6:
                        theMain.SetUpBattle(3, "Essencia", "Sea Gull", "Beach Golem", "Elemental", "Arctic Beast");
                        break;
                    case 7:
                        theMain.SetUpBattle(2, "Sea Gull", "Sea Gull", "Sea Gull", "Sea Gull");
                        break;
                    case 8:
                        theMain.SetUpBattle(3, "Elemental", "Beach Golem", "Elemental", "Sea Gull", "Sea Gull");
                        break;
                    case 9:
                        // Formation 9 is the area's last counted fight, and a random draw after
                        // clearing can also land on it. Only the first time it is reached in each
                        // mode does it pay the fixed bonus, and it sets that mode's story flag
                        // (301 normal, 311 new game plus) so it cannot pay again.
                        if (theMain.newgameplus)
                        {
                            if (theMain.story[311] == false)
                            {
                                bonusxp = 100000;
                                theMain.story[311] = true;
                            }
                        }
                        else
                        {
                            if (theMain.story[301] == false)
                            {
                                bonusxp = 50;
                                theMain.story[301] = true;
                            }
                        }
                        theMain.SetUpBattle(3, "Sea Gull", "Beach Golem", "Elemental", "Arctic Beast", "Arctic Beast");
                        break;
                }
                // Once the area's flag is set, any fight still without a bonus gets half the xp of
                // the MyBattle Battle component, truncated, read after SetUpBattle has run for
                // this formation. The bonusxp == 0 test keeps the fixed first-time bonus, since
                // the flag was set in the same call. Example: xp 301 gives (int)150.5 = 150.
                if (theMain.newgameplus)
                {
                    if ((theMain.story[311] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                else
                {
                    if ((theMain.story[301] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                break;
            case "Workshop":
                battlelevel = 10 - battlesremaining;
                // The random pick after clearing covers 0 to 14, so formations 10 to 14 are
                // reached only this way, because counted fights stop at index 9.
                if (battlelevel == 10) { battlelevel = UnityEngine.Random.Range(0, 15); }
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle(2, "Disarming Smyl", "Disarming Smyl", "Disarming Smyl");
                        break;
                    case 1:
                        theMain.SetUpBattle(2, "Swordy", "Swordy", "Swordy");
                        break;
                    case 2:
                        theMain.SetUpBattle(2, "Ball Ball", "Ball Ball");
                        break;
                    case 3:
                        theMain.SetUpBattle(3, "Disarming Smyl", "Disarming Smyl", "Disarming Smyl", "Swordy", "Swordy");
                        break;
                    case 4:
                        theMain.SetUpBattle(1, "Hot Brew");
                        break;
                    case 5:
                        theMain.SetUpBattle(3, "Disarming Smyl", "Ball Ball", "Disarming Smyl", "Swordy", "Swordy");
                        break;
                    case 6:
                        theMain.SetUpBattle(3, "Ball Ball", "Ball Ball", "Ball Ball");
                        break;
                    case 7:
                        theMain.SetUpBattle(2, "Disarming Smyl", "Swordy", "Ball Ball", "Cyber-Elf");
                        break;
                    case 8:
                        theMain.SetUpBattle(3, "Disarming Smyl", "Hot Brew", "Disarming Smyl", "Swordy", "Swordy");
                        break;
                    case 9:
                        // Workshop's fixed first-clear bonus uses flags 302 for normal play and
                        // 312 for new game plus, and each mode pays it once.
                        if (theMain.newgameplus)
                        {
                            if (theMain.story[312] == false)
                            {
                                bonusxp = 120000;
                                theMain.story[312] = true;
                            }
                        }
                        else
                        {
                            if (theMain.story[302] == false)
                            {
                                bonusxp = 300;
                                theMain.story[302] = true;
                            }
                        }
                        theMain.SetUpBattle(3, "Cyber-Elf", "Hot Brew", "Cyber-Elf");
                        break;
                    case 10:
                        theMain.SetUpBattle(2, "Swordy", "Swordy", "Swordy", "Swordy", "Swordy");
                        break;
                    case 11:
                        theMain.SetUpBattle(3, "Disarming Smyl", "Disarming Smyl", "Disarming Smyl", "Ball Ball", "Cyber-Elf");
                        break;
                    case 12:
                        theMain.SetUpBattle(3, "Hot Brew", "Hot Brew", "Hot Brew");
                        break;
                    case 13:
                        theMain.SetUpBattle(3, "Disarming Smyl", "Swordy", "Ball Ball", "Cyber-Elf", "Hot Brew");
                        break;
                    case 14:
                        theMain.SetUpBattle(3, "Cyber-Elf", "Cyber-Elf", "Cyber-Elf");
                        break;
                }
                // The same half-xp rule as Beach, keyed on Workshop's flag for the current mode.
                if (theMain.newgameplus)
                {
                    if ((theMain.story[312] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                else
                {
                    if ((theMain.story[302] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                break;
            case "Candy":
                battlelevel = 10 - battlesremaining;
                // Candy also picks from 0 to 14 once cleared, so formations 10 to 14 appear only
                // after all ten counted fights.
                if (battlelevel == 10) { battlelevel = UnityEngine.Random.Range(0, 15); }
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle(2, "Foul Fairy", "Foul Fairy");
                        break;
                    case 1:
                        theMain.SetUpBattle(2, "Foul Fairy", "Sir Ooze", "Sir Ooze", "Sir Ooze");
                        break;
                    case 2:
                        theMain.SetUpBattle(3, "Sentient Vomit", "Blazing Aegis", "Sentient Vomit");
                        break;
                    case 3:
                        theMain.SetUpBattle(2, "Foul Fairy", "Foul Fairy", "Foul Fairy", "Foul Fairy", "Foul Fairy");
                        break;
                    case 4:
                        theMain.SetUpBattle(3, "Sir Ooze", "General Spider", "Sir Ooze");
                        break;
                    case 5:
                        theMain.SetUpBattle(3, "Foul Fairy", "Blazing Aegis", "Foul Fairy", "Foul Fairy", "Foul Fairy");
                        break;
                    case 6:
                        theMain.SetUpBattle(2, "Sir Ooze", "Sir Ooze", "Blazing Aegis", "Blazing Aegis");
                        break;
                    case 7:
                        theMain.SetUpBattle(3, "General Spider", "Blazing Aegis", "General Spider");
                        break;
                    case 8:
                        theMain.SetUpBattle(3, "Sir Ooze", "Sir Ooze", "Sir Ooze", "Foul Fairy", "Sentient Vomit");
                        break;
                    case 9:
                        // Candy's one-time bonus uses flags 303 and 313.
                        if (theMain.newgameplus)
                        {
                            if (theMain.story[313] == false)
                            {
                                bonusxp = 150000;
                                theMain.story[313] = true;
                            }
                        }
                        else
                        {
                            if (theMain.story[303] == false)
                            {
                                bonusxp = 1800;
                                theMain.story[303] = true;
                            }
                        }
                        theMain.SetUpBattle(3, "Foul Fairy", "Sentient Vomit", "Sir Ooze", "Blazing Aegis", "General Spider");
                        break;
                    case 10:
                        theMain.SetUpBattle(2, "Sir Ooze", "Sir Ooze", "Blazing Aegis", "General Spider");
                        break;
                    case 11:
                        theMain.SetUpBattle(3, "Blazing Aegis", "General Spider", "Blazing Aegis");
                        break;
                    case 12:
                        theMain.SetUpBattle(3, "Foul Fairy", "Sir Ooze", "Foul Fairy", "Sir Ooze", "Foul Fairy");
                        break;
                    case 13:
                        theMain.SetUpBattle(2, "Sentient Vomit", "Sentient Vomit", "Sentient Vomit", "Sentient Vomit");
                        break;
                    case 14:
                        theMain.SetUpBattle(3, "Sentient Vomit", "General Spider", "Sir Ooze", "General Spider", "Blazing Aegis");
                        break;
                }
                // Half-xp bonus for Candy after its flag is set, skipped on the fight that sets
                // the flag.
                if (theMain.newgameplus)
                {
                    if ((theMain.story[313] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                else
                {
                    if ((theMain.story[303] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                break;
            case "Camp":
                battlelevel = 10 - battlesremaining;
                // Camp follows the 10-fight pattern: index 9 is the last counted fight, and 10 to
                // 14 are reached only by the random draw.
                if (battlelevel == 10) { battlelevel = UnityEngine.Random.Range(0, 15); }
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle(2, "Mwahaha Maw", "Burning Idol");
                        break;
                    case 1:
                        theMain.SetUpBattle(2, "Medique", "Skinned Reindeer");
                        break;
                    case 2:
                        theMain.SetUpBattle(2, "Penanggalan", "Penanggalan");
                        break;
                    case 3:
                        theMain.SetUpBattle(3, "Medique", "Mwahaha Maw", "Burning Idol");
                        break;
                    case 4:
                        theMain.SetUpBattle(3, "Burning Idol", "Burning Idol", "Burning Idol");
                        break;
                    case 5:
                        theMain.SetUpBattle(2, "Medique", "Mwahaha Maw", "Burning Idol", "Skinned Reindeer");
                        break;
                    case 6:
                        theMain.SetUpBattle(3, "Medique", "Skinned Reindeer", "Penanggalan");
                        break;
                    case 7:
                        theMain.SetUpBattle(2, "Burning Idol", "Burning Idol", "Skinned Reindeer", "Skinned Reindeer");
                        break;
                    case 8:
                        theMain.SetUpBattle(3, "Mwahaha Maw", "Skinned Reindeer", "Penanggalan");
                        break;
                    case 9:
                        // Camp's one-time bonus uses flags 304 and 314.
                        if (theMain.newgameplus)
                        {
                            if (theMain.story[314] == false)
                            {
                                bonusxp = 200000;
                                theMain.story[314] = true;
                            }
                        }
                        else
                        {
                            if (theMain.story[304] == false)
                            {
                                bonusxp = 8000;
                                theMain.story[304] = true;
                            }
                        }
                        theMain.SetUpBattle(2, "Medique", "Mwahaha Maw", "Mwahaha Maw", "Mwahaha Maw", "Mwahaha Maw");
                        break;
                    case 10:
                        theMain.SetUpBattle(3, "Mwahaha Maw", "Penanggalan", "Mwahaha Maw", "Skinned Reindeer", "Skinned Reindeer");
                        break;
                    case 11:
                        theMain.SetUpBattle(3, "Burning Idol", "Medique", "Burning Idol", "Burning Idol", "Burning Idol");
                        break;
                    case 12:
                        theMain.SetUpBattle(2, "Medique", "Mwahaha Maw", "Burning Idol", "Skinned Reindeer");
                        break;
                    case 13:
                        theMain.SetUpBattle(2, "Burning Idol", "Skinned Reindeer", "Penanggalan", "Penanggalan");
                        break;
                    case 14:
                        theMain.SetUpBattle(3, "Medique", "Mwahaha Maw", "Burning Idol", "Skinned Reindeer", "Penanggalan");
                        break;
                }
                // Half-xp bonus for Camp once its flag for the current mode is set.
                if (theMain.newgameplus)
                {
                    if ((theMain.story[314] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                else
                {
                    if ((theMain.story[304] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                break;
            case "Street":
                // The 15-fight areas use 15 minus remaining. With 15 remaining that is 0, and with
                // one remaining it is 14. Once cleared, index 15 is replaced by a random pick from
                // 0 to 19, the only way to reach formations 15 to 19.
                battlelevel = 15 - battlesremaining;
                if (battlelevel == 15) { battlelevel = UnityEngine.Random.Range(0, 20); }
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle(3, "Alien Bull", "Alien Bull", "Alien Bull");
                        break;
                    case 1:
                        theMain.SetUpBattle(2, "Fire Squirrel", "Cursed Caroler");
                        break;
                    case 2:
                        theMain.SetUpBattle(1, "Cat?");
                        break;
                    case 3:
                        theMain.SetUpBattle(2, "Fire Squirrel", "Cursed Caroler", "Soul Sucker");
                        break;
                    case 4:
                        theMain.SetUpBattle(2, "Alien Bull", "Alien Bull", "Cursed Caroler", "Cursed Caroler");
                        break;
                    case 5:
                        theMain.SetUpBattle(3, "Alien Bull", "Fire Squirrel", "Cursed Caroler", "Soul Sucker", "Cat?");
                        break;
                    case 6:
                        theMain.SetUpBattle(2, "Fire Squirrel", "Soul Sucker");
                        break;
                    case 7:
                        theMain.SetUpBattle(3, "Alien Bull", "Cursed Caroler", "Soul Sucker");
                        break;
                    case 8:
                        theMain.SetUpBattle(3, "Fire Squirrel", "Fire Squirrel", "Fire Squirrel", "Soul Sucker", "Soul Sucker");
                        break;
                    case 9:
                        theMain.SetUpBattle(2, "Cat?", "Cat?");
                        break;
                    case 10:
                        theMain.SetUpBattle(2, "Alien Bull", "Fire Squirrel", "Soul Sucker", "Soul Sucker");
                        break;
                    case 11:
                        theMain.SetUpBattle(2, "Cursed Caroler", "Cursed Caroler", "Cursed Caroler");
                        break;
                    case 12:
                        theMain.SetUpBattle(2, "Fire Squirrel", "Fire Squirrel", "Fire Squirrel", "Fire Squirrel", "Fire Squirrel");
                        break;
                    case 13:
                        theMain.SetUpBattle(3, "Alien Bull", "Alien Bull", "Alien Bull", "Cursed Caroler", "Soul Sucker");
                        break;
                    case 14:
                        // Street's last counted formation, 14, carries the one-time bonus with
                        // flags 305 and 315.
                        if (theMain.newgameplus)
                        {
                            if (theMain.story[315] == false)
                            {
                                bonusxp = 250000;
                                theMain.story[315] = true;
                            }
                        }
                        else
                        {
                            if (theMain.story[305] == false)
                            {
                                bonusxp = 17000;
                                theMain.story[305] = true;
                            }
                        }
                        theMain.SetUpBattle(3, "Alien Bull", "Cursed Caroler", "Alien Bull", "Fire Squirrel", "Fire Squirrel");
                        break;
                    case 15:
                        theMain.SetUpBattle(2, "Alien Bull", "Alien Bull", "Alien Bull", "Alien Bull");
                        break;
                    case 16:
                        theMain.SetUpBattle(3, "Alien Bull", "Alien Bull", "Alien Bull", "Soul Sucker", "Cat?");
                        break;
                    case 17:
                        theMain.SetUpBattle(2, "Cat?", "Cat?", "Cat?");
                        break;
                    case 18:
                        theMain.SetUpBattle(3, "Cursed Caroler", "Soul Sucker", "Cursed Caroler", "Fire Squirrel", "Fire Squirrel");
                        break;
                    case 19:
                        theMain.SetUpBattle(3, "Cursed Caroler", "Cat?", "Cursed Caroler", "Soul Sucker", "Soul Sucker");
                        break;
                }
                // Half-xp bonus for Street once its flag for the current mode is set.
                if (theMain.newgameplus)
                {
                    if ((theMain.story[315] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                else
                {
                    if ((theMain.story[305] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                break;
            case "Cave":
                // Cave follows the same 15-fight scheme as Street, with random formations 0 to 19
                // once cleared.
                battlelevel = 15 - battlesremaining;
                if (battlelevel == 15) { battlelevel = UnityEngine.Random.Range(0, 20); }
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle(2, "Pyrodactyl", "Frozen Brute");
                        break;
                    case 1:
                        theMain.SetUpBattle(2, "Pyrodactyl", "Pyrodactyl", "Roach Mage", "Frozen Brute");
                        break;
                    case 2:
                        theMain.SetUpBattle(2, "Hopper", "Hopper");
                        break;
                    case 3:
                        theMain.SetUpBattle(3, "Pyrodactyl", "Lab Experiment", "Pyrodactyl");
                        break;
                    case 4:
                        theMain.SetUpBattle(2, "Pyrodactyl", "Roach Mage", "Frozen Brute", "Hopper");
                        break;
                    case 5:
                        theMain.SetUpBattle(3, "Frozen Brute", "Roach Mage", "Frozen Brute", "Pyrodactyl", "Pyrodactyl");
                        break;
                    case 6:
                        theMain.SetUpBattle(2, "Pyrodactyl", "Frozen Brute", "Hopper", "Hopper");
                        break;
                    case 7:
                        theMain.SetUpBattle(2, "Lab Experiment", "Lab Experiment", "Pyrodactyl", "Roach Mage");
                        break;
                    case 8:
                        theMain.SetUpBattle(3, "Hopper", "Hopper", "Hopper", "Pyrodactyl", "Roach Mage");
                        break;
                    case 9:
                        theMain.SetUpBattle(3, "Lab Experiment", "Pyrodactyl", "Roach Mage", "Frozen Brute", "Hopper");
                        break;
                    case 10:
                        theMain.SetUpBattle(3, "Frozen Brute", "Frozen Brute", "Frozen Brute");
                        break;
                    case 11:
                        theMain.SetUpBattle(2, "Hopper", "Hopper", "Lab Experiment", "Lab Experiment");
                        break;
                    case 12:
                        theMain.SetUpBattle(3, "Pyrodactyl", "Roach Mage", "Roach Mage", "Frozen Brute", "Hopper");
                        break;
                    case 13:
                        theMain.SetUpBattle(3, "Frozen Brute", "Hopper", "Frozen Brute", "Lab Experiment", "Frozen Brute");
                        break;
                    case 14:
                        // Cave's one-time bonus on formation 14 uses flags 306 and 316.
                        if (theMain.newgameplus)
                        {
                            if (theMain.story[316] == false)
                            {
                                bonusxp = 300000;
                                theMain.story[316] = true;
                            }
                        }
                        else
                        {
                            if (theMain.story[306] == false)
                            {
                                bonusxp = 35000;
                                theMain.story[306] = true;
                            }
                        }
                        theMain.SetUpBattle(2, "Roach Mage", "Hopper");
                        break;
                    case 15:
                        theMain.SetUpBattle(2, "Frozen Brute", "Frozen Brute", "Frozen Brute", "Frozen Brute");
                        break;
                    case 16:
                        theMain.SetUpBattle(3, "Pyrodactyl", "Pyrodactyl", "Pyrodactyl", "Pyrodactyl", "Pyrodactyl");
                        break;
                    case 17:
                        theMain.SetUpBattle(2, "Pyrodactyl", "Roach Mage", "Hopper", "Lab Experiment");
                        break;
                    case 18:
                        theMain.SetUpBattle(2, "Roach Mage", "Frozen Brute", "Hopper", "Lab Experiment");
                        break;
                    case 19:
                        theMain.SetUpBattle(3, "Lab Experiment", "Roach Mage", "Lab Experiment", "Hopper", "Hopper");
                        break;
                }
                // Half-xp bonus for Cave after its flag is set.
                if (theMain.newgameplus)
                {
                    if ((theMain.story[316] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                else
                {
                    if ((theMain.story[306] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                break;
            case "Tree":
                // Tree follows the same 15-fight scheme, with random formations 0 to 19 once
                // cleared.
                battlelevel = 15 - battlesremaining;
                if (battlelevel == 15) { battlelevel = UnityEngine.Random.Range(0, 20); }
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle(3, "Warlock", "Warlock", "Warlock");
                        break;
                    case 1:
                        theMain.SetUpBattle(3, "Ice Shark", "Warlock", "Ice Shark");
                        break;
                    case 2:
                        theMain.SetUpBattle(3, "Quake Bat", "Warlock", "Quake Bat");
                        break;
                    case 3:
                        theMain.SetUpBattle(3, "Warlock", "Lord Glubby", "Warlock", "Warlock", "Warlock");
                        break;
                    case 4:
                        theMain.SetUpBattle(1, "Scyther");
                        break;
                    case 5:
                        theMain.SetUpBattle(3, "Ice Shark", "Ice Shark", "Ice Shark", "Quake Bat", "Quake Bat");
                        break;
                    case 6:
                        theMain.SetUpBattle(1, "Lord Glubby");
                        break;
                    case 7:
                        theMain.SetUpBattle(3, "Warlock", "Lord Glubby", "Warlock", "Ice Shark", "Ice Shark");
                        break;
                    case 8:
                        theMain.SetUpBattle(2, "Ice Shark", "Ice Shark", "Ice Shark", "Ice Shark");
                        break;
                    case 9:
                        theMain.SetUpBattle(2, "Quake Bat", "Quake Bat", "Ice Shark", "Lord Glubby");
                        break;
                    case 10:
                        theMain.SetUpBattle(3, "Warlock", "Scyther", "Warlock", "Quake Bat", "Quake Bat");
                        break;
                    case 11:
                        theMain.SetUpBattle(2, "Ice Shark", "Ice Shark");
                        break;
                    case 12:
                        theMain.SetUpBattle(3, "Quake Bat", "Lord Glubby", "Quake Bat", "Quake Bat", "Quake Bat");
                        break;
                    case 13:
                        theMain.SetUpBattle(3, "Warlock", "Quake Bat", "Ice Shark", "Ice Shark", "Lord Glubby");
                        break;
                    case 14:
                        // Tree's one-time bonus on formation 14 uses flags 307 and 317.
                        if (theMain.newgameplus)
                        {
                            if (theMain.story[317] == false)
                            {
                                bonusxp = 400000;
                                theMain.story[317] = true;
                            }
                        }
                        else
                        {
                            if (theMain.story[307] == false)
                            {
                                bonusxp = 43000;
                                theMain.story[307] = true;
                            }
                        }
                        theMain.SetUpBattle(2, "Warlock", "Warlock", "Warlock", "Warlock", "Warlock");
                        break;
                    case 15:
                        theMain.SetUpBattle(2, "Scyther", "Scyther");
                        break;
                    case 16:
                        theMain.SetUpBattle(3, "Warlock", "Ice Shark", "Warlock", "Quake Bat", "Quake Bat");
                        break;
                    case 17:
                        theMain.SetUpBattle(3, "Quake Bat", "Ice Shark", "Lord Glubby", "Warlock", "Warlock");
                        break;
                    case 18:
                        theMain.SetUpBattle(3, "Quake Bat", "Lord Glubby", "Quake Bat", "Ice Shark", "Ice Shark");
                        break;
                    case 19:
                        theMain.SetUpBattle(3, "Ice Shark", "Warlock", "Scyther", "Warlock", "Lord Glubby");
                        break;
                }
                // Half-xp bonus for Tree after its flag is set.
                if (theMain.newgameplus)
                {
                    if ((theMain.story[317] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                else
                {
                    if ((theMain.story[307] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                break;
            case "Future":
                // Future follows the same 15-fight scheme, with random formations 0 to 19 once
                // cleared.
                battlelevel = 15 - battlesremaining;
                if (battlelevel == 15) { battlelevel = UnityEngine.Random.Range(0, 20); }
                switch (battlelevel)
                {
                    case 0:
                        theMain.SetUpBattle(3, "Soylent", "Soylent", "Soylent", "Neutralizer", "Neutralizer");
                        break;
                    case 1:
                        theMain.SetUpBattle(2, "Darke", "Darke", "Darke");
                        break;
                    case 2:
                        theMain.SetUpBattle(3, "Neutralizer", "Neutralizer", "Neutralizer", "Darke", "Apocalypse Mage");
                        break;
                    case 3:
                        theMain.SetUpBattle(2, "Soylent", "Soylent", "Apocalypse Mage", "Toxic Waste");
                        break;
                    case 4:
                        theMain.SetUpBattle(2, "Darke", "Darke", "Neutralizer", "Toxic Waste");
                        break;
                    case 5:
                        theMain.SetUpBattle(3, "Neutralizer", "Darke", "Neutralizer", "Apocalypse Mage", "Apocalypse Mage");
                        break;
                    case 6:
                        theMain.SetUpBattle(3, "Soylent", "Darke", "Apocalypse Mage", "Neutralizer", "Neutralizer");
                        break;
                    case 7:
                        theMain.SetUpBattle(1, "Toxic Waste");
                        break;
                    case 8:
                        theMain.SetUpBattle(3, "Darke", "Darke", "Darke", "Apocalypse Mage", "Apocalypse Mage");
                        break;
                    case 9:
                        theMain.SetUpBattle(2, "Neutralizer", "Darke", "Apocalypse Mage", "Toxic Waste");
                        break;
                    case 10:
                        theMain.SetUpBattle(2, "Neutralizer", "Darke", "Apocalypse Mage", "Apocalypse Mage");
                        break;
                    case 11:
                        theMain.SetUpBattle(2, "Neutralizer", "Neutralizer", "Neutralizer", "Neutralizer", "Neutralizer");
                        break;
                    case 12:
                        theMain.SetUpBattle(3, "Apocalypse Mage", "Apocalypse Mage", "Apocalypse Mage", "Soylent", "Neutralizer");
                        break;
                    case 13:
                        theMain.SetUpBattle(2, "Neutralizer", "Neutralizer", "Darke", "Darke");
                        break;
                    case 14:
                        // Future's one-time bonus on formation 14 uses flags 308 and 318.
                        if (theMain.newgameplus)
                        {
                            if (theMain.story[318] == false)
                            {
                                bonusxp = 500000;
                                theMain.story[318] = true;
                            }
                        }
                        else
                        {
                            if (theMain.story[308] == false)
                            {
                                bonusxp = 70000;
                                theMain.story[308] = true;
                            }
                        }
                        theMain.SetUpBattle(2, "Soylent", "Neutralizer", "Darke", "Apocalypse Mage");
                        break;
                    case 15:
                        theMain.SetUpBattle(3, "Neutralizer", "Toxic Waste", "Neutralizer", "Soylent", "Soylent");
                        break;
                    case 16:
                        theMain.SetUpBattle(3, "Soylent", "Soylent", "Soylent", "Soylent", "Soylent");
                        break;
                    case 17:
                        theMain.SetUpBattle(3, "Apocalypse Mage", "Darke", "Apocalypse Mage", "Toxic Waste", "Toxic Waste");
                        break;
                    case 18:
                        theMain.SetUpBattle(3, "Soylent", "Neutralizer", "Darke", "Apocalypse Mage", "Toxic Waste");
                        break;
                    case 19:
                        theMain.SetUpBattle(2, "Apocalypse Mage", "Toxic Waste", "Toxic Waste", "Toxic Waste");
                        break;
                }
                // Half-xp bonus for Future after its flag is set.
                if (theMain.newgameplus)
                {
                    if ((theMain.story[318] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                else
                {
                    if ((theMain.story[308] == true) && (bonusxp == 0))
                    {
                        bonusxp = (int)(GameObject.Find("MyBattle").GetComponent<Battle>().xp * 0.5f);
                    }
                }
                break;
        }
        // Disabling comes last, after bonusxp is settled. It leaves isactive false, so Update
        // stops meter work from the next frame.
        DisableForBattle();
    }

    /// <summary>
    /// Must run before SetUpTrigger, StoryBattle, StartBattle or the mark step in Update, since all
    /// of them use theMark and Start does not set it.
    /// </summary>
    public void InitializeMark()
    {
        theMark = GameObject.Find("EncounterMark").GetComponent<Visible>();
    }

    /// <summary>
    /// Makes the next unpaused Update start a fight without waiting for the walk. The mark counts
    /// as up, and a thetimer of 1 already exceeds the dodgewindow of 0.1, so StartBattle runs on
    /// that frame. It ignores canbattle, so it also works when no counted fights remain, in which
    /// case StartBattle picks a random formation. The mark sprite itself is not shown.
    /// </summary>
    public void ForceBattle()
    {
        isactive = true;
        ispause = false;
        ismarkactive = true;
        thetimer = 1;
        dodgewindow = 0.1f;
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing runs while the meter is disabled or paused, so the timer does not advance during
        // a pause.
        if ((isactive == true) && (ispause == false))
        {
            if (ismarkactive == true)
            {
                // Time.deltaTime makes the window a length of real time in seconds, whatever the
                // frame rate.
                thetimer = thetimer + Time.deltaTime;
                // When the window runs out the fight starts. StartBattle leaves isactive false,
                // and Confirm is not read on that frame, so a fight that has started is not also
                // counted as a dodge.
                if (thetimer >= dodgewindow)
                {
                    StartBattle();
                }
                else if (theMain.currentinput == "Confirm")
                {
                    // A dodge rearms the meter right away with one more success, which gives a
                    // smaller threshold now and a shorter window at the next mark. SetUpTrigger
                    // also hides the mark and clears ismarkactive and thetimer.
                    recentdodgesuccess = recentdodgesuccess + 1;
                    SetUpTrigger();
                }
            }
            // The stage depends on the share of the threshold walked. With a threshold of 1000,
            // 400 gives "1", 700 gives "2", and 900 or more gives "3". This also runs on the frame
            // where StartBattle or a dodge has just reset randomwalk to 0, which picks "1" for any
            // positive threshold.
            if (randomwalk < (randomtriggervalue * 0.5f))
            {
                GetComponent<BasicAnimation>().StartAnimation("1");
            }
            else if (randomwalk < (randomtriggervalue * 0.85f))
            {
                GetComponent<BasicAnimation>().StartAnimation("2");
            }
            else
            {
                GetComponent<BasicAnimation>().StartAnimation("3");
            }
            
            // Requiring ismarkactive to be false means the mark appears once per arming, even if
            // randomwalk keeps rising past the threshold.
            if ((randomwalk >= randomtriggervalue) && (ismarkactive == false))
            {
                theMark.MakeVisible();
                // The sound is played once, at the moment the mark appears, since ismarkactive
                // blocks this block on later frames.
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("RandomMark");
                ismarkactive = true;
                // The float overload of Random.Range includes both bounds. Each dodge in a row
                // narrows the window, down to 0.2 to 0.3 seconds from four dodges on. Example:
                // after two dodges the window is 0.35 to 0.5 seconds, and the threshold was
                // already scaled by 0.7.
                switch (recentdodgesuccess)
                {
                    case 0:
                        dodgewindow = UnityEngine.Random.Range(0.5f, 0.8f);
                        break;
                    case 1:
                        dodgewindow = UnityEngine.Random.Range(0.4f, 0.6f);
                        break;
                    case 2:
                        dodgewindow = UnityEngine.Random.Range(0.35f, 0.5f);
                        break;
                    case 3:
                        dodgewindow = UnityEngine.Random.Range(0.25f, 0.4f);
                        break;
                    default:
                        dodgewindow = UnityEngine.Random.Range(0.2f, 0.3f);
                        break;
                }
                // The timer restarts so the window is measured from when the mark appeared, not
                // from any earlier value.
                thetimer = 0;
            }
        }
    }
}
