/*
 * Runs the game controller's visual-novel mode: UpdateModeVN switches on the submode string, and
 * only the "Top Menu" branch reads input. That branch moves a scrolling town menu with the
 * directional input. On Confirm it reads the menu's chosen integer and passes it to StartVNEvent,
 * which picks the matching event field on the RxEvents component, hands it to NoChoices and then
 * calls StartEvent. The submode then becomes "Start Fade", which waits for the fade-in flag to
 * clear before moving to "VN". The Menu button instead leaves for the main menu and sets
 * isreturntovn. The methods share the fields mode, submode, nextsubmode, currentinput and
 * cancelnextconfirm from the rest of the partial class, and they look up every scene object by
 * name on each call.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour {

    /// <summary>
    /// Maps an index from 0 to 73 to one event field on the component named "MyEvents", in fixed
    /// blocks: 0–4 Crystal1–5, 5–9 Baba1–5, 10–13 Belsnickel1–4, 14–17 Mall, 18–21 PostOffice,
    /// 22–25 MovieTheater, 26–29 Cultist, 30–31 SoupKitchen, 32–33 CandyShop, 34–35 Caroling, 36–37
    /// IceSkating, 38–40 Umi, 41–43 Dacre, 44–46 October, 47–49 Paws, 50–56 Expedition, 57–63
    /// NGExpedition, 64–66 GhostOfChristmasFuture and 67–73 the Rlyeh set. The index comes from the
    /// menu's resultint, so the menu's item order has to match this table.
    /// </summary>
    private void StartVNEvent(int whichone) {
        // An index outside 0–73, including a negative one, matches no case and returns without
        // doing anything. In every case GameObject.Find("MyEvents") runs twice and
        // GetComponent<RxEvents>() is called on the result. If no object has that name, Find
        // returns null and the chained call throws.
        switch (whichone) {
            case 0:
                // Every case follows the same two steps: it passes the selected event to
                // NoChoices, then calls StartEvent with no argument. StartEvent therefore works on
                // whatever NoChoices set up, so the two calls must stay in this order.
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Crystal1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 1:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Crystal2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 2:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Crystal3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 3:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Crystal4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 4:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Crystal5);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 5:
                // Example: index 5 falls in the second block and selects Baba1; index 9 selects
                // Baba5.
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Baba1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 6:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Baba2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 7:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Baba3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 8:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Baba4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 9:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Baba5);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 10:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Belsnickel1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 11:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Belsnickel2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 12:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Belsnickel3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 13:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Belsnickel4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 14:
                // Example: index 12 selects Belsnickel3, and index 17 selects Mall4, the last of
                // the four Mall events.
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Mall1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 15:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Mall2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 16:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Mall3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 17:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Mall4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 18:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().PostOffice1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 19:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().PostOffice2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 20:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().PostOffice3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 21:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().PostOffice4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 22:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().MovieTheater1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 23:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().MovieTheater2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 24:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().MovieTheater3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 25:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().MovieTheater4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 26:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Cultist1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 27:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Cultist2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 28:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Cultist3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 29:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Cultist4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 30:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().SoupKitchen1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 31:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().SoupKitchen2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 32:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().CandyShop1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 33:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().CandyShop2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 34:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Caroling1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 35:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Caroling2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 36:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().IceSkating1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 37:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().IceSkating2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 38:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Umi1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 39:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Umi2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 40:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Umi3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 41:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Dacre1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 42:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Dacre2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 43:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Dacre3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 44:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().October1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 45:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().October2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 46:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().October3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 47:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Paws1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 48:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Paws2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 49:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Paws3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 50:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Expedition1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 51:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Expedition2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 52:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Expedition3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 53:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Expedition4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 54:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Expedition5);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 55:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Expedition6);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 56:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().Expedition7);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 57:
                // Indices 57–63 select NGExpedition1–7, running parallel to Expedition1–7 at
                // 50–56. Each NG index is the plain one plus 7, so index 50 gives Expedition1 and
                // index 57 gives NGExpedition1.
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGExpedition1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 58:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGExpedition2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 59:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGExpedition3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 60:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGExpedition4);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 61:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGExpedition5);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 62:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGExpedition6);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 63:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGExpedition7);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 64:
                // Index 64 selects GhostOfChristmasFuture1, and the next two indices select parts
                // 2 and 3.
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().GhostOfChristmasFuture1);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 65:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().GhostOfChristmasFuture2);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 66:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().GhostOfChristmasFuture3);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 67:
                // Indices 67–73 select the seven events named with Rlyeh, in this order:
                // JackFrost, YuleCat, MouseKing, MariLwyd, Bel, Gryla, Krampus.
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().JackFrostRlyeh);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 68:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().YuleCatRlyeh);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 69:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().MouseKingRlyeh);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 70:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().MariLwydRlyeh);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 71:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().BelRlyeh);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 72:
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().GrylaRlyeh);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
            case 73:
                // Index 73 is the highest handled. Adding an event here means adding a case and a
                // matching menu entry whose resultint is 74.
                GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().KrampusRlyeh);
                GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
                break;
        }
    }

    /// <summary>
    /// Handles one step of the visual-novel mode, branching on submode. An unrecognised submode
    /// string matches no case and does nothing. Only "Top Menu" reads input and can start an event.
    /// "Start Fade" and "Menu Fade End" poll fade flags and change submode when the fade is done.
    /// The other branches only keep the matching view visible or run SetUpDay.
    /// </summary>
    private void UpdateModeVN() {
        // i holds the chosen event index, and -1 means no choice this call. In the "Top Menu"
        // branch every path assigns i before the check below, so the starting 0 is never used to
        // start an event.
        int i = 0;
        switch (submode) {
        case "Top Menu":
            // Handle Inputs
            if (currentinput == "Up") {
                // Each of the four directions is checked with its own if, but currentinput can
                // equal only one of these strings, so at most one move and one MenuMove sound
                // happen per call. The move goes to the lower menu object of NewTopMenu through
                // MenuControlAbilityItem.
                GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Up");
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
            }
            if (currentinput == "Down") {
                GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Down");
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
            }
            if (currentinput == "Left") {
                GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Left");
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
            }
            if (currentinput == "Right") {
                GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Right");
                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
            }
            // While cancelnextconfirm is set, this call starts no event whatever the Confirm
            // button does, because i ends at -1 on both paths. The flag is then cleared, so only
            // this one call is affected. Confirm is not forwarded to the menu here, so the menu's
            // selection stays as it was.
            if (cancelnextconfirm) {
                if (Input.GetButtonDown("Confirm")) {
                    i = -1;
                }
                i = -1;
                cancelnextconfirm = false;
            } else if (Input.GetButtonDown("Confirm")) {
                GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().MenuControlAbilityItem("Confirm");
                i = GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().theLowerMenu.GetComponent<MidscrollMenu>().resultint;

                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
            } else {
                // Neither a pending cancel nor a Confirm press: nothing was chosen this call.
                i = -1;
            }

            // Run the relevant menu
            GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleVNMenu();
            // The town menu is made visible and drawn on every call in this submode, before any
            // chosen event starts. This keeps the menu on screen through the fade that follows.
            GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().DisplayMenuTown();

            // Example: the player confirms an item whose resultint is 12. StartVNEvent(12) starts
            // Belsnickel3, and submode becomes "Start Fade", so on the next call the "Start Fade"
            // branch runs instead of this one. A resultint of -1 from the menu is treated like no
            // selection.
            if (i != -1) {
                StartVNEvent(i);
                submode = "Start Fade";
            }

            // Handle Inputs
            if (Input.GetButtonDown("Menu")) {
                // The Menu button is checked after the event start. If Confirm and Menu are both
                // pressed in the same call, the event still starts, but mode and submode are then
                // overwritten with "Main Menu" and "Top Layer". nextsubmode is cleared and insight
                // is turned off.
                insight = false;
                nextsubmode = string.Empty;
                mode = "Main Menu";
                submode = "Top Layer";
                // The encounter meter is paused and hidden, and the top layer of the main menu is
                // activated. Setting isreturntovn records that the menu was opened from this mode.
                theEncounterMeter.ispause = true;
                theEncounterMeter.MakeInvisible();

                GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().ActivateTopLayer();

                GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("OpenMenu");

                isreturntovn = true;
            }
            break;
        case "ATB":
            // While submode stays "ATB", SetUpDay is called again on each pass through this
            // method; this code does not change submode in that branch.
            SetUpDay();
            break;
        case "Display Date":
            // "Display Date" is a recognised submode but does nothing in this method.
            break;
        case "VN":
            // "VN" only keeps the story view visible; it reads no input here. This is the submode
            // that "Start Fade" leads to.
            GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleVNStory();
            break;
        case "VN Start":
            // "VN Start" only keeps the start view visible.
            GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleVNStart();
            break;
        case "Map":
            // "Map" turns off the main menu camera. The check means the field is written only when
            // the camera is still active.
            if (theMainMenuCamera.active) {
                theMainMenuCamera.active = false;
            }
            break;
        case "Menu BG":
            // "Menu BG" shows and draws the town menu like "Top Menu" does, but reads no input and
            // never changes submode.
            GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleVNMenu();
            GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().DisplayMenuTown();
            break;
        case "Menu Fade End":
            GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleVNMenu();
            // "Menu Fade End" keeps the menu visible and waits while the "FadeOut" object's
            // isfadeout flag is true. Once the flag is false it switches to "Top Menu", so input
            // is only read after the fade-out has finished.
            if (!GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadeout) {
                submode = "Top Menu";
            }
            break;
        case "Start Fade":
            GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().MakeVisibleVNMenu();
            // "Start Fade" is entered right after an event starts. It keeps the menu visible until
            // the "FadeOut" object's isfadein flag is false, then switches to "VN". If the flag is
            // already false, the switch happens on the first pass.
            if (!GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadein) {
                submode = "VN";
            }
            break;
        }
    }
}
