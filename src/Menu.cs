using UnityEngine;

/// <summary>
/// A paged command or target menu; choices live in flat 500-entry arrays, and an empty string marks
/// an unused slot.
/// </summary>
public class Menu : MonoBehaviour
{
	public string name;
	public string[] choicestring = new string[500];
	public int[] choiceint = new int[500];
	public int cursor;
	public int currentpage;
	public int type;
	public int pagesize;
	public string resultstring;
	public int resultint;
	public int currentstring;
	public int currentint;
	public int depth;
	public int lastcursor;
	public bool ischaractermenu;
	public bool pressedcancel;
	public int tempvalue;
	public bool cancontrol;
	public string autocontroltype;
	public string circlesize;
	public float timer;
	public bool iscursorflashvisible;
	public string test;
	public bool isactive;

	private MenuSelector theNameSelect;
	private MenuSelector[] theCharacterSelect;
	private Battle theBattle;
	
	void Start ()
	{
		// Set up the array for where the party will be flashing
		theCharacterSelect = new MenuSelector[20];
		for (int a=0; a<20; a++)
		{
			// Requires CharacterSelect0..CharacterSelect19 in the scene; ResetPointers and Update
			// only touch the first 14.
			theCharacterSelect[a] = GameObject.Find("CharacterSelect" + a).GetComponent<MenuSelector>();
		}
		
		// -1 never matches a real cursor, so the first active Update always places the selector.
		lastcursor = -1;
		iscursorflashvisible = false;
		
		// Hide all the elements that are in the menu
		if (ischaractermenu)
		{
			MakeInvisible();
		}
		
		for (int a = 0; a<500; a++)
		{
			choicestring[a] = string.Empty;
			choiceint[a] = 0;
		}
		pressedcancel = false;
		
		if (!ischaractermenu)
		{
			// Only the big menu has a child selector; the character menu points with
			// theCharacterSelect instead.
			theNameSelect = GetComponentInChildren<MenuSelector>();
		}
		
		theBattle = GameObject.Find("MyBattle").GetComponent<Battle>();
	}
	
	void SetDepth (int thedepth)
	{
		depth = thedepth;
	}
	
	public void MakeVisible()
	{
		// THE MENU SPRITE
		GetComponent<MeshRenderer>().enabled = true;
		
		// THE 20 TEXT BOXES
		for (int a=0; a<20; a++)
		{
			// Big tectangular menu
			if (!ischaractermenu)
			{
				GameObject.Find(name + "Text" + a).GetComponent<ReceiveText>().MakeVisible();
			}
			// Small characters' menu
			else
			{
				theCharacterSelect[a].MakeVisible();
			}
		}
		
		// CHARACTER SELECT, MAKE IT VISIBLE
		if (!ischaractermenu)
		{
			theNameSelect.MakeVisible();
		}
		
		isactive = true;
	}

	public void MakeInvisible()
	{
		// THE MENU SPRITE
		GetComponent<MeshRenderer>().enabled = false;

		// THE 20 TEXT BOXES
		for (int a=0; a<20; a++)
		{
			// Big tectangular menu
			if (!ischaractermenu)
			{
				GameObject.Find(name + "Text" + a).GetComponent<ReceiveText>().MakeInvisible();
			}
			// Small characters' menu
			else
			{
				theCharacterSelect[a].isflash = false;
				theCharacterSelect[a].MakeInvisible();
			}
		}
		
		// CHARACTER SELECT, MAKE IT INVISIBLE
		if (!ischaractermenu)
		{
			theNameSelect.MakeInvisible();
		}
		
		isactive = false;
	}
	
	/// <summary>
	/// Resets cursor and results, then sizes the page; only type 0 also repositions the text boxes.
	/// </summary>
	public void SetUp (int whichmenu)
	{
		int choice = 0;
		
		type = whichmenu;
		
		cursor = 0;
		currentpage = 0;
		currentstring = 0;
		currentint = 0;
		resultstring = string.Empty;
		resultint = -1;
		
		// Call this when we are setting up the menu *visually*

		// figure out which menu to make
		switch(whichmenu)
		{
			case 0: // Battle menu
				pagesize = 5;
				transform.position = new Vector3(75,40,depth);
				choice=0;
				break;
			case 100: // Battle menu set by the battle, for things like targeting
				// Page size equals the number of non-empty targets the battle offered, e.g. 3
				// filled of 20 gives 3.
				pagesize = 0;
				for (int i=0; i<20; i++)
				{
					if (theBattle.menuchoicehoriz[i] != string.Empty)
					{
						pagesize++;
					}
				}
				// Non-zero choice makes the method return before laying out text boxes.
				choice=-1;
				break;
		}
		
		// For things where the menu doesn't need to be set
		if (choice != 0)
		{
			return;
		}
		
		// set the transform position of the individual text boxes
		for (int a=0; a<pagesize; a++)
		{
			// Rows step 15 units down from 76 above the menu origin, e.g. row 2 sits at y+46.
			Vector3 boxlocation = new Vector3(transform.position.x+3,transform.position.y+76-(a*15),depth-2);
			GameObject.Find(name + "Text" + a).GetComponent<ReceiveText>().SetLocation(boxlocation);
		}
	}
	
	public void NextString(string text)
	{
		// Fill the string in with the current string number, increment the current string number
		choicestring[currentstring] = text;
		// No bound check: more than 500 calls before SetUp runs past the array.
		currentstring++;
	}
	
	public void NextInt(int theint)
	{
		// Fill the string in with the current string number, increment the current string number
		choiceint[currentint] = theint;
		currentint++;
	}
	
	public void ActivateMenu ()
	{
		// After all the strings have been added, time to show the menu on the screen.
		// Clears the slots past the queued strings, so none is left from an earlier, longer list.
		for (int a=currentstring; a<500; a++)
		{
			choicestring[a] = string.Empty;
		}
		
		if (!ischaractermenu)
		{
			// We just go down each text box, fill it in with the current string
			for (int a=0; a<currentstring; a++)
			{
				Vector3 boxlocation = new Vector3(transform.position.x+10,transform.position.y+74-(a*15),198);
				GameObject.Find(name + "Text" + a).GetComponent<ReceiveText>().SetLocation(boxlocation);
				GameObject.Find(name + "Text" + a).GetComponent<ReceiveText>().SetText(choicestring[a]);
			}
		}
		else
		{
			// The character menu copies the battle's horizontal target list into its own choice
			// slots.
			for (int a=0; a<20; a++)
			{
				if (theBattle.menuchoicehoriz[a] != string.Empty)
				{
					choicestring[a] = theBattle.menuchoicehoriz[a];
				}
			}
		}

		MakeVisible();
	}
	
	public void MenuControl(string thebutton)
	{
		bool done = false;
		// Moves are worked on a copy and only written to cursor once a non-empty slot is found.
		int thecursor = cursor;
		int thespot = currentpage;
		bool directcursor = true;
		
		// If you're on the other menu, use its rules for determining when you should move by 1
		if (ischaractermenu)
		{
			// For the character menu, Left/Right act as Up/Down in horizontal order, while Up/Down
			// step through the vertical order.
			if (thebutton == "Up" || thebutton == "Down")
			{
				directcursor = false;
			}
			
			if(thebutton == "Left")
			{
				thebutton = "Up";
			}
			
			if(thebutton == "Right")
			{
				thebutton = "Down";
			}
			
			if (!directcursor)
			{
				bool foundislocal = false;
				for (int a=0; a<20; a++)
				{
					// Translates the horizontal cursor into its index in menuchoicevert; the first
					// match wins.
					if (theBattle.menuchoicehoriz[thecursor] == theBattle.menuchoicevert[a] && !foundislocal)
					{
						thecursor = a;
						foundislocal = true;
					}
				}
				
				tempvalue = thecursor;
			}
		}
		
		
		switch(thebutton)
		{
			case "Up":
				while(!done)
				{
					// Wraps inside the current page: from the page's first slot it jumps to the
					// last, e.g. pagesize 5 and slot 0 goes to 4.
					if (thecursor%pagesize == 0)
					{
						thecursor += pagesize-1;
					}
					else
					{
						thecursor--;
					}
					
					// Loops until a filled slot turns up; if the whole page is empty this never
					// ends, and pagesize 0 divides by zero.
					if (choicestring[thecursor] != string.Empty)
					{
						// The character / command decisions
						if (ischaractermenu)
						{
							if (directcursor)
							{
								cursor = thecursor;
							}
							else
							{
								for (int a=0; a<20; a++)
								{
									// Maps the vertical slot back to its horizontal index so
									// cursor stays in horizontal terms; the last match wins.
									if (theBattle.menuchoicehoriz[a] == theBattle.menuchoicevert[thecursor])
									{
										cursor = a;
									}
								}
							}
						}
						// The command decisons
						else
						{
							cursor = thecursor;
						}
						
						done = true;
					}
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			break;
			
			case "UpSpecial":
				// Steps up within the page like Up, without the vertical-order mapping.
				while(!done)
				{
					if (thecursor%pagesize == 0)
					{
						thecursor += pagesize-1;
					}
					else
					{
						thecursor--;
					}
					
					if (choicestring[thecursor] != string.Empty)
					{
						cursor = thecursor;
						done = true;
					}
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			break;
			
			case "Down":
				while(!done)
				{
					// Wraps downward within the page: the last slot of the page returns to its
					// first.
					if (thecursor%pagesize == pagesize-1)
					{
						thecursor -= pagesize-1;
					}
					else
					{
						thecursor++;
					}
					
					if (choicestring[thecursor] != string.Empty)
					{
						// The character / command decisions
						if (ischaractermenu)
						{
							if (directcursor)
							{
								cursor = thecursor;
							}
							else
							{
								for (int a=0; a<20; a++)
								{
									if (theBattle.menuchoicehoriz[a] == theBattle.menuchoicevert[thecursor])
									{
										cursor = a;
									}
								}
							}
						}
						// The command decisons
						else
						{
							cursor = thecursor;
						}
						done = true;
					}
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
			break;
			
			case "Left":
				while(!done)
				{
					if (thecursor < pagesize)
					{
						// Stepping left from the first page wraps to the matching row of the page
						// nearest the end of the 500 slots.
						thecursor = 500 - pagesize + thecursor;
					}
					else
					{
						thecursor -= pagesize;
					}
					
					// If there's something there, hop to it and quit
					if (choicestring[thecursor] != string.Empty)
					{
						cursor = thecursor;
						done = true;
					}
					// If there isn't
					else
					{
						// If any slot on its page is filled, the first filled one is taken.
						thespot = thecursor/pagesize;
						// Go down that page until something is found
						for (int j=0; j<pagesize; j++)
						{
							if (!done)
							{
								if (choicestring[(thespot*pagesize)+j] != string.Empty)
								{
									// Hop to that then
									cursor = (thespot*pagesize)+j;
									done = true;	
								}
							}
						}
					}
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				currentpage = cursor/pagesize;
			break;
			
			case "Right":
				while(!done)
				{
					// Near the end of the array, stepping right wraps to the same row on page 0.
					if (thecursor >= 500 - pagesize)
					{
						thecursor = thecursor%pagesize;
					}
					else
					{
						thecursor += pagesize;
					}
					
					// If there's something there, hop to it and quit
					if (choicestring[thecursor] != string.Empty)
					{
						cursor = thecursor;
						done = true;
					}
					// If there isn't
					else
					{
						thespot = thecursor/pagesize;
						// Go down that page until something is found
						for (int j=0; j<pagesize; j++)
						{
							if (!done)
							{
								if (choicestring[(thespot*pagesize)+j] != string.Empty)
								{
									// Hop to that then
									cursor = (thespot*pagesize)+j;
									done = true;
								}
							}
						}
					}
				}
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuMove");
				currentpage = cursor/pagesize;
			break;
			
			case "Confirm":
				resultstring = choicestring[cursor];
				// resultint is the slot index, not the value stored through NextInt.
				resultint = cursor;
				
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuConfirm");
			break;
			
			case "Cancel":
				GameObject.Find("SoundEffects").GetComponent<NewSoundEffects>().PlaySoundEffect("MenuBack");
				// Only raises a flag; the owner must read and clear pressedcancel.
				pressedcancel = true;
			break;
		}
	}
	
	public void SetCircle(string thecircle)
	{
		circlesize = thecircle;
	}
	
	public void ResetPointers ()
	{
		// Parks the first 14 pointers off screen at (-100,-100).
		for (int a=0; a<14; a++)
		{
			theCharacterSelect[a].SetLocation(new Vector3(-100,-100,depth));
		}
	}
	
	// Check button presses
	void Update ()
	{	
		// If we are active
		if (isactive)
		{
			// Reset these to handle overlaps
			int pointerplace = 0;
			string monster;
			int row;
			
			// Highlight any characters
			if (!ischaractermenu)
			{
				if (cursor != lastcursor)
				{
					// set the new spot
					Vector3 charselectlocation = new Vector3(transform.position.x+8,transform.position.y+69-(cursor*15),depth-1);
					theNameSelect.SetLocation(charselectlocation);
					lastcursor = cursor;
				}
			}
			else
			{
				// Figure out the flashing timer
				timer = timer + Time.deltaTime;
				if (iscursorflashvisible)
				{
					// Turn on the flashing for 0.4 seconds over and over again
					if (timer >= 0.4f)
					{
						// Subtracting keeps leftover time so the 0.4s-on / 0.1s-off rhythm does
						// not drift with frame length.
						timer -= 0.4f;
						iscursorflashvisible = false;
					}
				}
				else
				{
					// Turn off the flashing for 0.1 seconds over and over again
					if (timer >= 0.1f)
					{
						timer -= 0.1f;
						iscursorflashvisible = true;
					}
				}

				for (int a=0; a<14; a++)
				{
					// All 14 pointers share one phase, so multi-target pointers blink together.
					theCharacterSelect[a].isflashvisible = iscursorflashvisible;
				}
				
				// If the character select is set to something local, set it
				if (autocontroltype == string.Empty && GameObject.Find("GameControl").GetComponent<GameController>().mode == "Battle")
				{
					// Make sure it's possibly invisible
					theCharacterSelect[0].isflash = false;
					
					// If we're on a new spot, set it up
					if (cursor != lastcursor)
					{
						// Which target is it on?
						string thepretarget = theBattle.menuchoicehoriz[cursor];
						
						// This is a major catch all, hopefully nothing gets missed by it, we don't want to throw an error
						// when a character js just trying to figure out whose turn it is.
						if (thepretarget != string.Empty && thepretarget != "All Allies" && thepretarget != "All Enemies" && thepretarget != "Self"
						    && thepretarget != "Circle Small" && thepretarget != "Circle Medium" && thepretarget != "Circle Large" && thepretarget != "Random")
						{
							// If the characters are hard coded to exist because they are setting up a surprise battle
							Vector3 selectorspot;
							// Party sprites are pointed at through their ally sprite, 3 left and
							// 12 above it.
							if (thepretarget == "Sprite0" || thepretarget == "Sprite1" || thepretarget == "Sprite2" || thepretarget == "Sprite3")
							{
								selectorspot = new Vector3(GameObject.Find(thepretarget).GetComponent<MyCharacter>().theAllySprite.transform.position.x - 3,
								                           GameObject.Find(thepretarget).GetComponent<MyCharacter>().theAllySprite.transform.position.y + 12, 39);
							}
							// Middle offset
							else if (GameObject.Find(thepretarget).GetComponent<CharSprite>().height == 0)
							{
								selectorspot = new Vector3(GameObject.Find(thepretarget).transform.position.x - 12,
							                              GameObject.Find(thepretarget).GetComponent<CharSprite>().GetCenterY(), 39);
							}
							// Special offset
							else
							{
								selectorspot = new Vector3(GameObject.Find(thepretarget).transform.position.x - 12,
								                           GameObject.Find(thepretarget).GetComponent<CharSprite>().transform.position.y + GameObject.Find(thepretarget).GetComponent<CharSprite>().height, 39);
							}
							
							theCharacterSelect[0].SetLocation(selectorspot);
						}
						
						// Updating lastcursor only after placing avoids repositioning every frame
						// while the cursor stays put.
						lastcursor = cursor;
					}
				}
				// If the character select is set to whomever is currently taking a turn
				else if (autocontroltype == "Self")
				{
					monster = theBattle.currentchar;
					
					// currentchar can be null or empty between turns, so the pointer is only moved
					// when a character is named.
					if (monster != string.Empty && monster != null)
					{
						theCharacterSelect[0].SetLocation (new Vector3(GameObject.Find(monster).GetComponent<MyCharacter>().theAllySprite.transform.position.x - 3,
						                                               GameObject.Find(monster).GetComponent<MyCharacter>().theAllySprite.transform.position.y + 12, 39));
					}
				}
				// For when they're all enemies
				else if (autocontroltype == "All Enemies" || autocontroltype == "Random Enemies")
				{
					// We don't want to infinite loop, so we'll cap it at 10 enemies
					for (int i=0; i<10; i++)
					{
						monster = theBattle.enemytag[i];
						
						if (monster != string.Empty)
						{
							// If the monster is alive, put a pointer on it
							if (GameObject.Find(monster).GetComponent<MyCharacter>().HP != 0)
							{
								theCharacterSelect[pointerplace].isflash = true;

								theCharacterSelect[pointerplace].SetLocation(new Vector3(GameObject.Find(monster).transform.position.x - 3,
								                                               GameObject.Find(monster).GetComponent<CharSprite>().GetCenterY(), 39));
								pointerplace++;
							}
						}
					}
				}
				else if (autocontroltype == "Row")
				{
					// Try to default it to the front row so the index isn't 0 or compiler will flip out
					if (theBattle.menuchoicehoriz[cursor] == "Front Row")
					{
						// Only "Front Row" selects row 0; any other entry under the cursor counts
						// as the back row.
						row = 0;
					}
					// Back row, 1
					else
					{
						row = 1;
					}

					for (int i=0; i<10; i++)
					{
						// Pointers are parked at -1000 first so ones from a larger previous row do
						// not linger.
						theCharacterSelect[i].SetLocation(new Vector3(-1000,-1000,39));
					}
					for (int i=0; i<10; i++)
					{
						monster = theBattle.enemytag[i];
						
						if (monster != string.Empty)
						{
							// If the monster is alive, put a pointer on it
							if (GameObject.Find(monster).GetComponent<MyCharacter>().HP != 0 &&
							    GameObject.Find(monster).GetComponent<MyCharacter>().row == row)
							{
								theCharacterSelect[pointerplace].isflash = false;
								theCharacterSelect[pointerplace].SetLocation(new Vector3(GameObject.Find(monster).transform.position.x - 3,
								                                               GameObject.Find(monster).GetComponent<CharSprite>().GetCenterY(), 39));
								pointerplace++;
							}
						}
					}
				}
				// For characters that are all the player's team members
				else if (autocontroltype == "All Allies" || autocontroltype == "All Allies Dead")
				{
					// We don't want to infinite loop, so we'll cap it at 4 party members
					for (int i=0; i<4; i++)
					{
						monster = theBattle.partytag[i];
						
						if (monster != string.Empty)
						{
							// If the character is alive
							if (GameObject.Find(monster).GetComponent<MyCharacter>().HP != 0 || autocontroltype == "All Allies Dead")
							{
								// Set the pointer
								theCharacterSelect[pointerplace].SetLocation(new Vector3(GameObject.Find(monster).GetComponent<MyCharacter>().theAllySprite.transform.position.x - 3,
								                                               GameObject.Find(monster).GetComponent<MyCharacter>().theAllySprite.transform.position.y + 12, 39));
								pointerplace++;
							}
						}
						
					}
				}
			}
		}
		else
		{
			lastcursor = -1;
		}
		
	}
}
