/*
 * Holds the battle menu cursor state and turns button names into moves, tab changes and a chosen
 * slot. Row 0 is the tab strip, and rows 1 and 2 are the two icon rows of four columns. tabcursor
 * selects abilities (0), items (1) or programs (2). MenuControl updates this state and leaves the
 * picked slot in resultint, or sets pressedcancel; Reset restores the starting state. Each frame
 * in the Battle mode's Menu submode, Update repositions the cursor and fills the description panel
 * for the highlighted slot. MenuControlAbility and AdjustCursorPositionAbility form a separate
 * path that uses absolute positions.
 */
using UnityEngine;

public class BattleMenuCursor : MonoBehaviour {
	
    tk2dSpriteAnimator anim;
    tk2dSprite sprite;
    /// <summary>
    /// resultint stays -1 until a Confirm picks a slot. The slot is (row - 1) * 4 + choicecursor,
    /// so row 2, column 1 gives 5.
    /// </summary>
    public int row, choicecursor, tabcursor,resultint;
    /// <summary>
    /// Set by Cancel and cleared only by Reset.
    /// </summary>
    public bool pressedcancel;
    int whichturn;
    public string test;
    string thecharge;
    public bool canprogram;
    public bool canitem;
    GameObject mybattleobj, BattleDescriptionobj, theAbilities, gamecontrolobj, theBattleMenu;
    MyCharacter theCurrentChar;
    Battle theBattle;
    GameController theMain;

    /// <summary>
    /// Lets Update look up the MyCharacter component only when the current character's name
    /// changes.
    /// </summary>
    string lastcharacter;
    MyCharacter theMyCharacter;

    public void MakeInvisible()
    {
        GetComponent<MeshRenderer>().enabled = false;
        
    }
    public void MakeVisible()
    {
        GetComponent<MeshRenderer>().enabled = true;
    }
    /// <summary>
    /// Puts the cursor on the first icon of row 1 in the ability tab with no result pending, the
    /// same values Start sets. It does not move or redraw the cursor.
    /// </summary>
    public void Reset()
    {
        resultint = -1;
        choicecursor = 0;
        tabcursor = 0;
        row = 1;
        pressedcancel = false;
    }
	public void MenuControlAbility(string thebutton, int who)//TempFunction for non final battle menu
	{
		// The character is looked up by the name Sprite plus who, for example Sprite2.
		theCurrentChar = GameObject.Find("Sprite"+who.ToString()).GetComponent<MyCharacter>();
        switch (thebutton)
        {
            case "Up":
                // On this path row 0 is never reached: Up only moves row 2 to row 1, and Down only
                // moves row 1 to row 2.
                switch (row)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    case 2:
                        row = 1;
                        break;
                }
                // The move sound plays even when the row does not change.
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;
            case "Down":
                switch (row)
                {
                    case 0:
                        break;
                    case 1:
                        row = 2;
                        break;
                    case 2:
                        break;
                }
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;
            case "Left":
                // Left and right wrap across four columns: 0 goes to 3, and 3 goes to 0.
                if (choicecursor == 0)
                {
                    choicecursor = 3;
                }
                else
                {
                    choicecursor-=1;
                }
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;
            case "Right":
                if (choicecursor == 3)
                {
                    choicecursor = 0;
                }
                else
                {
                    choicecursor+=1;
                }
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;
            case "Confirm":
                // The slot is recorded without checking whether it is filled or ready.
                resultint = ((row - 1) * 4) + choicecursor;
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                break;
            case "Cancel":
                pressedcancel = true;
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
                break;
		}
		AdjustCursorPositionAbility();
		
	}
	public void AdjustCursorPositionAbility()
	{
		int tempx=0;
		int tempy=0;			
		
		// Row 1 maps to y 220 and row 2 to y 195. Column x is 182 + 36 * choicecursor, so column 3
		// lands at 290.
		if (row==1) tempy=220; 
	    else tempy=195;
            
		tempx=170+36*choicecursor+12;
		// The highlight animation starts only if it is not already playing, so calling this on
		// every move does not restart it.
		if (!anim.IsPlaying("Icon Highlight"))
                {
                    anim.Play("Icon Highlight");
                }
        // This sets the world position, whereas AdjustCursorPosition sets the local position.
        this.transform.position= new Vector3(tempx,tempy,this.transform.position.z);
				
	}
    
    public void MenuControl(string thebutton)
    {
        // The availability flags are rebuilt on every button press by the same rules as
        // BattleMenu.SwitchTab, so tab skipping below always uses current readiness.
        theCurrentChar = GameObject.Find(theBattle.currentchar).GetComponent<MyCharacter>();
        canprogram = false;
        canitem = false;
        for (int i = 0; i < 6; i++)
        {
            if (theCurrentChar.ProgramName[i] != string.Empty
                && theCurrentChar.ProgramVisible[i]
                && theCurrentChar.ProgramReady[i])
            {
                canprogram = true;
            }
        }
        for (int i = 0; i < 8; i++)
        {
            if (theMain.satchel[i] != string.Empty && theMain.satchelready[i])
            {
                canitem = true;
            }
        }

        switch (thebutton)
        {
            // Up from row 0 and Down from row 2 leave the row unchanged.
            case "Up":
                switch (row)
                {
                    case 0:
                        break;
                    case 1:
                        row = 0;
                        break;
                    case 2:
                        row = 1;
                        break;
                }
                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;

            case "Down":

                switch (row)
                {
                    case 0:
                        row = 1;
                        break;
                    case 1:
                        row = 2;
                        break;
                    case 2:
                        break;
                }
                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;

            case "Left":
                // On the tab row, Left cycles the tab backwards (0 to 2, 2 to 1, 1 to 0), then
                // skips tabs that are unavailable. The ability tab 0 is always allowed.
                if (row == 0)
                {
                    switch (tabcursor)
                    {
                        case 0:
                            tabcursor = 2;
                            break;
                        case 1:
                            tabcursor = 0;
                            break;
                        case 2:
                            tabcursor = 1;
                            break;
                    }
                    // Skipping keeps going left. Landing on programs with none ready falls to
                    // items if any are ready, else to abilities. Landing on items with none ready
                    // falls to abilities. For example, from tab 0 with only items available, Left
                    // goes to 2 and then to 1.
                    switch (tabcursor)
                    {
                        case 1:
                            if (!canitem)
                            {
                                tabcursor = 0;
                            }
                            break;
                        case 2:
                            if (!canprogram)
                            {
                                if (!canitem)
                                {
                                    tabcursor = 0;
                                }
                                else
                                {
                                    tabcursor = 1;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    if (choicecursor == 0)
                    {
                        choicecursor = 3;
                    }
                    else
                    {
                        choicecursor--;
                    }
                }
                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;

            case "Right":
                if (row == 0)
                {
                    // Right cycles forward (0 to 1, 1 to 2, 2 to 0), and skipping keeps going
                    // right. Landing on items with none ready goes on to programs if any are
                    // ready, else to abilities. For example, from tab 0 with only programs
                    // available, Right goes to 1 and then to 2.
                    switch (tabcursor)
                    {
                        case 0:
                            tabcursor = 1;
                            break;
                        case 1:
                            tabcursor = 2;
                            break;
                        case 2:
                            tabcursor = 0;
                            break;
                    }
                    switch (tabcursor)
                    {
                        case 1:
                            if (!canitem)
                            {
                                if (!canprogram)
                                {
                                    tabcursor = 0;
                                }
                                else
                                {
                                    tabcursor = 2;
                                }
                            }
                            break;
                        case 2:
                            if (!canprogram)
                            {
                                tabcursor = 0;
                            }
                            break;
                    }
                }
                else
                {
                    if (choicecursor == 3)
                    {
                        choicecursor = 0;
                    }
                    else
                    {
                        choicecursor++;
                    }
                }
                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;
            // The triggers change tabs from any row, using the same skip rules as Left and Right
            // on the tab row. They also call SwitchTab at once to redraw the icons; moves on the
            // tab row leave that redraw to AdjustCursorPosition.
            case "LTrigger":
                switch (tabcursor)
                {
                    case 0:
                        tabcursor = 2;
                        break;
                    case 1:
                        tabcursor = 0;
                        break;
                    case 2:
                        tabcursor = 1;
                        break;
                }
                switch (tabcursor)
                {
                    case 1:
                        if (!canitem)
                        {
                            tabcursor = 0;
                        }
                        break;
                    case 2:
                        if (!canprogram)
                        {
                            if (!canitem)
                            {
                                tabcursor = 0;
                            }
                            else
                            {
                                tabcursor = 1;
                            }
                        }
                        break;
                }
                theBattleMenu.GetComponent<BattleMenu>().SwitchTab(tabcursor);
                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;
            case "RTrigger":
                switch (tabcursor)
                {
                    case 0:
                        tabcursor = 1;
                        break;
                    case 1:
                        tabcursor = 2;
                        break;
                    case 2:
                        tabcursor = 0;
                        break;
                }
                switch (tabcursor)
                {
                    case 1:
                        if (!canitem)
                        {
                            if (!canprogram)
                            {
                                tabcursor = 0;
                            }
                            else
                            {
                                tabcursor = 2;
                            }
                        }
                        break;
                    case 2:
                        if (!canprogram)
                        {
                            tabcursor = 0;
                        }
                        break;
                }
                theBattleMenu.GetComponent<BattleMenu>().SwitchTab(tabcursor);
                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                break;
            case "Confirm":
                // Confirm on the tab row records nothing.
                if (row == 0)
                {
                    switch (tabcursor)
                    {
                        case 0:
                            break;
                        case 1:
                            break;
                        case 2:
                            break;
                    }
                }
                else
                {
                    switch (tabcursor)
                    {
                        case 0:
                            // Abilities and items are checked through
                            // GameController.currentcharacter and the satchel, not
                            // Battle.currentchar. A slot is taken only if it is named and ready;
                            // otherwise resultint keeps its old value and no sound plays.
                            if (UnityEngine.GameObject.Find(
                                UnityEngine.GameObject.Find("GameControl").GetComponent<GameController>().currentcharacter).GetComponent<MyCharacter>()
                                .AbilityName[((row - 1) * 4) + choicecursor] != string.Empty
                                && UnityEngine.GameObject.Find(
                                UnityEngine.GameObject.Find("GameControl").GetComponent<GameController>().currentcharacter).GetComponent<MyCharacter>()
                                .AbilityReady[((row - 1) * 4) + choicecursor])
                            {
                                resultint = ((row - 1) * 4) + choicecursor;
                                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                            }
                            break;

                        case 1:
                            if (UnityEngine.GameObject.Find("GameControl").GetComponent<GameController>().satchel[((row - 1) * 4) + choicecursor]
                                != string.Empty
                                 && UnityEngine.GameObject.Find("GameControl").GetComponent<GameController>().satchelready[((row - 1) * 4) + choicecursor])
                            {
                                resultint = ((row - 1) * 4) + choicecursor;
                                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                            }
                            break;
                        case 2:
                            // Only program slots 0 to 5 exist, so the index is checked below 6
                            // first. Because && short-circuits, the arrays are not indexed when
                            // the check fails.
                            if (((row - 1) * 4) + choicecursor < 6 &&
                                UnityEngine.GameObject.Find(
                                UnityEngine.GameObject.Find("GameControl").GetComponent<GameController>().currentcharacter).GetComponent<MyCharacter>()
                                .ProgramName[((row - 1) * 4) + choicecursor] != string.Empty 
                                && UnityEngine.GameObject.Find(
                                UnityEngine.GameObject.Find("GameControl").GetComponent<GameController>().currentcharacter).GetComponent<MyCharacter>()
                                .ProgramReady[((row - 1) * 4) + choicecursor])
                            {
                                resultint = ((row - 1) * 4) + choicecursor;
                                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                            }
                            break;
                    }
                }
                break;
            case "Cancel":
                // pressedcancel stays true until Reset clears it.
                pressedcancel = true;
                UnityEngine.GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuCancel");
                break;
        }
    }
    public void StartAnimation(string animation)
    {
        GetComponent<BasicAnimation>().StartAnimation(animation);
    }
    public void AdjustCursorPosition()
    {
        int tempx, tempy;
        tempx=0;
        tempy=0;

        // On the tab row the cursor goes to local y 53, with x -5, 28 or 58 for tabs 0 to 2.
        if (row == 0)
        {
            tempy = 53;
            switch (tabcursor)
            {
                case 0:
                    tempx = -5;
                    break;
                case 1:
                    tempx = 28;
                    break;
                case 2:
                    tempx = 58;
                    break;
            }
            if (!anim.IsPlaying("Tab Select"))
            {
                anim.Play("Tab Select");
            }
            // SwitchTab runs every frame while the cursor rests on the tab row, redrawing the
            // icons for the highlighted tab.
            theBattleMenu.GetComponent<BattleMenu>().SwitchTab(tabcursor);
            this.transform.localPosition = new Vector3(tempx, tempy, this.transform.localPosition.z);
        }
        else
        {
            if (row == 1)
            {
                tempy = 28;
            }
            else
            {
                tempy = 7;
            }
            // On the icon rows, y is 28 for row 1 and 7 for row 2, and x is 11 + 20 *
            // choicecursor, so column 2 gives 51.
            tempx = 11+20*choicecursor;
            if (!anim.IsPlaying("Icon Highlight"))
            {
                anim.Play("Icon Highlight");
            }
            this.transform.localPosition = new Vector3(tempx, tempy, this.transform.localPosition.z);
        }
    }
	// Use this for initialization
	void Start () {
        anim = GetComponent<tk2dSpriteAnimator>();
        sprite = GetComponent<tk2dSprite>();
        // These starting values match Reset: row 1, column 0, ability tab, no result.
        row = 1;
        choicecursor = 0;
        tabcursor = 0;
        resultint = -1;
        lastcharacter = string.Empty;
        mybattleobj = GameObject.Find("MyBattle");
        BattleDescriptionobj = GameObject.Find("MyBattleMenuDescription");
        gamecontrolobj = GameObject.Find("GameControl");
        theBattleMenu = GameObject.Find("MyBattleMenu");
        theAbilities = GameObject.Find("MyAbilities");
        theBattle = GameObject.Find("MyBattle").GetComponent<Battle>();
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();

	}
	
	// Update is called once per frame
	void Update () {
        // Runs only while GameController.mode is Battle and submode is Menu.
        if (gamecontrolobj.GetComponent<GameController>().mode == "Battle" && gamecontrolobj.GetComponent<GameController>().submode == "Menu")
        {
            string tempname;
            bool temp10 = true;
            tempname = mybattleobj.GetComponent<Battle>().currentchar; 
            if (temp10)
            {
                // theMyCharacter is looked up again only when Battle.currentchar differs from the
                // last name seen. lastcharacter starts empty.
                if (lastcharacter != tempname)
                {
                    theMyCharacter = GameObject.Find(tempname).GetComponent<MyCharacter>();
                    lastcharacter = tempname;
                }
                AdjustCursorPosition();
                if (row >= 1)//not tab
                {
                    int tempint;
                    // The slot under the cursor, from 0 to 7.
                    tempint = ((row - 1) * 4) + choicecursor;
                    switch (tabcursor)
                    {
                        case 0:
								test=tempname;
                                if (tempname != string.Empty)
                                {
                                    BattleDescriptionobj.GetComponent<BattleDescription>().SetName(
                                        theAbilities.GetComponent<AbilityData>().nickname[theAbilities.GetComponent<AbilityData>().FindAbility(theMyCharacter.AbilityName[tempint])]);
                                    // A character for whom HasHyper returns true gets the hyper
                                    // description instead of the normal one.
                                    if (theMyCharacter.HasHyper())
                                    {
                                        BattleDescriptionobj.GetComponent<BattleDescription>().SetDescription(
                                            theAbilities.GetComponent<AbilityData>().hyperdescription[theAbilities.GetComponent<AbilityData>().FindAbility(theMyCharacter.AbilityName[tempint])]);
                                    }
                                    else
                                    {
                                        BattleDescriptionobj.GetComponent<BattleDescription>().SetDescription(
                                            theAbilities.GetComponent<AbilityData>().description[theAbilities.GetComponent<AbilityData>().FindAbility(theMyCharacter.AbilityName[tempint])]);
                                    }
                                }
                            break;
                        // On the item tab, the name and description come from the satchel item
                        // under the cursor. The hyper choice is still made from the current
                        // character.
                        case 1:
                            BattleDescriptionobj.GetComponent<BattleDescription>().SetName(
                                theAbilities.GetComponent<AbilityData>().nickname[theAbilities.GetComponent<AbilityData>().FindAbility(theMain.satchel[tempint])]);
                                if (theMyCharacter.HasHyper())
                                {
                                    BattleDescriptionobj.GetComponent<BattleDescription>().SetDescription(
                                        theAbilities.GetComponent<AbilityData>().hyperdescription[theAbilities.GetComponent<AbilityData>().FindAbility(theMain.satchel[tempint])]);
                                }
                                else
                                {
                                    BattleDescriptionobj.GetComponent<BattleDescription>().SetDescription(
                                        theAbilities.GetComponent<AbilityData>().description[theAbilities.GetComponent<AbilityData>().FindAbility(theMain.satchel[tempint])]);
                                }
                            break;
                        case 2:
                            // Slots 6 and 7, and hidden programs, clear the panel.
                            if (tempint < 6)
                            {
                                if (theMyCharacter.ProgramVisible[tempint])
                                {
                                    whichturn = theMyCharacter.whichturn;
                                    // The charge is whichturn times ten, with whichturn capped at
                                    // 10. So whichturn 4 gives " 40% charge." and 15 gives " 100%
                                    // charge."
                                    if (whichturn > 10)
                                    {
                                        whichturn = 10;
                                    }
                                    thecharge = " " + (whichturn * 10).ToString() + "% charge.";
                                    BattleDescriptionobj.GetComponent<BattleDescription>().SetName(
                                        theAbilities.GetComponent<AbilityData>().nickname[theAbilities.GetComponent<AbilityData>().FindAbility(theMyCharacter.ProgramName[tempint])]);
                                    BattleDescriptionobj.GetComponent<BattleDescription>().SetDescription(
                                        theAbilities.GetComponent<AbilityData>().description[theAbilities.GetComponent<AbilityData>().FindAbility(theMyCharacter.ProgramName[tempint])] + thecharge);
                                }
                                else
                                {
                                    BattleDescriptionobj.GetComponent<BattleDescription>().SetName(string.Empty);
                                    BattleDescriptionobj.GetComponent<BattleDescription>().SetDescription(string.Empty);
                                }
                            }
                            else
                            {
                                BattleDescriptionobj.GetComponent<BattleDescription>().SetName(string.Empty);
                                BattleDescriptionobj.GetComponent<BattleDescription>().SetDescription(string.Empty);
                            }
                            break;
                    }
                }
                else
                {
                    // On the tab row the description panel is blanked.
                    BattleDescriptionobj.GetComponent<BattleDescription>().SetName(string.Empty);
                    BattleDescriptionobj.GetComponent<BattleDescription>().SetDescription(string.Empty);
                }
            }
        }
	}
}
