/*
 * Drives the title screen as a small state machine. menulayer chooses which input branch
 * UpdateTitle runs, and the Display methods move, animate, show or hide a pool of scene objects
 * that Start finds by name. Two HighlightMenu cursors report a choice through resultint. It holds
 * -1 until Confirm, and each layer change resets it to -1 so a choice is not acted on twice. The
 * options path fills a MidscrollMenu with resolutions and keeps their sizes in detailedchoice
 * under the same index. The continue path reads save summaries from PreviewLabs.PlayerPrefs keys
 * that start with the slot number.
 */
using UnityEngine;

public class TitleMenu : MonoBehaviour
{
    /// <summary>
    /// Pool of 25 images that several layers share. For example, index 9 is the controls picture
    /// and also the first save-slot sprite, and 23 and 24 are used both by the spy directory and by
    /// the save slots. Whatever a layer draws must be hidden or moved before another layer reuses
    /// those slots.
    /// </summary>
    public GameObject[] theImage;
    /// <summary>
    /// Index 0 is the cursor for the top, difficulty and options lists. Index 1 is the cursor for
    /// the four save slots on the continue layer.
    /// </summary>
    public GameObject[] theHighlight;
	public GameObject theScrollMenu;
    public GameObject theTitleScreen;
    /// <summary>
    /// Three text lines for each of the four save slots. Index i shows the day, i+4 the difficulty
    /// and level, and i+8 the play time for slot i.
    /// </summary>
    public GameObject[] theSmallText;
	/// <summary>
	/// Eleven general text lines. They hold the resolution list rows, the difficulty description
	/// lines (0 to 5) and the difficulty footer (6 and 7).
	/// </summary>
	public GameObject[] theText;
	/// <summary>
	/// Selects the branch UpdateTitle runs: 0 top, 1 options, 2 resolution list, 3 continue, 4
	/// difficulty, 5 spy directory, 6 credits. -1 matches no case, so input is ignored once a game
	/// starts or loads.
	/// </summary>
	public int menulayer;
	public GameObject theReverseArrow;
	public GameController theMain;
	/// <summary>
	/// Maps a resolution list index to its width and height, filled by CreateResolutionList
	/// alongside the NextInt value of the same entry. Entry 0 stays unused because index 0 means
	/// fullscreen.
	/// </summary>
	public Vector2[] detailedchoice;
	/// <summary>
	/// Cursor position of theHighlight[0] as last seen on the options layer. UpdateTitle compares
	/// against it so the resolution list is rebuilt only when the cursor moves.
	/// </summary>
	public int lastcursor;
    public bool betamessage;
    /// <summary>
    /// Page shown by DisplaySpyDirectory. SwitchSpyDirectory keeps it in the range 0 to 43 and
    /// wraps at both ends.
    /// </summary>
    public int spydirectorypage;

	/// <summary>
	/// Collects every referenced object by name before any menu is drawn. The loop counts (25, 2,
	/// 11, 12) must match both the array sizes and the numbered objects in the scene; otherwise an
	/// entry stays null and a later GetComponent call on it fails.
	/// </summary>
	void Start()
	{
        betamessage = false;
        theImage = new GameObject[25];
        theHighlight = new GameObject[2];
        theSmallText = new GameObject[12];
		theText = new GameObject[11];
		detailedchoice = new Vector2[30];
		theReverseArrow = GameObject.Find ("ReverseArrow");
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
        theTitleScreen = GameObject.Find("TitleScreen");
		theScrollMenu = GameObject.Find("TSScrollMenu");
        // Names are built from a prefix plus the index, e.g. "TSImage" + 7 gives "TSImage7", so
        // the array index equals the object's number in the scene.
        for (int i = 0; i < 25; i++)
		{
            theImage[i] = GameObject.Find("TSImage" + i);
		}
        for (int i = 0; i < 2; i++)
		{
            theHighlight[i] = GameObject.Find("TSHighlight" + i);
		}
		for (int i = 0; i < 11; i++)
		{
			theText[i] = GameObject.Find("TSText" + i);
		}
        for (int i = 0; i < 12; i++)
        {
            theSmallText[i] = GameObject.Find("TSSmallText" + i);
        }
		for (int i = 0; i < 30; i++)
		{
			detailedchoice[i] = new Vector2(0,0);
		}
		menulayer = 0;
		lastcursor = 0;
        // Sets up the top-layer cursor for the four entries DisplayTopLayer draws, then draws that
        // layer. The back-to-top branches in UpdateTitle repeat this setup because the other
        // layers reconfigure the same cursor.
        theHighlight[0].GetComponent<HighlightMenu>().SetUp(4);
        theHighlight[0].GetComponent<HighlightMenu>().type = 3;
        DisplayTopLayer();
	}

	/// <summary>
	/// Turns the whole title menu object on or off through Unity's active flag.
	/// </summary>
	public void SetActivate(bool shouldactivate)
	{
		gameObject.SetActive(shouldactivate);
	}

    /// <summary>
    /// Returns the screen to its top state. It places and animates the four main choices, hides
    /// every other pooled image, restores the title art and cursor, and hides all text. This lets
    /// the method act as a full reset from any layer.
    /// </summary>
    public void DisplayTopLayer()
    {
        // The four entries sit 18 units apart vertically (84, 66, 48, 30). This matches the -18
        // given to SetUpPositions below, so the highlight steps from one entry to the next.
        theImage[0].transform.localPosition = new Vector3(240, 84, theImage[0].transform.localPosition.z);
        theImage[1].transform.localPosition = new Vector3(230, 66, theImage[0].transform.localPosition.z);
		theImage[2].transform.localPosition = new Vector3(226, 48, theImage[0].transform.localPosition.z);
		theImage[3].transform.localPosition = new Vector3(211, 30, theImage[0].transform.localPosition.z);
        theImage[0].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_selections1_128x16/0");
		theImage[1].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_selections1_128x16/1");
		theImage[2].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_selections1_128x16/7");
		theImage[3].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_selections1_128x16/3");
        theTitleScreen.GetComponent<BasicAnimation>().StartAnimation("CSC_TitleScreen2a_534x300");
        for (int j = 0; j < 4; j++)
		{
            theImage[j].GetComponent<Visible>().MakeVisible();
		}
        // Hides images 4 to 24, which clears leftovers from the continue, difficulty, options and
        // spy directory layers that share this pool.
        for (int i = 4; i < 25; i++)
        {
            theImage[i].GetComponent<Visible>().MakeInvisible();
        }
        theImage[13].transform.position = new Vector3(-500, -500, 0);
		for (int i = 0; i < 3; i++)
		{
            theImage[i].GetComponent<Visible>().MakeVisible();
		}
        theTitleScreen.GetComponent <Visible>().MakeVisible ();
        theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(189, 90, -18, false);
        theHighlight[0].GetComponent<HighlightMenu>().type = 3;
		theHighlight[0].GetComponent<Visible>().MakeVisible();
		theReverseArrow.GetComponent<Visible>().MakeVisible();
		// Text is hidden together with its shadow, so no resolution rows, difficulty lines or save
		// labels stay on screen after a return to the top.
		for (int i = 0; i < 11; i++)
		{
            theText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
        for (int i = 0; i < 12; i++)
        {
            theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
    }

	/// <summary>
	/// Rebuilds the resolution list from scratch. Entry 0 is always fullscreen. The three preset
	/// windows are added only when the maximum resolution is strictly larger in both dimensions,
	/// and any sizes listed in the controller follow. An entry is wrapped in asterisks when it
	/// matches the current mode and size. With a 1920x1080 maximum and no extra sizes, count ends
	/// at 4: fullscreen plus 480, 960 and 1440 wide.
	/// </summary>
	public void CreateResolutionList()
	{
		int count = 0;
		// Reset clears the previous entries, so calling this every frame from DisplayVideoMenu
		// does not grow the list.
		theScrollMenu.GetComponent<MidscrollMenu>().Reset();
		if (Screen.fullScreen == true)
		{
			theScrollMenu.GetComponent<MidscrollMenu>().NextString("*Fullscreen*");
		}
		else if (Screen.fullScreen == false)
		{
			theScrollMenu.GetComponent<MidscrollMenu>().NextString("Fullscreen");
		}
		// The integer paired with each string is the running count. It is the value MidscrollMenu
		// returns as resultint on Confirm and also the index into detailedchoice.
		theScrollMenu.GetComponent<MidscrollMenu>().NextInt (count); count += 1;
		// The comparison is strict, so a maximum of exactly 480x270 does not offer a 480x270
		// window.
		if (theMain.maxresolution.x > 480 && theMain.maxresolution.y > 270)
		{
			if (Screen.fullScreen == false && Screen.width == 480 && Screen.height == 270)
			{
				theScrollMenu.GetComponent<MidscrollMenu>().NextString("*480 x 270 Window*");
			}
			else
			{
				theScrollMenu.GetComponent<MidscrollMenu>().NextString("480 x 270 Window");
			}
			theScrollMenu.GetComponent<MidscrollMenu>().NextInt (count);
			detailedchoice[count] = new Vector2(480,270);
			count += 1;
		}
		if (theMain.maxresolution.x > 960 && theMain.maxresolution.y > 540)
		{
			if (Screen.fullScreen == false && Screen.width == 960 && Screen.height == 540)
			{
				theScrollMenu.GetComponent<MidscrollMenu>().NextString("*960 x 540 Window*");
			}
			else
			{
				theScrollMenu.GetComponent<MidscrollMenu>().NextString("960 x 540 Window");
			}
			theScrollMenu.GetComponent<MidscrollMenu>().NextInt (count);
			detailedchoice[count] = new Vector2(960,540);
			count += 1;
		}
		if (theMain.maxresolution.x > 1440 && theMain.maxresolution.y > 810)
		{
			if (Screen.fullScreen == false && Screen.width == 1440 && Screen.height == 810)
			{
				theScrollMenu.GetComponent<MidscrollMenu>().NextString("*1440 x 810 Window*");
			}
			else
			{
				theScrollMenu.GetComponent<MidscrollMenu>().NextString("1440 x 810 Window");
			}
			theScrollMenu.GetComponent<MidscrollMenu>().NextInt (count);
			detailedchoice[count] = new Vector2(1440,810);
			count += 1;
		}
		// Extra sizes come from the controller's list and are added with no size check.
		// detailedchoice holds 30 entries, so the total must stay below 30.
		for (int i = 0; i < theMain.numberofmyresolutionsize; i++)
		{
			if (Screen.width == theMain.myresolutionsize[i].x && Screen.height == theMain.myresolutionsize[i].y && Screen.fullScreen == false)
			{
				theScrollMenu.GetComponent<MidscrollMenu>().NextString("*" + theMain.myresolutionsize[i].x + " x " + theMain.myresolutionsize[i].y + " Window*");
			}
			else
			{
				theScrollMenu.GetComponent<MidscrollMenu>().NextString(theMain.myresolutionsize[i].x + " x " + theMain.myresolutionsize[i].y + " Window");
			}
			theScrollMenu.GetComponent<MidscrollMenu>().NextInt (count);
			detailedchoice[count] = new Vector2(theMain.myresolutionsize[i].x,theMain.myresolutionsize[i].y);
			count += 1;
		}
		// At most 11 rows are visible at once, one per theText line. A list of 4 entries shows 4
		// rows, and a list of 15 shows 11 and scrolls.
		if (count < 11)
		{
			theScrollMenu.GetComponent<MidscrollMenu>().onscreenatonce = count;
		}
		else
		{
			theScrollMenu.GetComponent<MidscrollMenu>().onscreenatonce = 11;
		}
	}

	/// <summary>
	/// Copies the visible slots of the scroll menu into theText, one row per line. An empty slot
	/// blanks and hides its line, so shorter lists leave no stale rows from earlier contents.
	/// </summary>
	public void DisplayRightList()
	{
		for (int i = 0; i < theScrollMenu.GetComponent<MidscrollMenu>().onscreenatonce; i++)
		{
			if (theScrollMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i) == string.Empty)
			{
				theText[i].GetComponent<DisplayData>().SetText(string.Empty);
				theText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			}
			else
			{
				theText[i].GetComponent<DisplayData>().SetText(theScrollMenu.GetComponent<MidscrollMenu>().WhatsinSlot(i));
				theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
			}
		}
	}

	/// <summary>
	/// Switches to the save-slot picker. It hides the top entries and cursor, shows four slot boxes
	/// 51 units apart, and arms theHighlight[1] at the same 51-unit step starting near the first
	/// box. It then clears the 12 save text lines before MakeVisibleSaveSlots fills the used slots.
	/// </summary>
	public void DisplayContinueLayer()
	{
		theImage[1].transform.localPosition = new Vector3(53, 172, theImage[0].transform.localPosition.z);
        theImage[4].transform.localPosition = new Vector3(8, 195, theImage[0].transform.localPosition.z);
        theImage[4].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_smallCSHlogo");
		theImage[0].GetComponent<Visible>().MakeInvisible();
		theImage[2].GetComponent<Visible>().MakeInvisible ();
		theImage[3].GetComponent<Visible>().MakeInvisible();
        theImage[4].GetComponent<Visible>().MakeInvisible();
        theHighlight[0].GetComponent<Visible>().MakeInvisible();
		theReverseArrow.GetComponent<Visible>().MakeInvisible();
        theTitleScreen.GetComponent<BasicAnimation>().StartAnimation("CSC_titlesub1");
        theHighlight[1].GetComponent<BasicAnimation>().StartAnimation("Save Load Select");
        theHighlight[1].GetComponent<HighlightMenu>().SetUp(4, 0);
        theHighlight[1].GetComponent<HighlightMenu>().SetUpPositions(349, 213, -51, false);
        // Forces the save cursor to z = -1, keeping its x and y, so its depth differs from the
        // boxes drawn at z 0.
        theHighlight[1].transform.localPosition = new Vector3(theHighlight[1].transform.localPosition.x, theHighlight[1].transform.localPosition.y, -1);
        theHighlight[1].GetComponent<HighlightMenu>().cursor = 0;
        theHighlight[1].GetComponent<Visible>().MakeVisible();
        for (int i = 0; i < 4; i++)
        {
            theImage[5 + i].transform.localPosition = new Vector3(350, 214 - 51 * i, 0);
            theImage[5 + i].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_SaveLoad_Box1");
            theImage[5 + i].GetComponent<Visible>().MakeVisible();
        }
        // Each slot gets three text rows 14 units apart. For slot 0 these are y 222, 208 and 194,
        // and each later slot is 51 lower.
        for (int i = 0; i < 4; i++)
        {
            theSmallText[i].transform.localPosition = new Vector3(260, 222 - 51 * i, -9);
            theSmallText[i + 4].transform.localPosition = new Vector3(260, 208 - 51 * i, -9);
            theSmallText[i + 8].transform.localPosition = new Vector3(260, 194 - 51 * i, -9);
            theSmallText[i].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[i + 4].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[i + 8].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[i + 4].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[i + 8].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
        MakeVisibleSaveSlots();
	}

    /// <summary>
    /// Steps the page by -1 or +1 with wrap-around over 44 pages: page 0 with -1 becomes 43, and 43
    /// with +1 becomes 0. Any other direction leaves the page as it is but still redraws it.
    /// </summary>
    public void SwitchSpyDirectory(int direction)
    {
        switch (direction)
        {
            case -1:
                if (spydirectorypage == 0)
                {
                    spydirectorypage = 43;
                }
                else
                {
                    spydirectorypage -= 1;
                }
                break;
            case 1:
                if (spydirectorypage == 43)
                {
                    spydirectorypage = 0;
                }
                else
                {
                    spydirectorypage += 1;
                }
                break;
        }
        DisplaySpyDirectory();
    }

    /// <summary>
    /// Draws a terminal frame and the current page as two layered images. The page image's
    /// animation name is the page number itself, e.g. "12". It sits at z -5, in front of the frame
    /// at -2.
    /// </summary>
    public void DisplaySpyDirectory()
    {
        theImage[23].transform.localPosition = new Vector3(-30, -18, -2);
        theImage[24].transform.localPosition = new Vector3(-30, -18, -5);
        theImage[23].GetComponent<BasicAnimation>().StartAnimation("SpyDir_Terminal1g");
        theImage[24].GetComponent<BasicAnimation>().StartAnimation(spydirectorypage.ToString());
        theImage[23].GetComponent<Visible>().MakeVisible();
        theImage[24].GetComponent<Visible>().MakeVisible();
    }

    /// <summary>
    /// Fills each save slot that has a "Version" key and hides the four sprites of each slot that
    /// does not. For a filled slot it reads which party member is at each place, draws their
    /// front-facing sprites right-aligned in the box, and writes the day, the difficulty plus the
    /// level of party member 0, and the formatted play time.
    /// </summary>
    public void MakeVisibleSaveSlots()
    {
        int[] placestofill = new int[4];
        int howmanycharsinafile = 0;
        int whocharactermeanwhatplace = 0;
        for (int i = 0; i < 4; i++)
        {
            // Every key is prefixed with the slot number, e.g. "2Version" or "2Party1" for slot 2.
            if (PreviewLabs.PlayerPrefs.HasKey(i + "Version"))
            {
                for (int j = 0; j < 4; j++)
                {
                    placestofill[j] = -1;
                }
                for (int j = 0; j < 4; j++)
                {
                    // Each "Party" j key gives the place that party member j holds, with -1
                    // meaning absent. Inverting it here makes placestofill[place] hold the member
                    // at that place.
                    whocharactermeanwhatplace = PreviewLabs.PlayerPrefs.GetInt(i + "Party" + j);
                    if (whocharactermeanwhatplace != -1)
                    {
                        placestofill[whocharactermeanwhatplace] = j;
                    }
                }
                // The count starts at -1, so it ends as the number of filled places minus one. It
                // is used that way in the x formula below.
                howmanycharsinafile = -1;
                for (int j = 0; j < 4; j++)
                {
                    if (placestofill[j] != -1)
                    {
                        howmanycharsinafile += 1;
                    }
                }
                for (int j = 0; j < 4; j++)
                {
                    if (placestofill[j] != -1)
                    {
                        switch (placestofill[j])
                        {
                            case 0:
                                // x = 433 - 26*(filled-1) + 26*j, so a full party ends at 433.
                                // With three members in places 0 to 2 the value is 2, giving x
                                // 381, 407 and 433. The image index 9 + j + 4*i gives each slot
                                // four images, from 9 for slot 0 up to 24 for slot 3, and the
                                // frame number equals the member index.
                                theImage[9 + j + i * 4].GetComponent<BasicAnimation>().SetLocationFrame(433 - howmanycharsinafile * 26 + 26 * j, 202 - i * 51, -5, "CSC_4frontFacing_Sprites24x32/0");
                                break;
                            case 1:
                                theImage[9 + j + i * 4].GetComponent<BasicAnimation>().SetLocationFrame(433 - howmanycharsinafile * 26 + 26 * j, 202 - i * 51, -5, "CSC_4frontFacing_Sprites24x32/1");
                                break;
                            case 2:
                                theImage[9 + j + i * 4].GetComponent<BasicAnimation>().SetLocationFrame(433 - howmanycharsinafile * 26 + 26 * j, 202 - i * 51, -5, "CSC_4frontFacing_Sprites24x32/2");
                                break;
                            case 3:
                                theImage[9 + j + i * 4].GetComponent<BasicAnimation>().SetLocationFrame(433 - howmanycharsinafile * 26 + 26 * j, 202 - i * 51, -5, "CSC_4frontFacing_Sprites24x32/3");
                                break;
                        }
                        theImage[9 + j + i * 4].GetComponent<Visible>().MakeVisible();
                    }
                }
                theSmallText[i].GetComponent<DisplayData>().SetText("Day "
                + PreviewLabs.PlayerPrefs.GetInt(i + "Day"));
                string difficultylabel = string.Empty;
                // Difficulty codes 0 to 3 map to the labels used by the difficulty menu. Any other
                // stored value leaves the label empty, so only "LV" and the number appear.
                switch (PreviewLabs.PlayerPrefs.GetInt(i + "Diff"))
                {
                    case 0:
                        difficultylabel = "Sane ";
                        break;
                    case 1:
                        difficultylabel = "Insane ";
                        break;
                    case 2:
                        difficultylabel = "Raving ";
                        break;
                    case 3:
                        difficultylabel = "NG+ ";
                        break;
                }
                theSmallText[4 + i].GetComponent<DisplayData>().SetText(difficultylabel
                + "LV" + PreviewLabs.PlayerPrefs.GetInt(i + "LV" + 0));
                // The play time is formatted by another menu's ConvertTime, looked up by object
                // name on each call. That object must exist in the scene while this runs.
                theSmallText[8 + i].GetComponent<DisplayData>().SetText(GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ConvertTime(PreviewLabs.PlayerPrefs.GetFloat(i + "Timer")));
            }
            else
            {
                for (int j = 0; j < 4; j++)
                {
                    theImage[9 + j + i * 4].GetComponent<Visible>().MakeInvisible();
                }
            }
        }
    }

    /// <summary>
    /// Lays out three option entries and the small logo, and hides the fourth entry and the title
    /// art. UpdateTitle calls it when leaving the resolution list, before reconfiguring
    /// theHighlight[0] for three entries.
    /// </summary>
    public void DisplayOptionsLayer()
    {
        theImage[0].transform.localPosition = new Vector3(75, 172, theImage[0].transform.localPosition.z);
        theImage[1].transform.localPosition = new Vector3(75, 154, theImage[0].transform.localPosition.z);
        theImage[2].transform.localPosition = new Vector3(95, 136, theImage[0].transform.localPosition.z);
        theImage[4].transform.localPosition = new Vector3(8, 195, theImage[0].transform.localPosition.z);
        theImage[0].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_selections1_128x16/4");
        theImage[1].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_selections1_128x16/6");
        theImage[2].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_selections1_128x16/3");
        theImage[3].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_selections1_128x16/7");
        theImage[4].GetComponent<BasicAnimation>().StartAnimation("TitleMenu_smallCSHlogo");
        // Visits images 0 to 4. Index 3 is the one left hidden, because only three option entries
        // are offered here.
        for (int j = 0; j < 5; j++)
        {
            if (j == 3)
            {
                theImage[j].GetComponent<Visible>().MakeInvisible();
            }
            else
            {
                theImage[j].GetComponent<Visible>().MakeVisible();
            }
        }
        theTitleScreen.GetComponent<Visible>().MakeInvisible();
    }

    /// <summary>
    /// Draws the difficulty picker and a description of the entry under theHighlight[0]. Up and
    /// Down call it again after moving the cursor, so the text and bullet dots follow the cursor.
    /// Description lines sit at y 148 - 15*j. The dot for line k is image 7+k at y 260 - 15*(7+k) =
    /// 155 - 15*k, 7 units above its line.
    /// </summary>
    public void DisplayDifficultyLayer()
    {
        theImage[0].transform.localPosition = new Vector3(80, 172, theImage[0].transform.localPosition.z);
        theImage[1].transform.localPosition = new Vector3(80, 154, theImage[0].transform.localPosition.z);
        theImage[2].transform.localPosition = new Vector3(80, 136, theImage[0].transform.localPosition.z);
        theImage[0].GetComponent<BasicAnimation>().StartAnimation("TitleMenuCSH_difficulty_select_109x16/2");
        theImage[1].GetComponent<BasicAnimation>().StartAnimation("TitleMenuCSH_difficulty_select_109x16/3");
        theImage[2].GetComponent<BasicAnimation>().StartAnimation("TitleMenuCSH_difficulty_select_109x16/4");
        theTitleScreen.GetComponent<BasicAnimation>().StartAnimation("CSC_titlesub1");
        for (int j = 0; j < 3; j++)
        {
            theImage[j].GetComponent<Visible>().MakeVisible();
        }
        theImage[5].GetComponent<BasicAnimation>().SetLocationFrame(320, 175, 0, "TitleMenu_Description");
        theImage[6].GetComponent<BasicAnimation>().SetLocationFrame(320, 165, 0, "TitleMenu_Dividier");
        for (int j = 0; j < 6; j++)
        {
            theText[j].transform.localPosition = new Vector3(232, 148 - 15 * j, 0);
        }
        // All six dots are first placed and hidden. The switch below shows only as many dots as
        // its case fills non-empty lines: 2, 2, 3 or 6.
        for (int j = 7; j < 13; j++)
        {
            theImage[j].GetComponent<BasicAnimation>().SetLocationFrame(225, 260 - 15 * j, 0, "dot");
            theImage[j].GetComponent<Visible>().MakeInvisible();
        }
        for (int j = 5; j < 7; j++)
        {
            theImage[j].GetComponent<Visible>().MakeVisible();
        }
        theImage[3].GetComponent<Visible>().MakeInvisible();
        theImage[4].GetComponent<Visible>().MakeInvisible();
        theText[6].transform.localPosition = new Vector3(50, 40, 0);
        theText[7].transform.localPosition = new Vector3(50, 25, 0);
        theText[6].GetComponent<DisplayData>().SetText("Difficulty can be changed freely in-game!");
        theText[7].GetComponent<DisplayData>().SetText("Experiment to find the best difficulty for you!");
        for (int j = 6; j < 8; j++)
        {
            theText[j].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
        // The cursor position picks the description. The same number is later stored as the
        // difficulty on Confirm, so case n describes difficulty n.
        switch (theHighlight[0].GetComponent<HighlightMenu>().cursor)
        {
            case 0:
                theText[0].GetComponent<DisplayData>().SetText("For those who love story");
                theText[1].GetComponent<DisplayData>().SetText("Easiest enemies");
                theText[2].GetComponent<DisplayData>().SetText(string.Empty);
                theText[3].GetComponent<DisplayData>().SetText(string.Empty);
                theText[4].GetComponent<DisplayData>().SetText(string.Empty);
                theText[5].GetComponent<DisplayData>().SetText(string.Empty);
                for (int j = 0; j < 2; j++)
                {
                    theImage[7 + j].GetComponent<Visible>().MakeVisible();
                }
                break;
            case 1:
                theText[0].GetComponent<DisplayData>().SetText("For those who love victory");
                theText[1].GetComponent<DisplayData>().SetText("Challenging enemies");
                theText[2].GetComponent<DisplayData>().SetText(string.Empty);
                theText[3].GetComponent<DisplayData>().SetText(string.Empty);
                theText[4].GetComponent<DisplayData>().SetText(string.Empty);
                theText[5].GetComponent<DisplayData>().SetText(string.Empty);
                for (int j = 0; j < 2; j++)
                {
                    theImage[7 + j].GetComponent<Visible>().MakeVisible();
                }
                break;
            case 2:
                theText[0].GetComponent<DisplayData>().SetText("For those who love challenge");
                theText[1].GetComponent<DisplayData>().SetText("Brutal enemies");
                theText[2].GetComponent<DisplayData>().SetText("Great for repeat playthrough");
                theText[3].GetComponent<DisplayData>().SetText(string.Empty);
                theText[4].GetComponent<DisplayData>().SetText(string.Empty);
                theText[5].GetComponent<DisplayData>().SetText(string.Empty);
                for (int j = 0; j < 3; j++)
                {
                    theImage[7 + j].GetComponent<Visible>().MakeVisible();
                }
                break;
            case 3:
                theText[0].GetComponent<DisplayData>().SetText("For those who love mastery");
                theText[1].GetComponent<DisplayData>().SetText("Hardest enemies");
                theText[2].GetComponent<DisplayData>().SetText("Half credit rewards");
                theText[3].GetComponent<DisplayData>().SetText("Additional enemy abilities");
                theText[4].GetComponent<DisplayData>().SetText("Desperation costs doubled");
                theText[5].GetComponent<DisplayData>().SetText("Great for repeat playthrough");
                for (int j = 0; j < 6; j++)
                {
                    theImage[7 + j].GetComponent<Visible>().MakeVisible();
                }
                break;
        }
        for (int i = 0; i < 6; i++)
        {
            theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
    }

	/// <summary>
	/// Hides the resolution list by moving all 11 text lines to -1000 while keeping their depth,
	/// and hides the resolution heading image.
	/// </summary>
	public void MakeInvisibleVideoMenu()
	{
		for (int i = 0; i < 11; i++)
		{
			theText[i].transform.localPosition = new Vector3(-1000,-1000,theText[i].transform.localPosition.z);
		}
		theImage[10].GetComponent<Visible>().MakeInvisible();
	}

    /// <summary>
    /// Shows the controls picture in pool slot 9, which the save-slot sprites also use.
    /// </summary>
    public void DisplayControls()
    {
        theImage[9].GetComponent<BasicAnimation>().SetLocationFrame(210, 64, 0, "CSHdefaultControlsIMG1");
        theImage[9].GetComponent<Visible>().MakeVisible();
    }

    public void MakeInvisibleControls()
    {
        theImage[9].GetComponent<Visible>().MakeInvisible();
    }

	/// <summary>
	/// Rebuilds the resolution list, lays the 11 text lines out 14 units apart from y 200, copies
	/// the visible entries into them and shows the heading. On the resolution layer UpdateTitle
	/// calls this every frame, so the asterisk marking follows the current screen state.
	/// </summary>
	public void DisplayVideoMenu()
	{
        CreateResolutionList();
		for (int i = 0; i < 11; i++)
		{
			theText[i].transform.localPosition = new Vector3(300,200 - 14*i,theText[i].transform.localPosition.z);
		}
		DisplayRightList();
        theImage[10].GetComponent<BasicAnimation>().SetLocationFrame(30, 40, -5, "CSH_Change_Resolution1");
		theImage[10].GetComponent<Visible>().MakeVisible();
	}

	/// <summary>
	/// Handles one step of input for the layer in menulayer. Up and Down arrive as the currentinput
	/// string, while Cancel and Confirm are read directly with Input.GetButtonDown, so each press
	/// is handled once on the frame it happens. A resultint other than -1 is the choice that moves
	/// to another layer.
	/// </summary>
	public void UpdateTitle(string currentinput)
	{
		int chosen = -1;
		// Keeps the reverse arrow's animation in step with the main cursor on every call, whatever
		// the layer.
		theReverseArrow.GetComponent<BasicAnimation>().SynchAnimation(theHighlight[0]);
		switch (menulayer)
		{
			case 0:
				if (Input.GetButtonDown("Cancel") == true)
				{
                    // Cancel on the top layer only clears any pending choice and plays a sound;
                    // there is no layer above this one.
                    theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuCancel");
				}
				if (currentinput == "Up")
				{
					theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Up");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
				if (currentinput == "Down")
				{
                    theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Down");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				}
                if (Input.GetButtonDown("Confirm") == true)
				{
					theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Confirm");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
				}
				chosen = theHighlight[0].GetComponent<HighlightMenu>().resultint;
				// 0 goes to difficulty select (layer 4), 1 to the save slots (layer 3), 2 to
				// credits (layer 6) and 3 quits. Each move sets resultint back to -1 first, so the
				// next call starts without a choice.
				switch (chosen)
				{
					case 0:
						menulayer = 4;
                        DisplayDifficultyLayer();
                        // The cursor gets new settings for the difficulty list: SetUp(3), the
                        // first entry at y 174 (the entries are drawn at 172, 154, 136) and type
                        // 6. The cursor is reset to 0 so the first description matches.
                        theHighlight[0].GetComponent<HighlightMenu>().SetUp(3);
                        theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(73, 174, -18, false);
                        theHighlight[0].GetComponent<HighlightMenu>().type = 6;
						theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                        theHighlight[0].GetComponent<HighlightMenu>().cursor = 0;
                        break;
					case 1:
                        theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                        theHighlight[1].GetComponent<HighlightMenu>().resultint = -1;
                        DisplayContinueLayer();
						menulayer = 3;
						break;
					case 2:
                        theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                        GameObject.Find("TitleScreenCredits").GetComponent<Visible>().MakeVisible();
						menulayer = 6;
						break;
					case 3:
                        Application.Quit();
						break;
					case -1:
						break;
				}
				break;
            // Options layer. Cancel rebuilds the top layer and its cursor. Otherwise, moving onto
            // entry 1 rebuilds the resolution list once, each frame shows the panel for the
            // current entry, and confirming entry 1 enters the scrolling resolution list as layer
            // 2.
            case 1:
                if (Input.GetButtonDown("Cancel") == true)
                {
                    DisplayTopLayer();
                    MakeInvisibleControls();
                    theHighlight[0].GetComponent<HighlightMenu>().SetUp(5);
                    theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(189, 90, -18, false);
                    theHighlight[0].GetComponent<HighlightMenu>().type = 3;
                    theHighlight[0].GetComponent<HighlightMenu>().cursor = 0;
                    theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                    menulayer = 0;
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
                }
                else
                {
                    if (currentinput == "Up")
                    {
                        theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Up");
                        GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                    }
                    if (currentinput == "Down")
                    {
                        theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Down");
                        GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                    }
                    if (Input.GetButtonDown("Confirm") == true)
                    {
                        theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Confirm");
                        GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                    }
                    // lastcursor keeps the rebuild to a cursor change rather than every frame. It
                    // is updated after the switch, so the next call sees the new position as
                    // unchanged.
                    if (lastcursor != theHighlight[0].GetComponent<HighlightMenu>().cursor)
                    {
                        switch (theHighlight[0].GetComponent<HighlightMenu>().cursor)
                        {
                            case 0:
                                break;
                            case 1:
                                CreateResolutionList();
                                break;
                            case 2:
                                break;
                            case 3:
                                break;
                        }
                        lastcursor = theHighlight[0].GetComponent<HighlightMenu>().cursor;
                    }
                    switch (theHighlight[0].GetComponent<HighlightMenu>().cursor)
                    {
                        case 0:
                            MakeInvisibleVideoMenu();
                            DisplayControls();
                            break;
                        case 1:
                            DisplayVideoMenu();
                            MakeInvisibleControls();
                            break;
                        case 2:
                            MakeInvisibleVideoMenu();
                            MakeInvisibleControls();
                            break;
                        case 3:
                            MakeInvisibleVideoMenu();
                            MakeInvisibleControls();
                            break;
                    }
                    chosen = theHighlight[0].GetComponent<HighlightMenu>().resultint;
                    switch (chosen)
                    {
                        case -1:
                            break;
                        case 0:
                            break;
                        case 1:
                            // Starts the scroll menu with no choice and the cursor on the first
                            // row, placed at y 206 with 14-unit rows. This matches the 14-unit
                            // text spacing in DisplayVideoMenu, so the highlight lines up with the
                            // rows.
                            theScrollMenu.GetComponent<MidscrollMenu>().resultint = -1;
                            theScrollMenu.GetComponent<MidscrollMenu>().cursor = 0;
                            theScrollMenu.transform.localPosition = new Vector3(298, 206, theScrollMenu.transform.localPosition.z);
                            theScrollMenu.GetComponent<MidscrollMenu>().ystart = 206;
                            theScrollMenu.GetComponent<MidscrollMenu>().yvariance = 14;
                            theScrollMenu.GetComponent<Visible>().MakeVisible();
                            menulayer = 2;
                            break;
                        case 2:
                            Application.Quit();
                            break;
                        case 3:
                            break;
                    }
                }
                break;
            // Resolution list layer. The list is redrawn first, then Cancel returns to the options
            // layer and reconfigures theHighlight[0] for its three entries.
            case 2:
                DisplayVideoMenu();
                if (Input.GetButtonDown("Cancel") == true)
                {
                    DisplayOptionsLayer();
                    MakeInvisibleControls();
                    theHighlight[0].GetComponent<HighlightMenu>().SetUp(3);
                    theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(74, 178, -18, false);
                    theHighlight[0].GetComponent<HighlightMenu>().type = 4;
                    theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                    theScrollMenu.GetComponent<MidscrollMenu>().resultint = -1;
                    theScrollMenu.GetComponent<Visible>().MakeInvisible();
                    menulayer = 1;
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
                }
                if (currentinput == "Up")
                {
                    theScrollMenu.GetComponent<MidscrollMenu>().MenuControl("Up");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                }
                if (currentinput == "Down")
                {
                    theScrollMenu.GetComponent<MidscrollMenu>().MenuControl("Down");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                }
                if (Input.GetButtonDown("Confirm") == true)
                {
                    theScrollMenu.GetComponent<MidscrollMenu>().MenuControl("Confirm");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                }
                chosen = theScrollMenu.GetComponent<MidscrollMenu>().resultint;
                // Choice 0 always switches to fullscreen at the controller's maximum resolution
                // and hides the mouse cursor. Any other choice opens a window at the size stored
                // in detailedchoice under that index and shows the cursor, e.g. choice 2 with a
                // 1920x1080 maximum gives a 960x540 window. Both paths then letterbox and call
                // Application.Quit.
                if (chosen != -1)
                {
                    if (chosen == 0)
                    {
                        if (theMain.CheckForValidResolution((int)theMain.maxresolution.x, (int)theMain.maxresolution.y))
                        {
                            Screen.SetResolution((int)theMain.maxresolution.x, (int)theMain.maxresolution.y, true);
                            theMain.SetNativeResolution((int)theMain.maxresolution.x, (int)theMain.maxresolution.y);
                        }
                        else
                        {
                            Screen.SetResolution((int)theMain.maxresolution.x, (int)theMain.maxresolution.y, true);
                            theMain.SetNativeResolution((int)theMain.maxresolution.x, (int)theMain.maxresolution.y);
                        }
                        Cursor.visible = false;
                        theMain.LetsLetterbox ();
                        Application.Quit();
                    }
                    else
                    {
                        Screen.SetResolution((int)detailedchoice[chosen].x, (int)detailedchoice[chosen].y, false);
                        Cursor.visible = true;
                        theMain.SetNativeResolution((int)detailedchoice[chosen].x, (int)detailedchoice[chosen].y);
                        theMain.LetsLetterbox ();
                        Application.Quit();
                    }
                }
                break;
            // Continue layer. Cancel returns to the top layer and hides the save cursor. A
            // confirmed slot starts loading only if MySaveLoad reports save data for it. The game
            // then switches to Map mode with startload set to the slot, and menulayer -1 stops
            // further title input.
            case 3:
                if (Input.GetButtonDown("Cancel") == true)
                {
                    DisplayTopLayer();
                    theHighlight[0].GetComponent<HighlightMenu>().SetUp(4);
                    theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(189, 90, -18, false);
                    theHighlight[0].GetComponent<HighlightMenu>().type = 3;
                    theHighlight[0].GetComponent<HighlightMenu>().cursor = 0;
                    theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                    theHighlight[1].GetComponent<Visible>().MakeInvisible();
                    menulayer = 0;
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
                }
                if (currentinput == "Up")
                {
                    theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Up");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                }
                if (currentinput == "Down")
                {
					theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Down");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                }
                if (Input.GetButtonDown("Confirm") == true)
                {
                    // Unlike the other layers, Confirm plays no sound here. The confirm sound
                    // plays only after a slot with save data is accepted below.
                    theHighlight[1].GetComponent<HighlightMenu>().MenuControl("Confirm");
                }
                if (theHighlight[1].GetComponent<HighlightMenu>().resultint != -1)
                {
                    if (theMain.GetComponent<MySaveLoad>().CheckForSaveData(theHighlight[1].GetComponent<HighlightMenu>().resultint))
                    {
                        GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                        theMain.mode = "Map";
                        theMain.startload = theHighlight[1].GetComponent<HighlightMenu>().resultint;
                        menulayer = -1;
                    }
                }
                break;
            // Difficulty layer. Each cursor move redraws the description. A confirmed choice is
            // stored in both the controller and the enemy database before the game switches to Map
            // mode.
            case 4:
                if (Input.GetButtonDown("Cancel") == true)
                {
                    theHighlight[0].GetComponent<HighlightMenu>().SetUp(4);
                    DisplayTopLayer();
                    theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(189, 90, -18, false);
                    theHighlight[0].GetComponent<HighlightMenu>().type = 3;
                    theHighlight[0].GetComponent<HighlightMenu>().cursor = 0;
                    theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                    menulayer = 0;
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
                }
                if (currentinput == "Up")
                {
                    theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Up");
                    DisplayDifficultyLayer();
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                }
                if (currentinput == "Down")
                {
                    theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Down");
                    DisplayDifficultyLayer();
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                }
                if (Input.GetButtonDown("Confirm") == true)
                {
                    theHighlight[0].GetComponent<HighlightMenu>().MenuControl("Confirm");
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                }
                chosen = theHighlight[0].GetComponent<HighlightMenu>().resultint;
                if (chosen != -1)
                {
                    theMain.difficulty = chosen;
                    GameObject.Find("EnemyDB").GetComponent<EnemyData>().difficulty = chosen;
					theMain.mode = "Map";
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                    // Which restart runs depends on the controller's flags. With isstartgame or
                    // ispsxdemo set, a restart happens only when the story event is -1 and money
                    // is 0. Otherwise the demo wrapper runs with false, unless a restart is
                    // already in progress.
                    if (theMain.isstartgame == true)
                    {
                        if (theMain.theStoryEvents.currentevent == -1 && theMain.money == 0)
                        {
                            theMain.StartCoroutine (theMain.RestartGame());
                        }
                    }
                    else if (theMain.ispsxdemo == true)
                    {
                        if (theMain.theStoryEvents.currentevent == -1 && theMain.money == 0)
                        {
                            theMain.StartCoroutine(theMain.RestartDemoWrapper(true));
                        }
                    }
                    else if (theMain.currentlyrestart == false)
                    {
                        theMain.StartCoroutine(theMain.RestartDemoWrapper(false));
                    }
                    // Set whether or not a restart started, so the title menu stops taking input
                    // after any confirmed difficulty.
                    menulayer = -1;
                }
                break;
            // Spy directory layer. Up and Down step the page backward and forward, Confirm also
            // steps forward, and Cancel returns to the top layer.
            case 5:
                if (Input.GetButtonDown("Cancel") == true)
                {
                    DisplayTopLayer();
                    theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(189, 90, -18, false);
                    theHighlight[0].GetComponent<HighlightMenu>().type = 3;
                    theHighlight[0].GetComponent<HighlightMenu>().cursor = 0;
                    theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                    menulayer = 0;
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
                }
                if (currentinput == "Up")
                {
                    SwitchSpyDirectory(-1);
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                }
                if (currentinput == "Down")
                {
                    SwitchSpyDirectory(1);
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
                }
                if (Input.GetButtonDown("Confirm") == true)
                {
                    SwitchSpyDirectory(1);
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
                }
                break;
            // Credits layer. Either Cancel or Confirm hides the credits and returns to the top
            // layer with the cursor on the first entry.
            case 6:
                if (Input.GetButtonDown("Cancel") == true || Input.GetButtonDown("Confirm") == true)
                {
                    DisplayTopLayer();
                    GameObject.Find("TitleScreenCredits").GetComponent<Visible>().MakeInvisible();
                    theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(189, 90, -18, false);
                    theHighlight[0].GetComponent<HighlightMenu>().type = 3;
                    theHighlight[0].GetComponent<HighlightMenu>().cursor = 0;
                    theHighlight[0].GetComponent<HighlightMenu>().resultint = -1;
                    menulayer = 0;
                    GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
                }
                break;
		}
	}

	/// <summary>
	/// Empty. The per-frame work happens in UpdateTitle, which takes its directional input as a
	/// string from its caller.
	/// </summary>
	void Update()
	{
	}
}
