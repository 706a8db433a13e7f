/*
 * Keeps the party's follow trail and drives the terminal menus. The follow methods clear or refill
 * three 400-entry arrays that share one index (leaderpos, recordfacing, walktype), along with the
 * whichfollowslot counter. SetFollowSpot resets them for a facing direction and then writes the
 * current leader's position into every leaderpos entry, so the trail holds only that position.
 * UpdateModeTerminal is a two-level dispatch: the outer switch picks the open terminal submenu by
 * submode, and the inner switch acts on the player's pick in theChoiceResult.resultint. Every
 * handled pick sets resultint back to -1, then either opens another submenu or closes the terminal
 * and returns mode to "Map".
 */
using UnityEngine;

public partial class GameController : MonoBehaviour
{

/// <summary>
/// Restarts the follow trail at the party leader, using the given direction ("Up", "Down", "Left"
/// or "Right") for every recorded facing.
/// </summary>
public void SetFollowSpot(string mydirection)
{
    // The reset must run first. It sets whichfollowslot, walktype and recordfacing, and the loop
    // further down then overwrites every leaderpos entry that the reset filled.
    ResetFollowSpot(mydirection);

    string chosensprite = string.Empty;
    // Looks up the objects named Sprite0 to Sprite19 by name and assumes each one exists and
    // carries a CharSprite. The loop does not stop at the first match, so if several sprites have
    // teamposition 0, the highest-numbered one is chosen.
    for(int i = 0; i < 20; i++) // search all sprites
    {
        if(GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == 0) // if this sprite leads the party
        {
            chosensprite = "Sprite" + i.ToString();
        }
    }

    // Clears the follow slot on every entry of the mysprites array. This is a separate lookup from
    // the name search above.
    for(int n = 0; n < 20; n++){ mysprites[n].GetComponent<CharSprite>().currentfollowslot = 0; }

    // Every one of the 400 entries gets the same value. For a leader at (3, 5, 0), leaderpos[0]
    // through leaderpos[399] all become (3, 5, 0). The leader is found by name again on each pass.
    for(int m = 0; m < 400; m++)
    {
        leaderpos[m] = GameObject.Find(chosensprite).transform.position;
    }
}

/// <summary>
/// Clears the trail and sets every recorded facing from a direction name. SetFollowSpot calls it
/// before filling in the leader's position.
/// </summary>
void ResetFollowSpot(string mydirection)
{
	whichfollowslot = 0;
	// Walks all 400 slots, the full length that every method here assumes for leaderpos, walktype
	// and recordfacing.
	for(int i = 0; i < 400; i++)
	{
        // Each position becomes (-1, -1, -1), and walktype becomes 0.
        leaderpos[i] = new Vector3(-1f, -1f, -1f);
        walktype[i] = 0;
        // A direction string other than the four cases matches nothing, so recordfacing[i] keeps
        // whatever value it already had.
        switch (mydirection)
        {
            // The four cases map Up to 8, Down to 2, Left to 4 and Right to 6. For example, "Left"
            // writes 4 into all 400 slots.
            case "Up":
                recordfacing[i] = 8;
                break;
            case "Down":
                recordfacing[i] = 2;
                break;
            case "Left":
                recordfacing[i] = 4;
                break;
            case "Right":
                recordfacing[i] = 6;
                break;
        }  
	}
}
/// <summary>
/// Public overload with no direction. It clears the same state but always writes 2 as the facing,
/// the same value "Down" gives in the other overload.
/// </summary>
public void ResetFollowSpot()
{
	whichfollowslot = 0;
	for(int i = 0; i < 400; i++)
	{
        leaderpos[i] = new Vector3(-1f, -1f, -1f);
        recordfacing[i] = 2;
        walktype[i] = 0;       
	}
}
/// <summary>
/// Clears the same three arrays as ResetFollowSpot() but leaves whichfollowslot unchanged. It also
/// moves every sprite in mysprites.
/// </summary>
public void ResetFollowSpotMoveSprites()
{
    // Same 400-slot clear as the overloads above, with facing 2.
    for (int i = 0; i < 400; i++)
    {
        leaderpos[i] = new Vector3(-1f, -1f, -1f);
        recordfacing[i] = 2;
        walktype[i] = 0;
    }
    // Moves all 20 sprites to x = -500, y = -500. Each sprite keeps its own z value.
    for (int i = 0; i < 20; i++)
    {
        mysprites[i].transform.position = new Vector3(-500f, -500f, mysprites[i].transform.position.z);
    }
}

/// <summary>
/// Handles the player's pick in whichever terminal submenu is open. Most branches finish in one of
/// two ways: they open the next menu through a Start...Menu helper, or they close the terminal. A
/// close ends the choice box, clears submode, sets mode to "Map", hides the object named "Terminal"
/// and calls Finish on its StoryCheck.
/// </summary>
public void UpdateModeTerminal()
    {
    // A submode that matches none of the cases below does nothing.
    switch(submode)
    {
		case "Agency1 A":
			// While no pick has been made, resultint is -1, which matches no case, so nothing
			// happens. Any result without a case is also left as it is.
			switch(theChoiceResult.resultint)
			{
				case 0:
				// This is the close sequence that recurs throughout the method. Here it is the
				// only option this menu offers.
				theChoiceBox.End();
				theChoiceResult.resultint = -1;
				mode = "Map";
				submode = string.Empty;
				GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
				break;
			}
		break;

		case "Agency1 B":
			switch(theChoiceResult.resultint)
			{
				case 0:
				// Plays the report animation, then reopens the terminal on the "Agency1 B Return"
				// menu.
				GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("1_APIterminal1_PreludeReport");
				theChoiceResult.resultint = -1;
				StartAgencyMenu("Agency1 B Return");
				break;

				case 1:
				// story[88] makes this payout happen only once. On the first pick, money goes
				// from, say, 100 to 150 and the flag is set. On any later pick, the error
				// animation plays and money stays the same.
				if(!story[88])
				{
				GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("1_APIterminal1_taxes");
				money = money + 50;
				story[88] = true;
				StartAgencyMenu("Agency1 B Return Tax");
				}
				else{
				GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("1_APIterminal1_taxesError");
				StartAgencyMenu("Agency1 B Return");	
				}
				// Runs after both branches, so the pick is cleared whether or not the payout
				// happened.
				theChoiceResult.resultint = -1;
				break;

				case 2:
				// Pick 2 closes the terminal.
				theChoiceBox.End();
				theChoiceResult.resultint = -1;
				submode = string.Empty;
				mode = "Map";
				GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
				break;
			}
		break;

		case "Agency1 C":
			switch(theChoiceResult.resultint)
			{
				case 0:
				// Picks 0 and 1 play different animations but both return to the "Agency1 C
				// Return" menu. Pick 2 closes.
				GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("APIterminal2_APImap");
				theChoiceResult.resultint = -1;
				StartAgencyMenu("Agency1 C Return");
				break;
				
				case 1:
				GameObject.Find("Terminal").GetComponent<BasicAnimation>().StartAnimation("APIterminal2_APIdata");
				theChoiceResult.resultint = -1;
				StartAgencyMenu("Agency1 C Return");
				break;
				
				case 2:
				theChoiceBox.End();
				theChoiceResult.resultint = -1;
				submode = string.Empty;
				mode = "Map";
				GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
				break;
			}
		break;
		
		// In the return menus, pick 0 reopens the parent menu and pick 1 closes.
		case "Agency1 B Return":
			switch(theChoiceResult.resultint)
			{
				case 0:
				StartAgencyMenu("Agency1 B");
				theChoiceResult.resultint = -1;
				break;

				case 1:
				theChoiceBox.End();
				theChoiceResult.resultint = -1;
				submode = string.Empty;
				mode = "Map";
				GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
				break;
			}
		break;

		// Handles picks exactly like "Agency1 B Return": pick 0 goes back to "Agency1 B" and pick
		// 1 closes.
		case "Agency1 B Return Tax":
			switch(theChoiceResult.resultint)
			{
				case 0:
				StartAgencyMenu("Agency1 B");
				theChoiceResult.resultint = -1;
				break;

				case 1:
				theChoiceBox.End();
				theChoiceResult.resultint = -1;
				submode = string.Empty;
				mode = "Map";
				GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
				break;
			}
		break;

		// Pick 0 goes back to "Agency1 C" and pick 1 closes.
		case "Agency1 C Return":
			switch(theChoiceResult.resultint)
			{
				case 0:
				StartAgencyMenu("Agency1 C");
				theChoiceResult.resultint = -1;
				break;

				case 1:
				theChoiceBox.End();
				theChoiceResult.resultint = -1;
				submode = string.Empty;
				mode = "Map";
				GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
				GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
				break;
			}
		break;

      // Picks 0 to 2 open the three map screens through StartBaseMapMenu, and pick 3 closes.
      case "Base Map Menu":
		switch(theChoiceResult.resultint)
		{
			case 0:
            StartBaseMapMenu("Map 1");
			theChoiceResult.resultint = -1;
			break;

			case 1:
            StartBaseMapMenu("Map 2");
			theChoiceResult.resultint = -1;
			break;

			case 2:
            StartBaseMapMenu("Map 3");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		   }
		break;
		
		// Picks 0 and 1 close the terminal and then activate story event 225 or 226. Pick 3 closes
		// with no event. Pick 2 has no case here.
		case "2 Planets":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();	
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			// The event is activated only after the terminal has been hidden and mode is back to
			// "Map".
			theStoryEvents.Activate(225);
			break;
			
			case 1: 
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();	
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(226);
			break;
			
			case 3: 
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;

		// Same as "2 Planets", plus pick 2, which closes and activates event 227.
		case "3 Planets":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();	
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(225);
			break;
			
			case 1: 
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(226);
			break;
			
			case 2:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(227);
			break;
			
			case 3: 
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Pick 0 opens the "Planets Ruins" list. Pick 1 closes and activates event 456. Pick 3
		// closes with no event. Pick 2 has no case.
		case "Ruins":
	    switch (theChoiceResult.resultint)
		{
			case 0:
			theChoiceResult.resultint = -1;
			StartBasePlanetMenu("Planets Ruins");
			break;
			
			case 1:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(456);
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;

	    // Mirrors "Ruins": pick 0 opens "Planets Final" and pick 1 closes with event 459.
	    case "Final":
	    switch (theChoiceResult.resultint)
		{
			case 0:
			theChoiceResult.resultint = -1;
			StartBasePlanetMenu("Planets Final");
			break;
			
			case 1:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(459);
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;		
		
		// Picks 0 to 2 close with events 225 to 227, the same as "3 Planets".
		case "Planets Ruins":
	    switch (theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(225);
			break;
			
			case 1:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(226);
			break;
			
			case 2:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(227);
			break;
			
			case 3:
			// Pick 3 here does not close. It goes back to the "Ruins" menu.
			theChoiceResult.resultint = -1;
			StartBasePlanetMenu("Ruins");
			break;
		}
		break;
		
		// Same as "Planets Ruins", except that pick 3 goes back to "Final".
		case "Planets Final":
	    switch (theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(225);
			break;
			
			case 1:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(226);
			break;
			
			case 2:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			theStoryEvents.Activate(227);
			break;
			
			case 3:
			theChoiceResult.resultint = -1;
			StartBasePlanetMenu("Final");
			break;
		}
		break;
		
		// Pick 0 opens page A, pick 1 opens page B, and pick 3 closes.
		case "Saloon":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Saloon A");
			theChoiceResult.resultint = -1;
			// The flag is set after StartNewRhomuMenu returns, so on the first pick that call runs
			// while story[180] still has its earlier value.
			story[180] = true;
			break;
			
			case 1:
			StartNewRhomuMenu("Saloon B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Saloon A and Saloon B repeat the Saloon handling, so the player can switch between the
		// two pages until choosing 3.
		case "Saloon A":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Saloon A");
			theChoiceResult.resultint = -1;
			story[180] = true;
			break;
			
			case 1:
			StartNewRhomuMenu("Saloon B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		case "Saloon B":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Saloon A");
			theChoiceResult.resultint = -1;
			story[180] = true;
			break;
			
			case 1:
			StartNewRhomuMenu("Saloon B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Follows the same A/B/close pattern as "Saloon" but sets no story flag.
		case "Hotel":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Hotel A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("Hotel B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Pick 0 opens page "D" and sets story[180], the same flag the Saloon's page A sets. Pick
		// 1 opens "E" and pick 3 closes.
		case "Nuluup C":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNuluupTerminalMenu("D");
			theChoiceResult.resultint = -1;
			story[180] = true;
			break;
			
			case 1:
			StartNuluupTerminalMenu("E");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;

		// Pick 0 opens page "G" and pick 1 opens "H". No flag is set here.
		case "Nuluup F":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNuluupTerminalMenu("G");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNuluupTerminalMenu("H");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Hotel A and Hotel B repeat the Hotel handling, so the player can move between the pages.
		case "Hotel A":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Hotel A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("Hotel B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		case "Hotel B":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Hotel A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("Hotel B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// East, East A and East B share one pattern: 0 opens page A, 1 opens page B, and 3 closes.
		case "East":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("East A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("East B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		case "East A":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("East A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("East B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		case "East B":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("East A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("East B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Weapon, Weapon A and Weapon B use the same page-switching pattern as East.
		case "Weapon":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Weapon A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("Weapon B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		case "Weapon A":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Weapon A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("Weapon B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		case "Weapon B":
		switch(theChoiceResult.resultint)
		{
			case 0:
			StartNewRhomuMenu("Weapon A");
			theChoiceResult.resultint = -1;
			break;
			
			case 1:
			StartNewRhomuMenu("Weapon B");
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Only picks 0 and 3 are handled. Pick 0 checks story[181]: when it is set, story[182] is
		// set too and page "South A" opens; otherwise page "South B" opens. story[182] is never
		// set on the B path.
		case "South":
		switch(theChoiceResult.resultint)
		{
			case 0:
			if(story[181])
			{story[182] = true; StartNewRhomuMenu("South A");}
			else{StartNewRhomuMenu("South B");}
			theChoiceResult.resultint = -1;
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// South A and South B are end pages. Both pick 0 and pick 3 run the same close.
		case "South A":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible(); 
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		case "South B":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// An end page: picks 0 and 3 both close.
		case "Scimerex Gibberish":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible(); 
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Pick 0 opens page A and pick 1 opens page B, both through StartScimerexMenu. Pick 3
		// closes.
		case "Scimerex Outside":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceResult.resultint = -1;
			StartScimerexMenu("Scimerex Outside A");
			break;
			
			case 1:
			theChoiceResult.resultint = -1;
			StartScimerexMenu("Scimerex Outside B");
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Both outside pages are end pages, where picks 0 and 3 close.
		case "Scimerex Outside A":
		switch(theChoiceResult.resultint)
		{
		    case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible(); 
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		case "Scimerex Outside B":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Same layout as "Scimerex Outside", leading to the two inside pages.
		case "Scimerex Inside":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceResult.resultint = -1;
			StartScimerexMenu("Scimerex Inside A");
			break;
			
			case 1:
			theChoiceResult.resultint = -1;
			StartScimerexMenu("Scimerex Inside B");
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
		
		// Picks 0 and 3 do the same thing here. Each closes the terminal, sets story[264], may
		// advance the chapter and starts a dialogue.
		case "Scimerex Inside A":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			story[264] = true;
			// The chapter only moves forward from exactly 7. For example, chapter 7 becomes 8,
			// while chapter 9 stays 9.
			if(chapter == 7){chapter = 8;}
			 // The dialogue starts after the terminal is hidden and mode has been set to "Map".
			 LetsDialogue(5142);
             break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			 story[264] = true;
			if(chapter == 7){chapter = 8;}
             LetsDialogue(5142);
             break;
		}
		break;
		
		// A plain end page: picks 0 and 3 close without setting any flag.
		case "Scimerex Inside B":
		switch(theChoiceResult.resultint)
		{
			case 0:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
			
			case 3:
			theChoiceBox.End();
			theChoiceResult.resultint = -1;
			submode = string.Empty;
			mode = "Map";
			GameObject.Find("Terminal").GetComponent<Visible>().MakeInvisible();
			GameObject.Find("Terminal").GetComponent<StoryCheck>().Finish();
			break;
		}
		break;
	}
}

}
