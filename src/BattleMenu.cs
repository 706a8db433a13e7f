/*
 * Drives the battle action menu: the frame sprite, its eight icon slots and their X overlays, the
 * cursor and the description panel. SwitchTab checks whether the current character has any ready
 * program and whether the satchel holds any ready item. From those two flags and the chosen tab it
 * picks a frame sprite, then fills the icons from abilities, satchel items or programs.
 * MakeVisible and MakeInvisible are guarded by isvisible, so a repeated call does nothing. Start
 * must run first, because every method uses the objects it finds by name.
 */
using UnityEngine;

public class BattleMenu : MonoBehaviour {
	
    tk2dSprite sprite;
    public bool isvisible;
    /// <summary>
    /// These flags are recomputed by SwitchTab only when a current character is set. With no
    /// character they keep their previous values.
    /// </summary>
    public bool canprogram;
    public bool canitem;
    public int test;
    GameObject[] theBattleIcon;
    GameObject[] theBattleIconX;
    GameObject theCurrentChar;
    GameObject theAbilities;
    GameObject theBattle;
    GameController theMain;
    GameObject theResultsBox;

	// Use this for initialization
	void Start () {
        sprite = GetComponent<tk2dSprite>();
        theBattleIcon = new GameObject[8];
        // Icons are found by the names MyBattleMenuIcon0 to MyBattleMenuIcon7. Every index 0 to 7
        // is used by the show, hide and fill loops, so all eight names must exist.
        for (int i = 0; i < 8; i++)
        {
            theBattleIcon[i] = GameObject.Find("MyBattleMenuIcon" + i.ToString());
        }
        theBattleIconX = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            // The matching X overlays carry an X suffix, for example MyBattleMenuIcon3X.
            theBattleIconX[i] = GameObject.Find("MyBattleMenuIcon" + i.ToString() + "X");
        }
        theAbilities = GameObject.Find("MyAbilities");
        theBattle = GameObject.Find("MyBattle");
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();
        theResultsBox = GameObject.Find("ResultsBox");


	}
    public void MakeInvisible()
    {
        if (isvisible)
        {
            GetComponent<MeshRenderer>().enabled = false;
            GetComponentInChildren<BattleMenuCursor>().MakeInvisible();
            GetComponentInChildren<BattleDescription>().MakeInvisible();
            // Hiding also turns off the X overlays, but MakeVisible does not turn them back on.
            // Which X marks show is decided by SwitchTab.
            for (int i = 0; i < 8; i++)
            {
                theBattleIcon[i].GetComponent<BattleMenuIcon>().MakeInvisible();
                theBattleIconX[i].GetComponent<Visible>().MakeInvisible();
            }
            isvisible = false;
        }
    }

    public void DetermineResolution()
    {
        // Offsets the menu by half the gap between 480x270 and the native resolution. At 400x240
        // the menu moves to (40 + 12, 15 + 8) = (52, 23).
        float tempwidth = (480 - theMain.GetComponent<GameController>().nativeres.x) * 0.5f;
        float tempheight = (270 - theMain.nativeres.y) * 0.5f;
        transform.position = new Vector3(tempwidth + 12f, tempheight + 8f, transform.position.z);
        tempheight = (270 - theMain.GetComponent<GameController>().nativeres.y) * 0.5f;
    
    }
    public void MakeVisible()
    {
        if (!isvisible)
        {
            // Position is recomputed on every show, so a changed native resolution applies.
            DetermineResolution();
            GetComponent<MeshRenderer>().enabled = true;
            GetComponentInChildren<BattleMenuCursor>().MakeVisible();
            GetComponentInChildren<BattleDescription>().MakeVisible();
            for (int i = 0; i < 8; i++)
            {
                theBattleIcon[i].GetComponent<BattleMenuIcon>().MakeVisible();
            }
            isvisible = true;
        }
    }
    public void SwitchTab(int whichtab)
    {
        string tempname = theBattle.GetComponent<Battle>().currentchar;
        // With no current character, the flag scan and all icon filling are skipped. Only the
        // frame sprite changes, chosen from the flags left over from the last call.
        if (tempname != string.Empty)
        {
            theCurrentChar = GameObject.Find(theBattle.GetComponent<Battle>().currentchar);
            canprogram = false;
            canitem = false;
            // A program counts only if it is named, visible and ready. Only the first six program
            // slots are checked.
            for (int i = 0; i < 6; i++)
            {
                if (theCurrentChar.GetComponent<MyCharacter>().ProgramName[i] != string.Empty
                    && theCurrentChar.GetComponent<MyCharacter>().ProgramVisible[i]
                    && theCurrentChar.GetComponent<MyCharacter>().ProgramReady[i])
                {
                    canprogram = true;
                }
            }
            // Any satchel slot of the eight that is both named and ready enables the item tab.
            for (int i = 0; i < 8; i++)
            {
                if (theMain.satchel[i] != string.Empty && theMain.satchelready[i])
                {
                    canitem = true;
                }
            }
        }
        switch (whichtab)
        {
            // Tab 0 (abilities): the frame sprite is one of four, one for each combination of the
            // program and item flags.
            case 0:
                if (canprogram & canitem)
                {
                    sprite.SetSprite("ActionMenu_MoveB");
                }
                else if (canprogram & !canitem)
                {
                    sprite.SetSprite("ActionMenu_Skill__Prog_ONLY");
                }
                else if (!canprogram & canitem)
                {
                    sprite.SetSprite("ActionMenu_Skill_Item_ONLY");
                }
                else if (!canprogram & !canitem)
                {
                    sprite.SetSprite("ActionMenu_Skill_ONLY");
                }
                if (tempname != string.Empty)
                {
                    // Each of the eight slots gets its ability's icon, found through FindAbility's
                    // index into iconname, or Blank for an empty name. The X depends only on
                    // AbilityReady, so an empty slot whose ready flag is false still shows an X.
                    for (int i = 0; i < 8; i++)
                    {
                        if (theCurrentChar.GetComponent<MyCharacter>().AbilityName[i] != string.Empty)
                        {
							theBattleIcon[i].GetComponent<BattleMenuIcon>().SetImage(theAbilities.GetComponent<AbilityData>().iconname[theAbilities.GetComponent<AbilityData>().FindAbility(theCurrentChar.GetComponent<MyCharacter>().AbilityName[i])]);
                        }
                        else
                        {
							theBattleIcon[i].GetComponent<BattleMenuIcon>().SetImage(string.Empty);
                        }
                        if (!theCurrentChar.GetComponent<MyCharacter>().AbilityReady[i])
                        {
                            theBattleIconX[i].GetComponent<Visible>().MakeVisible();
                        }
                        else
                        {
                            theBattleIconX[i].GetComponent<Visible>().MakeInvisible();
                        }
                    }
                }
                break;
            // Tab 1 (items): only canprogram picks the frame, since the item tab itself is the one
            // showing.
            case 1:
                if (canprogram)
                {
                    sprite.SetSprite("ActionMenu_ItemB");
                }
                else
                {
                    sprite.SetSprite("ActionMenu_Skill_Item_ONLY_ItemSelect");
                }
                if (tempname != string.Empty)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if (theMain.satchel[i] != string.Empty)
                        {
							theBattleIcon[i].GetComponent<BattleMenuIcon>().SetImage(theAbilities.GetComponent<AbilityData>().iconname[theAbilities.GetComponent<AbilityData>().FindAbility(theMain.satchel[i])]);
							
                            // A filled satchel slot shows its X when it is not ready. Empty slots
                            // always hide their X.
                            if (!theMain.satchelready[i])
                            {
                                theBattleIconX[i].GetComponent<Visible>().MakeVisible();
                            }
                            else
                            {
                                theBattleIconX[i].GetComponent<Visible>().MakeInvisible();
                            }
                        }
                        else
                        {
							theBattleIcon[i].GetComponent<BattleMenuIcon>().SetImage(string.Empty);
                            theBattleIconX[i].GetComponent<Visible>().MakeInvisible();
                        }
                    }
                }
                break;
            // Tab 2 (programs): only canitem picks the frame.
            case 2:
                if (canitem)
                {
                   sprite.SetSprite("ActionMenu_PRogB");
                }
                else
                {
                    sprite.SetSprite("ActionMenu_Skill__Prog_ONLY_progSelect");
                }

                if (tempname != string.Empty)
                {
                    // A named but hidden program shows as Blank, the same as an empty one, with no
                    // X.
                    for (int i = 0; i < 6; i++)
                    {
                        if (theCurrentChar.GetComponent<MyCharacter>().ProgramName[i] != string.Empty && theCurrentChar.GetComponent<MyCharacter>().ProgramVisible[i])
                        {
							theBattleIcon[i].GetComponent<BattleMenuIcon>().SetImage(theAbilities.GetComponent<AbilityData>().iconname[theAbilities.GetComponent<AbilityData>().FindAbility(theCurrentChar.GetComponent<MyCharacter>().ProgramName[i])]);
                            if (!theCurrentChar.GetComponent<MyCharacter>().ProgramReady[i])
                            {
                                theBattleIconX[i].GetComponent<Visible>().MakeVisible();
                            }
                            else
                            {
                                theBattleIconX[i].GetComponent<Visible>().MakeInvisible();
                            }
                        }
                        else
                        {
							theBattleIcon[i].GetComponent<BattleMenuIcon>().SetImage(string.Empty);
                            theBattleIconX[i].GetComponent<Visible>().MakeInvisible();
                        }

                    }
                    // There are only six program slots, so icons 6 and 7 are always blanked on
                    // this tab.
                    for (int i = 6; i < 8; i++)
                    {
						theBattleIcon[i].GetComponent<BattleMenuIcon>().SetImage(string.Empty);
                        theBattleIconX[i].GetComponent<Visible>().MakeInvisible();
                    }
                }
                break;
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
