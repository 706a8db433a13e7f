/*
 * Turns the entry highlighted in a scrolling lower menu into on-screen text and a background
 * picture. Both public entry points read the selected id the same way, as choiceint[topspot +
 * cursor] on the MidscrollMenu attached to theLowerMenu. UpdateVNMenu copies six visible rows into
 * theText[0..5] and writes a description for the selected id into theText[6]. DisplayMenuTown
 * passes that same id to DisplayTown, which maps it to an image name, falls back to "Town" for
 * unknown ids, adds " Chicken" when story flag 7 is set, and hands the name to the animation on
 * VNImage[0]. The two methods share no state and can be called in either order.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour
{

    /// <summary>
    /// Redraws the menu text: six row labels plus one description line. It fetches the
    /// MidscrollMenu component again on each access, so it sees whatever rows, topspot and cursor
    /// that menu holds at call time. theText needs at least seven entries, because index 6 is
    /// written as well as rows 0 to 5.
    /// </summary>
    public void UpdateVNMenu()
    {
        // The count of six is fixed here and does not depend on how many choices the MidscrollMenu
        // holds. Each row's contents come from WhatsinSlot, so any empty or past-the-end slot is
        // handled there and not in this loop.
        for (int loopC = 0; loopC < 6; loopC++)
        {
            // Every row is drawn in opaque white (all four channels 1.0), so this loop gives no
            // colour cue for the highlighted row.
            theText[loopC].GetComponent<DisplayData>().SetText(theLowerMenu.GetComponent<MidscrollMenu>().WhatsinSlot(loopC), new Color(1.0f, 1.0f, 1.0f, 1.0f));
        }

        // The selected id is the entry at the scroll offset plus the cursor. For example, topspot
        // 3 and cursor 2 read choiceint[5], and if that holds 22 the movies text is shown. An
        // index sum past the end of choiceint throws before any case is reached. The id keys this
        // switch and the one in DisplayTown, so each must keep the same numbering.
        switch (theLowerMenu.GetComponent<MidscrollMenu>().choiceint[theLowerMenu.GetComponent<MidscrollMenu>().topspot + theLowerMenu.GetComponent<MidscrollMenu>().cursor])
        {

        // Ids 0 to 13 describe time spent with one of three characters. Each id names a single
        // reward item.
        case 0:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Crystal. Reward: Shield Wand.");
            break;
        case 1:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Crystal. Reward: Mystic Cloak.");
            break;
        case 2:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Crystal. Reward: Hyperizer.");
            break;
        case 3:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Crystal. Reward: Blazing Sword.");
            break;
        case 4:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Crystal. Reward: Christmas Cloak.");
            break;
        case 5:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Baba. Reward: Eggy Dress.");
            break;
        case 6:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Baba. Reward: Brown Egg.");
            break;
        case 7:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Baba. Reward: Golden Egg.");
            break;
        case 8:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Baba. Reward: Freaky Sword.");
            break;
        case 9:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Baba. Reward: True Egg.");
            break;
        case 10:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Belsnickel. Reward: Stone Whip.");
            break;
        case 11:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Belsnickel. Reward: Sweet Candy.");
            break;
        case 12:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Belsnickel. Reward: Aegis.");
            break;
        case 13:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Belsnickel. Reward: Peppermint Candy.");
            break;

        // Towns
        case 14:
            // Ids 14 to 49 are places or characters. DisplayTown groups them the same way, so a
            // new id needs a case in both switches to get both a text and a matching background.
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the mall. Reward: Fencing Sword.");
            break;
        case 15:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the mall. Reward: Growing Tentacle.");
            break;
        case 16:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the mall. Reward: Plague Tunic.");
            break;
        case 17:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the mall. Reward: Glamorous Cloak.");
            break;
        case 18:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the post office. Reward: Enchanted Tunic.");
            break;
        case 19:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the post office. Reward: Bomb.");
            break;
        case 20:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the post office. Reward: Festive Wand.");
            break;
        case 21:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the post office. Reward: Eldritch Egg.");
            break;
        case 22:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the movies. Reward: Snow Robe.");
            break;
        case 23:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the movies. Reward: Sharp Tentacle.");
            break;
        case 24:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the movies. Reward: Swift Dress.");
            break;
        case 25:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the movies. Reward: Overpriced Candy.");
            break;
        case 26:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the cultists. Reward: Feather Pestle.");
            break;
        case 27:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the cultists. Reward: Manga.");
            break;
        case 28:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the cultists. Reward: Crystal Sword.");
            break;
        case 29:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the cultists. Reward: Fanatical Tentacle.");
            break;
        case 30:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the soup kitchen. Reward: Fur Tunic.");
            break;
        case 31:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the soup kitchen. Reward: Warm Soup.");
            break;
        case 32:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the candy shop. Reward: Spiffy Coat.");
            break;
        case 33:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the candy shop. Reward: Chocolate Candy.");
            break;
        case 34:
            theText[6].GetComponent<DisplayData>().SetText("Spend time caroling. Reward: Present Wand.");
            break;
        case 35:
            theText[6].GetComponent<DisplayData>().SetText("Spend time caroling. Reward: Faberge Egg.");
            break;
        case 36:
            theText[6].GetComponent<DisplayData>().SetText("Spend time ice skating. Reward: Frozen Wand.");
            break;
        case 37:
            theText[6].GetComponent<DisplayData>().SetText("Spend time ice skating. Reward: Skating Cloak.");
            break;
        case 38:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the beach. Reward: Aqua Cloak.");
            break;
        case 39:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the beach. Reward: Hyper Wand.");
            break;
        case 40:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Umi. Reward: Life Tentacle.");
            break;
        case 41:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the park. Reward: Odd Candy.");
            break;
        case 42:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the park. Reward: Patchwork Coat.");
            break;
        case 43:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Dacre. Reward: Ribbon Candy.");
            break;
        case 44:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the graveyard. Reward: Rotten Egg.");
            break;
        case 45:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the graveyard. Reward: Swamp Dress.");
            break;
        case 46:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with October. Reward: Rebirth Egg.");
            break;
        case 47:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the pet store. Reward: Cat Ears.");
            break;
        case 48:
            theText[6].GetComponent<DisplayData>().SetText("Spend time at the pet store. Reward: Cat Tunic.");
            break;
        case 49:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Paws. Reward: Ultharian Sword.");
            break;

        // Expeditions
        case 50:
            // Ids 50 to 63 share the same expedition sentence and differ only in the reward.
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Big Sword.");
            break;
        case 51:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Clean Wand.");
            break;
        case 52:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Sharp Sword.");
            break;
        case 53:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Shield Pestle.");
            break;
        case 54:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Shadow Whip.");
            break;
        case 55:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Force Sword.");
            break;
        case 56:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Eldritch Tunic.");
            break;
        case 57:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Power Wand.");
            break;
        case 58:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Cthulhu Tunic.");
            break;
        case 59:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Stone Coat.");
            break;
        case 60:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Maiden Robe.");
            break;
        case 61:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Martyr Whip.");
            break;
        case 62:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Chicken Pestle.");
            break;
        case 63:
            theText[6].GetComponent<DisplayData>().SetText("Start an expedition. Reward: Chicken Dress.");
            break;

        case 64:
            // Ids 64 to 73 are single named characters, three of them for id 64 to 66 sharing one
            // character.
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the Ghost of Christmas Future. Reward: Forbidden Tentacle.");
            break;
        case 65:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the Ghost of Christmas Future. Reward: Excalibur.");
            break;
        case 66:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the Ghost of Christmas Future. Reward: Time Tunic.");
            break;
        case 67:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Jack Frost. Reward: Frozen Pestle.");
            break;
        case 68:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the Yule Cat. Reward: Nine Tail Whip.");
            break;
        case 69:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the Mouse King. Reward: Candy Wand.");
            break;
        case 70:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with the Mari Lwyd. Reward: Necro Dress.");
            break;
        case 71:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Bel. Reward: Abyss Coat.");
            break;
        case 72:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Gryla. Reward: Frozen Robe.");
            break;
        case 73:
            theText[6].GetComponent<DisplayData>().SetText("Spend time with Krampus. Reward: Devil Tentacle.");
            break;
        // An id with no case leaves theText[6] untouched, so the description from the previous
        // selection stays on screen. The rows above are still refreshed.
        default:

            break;

        }
    }

    /// <summary>
    /// Shows the background for the menu's selected entry. It uses the same choiceint[topspot +
    /// cursor] lookup as UpdateVNMenu, so calling both after a cursor move keeps the text and the
    /// picture for one id.
    /// </summary>
    public void DisplayMenuTown()
    {
        // The index expression repeats the one in UpdateVNMenu. If one changes, for example to add
        // an offset, the other has to change too, or the text and image will describe different
        // choices.
        DisplayTown(theLowerMenu.GetComponent<MidscrollMenu>().choiceint[theLowerMenu.GetComponent<MidscrollMenu>().topspot + theLowerMenu.GetComponent<MidscrollMenu>().cursor]);
    }

    /// <summary>
    /// Maps a choice id to an image name and shows it. Ids 0 to 73 get a named location, and any
    /// other id, negative ones included, gets the fallback chosen below. The result is then
    /// possibly suffixed and passed to the animation component.
    /// </summary>
    public void DisplayTown(int current)
    {
        // Starts empty so the check after the switch can tell whether any case matched.
        string towntouse = string.Empty;
        switch (current)
        {

        // The first group does not follow the description grouping strictly. Ids 0, 2, 4, 36 and
        // 37 all use "VN Ice Rink", id 1 uses "VN Ice Cream", and ids 3, 38, 39 and 40 share "VN
        // Beach".
        case 0:
            towntouse = "VN Ice Rink";
            break;
        case 1:
            towntouse = "VN Ice Cream";
            break;
        case 2:
            towntouse = "VN Ice Rink";
            break;
        case 3:
            towntouse = "VN Beach";
            break;
        case 4:
            towntouse = "VN Ice Rink";
            break;
        case 5:
            towntouse = "VN Baba Hut";
            break;
        case 6:
            towntouse = "VN Baba Hut";
            break;
        case 7:
            towntouse = "VN Baba Hut";
            break;
        case 8:
            towntouse = "VN Baba Hut";
            break;
        case 9:
            towntouse = "VN Baba Hut";
            break;
        case 10:
            towntouse = "VN Belsnickel";
            break;
        case 11:
            towntouse = "VN Belsnickel";
            break;
        case 12:
            towntouse = "VN Belsnickel";
            break;
        case 13:
            towntouse = "VN Belsnickel";
            break;

        // Towns
        case 14:
            // From id 14 onward the names follow the places in UpdateVNMenu's texts, in runs of
            // two to four ids per place.
            towntouse = "VN Mall";
            break;
        case 15:
            towntouse = "VN Mall";
            break;
        case 16:
            towntouse = "VN Mall";
            break;
        case 17:
            towntouse = "VN Mall";
            break;
        case 18:
            towntouse = "VN Post Office";
            break;
        case 19:
            towntouse = "VN Post Office";
            break;
        case 20:
            towntouse = "VN Post Office";
            break;
        case 21:
            towntouse = "VN Post Office";
            break;
        case 22:
            towntouse = "VN Movie";
            break;
        case 23:
            towntouse = "VN Movie";
            break;
        case 24:
            towntouse = "VN Movie";
            break;
        case 25:
            towntouse = "VN Movie";
            break;
        case 26:
            towntouse = "VN Assembly";
            break;
        case 27:
            towntouse = "VN Assembly";
            break;
        case 28:
            towntouse = "VN Assembly";
            break;
        case 29:
            towntouse = "VN Assembly";
            break;
        case 30:
            towntouse = "VN Soup";
            break;
        case 31:
            towntouse = "VN Soup";
            break;
        case 32:
            towntouse = "VN Candy";
            break;
        case 33:
            towntouse = "VN Candy";
            break;
        case 34:
            towntouse = "VN Street";
            break;
        case 35:
            towntouse = "VN Street";
            break;
        case 36:
            towntouse = "VN Ice Rink";
            break;
        case 37:
            towntouse = "VN Ice Rink";
            break;
        case 38:
            towntouse = "VN Beach";
            break;
        case 39:
            towntouse = "VN Beach";
            break;
        case 40:
            towntouse = "VN Beach";
            break;
        case 41:
            towntouse = "VN Park";
            break;
        case 42:
            towntouse = "VN Park";
            break;
        case 43:
            towntouse = "VN Park";
            break;
        case 44:
            towntouse = "VN Graveyard";
            break;
        case 45:
            towntouse = "VN Graveyard";
            break;
        case 46:
            towntouse = "VN Graveyard";
            break;
        case 47:
            towntouse = "VN Pet";
            break;
        case 48:
            towntouse = "VN Pet";
            break;
        case 49:
            towntouse = "VN Pet";
            break;

        // Expeditions
        case 50:
            // Every id from 50 to 73 resolves to the same "VN Bar" name. This covers both the
            // expedition ids and the single-character ids after them, so none of those choices
            // changes the background by itself.
            towntouse = "VN Bar";
            break;
        case 51:
            towntouse = "VN Bar";
            break;
        case 52:
            towntouse = "VN Bar";
            break;
        case 53:
            towntouse = "VN Bar";
            break;
        case 54:
            towntouse = "VN Bar";
            break;
        case 55:
            towntouse = "VN Bar";
            break;
        case 56:
            towntouse = "VN Bar";
            break;
        case 57:
            towntouse = "VN Bar";
            break;
        case 58:
            towntouse = "VN Bar";
            break;
        case 59:
            towntouse = "VN Bar";
            break;
        case 60:
            towntouse = "VN Bar";
            break;
        case 61:
            towntouse = "VN Bar";
            break;
        case 62:
            towntouse = "VN Bar";
            break;
        case 63:
            towntouse = "VN Bar";
            break;

        case 64:
            towntouse = "VN Bar";
            break;
        case 65:
            towntouse = "VN Bar";
            break;
        case 66:
            towntouse = "VN Bar";
            break;
        case 67:
            towntouse = "VN Bar";
            break;
        case 68:
            towntouse = "VN Bar";
            break;
        case 69:
            towntouse = "VN Bar";
            break;
        case 70:
            towntouse = "VN Bar";
            break;
        case 71:
            towntouse = "VN Bar";
            break;
        case 72:
            towntouse = "VN Bar";
            break;
        case 73:
            towntouse = "VN Bar";
            break;

        // Unmatched ids leave the name empty, which selects the fallback just below.
        default:
            break;

        }

        // Any id outside 0 to 73 ends up here. For example, id 80 shows "Town", or "Town Chicken"
        // when the flag below is set.
        if (towntouse == string.Empty)
        {
            towntouse = "Town";
        }



        // Story flag 7 switches every location to a variant name by appending " Chicken". For
        // example, id 14 gives "VN Mall Chicken" and id 60 gives "VN Bar Chicken". The suffix is
        // added after the fallback, so the fallback name gets it too.
        if (theMain.story[7])
        {
            towntouse = towntouse +  " Chicken";
        }



        // Only the name changes from call to call. The three numeric arguments are the same every
        // time, so every choice is placed the same way, and only the first entry of VNImage is
        // updated.
        VNImage[0].GetComponent<BasicAnimation>().SetLocationFrame(149, -93, 5, towntouse);
    }


}
