/*
 * Builds the buy and sell lists for the equipment shop, formats play time as hours, minutes and
 * seconds, places tutorial text lines, and lays out the system, save, tutorial and difficulty
 * submenus. Everything is driven by shared state: subequiptype chooses the equipment group,
 * whichstore chooses the stock, and the pooled arrays theImage, theText, theSmallText,
 * theHighlight and theClipImage are moved, retextured and shown or hidden by index. The list
 * builders fill theLowerMenu's MidscrollMenu by calling Reset and then appending name and index
 * pairs. RemoveNothing and DetermineSellList read that list in the same way, so both apply the
 * same visibility rules.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour
{
    /// <summary>
    /// Lists every owned copy of equipment in the current subequiptype group, each as a display
    /// name paired with its equipment index. If nothing matches, it adds a single "None" entry
    /// instead, then shows or hides the detail widgets for that group.
    /// </summary>
    public void DetermineSellList()
    {
        string tempequiptype = string.Empty;
        // Counts the entries appended across all indices, so the 500 cap below applies to the
        // whole list and not to each item.
        int temphowmany = 0;


        // Only "Weapon", "Shield" and "Accessory" are handled. Any other value skips Reset and
        // still reaches the empty branch below, which appends "None" and -1 to whatever the list
        // already holds and changes no visibility.
        switch (subequiptype)
        {

            case "Weapon":
                // DetermineUnequippedEquipment is called before accessequip is read, so the counts
                // it leaves in accessequip are the ones listed.
                theMain.DetermineUnequippedEquipment();
                theLowerMenu.GetComponent<MidscrollMenu>().Reset();
                // Scans indices 0 through 999, so EquipCategory, name and accessequip must each
                // have at least 1000 entries.
                for (int i = 0; i < 1000; i++)
                {
                    tempequiptype = theEquipDB.GetComponent<NewEquipData>().EquipCategory[i];
                    if (theMain.accessequip[i] > 0)
                    {


                        // Matches only the per-character weapon categories; a category not in this
                        // chain is never offered for sale here, even if it is owned.
                        if ((tempequiptype == "Alyssa Weapon") || (tempequiptype == "Chahn Weapon") || (tempequiptype == "Dave Weapon")
                            || (tempequiptype == "Sue Weapon") || (tempequiptype == "Lauren Weapon") || (tempequiptype == "Finn Weapon") || (tempequiptype == "Zxorv Weapon") || (tempequiptype == "Arete Weapon") || (tempequiptype == "Clarke Weapon") || (tempequiptype == "Psybe Weapon") || (tempequiptype == "Orson Weapon"))
                        {
                            // Appends one entry for each owned copy, so three copies of index 7
                            // become three identical rows, each pointing at index 7.
                            for (int v = 0; v < theMain.accessequip[i]; v++)
                            {
                                // Stops adding once 500 entries exist; the loops still run to the
                                // end but append nothing more.
                                if (temphowmany < 500)
                                {
                                    // The string and the int are appended as a pair, so the name
                                    // at a list position and the equipment index at the same
                                    // position stay aligned.
                                    theLowerMenu.GetComponent<MidscrollMenu>().NextString(theEquipDB.GetComponent<NewEquipData>().name[i]);
                                    theLowerMenu.GetComponent<MidscrollMenu>().NextInt(i);
                                    temphowmany += 1;
                                }
                            }
                        }
                    }
                }
                break;
            case "Shield":
                // Shields use one shared category, so a single equality test replaces the
                // per-character chain. This case reads accessequip as it stands, with no call to
                // DetermineUnequippedEquipment first.
                tempequiptype = "Shield";
                theLowerMenu.GetComponent<MidscrollMenu>().Reset();
                for (int i = 0; i < 1000; i++)
                {
                    // Besides needing an owned copy in the Shield category, the entry's name must
                    // not be "None", so an entry with that name never shows up as a sellable
                    // shield.
                    if (((theMain.accessequip[i] > 0) && (theEquipDB.GetComponent<NewEquipData>().EquipCategory[i] == tempequiptype)) && (theEquipDB.GetComponent<NewEquipData>().name[i] != "None"))
                    {
                        for (int v = 0; v < theMain.accessequip[i]; v++)
                        {
                            if (temphowmany < 500)
                            {
                                theLowerMenu.GetComponent<MidscrollMenu>().NextString(theEquipDB.GetComponent<NewEquipData>().name[i]);
                                theLowerMenu.GetComponent<MidscrollMenu>().NextInt(i);
                                temphowmany += 1;
                            }
                        }
                    }
                }
                break;
            case "Accessory":
                theMain.DetermineUnequippedEquipment();
                theLowerMenu.GetComponent<MidscrollMenu>().Reset();
                for (int i = 0; i < 1000; i++)
                {
                    tempequiptype = theEquipDB.GetComponent<NewEquipData>().EquipCategory[i];
                    if (theMain.accessequip[i] > 0)
                    {


                        // The plain "Accessory" category is accepted along with the per-character
                        // accessory categories.
                        if ((tempequiptype == "Alyssa Accessory") || (tempequiptype == "Chahn Accessory") || (tempequiptype == "Dave Accessory")
                            || (tempequiptype == "Sue Accessory") || (tempequiptype == "Lauren Accessory") || (tempequiptype == "Finn Accessory") || (tempequiptype == "Accessory") || (tempequiptype == "Arete Accessory") || (tempequiptype == "Clarke Accessory") || (tempequiptype == "Psybe Accessory") || (tempequiptype == "Orson Accessory"))
                        {
                            for (int v = 0; v < theMain.accessequip[i]; v++)
                            {
                                if (temphowmany < 500)
                                {
                                    theLowerMenu.GetComponent<MidscrollMenu>().NextString(theEquipDB.GetComponent<NewEquipData>().name[i]);
                                    theLowerMenu.GetComponent<MidscrollMenu>().NextInt(i);
                                    temphowmany += 1;
                                }
                            }
                        }
                    }
                }
                break;



        }

        // When no entry was appended, the list gets the placeholder text "None" with index -1, so
        // the menu still has one row and the -1 marks it as holding no equipment.
        if (temphowmany == 0)
        {
            theLowerMenu.GetComponent<MidscrollMenu>().NextString("None");
            theLowerMenu.GetComponent<MidscrollMenu>().NextInt(-1);

            // With nothing to sell, the detail widgets for the current group are hidden. Weapons
            // and shields share images 14 and 21 but use different text slots, and accessories use
            // only image 14.
            switch (subequiptype)
            {
                case "Weapon":
                    theImage[14].GetComponent<Visible>().MakeInvisible();
                    theImage[21].GetComponent<Visible>().MakeInvisible();
                    theText[20].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                    break;
                case "Shield":
                    theImage[14].GetComponent<Visible>().MakeInvisible();
                    theImage[21].GetComponent<Visible>().MakeInvisible();
                    theSmallText[5].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                    theSmallText[12].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                    break;
                case "Accessory":
                    theImage[14].GetComponent<Visible>().MakeInvisible();
                    break;
            }
        }
        else
        {
            // Mirrors the hidden set above exactly, so the widgets a group can hide are the ones
            // it can show again.
            switch (subequiptype)
            {
                case "Weapon":
                    theImage[14].GetComponent<Visible>().MakeVisible();
                    theImage[21].GetComponent<Visible>().MakeVisible();
                    theText[20].GetComponent<DisplayData>().MakeVisiblePlusShadow();
                    break;
                case "Shield":
                    theImage[14].GetComponent<Visible>().MakeVisible();
                    theImage[21].GetComponent<Visible>().MakeVisible();
                    theSmallText[5].GetComponent<DisplayData>().MakeVisiblePlusShadow();
                    theSmallText[12].GetComponent<DisplayData>().MakeVisiblePlusShadow();
                    break;
                case "Accessory":
                    theImage[14].GetComponent<Visible>().MakeVisible();
                    break;
            }
        }
    }

    /// <summary>
    /// Applies the same show or hide rules as the end of DetermineSellList, but decides from the
    /// list's first string. A first entry reading "None", such as the placeholder that
    /// DetermineSellList adds, hides the detail widgets.
    /// </summary>
    public void RemoveNothing()
    {
        // Only index 0 is checked, because the placeholder is only ever added as the sole entry of
        // an otherwise empty list.
        if (theLowerMenu.GetComponent<MidscrollMenu>().choicestring[0] == "None")
        {

            switch (subequiptype)
            {
                case "Weapon":
                    theImage[14].GetComponent<Visible>().MakeInvisible();
                    theImage[21].GetComponent<Visible>().MakeInvisible();
                    theText[20].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                    break;
                case "Shield":
                    theImage[14].GetComponent<Visible>().MakeInvisible();
                    theImage[21].GetComponent<Visible>().MakeInvisible();
                    theSmallText[5].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                    theSmallText[12].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
                    break;
                case "Accessory":
                    theImage[14].GetComponent<Visible>().MakeInvisible();
                    break;
            }
        }
        else
        {
            switch (subequiptype)
            {
                case "Weapon":
                    theImage[14].GetComponent<Visible>().MakeVisible();
                    theImage[21].GetComponent<Visible>().MakeVisible();
                    theText[20].GetComponent<DisplayData>().MakeVisiblePlusShadow();
                    break;
                case "Shield":
                    theImage[14].GetComponent<Visible>().MakeVisible();
                    theImage[21].GetComponent<Visible>().MakeVisible();
                    theSmallText[5].GetComponent<DisplayData>().MakeVisiblePlusShadow();
                    theSmallText[12].GetComponent<DisplayData>().MakeVisiblePlusShadow();
                    break;
                case "Accessory":
                    theImage[14].GetComponent<Visible>().MakeVisible();
                    break;
            }
        }
    }

    /// <summary>
    /// Calls Reset on the lower list and then adds the stock for the current store by item name
    /// through NextMerchandise. Unlike the sell list, no "None" entry is added when a store has
    /// nothing, so an unmatched whichstore leaves the list with nothing appended after Reset.
    /// </summary>
    public void DetermineBuyList()
    {

        theLowerMenu.GetComponent<MidscrollMenu>().Reset();
        switch (whichstore)
        {
            // Store 0 is the only store whose stock depends on subequiptype. Its "Item" case, and
            // any unlisted group, adds nothing.
            case 0:
                switch (subequiptype)
                {
                    case "Weapon":
                        NextMerchandise("Reinforced Rod");
                        NextMerchandise("Humitama");
                        NextMerchandise("Retropad");
                        break;
                    case "Shield":
                        NextMerchandise("Adventurer");
                        NextMerchandise("Absorb");
                        NextMerchandise("Dark");
                        NextMerchandise("Chemist");
                        break;
                    case "Accessory":
                        NextMerchandise("Stealth Satchel");
                        NextMerchandise("Bright Headband");
                        break;
                    case "Item":
                        break;
                }
                break;
            // Stores 1 and up ignore subequiptype and add their full stock whatever group is
            // selected.
            case 1:
                NextMerchandise("Reinforced Rod");
                NextMerchandise("Stylitama");
                NextMerchandise("Notepad");
                break;
            case 2:
                NextMerchandise("Chemist");
                break;
            case 3:
                NextMerchandise("Makeshift Bo");
                NextMerchandise("Poistama");
                NextMerchandise("Shockpad");
                break;
            case 4:
                NextMerchandise("Chemist");
                NextMerchandise("TechnoMage");
                break;
            case 5:
                NextMerchandise("Lovepad");
                NextMerchandise("Solid Shot");
                NextMerchandise("Brass Knuckles");
                NextMerchandise("Fancy Cutlery");
                NextMerchandise("Aqua Basher");
                break;
            case 6:
                NextMerchandise("TechnoMage");
                NextMerchandise("Steel");
                NextMerchandise("Rebel");
                break;
            case 7:
                NextMerchandise("Shield Staff");
                NextMerchandise("Shieldpad");
                NextMerchandise("Gold Fists");
                NextMerchandise("Venom Blades");
                NextMerchandise("Big Gun");
                NextMerchandise("Vial");
                break;
            case 8:
                NextMerchandise("Steel");
                NextMerchandise("Rebel");
                break;
            case 9:
                NextMerchandise("Power Bo");
                NextMerchandise("Sparktama");
                NextMerchandise("Sonic Knuckles");
                NextMerchandise("Sonic Skewers");
                NextMerchandise("Cowboy Boots");
                break;
            case 10:
                NextMerchandise("Chemist");
                NextMerchandise("TechnoMage");
                NextMerchandise("Steel");
                NextMerchandise("Rebel");
                break;
            case 11:
                NextMerchandise("Aqua Bash DX");
                NextMerchandise("Hacktama");
                NextMerchandise("Stunpad");
                NextMerchandise("Despair Fists");
                NextMerchandise("Huge Knives");
                NextMerchandise("Shield Shot");
                NextMerchandise("Space Boots");
                NextMerchandise("ZXDY-100");
                // Store 11 adds two extra items only when story flag 261 is set, so its stock
                // grows once that flag becomes true.
                if (theMain.story[261])
                {
                    NextMerchandise("Regentama");
                    NextMerchandise("Decimator");
                }
                break;
            case 12:
                NextMerchandise("Trickster");
                NextMerchandise("Steel");
                NextMerchandise("Rebel");
                break;
            case 13:
                NextMerchandise("Safety Bo");
                NextMerchandise("Blazetama");
                NextMerchandise("Robo Wrecker");
                NextMerchandise("Agent Fists");
                NextMerchandise("Blood Shank");
                NextMerchandise("Last Resort");
                NextMerchandise("Laser Boots");
                NextMerchandise("ZXDY-200NT");
                NextMerchandise("Ghastly Gun");
                NextMerchandise("Clawinator");
                break;
            case 14:
                NextMerchandise("Trickster");
                NextMerchandise("Titan");
                break;
            case 15:
                NextMerchandise("Cheatpad");
                NextMerchandise("Siren's Edge");
                NextMerchandise("Super Gun");
                NextMerchandise("Star Boots");
                NextMerchandise("ZXDY-300");
                NextMerchandise("Corpse Maker");
                break;
            case 16:
                NextMerchandise("Gold");
                NextMerchandise("Trickster");
                NextMerchandise("Titan");
                break;
            case 17:
                NextMerchandise("Safety Bo");
                NextMerchandise("Blazetama");
                NextMerchandise("Robo Wrecker");
                NextMerchandise("Agent Fists");
                NextMerchandise("Blood Shank");
                NextMerchandise("Last Resort");
                NextMerchandise("Laser Boots");
                NextMerchandise("ZXDY-200NT");
                NextMerchandise("Ghastly Gun");
                NextMerchandise("Clawinator");
                NextMerchandise("Shining Staff");
                break;

        }
    }

    /// <summary>
    /// Acts only when the argument is true, by activating theLayer's GameObject. Passing false does
    /// nothing, so the layer's active state is never cleared here.
    /// </summary>
    public void SetActivate(bool shouldactivate)
    {
        if (shouldactivate == false)
        {
        }
        else
        {
            theLayer.gameObject.SetActive(shouldactivate);


        }
    }

    /// <summary>
    /// Formats a duration in seconds as "HH:MM:SS", padding each part to two digits. Durations of
    /// 100 hours or more return "99:59:59".
    /// </summary>
    public string ConvertTime(float thegametime)
    {
        string answer = string.Empty;

        int oldtime;
        string tempseconds = string.Empty;
        string tempminutes = string.Empty;
        string temphours = string.Empty;


        // Worked example for 3725.9: 3725.9 % 60 is 5.9, which becomes 5 and then "05". 3725.9 /
        // 60 is about 62.1, and % 60 leaves 2, so "02". 3725.9 / 3600 is about 1.03, giving "01".
        // The result is "01:02:05".
        oldtime = (int)(thegametime % 60);
        if (oldtime < 10)
        {
            // Values under 10 get a leading "0"; the cast to int truncates, so fractional seconds
            // never round up.
            tempseconds = "0" + oldtime;
        }
        else
        {
            tempseconds = "" + oldtime;
        }
        oldtime = (int)((thegametime / 60) % 60);
        if (oldtime < 10)
        {
            tempminutes = "0" + oldtime;
        }
        else
        {
            tempminutes = "" + oldtime;
        }
        oldtime = (int)(thegametime / 60 / 60);
        // The clamp applies from 100 hours; exactly 99 hours still formats normally, for example
        // "99:12:34".
        if (oldtime > 99)
        {
            answer = "99:59:59";
        }
        else
        {
            if (oldtime < 10)
            {
                temphours = "0" + oldtime;
            }
            else
            {
                temphours = "" + oldtime;
            }
            answer = temphours + ":" + tempminutes + ":" + tempseconds;
        }
        return answer;
    }

    /// <summary>
    /// Uses the same arithmetic as ConvertTime on the gametimer field, but writes the parts into
    /// the seconds, minutes and hours fields and shows the result in white on theSmallText[0].
    /// </summary>
    public string DetermineTime()
    {
        string answer = string.Empty;

        int oldtime;
        oldtime = (int)(gametimer % 60);
        if (oldtime < 10)
        {
            // These are fields, not locals, so after the call they hold the latest formatted parts
            // for other code to read. In the clamped case hours keeps its previous value.
            seconds = "0" + oldtime;
        }
        else
        {
            seconds = "" + oldtime;
        }
        oldtime = (int)((gametimer / 60) % 60);
        if (oldtime < 10)
        {
            minutes = "0" + oldtime;
        }
        else
        {
            minutes = "" + oldtime;
        }
        oldtime = (int)(gametimer / 60 / 60);
        if (oldtime > 99)
        {
            // At 100 or more hours the label is set straight to "99:59:59" and the computed
            // minutes and seconds are not displayed.
            theSmallText[0].GetComponent<DisplayData>().SetText("99:59:59", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        }
        else
        {
            if (oldtime < 10)
            {
                hours = "0" + oldtime;
            }
            else
            {
                hours = "" + oldtime;
            }
            theSmallText[0].GetComponent<DisplayData>().SetText(hours + ":" + minutes + ":" + seconds, new Color(1.0f, 1.0f, 1.0f, 1.0f));
        }
        // answer is never assigned after its initial empty string, so this always returns an empty
        // string; the time appears only on the label.
        return answer;


    }

    /// <summary>
    /// Hides the whole menu: its own mesh, small texts 0 to 25, images 0 to 49, highlights 0 to 2,
    /// clip images 0 to 3, the layer and the party portraits. The loop bounds mean each array must
    /// hold at least that many entries. theText and theTutorialText are not touched here.
    /// </summary>
    public void MakeInvisible()
    {
        GetComponent<MeshRenderer>().enabled = false;

        for (int i = 0; i < 26; i++)
        {
            theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
        for (int i = 0; i < 50; i++)
        {
            theImage[i].GetComponent<Visible>().MakeInvisible();
        }
        for (int i = 0; i < 3; i++)
        {
            theHighlight[i].GetComponent<Visible>().MakeInvisible();
        }
        for (int i = 0; i < 4; i++)
        {
            theClipImage[i].GetComponent<Visible>().MakeInvisible();
        }


        // The layer is hidden through its Visible component; the SetActivate(false) call below
        // makes no change to its active state.
        theLayer.GetComponent<Visible>().MakeInvisible();




        MakePartyPortraitsInvisible();
        SetActivate(false);

    }

    /// <summary>
    /// Only re-enables this object's MeshRenderer; the child images and texts hidden by
    /// MakeInvisible stay hidden until a submenu layout shows them.
    /// </summary>
    public void MakeVisible()
    {
        GetComponent<MeshRenderer>().enabled = true;
    }


    /// <summary>
    /// Hides all five tutorial text slots, which is also the slot count that every SetTutorialText
    /// overload handles.
    /// </summary>
    public void MakeInvisibleTutorialText()
    {
        for (int i = 0; i < 5; i++)
        {
            theTutorialText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
    }

    /// <summary>
    /// Shows one line in slot 0 at its current position and hides slots 1 to 4, so text from an
    /// earlier longer tutorial does not linger.
    /// </summary>
    public void SetTutorialText(string texta)
    {
        theTutorialText[0].GetComponent<DisplayData>().SetText(texta);
        theTutorialText[0].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        for (int i = 1; i < 5; i++)
        {
            theTutorialText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
    }

    /// <summary>
    /// Each extra line takes a row number and is moved to y = 122 - (row - 1) * 12, keeping its x
    /// and z. Row 1 gives 122 and row 3 gives 98, so each row sits 12 units lower. Slot 0 is never
    /// moved.
    /// </summary>
    public void SetTutorialText(string texta, string textb, int rowa)
    {
        theTutorialText[0].GetComponent<DisplayData>().SetText(texta);
        theTutorialText[0].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[1].GetComponent<DisplayData>().SetText(textb);
        theTutorialText[1].transform.localPosition = new Vector3(theTutorialText[1].transform.localPosition.x, 122 - ((rowa - 1) * 12), theTutorialText[1].transform.localPosition.z);
        theTutorialText[1].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        for (int i = 2; i < 5; i++)
        {
            theTutorialText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
    }

    /// <summary>
    /// Same placement rule for slots 1 and 2, each with its own row, and slots 3 and 4 are hidden.
    /// </summary>
    public void SetTutorialText(string texta, string textb, int rowa, string textc, int rowb)
    {
        theTutorialText[0].GetComponent<DisplayData>().SetText(texta);
        theTutorialText[0].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[1].GetComponent<DisplayData>().SetText(textb);
        theTutorialText[1].transform.localPosition = new Vector3(theTutorialText[1].transform.localPosition.x, 122 - ((rowa - 1) * 12), theTutorialText[1].transform.localPosition.z);
        theTutorialText[1].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[2].GetComponent<DisplayData>().SetText(textc);
        theTutorialText[2].transform.localPosition = new Vector3(theTutorialText[2].transform.localPosition.x, 122 - ((rowb - 1) * 12), theTutorialText[2].transform.localPosition.z);
        theTutorialText[2].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        for (int i = 3; i < 5; i++)
        {
            theTutorialText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
    }

    /// <summary>
    /// Fills slots 0 to 3; the closing loop runs only once and hides slot 4.
    /// </summary>
    public void SetTutorialText(string texta, string textb, int rowa, string textc, int rowb, string textd, int rowc)
    {
        theTutorialText[0].GetComponent<DisplayData>().SetText(texta);
        theTutorialText[0].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[1].GetComponent<DisplayData>().SetText(textb);
        theTutorialText[1].transform.localPosition = new Vector3(theTutorialText[1].transform.localPosition.x, 122 - ((rowa - 1) * 12), theTutorialText[1].transform.localPosition.z);
        theTutorialText[1].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[2].GetComponent<DisplayData>().SetText(textc);
        theTutorialText[2].transform.localPosition = new Vector3(theTutorialText[2].transform.localPosition.x, 122 - ((rowb - 1) * 12), theTutorialText[2].transform.localPosition.z);
        theTutorialText[2].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[3].GetComponent<DisplayData>().SetText(textd);
        theTutorialText[3].transform.localPosition = new Vector3(theTutorialText[3].transform.localPosition.x, 122 - ((rowc - 1) * 12), theTutorialText[3].transform.localPosition.z);
        theTutorialText[3].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        for (int i = 4; i < 5; i++)
        {
            theTutorialText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
    }

    /// <summary>
    /// Uses all five slots, so there is nothing left to hide; the row arguments may place lines in
    /// any order or overlap them.
    /// </summary>
    public void SetTutorialText(string texta, string textb, int rowa, string textc, int rowb, string textd, int rowc, string texte, int rowd)
    {
        theTutorialText[0].GetComponent<DisplayData>().SetText(texta);
        theTutorialText[0].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[1].GetComponent<DisplayData>().SetText(textb);
        theTutorialText[1].transform.localPosition = new Vector3(theTutorialText[1].transform.localPosition.x, 122 - ((rowa - 1) * 12), theTutorialText[1].transform.localPosition.z);
        theTutorialText[1].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[2].GetComponent<DisplayData>().SetText(textc);
        theTutorialText[2].transform.localPosition = new Vector3(theTutorialText[2].transform.localPosition.x, 122 - ((rowb - 1) * 12), theTutorialText[2].transform.localPosition.z);
        theTutorialText[2].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[3].GetComponent<DisplayData>().SetText(textd);
        theTutorialText[3].transform.localPosition = new Vector3(theTutorialText[3].transform.localPosition.x, 122 - ((rowc - 1) * 12), theTutorialText[3].transform.localPosition.z);
        theTutorialText[3].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        theTutorialText[4].GetComponent<DisplayData>().SetText(texte);
        theTutorialText[4].transform.localPosition = new Vector3(theTutorialText[4].transform.localPosition.x, 122 - ((rowd - 1) * 12), theTutorialText[4].transform.localPosition.z);
        theTutorialText[4].GetComponent<DisplayData>().MakeVisiblePlusShadow();
    }

    /// <summary>
    /// Lays out the system menu with the Save option and its four save-slot panels. It clears the
    /// previous screen's portraits, small texts and clip images first, then places the widgets, and
    /// ends by calling MakeVisibleSaveSlots.
    /// </summary>
    public void MakeVisibleSaveSystem()
    {

        MakePartyPortraitsInvisible();
        theImage[1].GetComponent<Visible>().MakeInvisible();
        for (int i = 0; i < 26; i++)
        {
            theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
        for (int i = 0; i < 4; i++)
        {
            theClipImage[i].GetComponent<Visible>().MakeInvisible();
        }
        // Image 2 is given the title frame here but is hidden again further down, so only its
        // position and frame carry over.
        theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(120, 137, -10, "SystemMenu_Title");
        GetComponent<BasicAnimation>().StartAnimation("TutorialsSubMenu1a_System");
        for (int i = 0; i < 5; i++)
        {
            // Places five gray dots on images 11 to 15 at x 168, with y stepping down by 17: 115,
            // 98, 81, 64, 47.
            theImage[11 + i].GetComponent<BasicAnimation>().SetLocationFrame(168, 115 - (i * 17), -31, "GrayDot");
            theImage[11 + i].GetComponent<Visible>().MakeVisible();
        }
        for (int i = 0; i < 3; i++)
        {
            // Three short dividers on images 16 to 18 at y 76, 25 and -26, 51 apart to match the
            // slot spacing used for the small texts below.
            theImage[16 + i].GetComponent<BasicAnimation>().SetLocationFrame(334, 76 - (i * 51), -31, "SystemMenu_Short-Divider");
            theImage[16 + i].GetComponent<Visible>().MakeVisible();
        }
        theImage[35].GetComponent<BasicAnimation>().SetLocationFrame(236, 26, -31, "SystemMenu_Tall-Divider");
        theImage[35].GetComponent<Visible>().MakeVisible();
        // Hides some of what was just placed: the title image, image 35 and dots 12 to 15. Of the
        // dots only image 11 stays visible, at y 115, which is 4 units above the single "Save"
        // label at y 111.
        theImage[2].GetComponent<Visible>().MakeInvisible();
        theImage[10].GetComponent<Visible>().MakeInvisible();
        theImage[12].GetComponent<Visible>().MakeInvisible();
        theImage[13].GetComponent<Visible>().MakeInvisible();
        theImage[14].GetComponent<Visible>().MakeInvisible();
        theImage[15].GetComponent<Visible>().MakeInvisible();
        theImage[35].GetComponent<Visible>().MakeInvisible();
        theImage[49].GetComponent<Visible>().MakeInvisible();

        theHighlight[1].GetComponent<BasicAnimation>().StartAnimation("System Select");
        theHighlight[2].GetComponent<BasicAnimation>().StartAnimation("Save Load Select");
        // Both highlights are configured here, one for the option column and one for the slot
        // column, and both are made visible. Their arguments are passed through to HighlightMenu
        // as they are.
        theHighlight[1].GetComponent<HighlightMenu>().SetUp(2, 0);
        theHighlight[2].GetComponent<HighlightMenu>().SetUp(4, 0);
        theHighlight[1].GetComponent<HighlightMenu>().SetUpPositions(227, 118, -17, false);
        theHighlight[2].GetComponent<HighlightMenu>().SetUpPositions(359, 102, -51, false);

        theHighlight[1].GetComponent<Visible>().MakeVisible();
        theHighlight[2].GetComponent<Visible>().MakeVisible();

        for (int i = 0; i < 4; i++)
        {
            // Each of the four slots gets three stacked lines, 14 units apart: small text 3+i, 7+i
            // and 11+i at y 111, 97 and 83 minus 51*i. For slot 1 that gives y 60, 46 and 32. The
            // lines are emptied and made visible so that later code can fill them.
            theSmallText[(3 + i)].transform.localPosition = new Vector3(255, 111 - (51 * i), -33);
            theSmallText[(3 + i)].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[(7 + i)].transform.localPosition = new Vector3(255, 97 - (51 * i), -33);
            theSmallText[(7 + i)].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[(11 + i)].transform.localPosition = new Vector3(255, 83 - (51 * i), -33);
            theSmallText[(11 + i)].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[(3 + i)].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[(7 + i)].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[(11 + i)].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[(3 + i)].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[(7 + i)].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[(11 + i)].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
        for (int i = 1; i < 3; i++)
        {
            // Only the z of highlights 1 and 2 changes, to -30.5, keeping their x and y; the
            // component's transform is the same as the highlight object's own transform.
            theHighlight[i].GetComponent<HighlightMenu>().transform.localPosition = new Vector3(theHighlight[i].transform.localPosition.x, theHighlight[i].transform.localPosition.y, -30.5f);
        }
        theText[0].GetComponent<DisplayData>().SetText("Save", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        // The loop runs once, since this menu has a single option label at x 177, y 111.
        for (int i = 0; i < 1; i++)
        {
            theText[i].transform.localPosition = new Vector3(177, 111 - (i * 17), -31);
            theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
        MakeVisibleSaveSlots();

    }

    /// <summary>
    /// Lays out the tutorial topic list: hides the earlier layout's widgets, sets up highlight 1
    /// over eleven labels, and places the labels down a single column.
    /// </summary>
    public void MakeVisibleTutorials()
    {
        MakePartyPortraitsInvisible();
        theImage[1].GetComponent<Visible>().MakeInvisible();

        theSmallText[1].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        GetComponent<BasicAnimation>().StartAnimation("TutorialsSubMenu1a");
        theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(88, 130, -10, "abovelaserTutorialsText");
        for (int i = 0; i < 4; i++)
        {
            theClipImage[i].GetComponent<Visible>().MakeInvisible();
        }
        // Hides images 2 to 34, including image 2 whose frame was set above. Images 0, 1 (hidden
        // earlier) and 35 and up are not changed by this loop.
        for (int i = 2; i < 35; i++)
        {
            theImage[i].GetComponent<Visible>().MakeInvisible();
        }
        for (int i = 0; i < 26; i++)
        {
            theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }

        theHighlight[1].GetComponent<BasicAnimation>().StartAnimation("System Select");
        // Highlight 1 is set up for 11 entries, one for each label set below. Highlight 2 is not
        // set up or shown here, but the loop below still changes its z.
        theHighlight[1].GetComponent<HighlightMenu>().SetUp(11, 0);
        theHighlight[1].GetComponent<HighlightMenu>().SetUpPositions(217, 118, -17, false);
        theHighlight[1].GetComponent<Visible>().MakeVisible();
        for (int i = 1; i < 3; i++)
        {
            theHighlight[i].GetComponent<HighlightMenu>().transform.localPosition = new Vector3(theHighlight[i].transform.localPosition.x, theHighlight[i].transform.localPosition.y, -30.5f);
        }
        theText[0].GetComponent<DisplayData>().SetText("Recharge", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[1].GetComponent<DisplayData>().SetText("Hyper", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[2].GetComponent<DisplayData>().SetText("Unite", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[3].GetComponent<DisplayData>().SetText("Item", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[4].GetComponent<DisplayData>().SetText("Desperate", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[5].GetComponent<DisplayData>().SetText("Insanity", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[6].GetComponent<DisplayData>().SetText("Social", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[7].GetComponent<DisplayData>().SetText("Ailment 1", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[8].GetComponent<DisplayData>().SetText("Ailment 2", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[9].GetComponent<DisplayData>().SetText("Ailment 3", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[10].GetComponent<DisplayData>().SetText("Stats", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        // Small texts 3 to 7 only get their z changed to -29; they stay hidden because of the loop
        // above.
        for (int i = 3; i < 8; i++)
        {
            theSmallText[i].transform.localPosition = new Vector3(theSmallText[i].transform.localPosition.x, theSmallText[i].transform.localPosition.y, -29);
        }
        // Eleven labels at x 171, 17 units apart, starting at y 111, so the last label,
        // theText[10], sits at 111 - 170 = -59.
        for (int i = 0; i < 11; i++)
        {
            theText[i].transform.localPosition = new Vector3(171, 111 - (i * 17), -31);
            theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }

    }

    /// <summary>
    /// Builds the same system layout as MakeVisibleSaveSystem, with two options ("Difficulty" and
    /// "Movement") instead of one. Its slot texts are 10 units further left, at x 245, and it does
    /// not call MakeVisibleSaveSlots.
    /// </summary>
    public void MakeVisibleDifficultySystem()
    {

        MakePartyPortraitsInvisible();
        theImage[1].GetComponent<Visible>().MakeInvisible();
        for (int i = 0; i < 26; i++)
        {
            theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
        }
        for (int i = 0; i < 4; i++)
        {
            theClipImage[i].GetComponent<Visible>().MakeInvisible();
        }
        theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(120, 137, -10, "SystemMenu_Title");
        GetComponent<BasicAnimation>().StartAnimation("TutorialsSubMenu1a_System");
        for (int i = 0; i < 5; i++)
        {
            theImage[11 + i].GetComponent<BasicAnimation>().SetLocationFrame(168, 115 - (i * 17), -31, "GrayDot");
            theImage[11 + i].GetComponent<Visible>().MakeVisible();
        }
        for (int i = 0; i < 3; i++)
        {
            theImage[16 + i].GetComponent<BasicAnimation>().SetLocationFrame(334, 76 - (i * 51), -31, "SystemMenu_Short-Divider");
            theImage[16 + i].GetComponent<Visible>().MakeVisible();
        }
        theImage[35].GetComponent<BasicAnimation>().SetLocationFrame(236, 26, -31, "SystemMenu_Tall-Divider");
        theImage[35].GetComponent<Visible>().MakeVisible();
        theImage[2].GetComponent<Visible>().MakeInvisible();
        theImage[10].GetComponent<Visible>().MakeInvisible();
        // Unlike the save layout, image 12 is not hidden, so two dots remain at y 115 and 98, each
        // 4 units above one of the two labels at y 111 and 94.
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

        // Highlight 2 is configured above but only highlight 1 is made visible here.
        theHighlight[1].GetComponent<Visible>().MakeVisible();


        for (int i = 0; i < 4; i++)
        {
            // Same three-line, 51-spaced slot layout as the save menu, with x moved from 255 to
            // 245.
            theSmallText[(3 + i)].transform.localPosition = new Vector3(245, 111 - (51 * i), -33);
            theSmallText[(3 + i)].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[(7 + i)].transform.localPosition = new Vector3(245, 97 - (51 * i), -33);
            theSmallText[(7 + i)].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[(11 + i)].transform.localPosition = new Vector3(245, 83 - (51 * i), -33);
            theSmallText[(11 + i)].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theSmallText[(3 + i)].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[(7 + i)].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[(11 + i)].GetComponent<DisplayData>().SetText(string.Empty);
            theSmallText[(3 + i)].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[(7 + i)].GetComponent<DisplayData>().MakeVisiblePlusShadow();
            theSmallText[(11 + i)].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }
        for (int i = 1; i < 3; i++)
        {
            theHighlight[i].GetComponent<HighlightMenu>().transform.localPosition = new Vector3(theHighlight[i].transform.localPosition.x, theHighlight[i].transform.localPosition.y, -30.5f);
        }
        theText[0].GetComponent<DisplayData>().SetText("Difficulty", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        theText[1].GetComponent<DisplayData>().SetText("Movement", new Color(1.0f, 1.0f, 1.0f, 1.0f));

        // Two labels at x 177, y 111 and 94, one for each option that highlight 1 can select.
        for (int i = 0; i < 2; i++)
        {
            theText[i].transform.localPosition = new Vector3(177, 111 - (i * 17), -31);
            theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
            theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
        }

    }
}
