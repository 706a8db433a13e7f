using UnityEngine;

/// <summary>
/// A vertical list whose window shows onscreenatonce rows from topspot; cursor is relative to the
/// window, not the list.
/// </summary>
public class MidscrollMenu : MonoBehaviour
{
	public string[] choicestring = new string[500];
	public int[] choiceint = new int[500];
	public int cursor;
	public int topspot;
	public int type;
	public string resultstring;
	public int resultint;
	public int currentstring;
	public int currentint;
	public bool ischaractermenu;
	public bool pressedcancel;
	public int tempvalue;
	public bool cancontrol;
	public string autocontroltype;
	public float timer;
	public bool iscursorflashvisible;
	public float ystart;
	public float yvariance;
	public int onscreenatonce;
	public bool istitlemenu;

	private GameObject theNameSelect;

	void Start ()
	{
		for (int a = 0; a<500; a++)
		{
			choicestring[a] = string.Empty;
			choiceint[a] = 0;
		}
		pressedcancel = false;
		Reset();
	}
	
	// Return a string of what is in a certain slot
	public string WhatsinSlot (int whichslot)
	{
		string result = string.Empty;
		
		// whichslot is relative to the visible window, e.g. topspot 4 and slot 2 read entry 6.
		result = choicestring[topspot + whichslot];
		
		return result;
	}
	
	public void SetUp (int page)
	{
		int which = 0;
		// Call this when we are setting up the menu *visually*
		
		// Reset the cursor
		cursor = 0;
		currentstring = 0;
		currentint = 0;
		resultstring = string.Empty;
		resultint = -1;

		// Start at the top
		topspot = 0;
	}
	
	public void NextString(string text)
	{
		// Fill the string in with the current string number, increment the current string number
		choicestring[currentstring] = text;
		currentstring++;
	}
	
	public void NextInt(int theint)
	{
		// Fill the string in with the current string number, increment the current string number
		choiceint[currentint] = theint;
		currentint++;
	}

	public bool MoveToPosition (string whichitem)
	{
		bool possible = false;
		
		int whattoselect = 0;
		int endspot = 0;
		int adjustment = 0;
		
		// The adjustment is the row the chosen entry is centred on: 3 for a 7-row window, 2 for 6,
		// 0 otherwise.
		if (onscreenatonce == 7)
		{
			adjustment = 3;
		}
		if (onscreenatonce == 6)
		{
			adjustment = 2;
		}
		
		if (whichitem == string.Empty)
		{
			possible = false;
		}
		else
		{
			possible = true;

			// Find the final spot and our current spot
			for (int a=0; a<500; a++)
			{
				// endspot is the last filled index and whattoselect the last match, so duplicate
				// names resolve to the later one.
				if (choicestring[a] != string.Empty)
				{
					endspot = a;
				}
				if (whichitem == choicestring[a])
				{
					whattoselect = a;
				}
			}
			
			// First, if there are 8 or less elements overall, the top spot is 0
			if (endspot < onscreenatonce)
			{
				cursor = whattoselect;
			}
			// Next, if the spot is already on screen
			else if (topspot < whattoselect && whattoselect < topspot + onscreenatonce)
			{
				cursor = whattoselect - topspot;
			}
			// Next, if the spot will be at the bottom 5 spots of the list
			else if (whattoselect <= endspot - 3 && whattoselect >= adjustment)
			{
				// Centres the target, e.g. 7 rows and target 10 gives topspot 7, cursor 3.
				topspot = whattoselect - adjustment;
				cursor = adjustment;
			}
			// Next, if the spot will be too high to actually get a center in spot (close to top)
			else if (whattoselect < adjustment)
			{
				topspot = 0;
				cursor = whattoselect;
			}
			else
			{
				// Near the end, the window is pinned so its last row is the list's last entry.
				topspot = endspot - onscreenatonce + 1;
				cursor = whattoselect - topspot;
			}

			UpdatePosition();
		}
		
		
		return possible;
	}
		
	// Used when in Items/Ability screens
	// This just wraps around like you'd expect it to
	public void MenuControlAbilityItem(string thebutton)
	{
		// Determines who stops the cursor movement
		bool done = false;
		
		// This sets who the cursor gets transferred to (by default is yourself)
		int thecursor = cursor;
		
		switch(thebutton)
		{
			// Cursor goes up
			case "Up":
				// If the cursor is on the top spot already
				if (thecursor == 0)
				{
					// Set us at the end of the list
					thecursor = 500;
					
					while (!done)
					{
						thecursor--;
						if (choicestring[thecursor] != string.Empty)
						{
							done = true;
						}
					}
					
					// Find the top thing
					topspot = thecursor - onscreenatonce + 1;
					if (topspot < 0)
					{
						topspot = 0;
					}
					cursor = thecursor-topspot;
				}
				// If the cursor is on the spot two up from the top of the screen, then the page can scroll
				else if (topspot == 0 || cursor >= (onscreenatonce-1)/2)
				{
					cursor --;
				}
				else
				{
					topspot --;
				}
				
				// Figure out actual visual movement
				UpdatePosition();
			break;
			
			// Cursor goes down
			case "Down":				
				// If the cursor is on the last currentstring, put him at the top
				if (choicestring[topspot+cursor+1] == string.Empty)
				{
					cursor = 0;
					topspot = 0;
				}
				// If the cursor is on the spot two up from the top of the screen, then the page can scroll
				else if (choicestring[topspot+(onscreenatonce)] == string.Empty || cursor <= (onscreenatonce-1)/2 -1)
				{
					cursor ++;
				}
				else
				{
					topspot ++;
				}
				
				// Figure out actual visual movement
				UpdatePosition();
			break;
			
			// Confirm
			case "Confirm":
				resultstring = choicestring[topspot + cursor];
				// Unlike Menu, resultint is the value given through NextInt, or -1 after Reset.
				resultint = choiceint[topspot + cursor];
			break;
			
			// Quit
			case "Cancel":
				pressedcancel = true;
			break;
		}
	}

	
	public void MenuControl(string thebutton)
	{
		// Determines who stops the cursor movement
		bool done = false;
		
		// This sets who the cursor gets transferred to (by default is yourself)
		int thecursor = cursor;
		
		switch(thebutton)
		{
			// Cursor goes up
			case "Up":
				
				// For the title box, up ends up a lot like down for weirdness sake.
				// I could have instead made "up" the same distance as "down" in the Short menu, but nope,
				// I wanted this to act as a way for those who want to look at what's the oldest save file to
				// look at that quickly, and that's all. Instead of checking for the past several saves quickly.
				if (istitlemenu)
				{
									// If the cursor is on the top spot already
					if (thecursor == 0)
					{
						// Set us at the end of the list
						thecursor = 500;
						
						while (!done)
						{
							thecursor--;
							if (choicestring[thecursor] != string.Empty)
							{
								done = true;
							}
						}
						
						// Find the top thing
						topspot = thecursor - onscreenatonce + 1;
						if (topspot < 0)
						{
							topspot = 0;
						}
						cursor = thecursor-topspot;
					}
					// If the cursor is on the spot two up from the top of the screen, then the page can scroll
					else if (topspot == 0 || cursor >= (onscreenatonce-1)/2)
					{
						cursor --;
					}
					else
					{
						topspot --;
					}
				}
				else
				{
					// If the cursor is on the top spot already
					if (thecursor == 0)
					{
						// Set us at the end of the list
						thecursor = 500;
						
						while (!done)
						{
							thecursor--;
							if (choicestring[thecursor] != string.Empty)
							{
								done = true;
							}
						}
						
						// Find the top thing
						topspot = thecursor-6;
						if (topspot < 0)
						{
							topspot = 0;
						}
						cursor = thecursor-topspot;
					}
					// If the cursor is on the spot two up from the top of the screen, then the page can scroll
					else if (topspot == 0 || cursor >= 3)
					{
						cursor --;
					}
					else
					{
						topspot --;
					}
				}
				
				// Figure out actual visual movement
				UpdatePosition();
			break;
			
			// Cursor goes down
			case "Down":
				
				// For the title box, down and up act totally different because... Eh, whatever. Down goes
				// directly to the most recent file; the starting point, bottom screen, and works upwards
				// from there
				// It's one of those things you never thought you'd do, ending up doing.
				if (istitlemenu)
				{
					// If the cursor is on the last currentstring, put him at the top
					if (choicestring[topspot+cursor+1] == string.Empty)
					{
						cursor = 0;
						topspot = 0;
					}
					// If the cursor is on the spot two up from the top of the screen, then the page can scroll
					else if (choicestring[topspot+(onscreenatonce)] == string.Empty || cursor <= (onscreenatonce-1)/2 -1)
					{
						cursor ++;
					}
					else
					{
						topspot ++;
					}
				}
				else
				{
					// If the cursor is on the last currentstring, put him at the top
					if (choicestring[topspot+cursor+1] == string.Empty)
					{
						cursor = 0;
						topspot = 0;
					}
					// If the cursor is on the spot two up from the top of the screen, then the page can scroll
					else if (choicestring[topspot+7] == string.Empty || cursor <= 2)
					{
						cursor ++;
					}
					else
					{
						topspot ++;
					}
				}

				
				// Figure out actual visual movement
				UpdatePosition();
			break;

			// Confirm
			case "Confirm":
				resultstring = choicestring[topspot + cursor];
				resultint = choiceint[topspot + cursor];
			break;
			
			// Quit
			case "Cancel":
				pressedcancel = true;
			break;
		}
	}
	
	// Make all the things empty baby
	public void Reset ()
	{
		for (int a=0; a<500; a++)
		{
			choicestring[a] = string.Empty;
			// Reset fills ints with -1 while Start fills 0; Start calls Reset afterward, so -1
			// wins.
			choiceint[a] = -1;
		}
		
		currentstring = 0;
		currentint = 0;
		resultint = -1;
		cursor = 0;
		topspot = 0;
	}
	
	public void UpdatePosition ()
	{
		switch (type)
		{
			case 0:
				// Only types 0 and 5 move the cursor sprite; other types leave it where it is.
				transform.localPosition = new Vector3(transform.localPosition.x,ystart - (yvariance*cursor), transform.localPosition.z);
			break;
			case 5:
				transform.localPosition = new Vector3(171,ystart - (yvariance*cursor), -22);
			break;
		}
	}
	
	// Check button presses
	void Update ()
	{
	}
}
