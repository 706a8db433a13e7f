/*
 * Lays out the system screens of the top menu by placing, animating and showing or hiding entries
 * of the shared theImage, theText, theSmallText, theClipImage and theHighlight arrays, and fills
 * save-slot summaries from slot-prefixed PreviewLabs.PlayerPrefs keys. The three screen builders
 * follow one order: hide party portraits, place dots and dividers, configure highlight[1] for the
 * option list and highlight[2] for four save slots, empty and show the slot text rows, then write
 * labels. The option-list methods reuse theText[6..10], with theText[10] moved to the row given by
 * a stored setting. PartySwap, the arrow updaters and the top-layer starters read sprite team
 * positions, highlight cursors and theMain story values.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour
{
    /// <summary>
    /// Builds the frame MakeVisibleSystem builds, then hides most of it so only two option rows
    /// remain.
    /// </summary>
    public void MakeVisibleDifficultySystemTop()
    {
        MakePartyPortraitsInvisible();
        theImage[1].GetComponent<Visible>().MakeInvisible();
        // Hides all 26 small texts first, so nothing left over from another screen shows; rows 3
        // to 14 are shown again below with empty text.
        for(int q=0; q<26; q++)
        {
            theSmallText[q].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
        for(int q=0; q<4; q++)
        {
            theClipImage[q].GetComponent<Visible>().MakeInvisible();
        }
        theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(120, 137, -10, "SystemMenu_Title");
        GetComponent<BasicAnimation>().StartAnimation("TutorialsSubMenu1a_System");
        for(int q=0; q<5; q++)
        {
            // Dots sit at x=168 and step down 17 per row: y = 115, 98, 81, 64, 47, four units
            // above the label rows at 111 - q*17.
            theImage[11+q].GetComponent<BasicAnimation>().SetLocationFrame(168, 115-q*17, -31, "GrayDot");
            theImage[11+q].GetComponent<Visible>().MakeVisible();
        }
        for(int q=0; q<3; q++)
        {
            // Short dividers land at y = 76, 25 and -26, between the four save-slot rows, which
            // are 51 apart.
            theImage[16+q].GetComponent<BasicAnimation>().SetLocationFrame(334, 76-q*51, -31, "SystemMenu_Short-Divider");
            theImage[16+q].GetComponent<Visible>().MakeVisible();
        }
        theImage[35].GetComponent<BasicAnimation>().SetLocationFrame(236,26, -31, "SystemMenu_Tall-Divider");
        theImage[35].GetComponent<Visible>().MakeVisible();

        // After the full layout is built, this pass hides the title, image 10, dots 13 to 15, the
        // tall divider and image 49, which leaves only dots 11 and 12 for the two labels below.
        theImage[2].GetComponent<Visible>().MakeInvisible();
        theImage[10].GetComponent<Visible>().MakeInvisible();
        theImage[13].GetComponent<Visible>().MakeInvisible();
        theImage[14].GetComponent<Visible>().MakeInvisible();
        theImage[15].GetComponent<Visible>().MakeInvisible();
        theImage[35].GetComponent<Visible>().MakeInvisible();
        theImage[49].GetComponent<Visible>().MakeInvisible();
        theHighlight[1].GetComponent<BasicAnimation>().StartAnimation("System Select");
        theHighlight[2].GetComponent<BasicAnimation>().StartAnimation("Save Load Select");

        // Highlight[1] gets 2 here and 5 in MakeVisibleSystem, the same as the number of labels
        // each writes; highlight[2] gets 4, the number of save slots.
        theHighlight[1].GetComponent<HighlightMenu>().SetUp(2, 0);
        theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 0);

        // The step of -17 matches the dot and label spacing and -51 matches the slot spacing. The
        // x values are 10 larger than in MakeVisibleSystem.
        theHighlight[1].GetComponent<HighlightMenu>().SetUpPositions(227, 118, -17, false);
        theHighlight[2].GetComponent<HighlightMenu>().SetUpPositions(359, 102, -51, false);

        theHighlight[1].GetComponent<Visible>().MakeVisible();
        // Each slot has three text rows at y offsets 111, 97 and 83, minus 51 per slot; slot 1,
        // for example, gets 60, 46 and 32. Emptying them keeps a slot summary from an earlier
        // screen out of view.
        for(int q=0; q<4; q++)
        {
            theSmallText[3+q].transform.localPosition=new Vector3(245, 111-q*51, -33);
            theSmallText[3+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[7+q].transform.localPosition=new Vector3(245, 97-q*51, -33);
            theSmallText[7+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[11+q].transform.localPosition=new Vector3(245, 83-q*51, -33);
            theSmallText[11+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[3+q].GetComponent<DisplayData>().SetText("");
            theSmallText[7+q].GetComponent<DisplayData>().SetText("");
            theSmallText[11+q].GetComponent<DisplayData>().SetText("");
            theSmallText[3+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[7+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[11+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }

        // Only depth changes: z becomes -30.5 and x and y are kept from the current position.
        for(int q=1; q<3; q++)
        {
            theHighlight[q].GetComponent<HighlightMenu>().transform.localPosition=new Vector3(theHighlight[q].transform.localPosition.x, theHighlight[q].transform.localPosition.y, -30.5f);
        }

        theText[0].GetComponent<DisplayData>().SetText("Difficulty", new Color(1,1,1,1));
        theText[1].GetComponent<DisplayData>().SetText("Movement", new Color(1,1,1,1));


        // Two labels at y = 111 and 94, lined up with dots 11 and 12.
        for(int q=0; q<2; q++)
        {
            theText[q].transform.localPosition=new Vector3(177, 111-q*17, -31);
            theText[q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theText[q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
    }

    /// <summary>
    /// Does exactly what MakeVisibleDifficultySystemTop does, except that it starts a different
    /// animation and labels the two rows Music and Sound.
    /// </summary>
    public void MakeVisibleAudioSystem()
    {
        MakePartyPortraitsInvisible();
        theImage[1].GetComponent<Visible>().MakeInvisible();
        // Clears all 26 small texts so the rows rebuilt below start empty.
        for(int q=0; q<26; q++)
        {
            theSmallText[q].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
        for(int q=0; q<4; q++)
        {
            theClipImage[q].GetComponent<Visible>().MakeInvisible();
        }
        theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(120, 137, -10, "SystemMenu_Title");
        GetComponent<BasicAnimation>().StartAnimation("TutorialsSubMenu1a_Audio");
        for(int q=0; q<5; q++)
        {
            theImage[11+q].GetComponent<BasicAnimation>().SetLocationFrame(168, 115-q*17, -31, "GrayDot");
            theImage[11+q].GetComponent<Visible>().MakeVisible();
        }
        for(int q=0; q<3; q++)
        {
            theImage[16+q].GetComponent<BasicAnimation>().SetLocationFrame(334, 76-q*51, -31, "SystemMenu_Short-Divider");
            theImage[16+q].GetComponent<Visible>().MakeVisible();
        }
        theImage[35].GetComponent<BasicAnimation>().SetLocationFrame(236,26, -31, "SystemMenu_Tall-Divider");
        theImage[35].GetComponent<Visible>().MakeVisible();

        // Same hide pass as the difficulty version, so only two dots stay visible.
        theImage[2].GetComponent<Visible>().MakeInvisible();
        theImage[10].GetComponent<Visible>().MakeInvisible();
        theImage[13].GetComponent<Visible>().MakeInvisible();
        theImage[14].GetComponent<Visible>().MakeInvisible();
        theImage[15].GetComponent<Visible>().MakeInvisible();
        theImage[35].GetComponent<Visible>().MakeInvisible();
        theImage[49].GetComponent<Visible>().MakeInvisible();
        theHighlight[1].GetComponent<BasicAnimation>().StartAnimation("System Select");
        theHighlight[2].GetComponent<BasicAnimation>().StartAnimation("Save Load Select");

        theHighlight[1].GetComponent<HighlightMenu>().SetUp(2, 0);
        theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 0);

        theHighlight[1].GetComponent<HighlightMenu>().SetUpPositions(227, 118, -17, false);
        theHighlight[2].GetComponent<HighlightMenu>().SetUpPositions(359, 102, -51, false);

        theHighlight[1].GetComponent<Visible>().MakeVisible();
        for(int q=0; q<4; q++)
        {
            theSmallText[3+q].transform.localPosition=new Vector3(245, 111-q*51, -33);
            theSmallText[3+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[7+q].transform.localPosition=new Vector3(245, 97-q*51, -33);
            theSmallText[7+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[11+q].transform.localPosition=new Vector3(245, 83-q*51, -33);
            theSmallText[11+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[3+q].GetComponent<DisplayData>().SetText("");
            theSmallText[7+q].GetComponent<DisplayData>().SetText("");
            theSmallText[11+q].GetComponent<DisplayData>().SetText("");
            theSmallText[3+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[7+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[11+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }

        for(int q=1; q<3; q++)
        {
            theHighlight[q].GetComponent<HighlightMenu>().transform.localPosition=new Vector3(theHighlight[q].transform.localPosition.x, theHighlight[q].transform.localPosition.y, -30.5f);
        }

        theText[0].GetComponent<DisplayData>().SetText("Music", new Color(1,1,1,1));
        theText[1].GetComponent<DisplayData>().SetText("Sound", new Color(1,1,1,1));


        for(int q=0; q<2; q++)
        {
            theText[q].transform.localPosition=new Vector3(177, 111-q*17, -31);
            theText[q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theText[q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }

    }

    /// <summary>
    /// Full five-row system screen with save slots and image 49. Unlike the two-row versions, it
    /// does not clear every small text and has no hide pass.
    /// </summary>
    public void MakeVisibleSystem()
    {
        MakePartyPortraitsInvisible();
        theImage[1].GetComponent<Visible>().MakeInvisible();
        // Only small text 1 is hidden here; the rows this method uses are emptied in the loop
        // below.
        theSmallText[1].GetComponent<DisplayData>().MakeInvisiblePlusShadow();

        theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(120, 137, -10, "SystemMenu_Title");
        GetComponent<BasicAnimation>().StartAnimation("TutorialsSubMenu1a");
        for(int q=0; q<5; q++)
        {
            theImage[11+q].GetComponent<BasicAnimation>().SetLocationFrame(168, 115-q*17, -31, "GrayDot");
            theImage[11+q].GetComponent<Visible>().MakeVisible();
        }
        for(int q=0; q<3; q++)
        {
            theImage[16+q].GetComponent<BasicAnimation>().SetLocationFrame(334, 76-q*51, -31, "SystemMenu_Short-Divider");
            theImage[16+q].GetComponent<Visible>().MakeVisible();
        }
        for(int q=0; q<4; q++)
        {
            theClipImage[q].GetComponent<Visible>().MakeInvisible();
        }
        theImage[35].GetComponent<BasicAnimation>().SetLocationFrame(236,26, -31, "SystemMenu_Tall-Divider");
        theImage[35].GetComponent<Visible>().MakeVisible();

        theHighlight[1].GetComponent<BasicAnimation>().StartAnimation("System Select");
        theHighlight[2].GetComponent<BasicAnimation>().StartAnimation("Save Load Select");

        // Five rows: Save, Difficulty, Movement, Music, Sound.
        theHighlight[1].GetComponent<HighlightMenu>().SetUp(5, 0);
        theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 0);

        theHighlight[1].GetComponent<HighlightMenu>().SetUpPositions(217, 118, -17, false);
        theHighlight[2].GetComponent<HighlightMenu>().SetUpPositions(349, 102, -51, false);

        theHighlight[1].GetComponent<Visible>().MakeVisible();
        for(int q=0; q<4; q++)
        {
            theSmallText[3+q].transform.localPosition=new Vector3(245, 111-q*51, -33);
            theSmallText[3+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[7+q].transform.localPosition=new Vector3(245, 97-q*51, -33);
            theSmallText[7+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[11+q].transform.localPosition=new Vector3(245, 83-q*51, -33);
            theSmallText[11+q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");

            theSmallText[3+q].GetComponent<DisplayData>().SetText("");
            theSmallText[7+q].GetComponent<DisplayData>().SetText("");
            theSmallText[11+q].GetComponent<DisplayData>().SetText("");
            theSmallText[3+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[7+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[11+q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }

        // Runs after the slot rows are emptied and made visible, so slots with save data get their
        // summaries written over the empty strings, while empty slots stay blank.
        MakeVisibleSaveSlots();

        for(int q=1; q<3; q++)
        {
            theHighlight[q].GetComponent<HighlightMenu>().transform.localPosition=new Vector3(theHighlight[q].transform.localPosition.x, theHighlight[q].transform.localPosition.y, -30.5f);
        }

        theText[0].GetComponent<DisplayData>().SetText("Save", new Color(1,1,1,1));
        theText[1].GetComponent<DisplayData>().SetText("Difficulty", new Color(1,1,1,1));
        theText[2].GetComponent<DisplayData>().SetText("Movement", new Color(1,1,1,1));
        theText[3].GetComponent<DisplayData>().SetText("Music", new Color(1,1,1,1));
        theText[4].GetComponent<DisplayData>().SetText("Sound", new Color(1,1,1,1));

        // Five labels at y = 111, 94, 77, 60 and 43, each four units below its dot.
        for(int q=0; q<5; q++)
        {
            theText[q].transform.localPosition=new Vector3(177, 111-q*17, -31);
            theText[q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theText[q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }


        // Image 49 is shown only on this five-row screen; the two-row screens hide it.
        theImage[49].GetComponent<BasicAnimation>().SetLocationFrame(16, 1, -20, "Tutorials");
        theImage[49].GetComponent<Visible>().MakeVisible();

    }
    /// <summary>
    /// Puts the save-slot highlight back on the first slot and shows it; its rows and positions
    /// come from the screen builders above.
    /// </summary>
    public void StartSaveLoadMenu()
    {
        theHighlight[2].GetComponent<HighlightMenu>().cursor=0;
        theHighlight[2].GetComponent<Visible>().MakeVisible();
    }

    public void Test(int whichnum)
    {

    }

    /// <summary>
    /// Keys are the slot index joined to a name, so slot 2 reads "2Version", "2Party0" to
    /// "2Party3", "2Day", "2Diff", "2LV0" and "2Timer".
    /// </summary>
    public void MakeVisibleSaveSlots()
    {
        int[] names=new int[4];
        int namenum=0;
        int whichname=0;

        // Word wrap is changed only for small text 4, the Day row of slot 1.
        theSmallText[4].GetComponent<DisplayData>().ChangeWordWrap(550);

        for(int w=0; w<4; w++)
        {
            // A slot counts as saved only if its Version key exists. Otherwise its four portraits
            // are hidden and its text rows keep whatever they already hold.
            if(PreviewLabs.PlayerPrefs.HasKey(w+"Version"))
            {
                // Reset for every slot, so entries from the previous slot don't carry over.
                for(int d=0; d<4; d++)
                {
                    names[d]=-1;
                }
                // Key "wParty d" holds the party position of character d, or -1; names turns this
                // into position to character. For example, Party0=1, Party1=-1, Party2=0,
                // Party3=-1 gives names = [2, 0, -1, -1]. Any value other than -1 must be 0 to 3
                // to index names.
                for(int d=0; d<4; d++)
                {
                    whichname=PreviewLabs.PlayerPrefs.GetInt(w+"Party"+d);
                    if(whichname!=-1)
                    {
                        names[whichname]=d;
                    }
                }
                // Starts at -1, so it ends as the member count minus one: 3 for a full party.
                namenum=-1;
                for(int d=0; d<4; d++)
                {
                    if(names[d]!=-1)
                    {
                        namenum++;
                    }
                }
                // Portrait x = 413 - namenum*26 + 26*d. With two members in positions 0 and 1 this
                // gives 387 and 413; a full party gives 335, 361, 387 and 413. The image index is
                // 19 + d + w*4, so slot 1, position 2 uses image 25.
                for(int d=0; d<4; d++)
                {
                    if(names[d]!=-1)
                    {
                        // The frame name ends in the character index; a value outside 0 to 3 sets
                        // no frame, yet the image is still made visible.
                        switch(names[d])
                        {
                            case 0:
                            theImage[19+d+w*4].GetComponent<BasicAnimation>().SetLocationFrame(413-namenum*26+26*d, 85-w*51, -31, "CSC_4frontFacing_Sprites24x32/0");
                            break;
                            case 1:
                            theImage[19+d+w*4].GetComponent<BasicAnimation>().SetLocationFrame(413-namenum*26+26*d, 85-w*51, -31, "CSC_4frontFacing_Sprites24x32/1");
                            break;
                            case 2:
                            theImage[19+d+w*4].GetComponent<BasicAnimation>().SetLocationFrame(413-namenum*26+26*d, 85-w*51, -31, "CSC_4frontFacing_Sprites24x32/2");
                            break;
                            case 3:
                            theImage[19+d+w*4].GetComponent<BasicAnimation>().SetLocationFrame(413-namenum*26+26*d, 85-w*51, -31, "CSC_4frontFacing_Sprites24x32/3");
                            break;
                        }
                        theImage[19+d+w*4].GetComponent<Visible>().MakeVisible();
                    }
                    else
                    {
                        theImage[19+d+w*4].GetComponent<Visible>().MakeInvisible();
                    }
                }

                theSmallText[3+w].GetComponent<DisplayData>().SetText("Day "+PreviewLabs.PlayerPrefs.GetInt(w+"Day"), new Color(1,1,1,1));
                string difficultystring="";
                // A stored value outside 0 to 3 leaves the prefix empty, so the row shows only
                // "LV" and the level.
                switch(PreviewLabs.PlayerPrefs.GetInt(w+"Diff"))
                {
                    case 0:
                    difficultystring="Sane ";
                    break;
                    case 1:
                    difficultystring="Insane ";
                    break;
                    case 2:
                    difficultystring="Raving ";
                    break;
                    case 3:
                    difficultystring="NG+ ";
                    break;
                }
                // The level read is "wLV0", index 0 appended to the key.
                theSmallText[7+w].GetComponent<DisplayData>().SetText(difficultystring+"LV"+PreviewLabs.PlayerPrefs.GetInt(w+"LV"+0), new Color(1,1,1,1));
                // The stored float timer goes through ConvertTime to become the third row's text.
                theSmallText[11+w].GetComponent<DisplayData>().SetText(ConvertTime(PreviewLabs.PlayerPrefs.GetFloat(w+"Timer")), new Color(1,1,1,1));
            }
            else
            {
                for(int d=0; d<4; d++)
                {
                    theImage[19+d+w*4].GetComponent<Visible>().MakeInvisible();
                }
            }
        }
    }

    /// <summary>
    /// Empties the text of option entries 6 to 10 instead of hiding them; their visibility and
    /// positions stay as they are.
    /// </summary>
    public void MakeInvisibleDifficulty()
    {
        for(int q=6; q<11; q++)
        {
            theText[q].GetComponent<DisplayData>().SetText("");
        }
    }
    /// <summary>
    /// Four option rows at y = 105, 54, 3 and -48, 51 apart. The anchor loop stops at 9, so
    /// theText[10] keeps its current anchor.
    /// </summary>
    public void MakeVisibleMusic()
    {
        for(int q=6; q<10; q++)
        {
            theText[q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
        }
        theText[6].transform.localPosition=new Vector3(324, 105, -31);
        theText[7].transform.localPosition=new Vector3(323, 54, -31);
        theText[8].transform.localPosition=new Vector3(324, 3, -31);
        theText[9].transform.localPosition=new Vector3(324, -48, -31);
        // The marker row comes from storyint[21]: 0 puts it at y=90 and 2 at y=-12, each 15 below
        // its option's y.
        theText[10].transform.localPosition=new Vector3(280, 90-(theMain.storyint[21]*51), -31);
        theText[6].GetComponent<DisplayData>().SetText("Max", new Color(1,1,1,1));
        theText[7].GetComponent<DisplayData>().SetText("High", new Color(1,1,1,1));
        theText[8].GetComponent<DisplayData>().SetText("Low", new Color(1,1,1,1));
        theText[9].GetComponent<DisplayData>().SetText("Off", new Color(1,1,1,1));
        theText[10].GetComponent<DisplayData>().SetText("(Music Volume)", new Color(1,1,1,1));
        for(int q=6; q<11; q++)
        {
            theText[q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }

    }
    /// <summary>
    /// Same layout as MakeVisibleMusic, with the marker taken from storyint[22].
    /// </summary>
    public void MakeVisibleSound()
    {
        for(int q=6; q<10; q++)
        {
            theText[q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
        }
        theText[6].transform.localPosition=new Vector3(324, 105, -31);
        theText[7].transform.localPosition=new Vector3(323, 54, -31);
        theText[8].transform.localPosition=new Vector3(324, 3, -31);
        theText[9].transform.localPosition=new Vector3(324, -48, -31);
        theText[10].transform.localPosition=new Vector3(280, 90-(theMain.storyint[22]*51), -31);
        theText[6].GetComponent<DisplayData>().SetText("Max", new Color(1,1,1,1));
        theText[7].GetComponent<DisplayData>().SetText("High", new Color(1,1,1,1));
        theText[8].GetComponent<DisplayData>().SetText("Low", new Color(1,1,1,1));
        theText[9].GetComponent<DisplayData>().SetText("Off", new Color(1,1,1,1));
        theText[10].GetComponent<DisplayData>().SetText("(Sound Volume)", new Color(1,1,1,1));
        for(int q=6; q<11; q++)
        {
            theText[q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
    }
    /// <summary>
    /// Only Walk and Run are offered; rows 8 and 9 are set to empty text but still made visible.
    /// The marker comes from storyint[20].
    /// </summary>
    public void MakeVisibleMovement()
    {
        for(int q=6; q<10; q++)
        {
            theText[q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
        }
        theText[6].transform.localPosition=new Vector3(317, 105, -31);
        theText[7].transform.localPosition=new Vector3(320, 54, -31);
        theText[8].transform.localPosition=new Vector3(315, 3, -31);
        theText[9].transform.localPosition=new Vector3(305, -48, -31);
        theText[10].transform.localPosition=new Vector3(280, 90-(theMain.storyint[20]*51), -31);
        theText[6].GetComponent<DisplayData>().SetText("Walk", new Color(1,1,1,1));
        theText[7].GetComponent<DisplayData>().SetText("Run", new Color(1,1,1,1));
        theText[8].GetComponent<DisplayData>().SetText("", new Color(1,1,1,1));
        theText[9].GetComponent<DisplayData>().SetText("", new Color(1,1,1,1));
        theText[10].GetComponent<DisplayData>().SetText("(Current Default)", new Color(1,1,1,1));
        for(int q=6; q<11; q++)
        {
            theText[q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
    }
    /// <summary>
    /// The marker row follows theMain.difficulty, 51 units per step, like the other option lists.
    /// </summary>
    public void MakeVisibleDifficulty()
    {
        for(int q=6; q<10; q++)
        {
            theText[q].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
        }
        theText[6].transform.localPosition=new Vector3(322, 105, -31);
        theText[7].transform.localPosition=new Vector3(315, 54, -31);
        theText[8].transform.localPosition=new Vector3(317, 3, -31);
        theText[9].transform.localPosition=new Vector3(313, -48, -31);
        theText[10].transform.localPosition=new Vector3(280, 90-(theMain.difficulty*51), -31);
        theText[6].GetComponent<DisplayData>().SetText("Sane", new Color(1,1,1,1));
        theText[7].GetComponent<DisplayData>().SetText("Insane", new Color(1,1,1,1));
        theText[8].GetComponent<DisplayData>().SetText("Raving", new Color(1,1,1,1));
        // The fourth option gets text only when newgameplus is set; otherwise row 9 stays empty.
        if(theMain.newgameplus)
        {
            theText[9].GetComponent<DisplayData>().SetText("Eldritch", new Color(1,1,1,1));
        }
        else
        {
            theText[9].GetComponent<DisplayData>().SetText("", new Color(1,1,1,1));
        }
        theText[10].GetComponent<DisplayData>().SetText("(Current Difficulty)", new Color(1,1,1,1));
        for(int q=6; q<11; q++)
        {
            theText[q].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
    }

    /// <summary>
    /// Hides all 16 slot portraits (images 19 to 34) and empties the three text rows of each slot
    /// without hiding them.
    /// </summary>
    public void MakeInvisibleSaveSlots()
    {
        for(int w=0; w<4; w++)
        {
            for(int d=0; d<4; d++)
            {
                theImage[19+d+w*4].GetComponent<Visible>().MakeInvisible();
            }

            theSmallText[3+w].GetComponent<DisplayData>().SetText("");
            theSmallText[7+w].GetComponent<DisplayData>().SetText("");
            theSmallText[11+w].GetComponent<DisplayData>().SetText("");
        }
    }

    /// <summary>
    /// Positions and shows the top layer without setting up highlight[0] or resetting the cursor,
    /// as ActivateTopLayer does.
    /// </summary>
    public void ActivateTopLayerTest()
    {
        SetTopMenuPositions();
        MakeVisibleTopLayer();
    }

    /// <summary>
    /// Icons are reset right after the cursor changes, so they follow the new value.
    /// </summary>
    public void SetTopLayerCursor(int newcursor)
    {
        toplayercursor=newcursor;
        ResetTopLayerMenuIcons();
    }

    /// <summary>
    /// Highlight[0] gets 8 rows from y=103, stepping -17. The cursor is set to 4 before the icons
    /// are reset, and positions are set before the layer is made visible.
    /// </summary>
    public void ActivateTopLayer()
    {
        theHighlight[0].GetComponent<HighlightMenu>().SetUpPositions(0, 103, -17, false);
        theHighlight[0].GetComponent<HighlightMenu>().SetUp(8);
        theHighlight[0].GetComponent<HighlightMenu>().type=0;
        toplayercursor=4;
        ResetTopLayerMenuIcons();
        SetTopMenuPositions();
        MakeVisibleTopLayer();
    }

    /// <summary>
    /// Maps each party position to a sprite by scanning 20 sprites. Any teamposition other than -1
    /// must be 0 to 3, and if two sprites share a position, the later one wins. Only portraits of
    /// occupied positions are hidden.
    /// </summary>
    void MakePartyPortraitsInvisible()
    {
        int[] slots=new int[4];

        for(int q=0; q<4; q++)
        {
            slots[q]=-1;
        }
        for(int q=0; q<20; q++)
        {
            if(theSprite[q].teamposition!=-1)
            {
                slots[theSprite[q].teamposition]=q;
            }
        }

        for(int q=0; q<4; q++)
        {
            if(slots[q]!=-1)
            {
                theVerticalPortrait[q].GetComponent<Visible>().MakeInvisible();
            }
        }
    }

    /// <summary>
    /// True when storyint[17] is nonzero; no other value is checked.
    /// </summary>
    public bool CanParty()
    {
        bool someoneavailable=false;

        if(theMain.storyint[17]!=0)
        {
            someoneavailable=true;
        }
        return someoneavailable;
    }

    /// <summary>
    /// storyint[10 + cursor] of -1 for the selected position shows the swap animation, and any
    /// other value shows the locked one.
    /// </summary>
    public void UpdatePartyLockSwap()
    {
        if(theMain.storyint[10+theHighlight[1].GetComponent<HighlightMenu>().cursor]==-1)
        {
            thePartyLockSwap.GetComponent<BasicAnimation>().StartAnimation("Party Swap");
        }
        else
        {
            thePartyLockSwap.GetComponent<BasicAnimation>().StartAnimation("Party Locked");
        }
    }

    /// <summary>
    /// Moves through sprites 0 to 10 in the given direction, wrapping around, to find the next
    /// candidate for the selected party position.
    /// </summary>
    public void PartySwap(int direction)
    {
        int[] slots=new int[4];
        bool[] posspots= new bool[11];
        int actualspot;

        for(int q=0; q<4; q++)
        {
            slots[q]=-1;
        }
        // A candidate must not already be in the party and must have its story[200 + q] flag set.
        for(int q=0; q<11; q++)
        {
            posspots[q]=true;
        }
        // Only sprites 0 to 10 are scanned here, against 20 in MakePartyPortraitsInvisible.
        for(int q=0; q<11; q++)
        {
            if(theSprite[q].teamposition!=-1)
            {
                slots[theSprite[q].teamposition]=q;
                posspots[q]=false;
            }
            if(theMain.story[200+q]==false)
            {
                posspots[q]=false;
            }
        }
        // Swapping happens only when storyint[10+cursor] is -1 and the slot has an occupant. The
        // first part is the same test UpdatePartyLockSwap uses to show "Party Swap" rather than
        // "Party Locked".
        if(theMain.storyint[10+theHighlight[1].GetComponent<HighlightMenu>().cursor]==-1 && slots[theHighlight[1].GetComponent<HighlightMenu>().cursor]!=-1)
        {
            bool cont=true;
            int start=slots[theHighlight[1].GetComponent<HighlightMenu>().cursor];
            actualspot=start;
            int chosen=-1;
            // Steps from the current occupant and wraps 10 to 0 or -1 to 10. With start 9 and
            // direction +1 it tries 10, 0, 1 and so on, and stops at the first candidate or on
            // coming back to start, which leaves chosen at -1.
            while(cont)
            {
                actualspot=actualspot+direction;
                if(actualspot<0)
                {
                    actualspot=10;
                }
                else if(actualspot>10)
                {
                    actualspot=0;
                }
                if(actualspot==start)
                {
                    cont=false;
                }
                else if(posspots[actualspot]==true)
                {
                    chosen=actualspot;
                    cont=false;
                }
            }
            // The new member takes the position, world position and currentfollowslot of the
            // outgoing sprite, which slots[cursor] still points to. The outgoing sprite's
            // teamposition is cleared only after those values are copied.
            if(chosen!=-1)
            {
                theSprite[chosen].teamposition=theHighlight[1].GetComponent<HighlightMenu>().cursor;
                theSprite[chosen].transform.position=new Vector3(theSprite[slots[theHighlight[1].GetComponent<HighlightMenu>().cursor]].transform.position.x,theSprite[slots[theHighlight[1].GetComponent<HighlightMenu>().cursor]].transform.position.y,theSprite[slots[theHighlight[1].GetComponent<HighlightMenu>().cursor]].transform.position.z);
                theSprite[chosen].currentfollowslot=theSprite[slots[theHighlight[1].GetComponent<HighlightMenu>().cursor]].currentfollowslot;
                theSprite[slots[theHighlight[1].GetComponent<HighlightMenu>().cursor]].teamposition=-1;
                // The cursor is saved before SetUpPartyPortraits and written back afterward, so
                // the highlight stays on the swapped position whatever that call does to it.
                int previouscursor=theHighlight[1].GetComponent<HighlightMenu>().cursor;
                SetUpPartyPortraits();
                theHighlight[1].GetComponent<HighlightMenu>().cursor=previouscursor;

            }
        }
    }

    /// <summary>
    /// The up arrow shows once the list has scrolled (topspot of 1 or more). The down arrow shows
    /// when the entry 6 past topspot is not empty; with topspot 2, that is choicestring[8].
    /// </summary>
    public void UpdateUpDownVisibleAbility()
    {
        int mytopspot=theLowerMenu.GetComponent<MidscrollMenu>().topspot;
        if(mytopspot>=1)
        {
            theUpArrow.GetComponent<Visible>().MakeVisible();
        }
        else
        {
            theUpArrow.GetComponent<Visible>().MakeInvisible();
        }
        if(theLowerMenu.GetComponent<MidscrollMenu>().choicestring[theLowerMenu.GetComponent<MidscrollMenu>().topspot+6]=="")
        {
            theDownArrow.GetComponent<Visible>().MakeInvisible();
        }
        else
        {
            theDownArrow.GetComponent<Visible>().MakeVisible();
        }
    }

    /// <summary>
    /// Same as UpdateUpDownVisibleAbility, but checks the entry 7 past topspot, so topspot 2 tests
    /// choicestring[8 + 1].
    /// </summary>
    public void UpdateUpDownVisible()
    {
        int mytopspot=theLowerMenu.GetComponent<MidscrollMenu>().topspot;
        if(mytopspot>=1)
        {
            theUpArrow.GetComponent<Visible>().MakeVisible();
        }
        else
        {
            theUpArrow.GetComponent<Visible>().MakeInvisible();
        }
        if(theLowerMenu.GetComponent<MidscrollMenu>().choicestring[theLowerMenu.GetComponent<MidscrollMenu>().topspot+7]=="")
        {
            theDownArrow.GetComponent<Visible>().MakeInvisible();
        }
        else
        {
            theDownArrow.GetComponent<Visible>().MakeVisible();
        }
    }

    /// <summary>
    /// Both branches hide images 10 to 21, the clip images and the two small-text rows for each
    /// position; occupied positions also hide their vertical portrait. The same teamposition range
    /// rule applies as in MakePartyPortraitsInvisible.
    /// </summary>
    void DisablePartyPortraits()
    {
        int[] slots=new int[4];

        for(int q=0; q<4; q++)
        {
            slots[q]=-1;
        }
        for(int q=0; q<20; q++)
        {
            if(theSprite[q].teamposition!=-1)
            {
                slots[theSprite[q].teamposition]=q;
            }
        }

        for(int q=0; q<4; q++)
        {
            if(slots[q]==-1)
            {
                theImage[10+q].GetComponent<Visible>().MakeInvisible();
                theImage[14+q].GetComponent<Visible>().MakeInvisible();
                theImage[18+q].GetComponent<Visible>().MakeInvisible();
                theClipImage[q].GetComponent<Visible>().MakeInvisible();
                theSmallText[3+q].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                theSmallText[7+q].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
            }
            else
            {
                theImage[10+q].GetComponent<Visible>().MakeInvisible();
                theImage[14+q].GetComponent<Visible>().MakeInvisible();
                theImage[18+q].GetComponent<Visible>().MakeInvisible();
                theClipImage[q].GetComponent<Visible>().MakeInvisible();
                theSmallText[3+q].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                theSmallText[7+q].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                theVerticalPortrait[q].GetComponent<Visible>().MakeInvisible();
            }
        }
    }

}
