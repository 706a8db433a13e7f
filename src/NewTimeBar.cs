/*
 * Builds the battle turn-order bar, which has ten icon slots showing in order which ally or enemy
 * acts next. Each entity has a timer row holding the delay to each of its upcoming turns.
 * DetermineValues merges these rows into a ten-position order by cumulative time. SetVisible then
 * places the icons directly, while SlideVisible moves the icons that stay to their new positions
 * and reuses the rest. SetUpNames must have filled the name and sprite arrays, and Start must have
 * created the rows and found the slot objects, before either is called.
 */
using UnityEngine;
public class NewTimeBar : MonoBehaviour 
{
	tk2dSpriteAnimator anim;
	tk2dSprite sprite;
	
	public string[] allyname;
	public string[] enemyname;
	int[,] allytimer;	//4 x 10 - 4 allies x 10 time allies.
	int[,] enemytimer; // 20 x 10 - 20 enemies x 10 time allies.
	int[,] repeattimer; //8 x 10 - 8 repeat effects up to 10 times.
	
	/// <summary>
	/// The actual* and time* arrays hold the current order, indexed by bar position 0 to 9: whether
	/// the entry is an ally or a repeat effect, its entity slot, and which of that entity's
	/// upcoming turns it is.
	/// </summary>
	public bool[] actualisally;
	public bool[] actualisrepeat;
	public int[] actualslot;
	public int[] actualsubslot;
	
	public int[] tempvalue;
	
	public bool[] lastisally;
	public int[] lastslot;
	public int[] lastsubslot;
	public bool[] lastisrepeat;
	
	public string lastname;
	
	public bool teleport;
	public bool[] isallyalive;
	public bool[] isenemyalive;
	
	public bool checkliving;	// if one party member or enemy is alive or dead, refresh time bar
	
	public bool isvisible;
	
	/// <summary>
	/// The lasttime* arrays keep the previous order so SlideVisible can find icons that stay on the
	/// bar.
	/// </summary>
	public bool[] lasttimeisally;
	public bool[] lasttimeisrepeat;
	public int[] lasttimeslot;
	public int[] lasttimesubslot;
	
	public bool[] timeisally;
	public bool[] timeisrepeat;
	public int[] timeslot;
	public int[] timesubslot;
	
	public int[] boxposition;	// 0-9 position of bar
	
	/// <summary>
	/// Index is a bar position; the value is the index of the TimeSlot icon object showing that
	/// position, so icons can be reused at other positions.
	/// </summary>
	public int[] currentslot;	// which box contains a time box of interest? i.e. is position 0 containing things that need to move first?
	
	/// <summary>
	/// Indexed by new bar position; set once an icon has been assigned to it during SlideVisible.
	/// </summary>
	public bool[] isfinished;
	
	/// <summary>
	/// Indexed by icon object; true while that icon has no position in the new order and is free
	/// for reuse.
	/// </summary>
	public bool[] deletepastbox;
	
	GameObject[] theTimerSlot;
	GameController theMain;
	
	GameObject[] theRepeat;
	GameObject theBattle;
	
	GameObject[] mysprites;
	GameObject[] myenemysprites;
	
	GameObject[,] theAllyTimerSlot;
	GameObject[,] theEnemyTimerSlot;
	GameObject[,] theRepeatTimerSlot;
	
	public int test;
	public int[] testarray;
	public bool[] testbool;
	
	void Start () 
	{
		test = 0; 
		testbool = new bool[10];
		testarray = new int[10];
		allyname = new string[4]; 
		enemyname = new string[20];
		allytimer = new int[4,10];
		enemytimer = new int[20,10];
		repeattimer = new int[8,10];
		
		actualisally = new bool[10];
		actualisrepeat = new bool[10];
		actualslot = new int[10];
		actualsubslot = new int[10];
		tempvalue = new int[10];
		
		deletepastbox = new bool[10];
			
		lastisally = new bool[10];
		lastslot = new int[10];
		lastsubslot = new int[10];
		lastisrepeat = new bool[10];
		
		currentslot = new int[10];
		
		lasttimeisally = new bool[10];
		lasttimeisrepeat = new bool[10];
		lasttimeslot = new int[10];
		lasttimesubslot = new int[10];

		timeisally = new bool[10];
		timeisrepeat = new bool[10];
		timeslot = new int[10];
		timesubslot = new int[10];
		
		isfinished = new bool[10];	
		
		boxposition = new int[10];
		
		theTimerSlot = new GameObject[10];
		
		// Every bar position starts empty (slot -1) and each icon object starts at its own
		// position.
		for(int A = 0; A < 10; A++)
		{
			lasttimeisally[A] = false;
			lasttimeisrepeat[A] = false;
			lasttimeslot[A] = -1;
			lasttimesubslot[A] = -1;
			timeisally[A] = false;
			timeisrepeat[A] = false;
			timeslot[A] = -1; 
			timesubslot[A] = -1;
			boxposition[A] = A; 
			theTimerSlot[A] = GameObject.Find("TimeSlot" + A.ToString());	
		}
		
		isallyalive = new bool[4];
		isenemyalive = new bool[10];
		
		theRepeat = new GameObject[8];
		for(int A = 0; A < 4; A++)
		{
			allyname[A] = string.Empty;
			for(int B = 0; B < 10; B++)
			{
				allytimer[A,B] = -1;
			}
		}
		
		for(int A = 0; A < 8; A++)
		{
			theRepeat[A] = GameObject.Find("MyRepeatEffect" + A.ToString());
			for(int B = 0; B < 10; B++)
			{
				repeattimer[A,B] = -1;
			}
		}
		
		for(int A = 0; A < 20; A++)
		{
			enemyname[A] = string.Empty;
			for(int B = 0; B < 10; B++)
			{
				enemytimer[A,B] = -1;
			}
		}
		
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		theMain = GameObject.Find ("GameControl").GetComponent<GameController>();
		theBattle = GameObject.Find ("MyBattle");
		mysprites = new GameObject[20];
		myenemysprites = new GameObject[20];
		theAllyTimerSlot = new GameObject[4,10];
		theEnemyTimerSlot = new GameObject[10,10];
		theRepeatTimerSlot = new GameObject[8,10];
		for(int A = 0; A < 4; A++)
		{
			for(int B = 0; B < 10; B++)
			{
				theAllyTimerSlot[A,B] = GameObject.Find("Time" + A.ToString() + "Ally" + B.ToString());
			}
		}
		
		for(int A = 0; A < 10; A++)
		{
			for(int B = 0; B < 10; B++)
			{
				theEnemyTimerSlot[A,B] = GameObject.Find("Time" + A.ToString() + "Enemy" + B.ToString());
			}
		}
		
		for(int A = 0; A < 8; A++)
		{
			for(int B = 0; B < 10; B++)
			{
				theRepeatTimerSlot[A,B] = GameObject.Find("Time" + A.ToString() + "Repeat" + B.ToString());
			}
		}
		
		// The animator follows the renderer, so a bar that starts hidden does not animate until
		// MakeVisible enables both.
		if(GetComponent<MeshRenderer>().enabled)
		{
			GetComponent<tk2dSpriteAnimator>().enabled = true;
		}
		else
		{
			GetComponent<tk2dSpriteAnimator>().enabled = false;
		}
	}
	
	/// <summary>
	/// Guarded by isvisible, so repeated calls do nothing; it also clears checkliving.
	/// </summary>
	public void MakeInvisible()
	{
		if(isvisible)
		{
			GetComponent<MeshRenderer>().enabled = false;
			GetComponent<tk2dSpriteAnimator>().enabled = false;
			
			transform.Find("AllyHighlight").GetComponent<NewTimeAllyHighlight>().MakeInvisible();
			transform.Find("EnemyHighlight").GetComponent<NewTimeEnemyHighlight>().MakeInvisible();
			
			for(int A = 0; A < 10; A++)
			{
				theTimerSlot[A].GetComponent<TimeBarIcon>().MakeInvisible();
			}
			
			checkliving = false;
			isvisible = false; 
		}
	}
	/// <summary>
	/// Fills one entity's row. Entry 0 is the current atbtimer, the wait until its next turn, and
	/// entries 1 to 9 are the TimeBarSpeed() gap between later turns, so HowLong can sum a prefix.
	/// For example, atbtimer 30 and speed 50 give 30, 50, 50 and so on. A character at HP 0 gets a
	/// row of -1.
	/// </summary>
	public void CalculateTimer(bool isally, int whichslot)
	{
		if(isally)
		{
			if(mysprites[whichslot].GetComponent<MyCharacter>().HP == 0)
			{
				for(int A = 0; A < 10; A++)
				{
					allytimer[whichslot, A] = -1;
				}
			}
			else
			{
				allytimer[whichslot,0] = mysprites[whichslot].GetComponent<MyCharacter>().atbtimer;
				for(int A = 1; A < 10; A++)
				{
					allytimer[whichslot,A] = mysprites[whichslot].GetComponent<MyCharacter>().TimeBarSpeed();
				}
			}
		}
		else//enemy
		{
			if(myenemysprites[whichslot].GetComponent<MyCharacter>().HP == 0)
			{
				for(int A = 0; A < 10; A++)
				{
					enemytimer[whichslot, A] = -1;
				}
			}
			else
			{
				enemytimer[whichslot,0] = myenemysprites[whichslot].GetComponent<MyCharacter>().atbtimer;
				for(int A = 1; A < 10; A++)
				{
					enemytimer[whichslot,A] = myenemysprites[whichslot].GetComponent<MyCharacter>().TimeBarSpeed();
				}
			}
		}
	}
	/// <summary>
	/// Uses the same row layout for a repeat effect: entry 0 is its atbtimer and later entries its
	/// turndelay. A howmanyturns of -1 fills all nine later entries, 0 fills none, and a positive
	/// count fills that many, capped at nine, leaving the rest at -1. An inactive effect gets a
	/// full row of -1.
	/// </summary>
	public void CalculateTimerRepeat(int whichslot)
	{
		if(theRepeat[whichslot].GetComponent<RepeatEffect>().isactive)
		{
			repeattimer[whichslot, 0] = theRepeat[whichslot].GetComponent<RepeatEffect>().atbtimer;
			if(theRepeat[whichslot].GetComponent<RepeatEffect>().howmanyturns==-1)//infinite
			{
				test = 42;
				for(int A = 1; A < 10; A++)
				{
					repeattimer[whichslot,A] = theRepeat[whichslot].GetComponent<RepeatEffect>().turndelay;
				}
			}
			else if(theRepeat[whichslot].GetComponent<RepeatEffect>().howmanyturns==0)
			{
				for(int A = 1; A < 10; A++)
				{
					repeattimer[whichslot,A] = -1;
				}
			}
			else
			{
				for(int A = 1; A < 10; A++)
				{
					repeattimer[whichslot,A] = -1;
				}
				for(int A = 1; A < 1 + theRepeat[whichslot].GetComponent<RepeatEffect>().howmanyturns && A < 10; A++)
				{
					repeattimer[whichslot,A] = theRepeat[whichslot].GetComponent<RepeatEffect>().turndelay;
				}
			}
		}
		else
		{
			for(int A = 0; A < 10; A++)
			{
				repeattimer[whichslot,A] = -1;
			}
		}
		if(whichslot==0)
		{
			for(int A = 0; A < 10; A++)
			{
				testarray[A] = repeattimer[0,A];
			}
		}
	}
	/// <summary>
	/// Snapshots the previous order, rebuilds the rows of the named allies and of the first ten
	/// enemy names, then fills the ten bar positions with the soonest pending turns.
	/// </summary>
	public void DetermineValues()
	{
		
		LastValues();
		
		for(int A = 0; A < 4; A++)
		{
			if(allyname[A]!=string.Empty)
			{
				CalculateTimer(true,A);
			}
		}
		for(int A = 0; A < 10; A++)
		{
			if(enemyname[A]!=string.Empty)
			{
				CalculateTimer(false,A);
			}
		}
		
		// A true entry means that turn is already placed or cannot happen; unnamed and HP 0
		// entities are marked fully used so they never appear.
		bool[,] usedslots = new bool[4,10]; //4 parties of 10
		bool[,] usedslotse = new bool[10,10]; //10 enemies
		bool[,] usedslotsr = new bool[8,10]; //8 repeat effects of 10 turns each
		
		for(int A = 0; A < 4; A++)
		{
			for(int B = 0; B < 10; B++)
			{
				usedslots[A,B] = false;
			}
			if(allyname[A]!=string.Empty)
			{
				if(mysprites[A].GetComponent<MyCharacter>().HP==0)
				{
					for(int B = 0; B < 10; B++)
					{
						usedslots[A,B] = true;
					}
				}
			}
			else
			{
				for(int B = 0; B < 10; B++)
				{
					usedslots[A,B] = true;
				}
			}
		
		}
		for(int A = 0; A < 10; A++)
		{
			for(int B = 0; B < 10; B++)
			{
				usedslotse[A,B] = false;
			}
			if(enemyname[A]!=string.Empty)
			{
				if(myenemysprites[A].GetComponent<MyCharacter>().HP==0)
				{
					for(int B = 0; B < 10; B++)
					{
						usedslotse[A,B] = true;
					}
				}
			}
			else
			{
				for(int B = 0; B < 10; B++)
				{
					usedslotse[A,B] = true;
				}
			}
		}
		// Makes ten passes, one per bar position. Each entity offers only its first unplaced
		// entry, its next pending turn, and HowLong gives the total time to reach it. The smallest
		// total wins and is marked used. Because the test is strict, ties go to the first
		// candidate found: allies before enemies, lower slot first. Example: ally 0 (30, then 50
		// each) and enemy 0 (40, then 20 each) yield ally at 30, enemy at 40, enemy at 60, then a
		// tie at 80 that the ally takes.
		int smallest;int boxswitch = 0; bool boxfound;int smallpart;
		bool stop = false;
		bool isally=false;
		bool isrepeat=false;
		bool break1=false;
		int slotslot = -1;
		int subslotslot = -1;
		while(!stop)
		{
			smallest = 999999999;
			//allies
			for(int A = 0; A < 4; A++)
			{
				boxfound = false;
				smallpart = 0;
				while(!boxfound)
				{
					if(!usedslots[A,smallpart])
					{
						if(HowLong(true,A,smallpart) < smallest)
						{
							smallest = HowLong(true,A,smallpart);
							isally = true;
							isrepeat = false;
							slotslot = A;
							subslotslot = smallpart;
						}
						boxfound = true;
					}
					else
					{
						smallpart++;
					}
					// Ends this entity's scan when all ten of its entries are used, leaving it out
					// of this pass.
					if(smallpart==10)
					{
						boxfound = true;
					}
				}
			}
			//enemies 
			for(int A = 0; A < 10; A++)
			{
				boxfound = false;
				smallpart = 0;
				while(!boxfound)
				{
					if(!usedslotse[A,smallpart])
					{
						if(HowLong(false,A,smallpart) < smallest)
						{
							smallest = HowLong(false,A,smallpart);
							isally = false;
							isrepeat = false;
							slotslot = A;
							subslotslot = smallpart;
						}
						boxfound = true;
					}
					else
					{
						smallpart++;
					}
					if(smallpart==10)
					{
						boxfound = true;
					}
				}
			}
			
			actualisally[boxswitch] = isally;
			actualslot[boxswitch] = slotslot;
			actualsubslot[boxswitch] = subslotslot;
			actualisrepeat[boxswitch] = isrepeat;
			
			// The same choice is stored in both actual* and time*; SetVisible and SlideVisible
			// read time*.
			timeisally[boxswitch] = isally;
			timeisrepeat[boxswitch] = isrepeat;
			timeslot[boxswitch] = slotslot;
			timesubslot[boxswitch] = subslotslot;
			
			test = subslotslot;
			
			if(subslotslot!=-1)
			{
				if(!isrepeat)
				{
					if(isally)
					{
						usedslots[slotslot, subslotslot] = true;
					}
					else
					{
						usedslotse[slotslot, subslotslot] = true;
					}
				}
				else
				{
					usedslotsr[slotslot, subslotslot] = true;
				}
			}
					
			boxswitch++;
			if(boxswitch==10)
			{
				stop = true;
			}
		}
	}
	/// <summary>
	/// Places the bar inside a 480 by 270 area centred on the native resolution. Example: a native
	/// size of 400 by 270 gives xover 40, so x = 400 + 40 - 64 = 376 and y = 270 + 0 - 224 = 46.
	/// </summary>
	public void DetermineResolution()
	{
		float xwidth = theMain.nativeres.x;
		float xover = (480 - xwidth)*.5f;
		
		float yover = (270-theMain.GetComponent<GameController>().nativeres.y)*.5f;
		
		transform.position = new Vector3(xwidth + xover - 64, theMain.GetComponent<GameController>().nativeres.y + yover - 224,transform.position.z );
		
	}
	/// <summary>
	/// Recomputes position and order, then places each icon A directly at bar position A with
	/// SetLocation. It then copies the order, subslots included, into lasttime* and resets
	/// currentslot to identity, so the next SlideVisible starts from this layout.
	/// </summary>
	public void SetVisible()
	{
		bool isally = false;
		DetermineResolution();
		DetermineValues();
		// the time icons should be put in the time slot spot and then set back into place
		
		for(int A = 0; A < 10; A++)
		{
			boxposition[A] = A;
		}
		
		for(int A = 0; A < 10; A++)
		{
			// Repeat effects show their own icon and take their side from the effect's isally
			// flag; characters show the icon for their name.
			if(timeisrepeat[A])
			{
				theTimerSlot[A].GetComponent<TimeBarIcon>().SetIconPic(theRepeat[timeslot[A]].GetComponent<RepeatEffect>().whichicon);
				if(theRepeat[timeslot[A]].GetComponent<RepeatEffect>().isally)
				{
					theTimerSlot[A].GetComponent<TimeBarIcon>().SetLocation(true,A);
				}
				else
				{
					theTimerSlot[A].GetComponent<TimeBarIcon>().SetLocation(false,A);
				}
			}
			else if(timeisally[A])
			{
				theTimerSlot[A].GetComponent<TimeBarIcon>().SetIconPic(mysprites[timeslot[A]].GetComponent<MyCharacter>().myname);
				theTimerSlot[A].GetComponent<TimeBarIcon>().SetLocation(true,A);
			}
			else
			{
				theTimerSlot[A].GetComponent<TimeBarIcon>().SetIconPic(myenemysprites[timeslot[A]].GetComponent<MyCharacter>().myname);
				theTimerSlot[A].GetComponent<TimeBarIcon>().SetLocation(false,A);
			}
		}
		//above is if it is seen for the first time (teleport)
		
		//below is if sliding
		
		for(int A = 0; A < 10; A++)
		{
			lasttimeisally[A] = timeisally[A];
			lasttimeisrepeat[A] = timeisrepeat[A];
			lasttimeslot[A] = timeslot[A];
			lasttimesubslot[A] = timesubslot[A];
		}
		
		for(int A = 0; A < 10; A++)
		{
			currentslot[A] = A;
		}
	}
	/// <summary>
	/// Copies the ally flag, repeat flag and slot into lasttime* before DetermineValues overwrites
	/// the order; SlideVisible matches on these three alone.
	/// </summary>
	public void LastValues()
	{
		for(int A = 0; A < 10; A++)
		{
			lasttimeisally[A] = timeisally[A];
			lasttimeisrepeat[A] = timeisrepeat[A];
			lasttimeslot[A] = timeslot[A];
		}
	}
	/// <summary>
	/// Each old position keeps its icon if the same entity appears at the same or an earlier new
	/// position, and that icon slides there with SetDestination. Icons with no match are freed and
	/// placed directly, with new pictures, at the positions still unfilled.
	/// </summary>
	public void SlideVisible()
	{
		bool isally = false;
		for(int A = 0; A < 10; A++)
		{
			isfinished[A] = false;
		}
		
		DetermineValues();
		
		int howmuch = -1; // 0 = 1, 1 = 2, etc...
		
		for(int A = 0; A < 10; A++)
		{
			testbool[A] = false;
		}
		
		// Example: old order X, Y, X, Z becoming Y, X, Z, X. Old 0 (X) finds no X at new 0 and is
		// freed. Old 1 (Y) matches new 0, old 2 (X) matches new 1, and old 3 (Z) matches new 2.
		for(int A = 0; A < 10; A++)
		{
			// if it is slide, it should be going to the next spot 
			// add the box
			howmuch = currentslot[A]; 
			deletepastbox[howmuch] = true; 
			bool boxfound = false;
			int B = A;
			while(!boxfound)
			{
				if((lasttimeisally[A]==timeisally[B])&&
					(lasttimeisrepeat[A]==timeisrepeat[B])&&
					(lasttimeslot[A]==timeslot[B])&&
					(!isfinished[B]))
				{
					//this part remains in play
		isfinished[B] = true;
		deletepastbox[howmuch] = false; //don't delete it, it stays in play. it is setting a value
					if(timeisally[B])
					{
						theTimerSlot[howmuch].GetComponent<TimeBarIcon>().SetDestination(true, B);
					}
					else
					{
						theTimerSlot[howmuch].GetComponent<TimeBarIcon>().SetDestination(false, B);
					}
					// B is never above A, so this write never touches a currentslot entry that a
					// later pass of the loop still reads.
					currentslot[B] = howmuch;
					boxfound = true;
				}
				B--;
				if(B<0)
				{
					boxfound = true;
				}
			}
		}
		for(int A = 0; A < 10; A++)
		{
			testbool[A] = deletepastbox[A];
		}
		
		// Each unfilled new position takes the lowest freed icon. Marking the position finished
		// stops it taking a second icon, and clearing deletepastbox stops that icon being used
		// twice.
		for(int A = 0; A < 10; A++)
		{
			for(int B = 0; B < 10; B++)
			{
				//first test is that this box needs to be filled. second, that the slot is empty.
				if((!isfinished[A]) && (deletepastbox[B]))				
				{
					//set its destination to where it was deleted...
					if(timeslot[A]!=-1)
					{
						if(timeisrepeat[A])
						{
							theTimerSlot[B].GetComponent<TimeBarIcon>().SetIconPic(theRepeat[timeslot[A]].GetComponent<RepeatEffect>().whichicon);
							if(theRepeat[actualslot[A]].GetComponent<RepeatEffect>().isally)
							{
								theTimerSlot[B].GetComponent<TimeBarIcon>().SetLocation(true,A);
							}
							else
							{
								theTimerSlot[B].GetComponent<TimeBarIcon>().SetLocation(false,A);
							}
						}
						else if(timeisally[A])
						{
							theTimerSlot[B].GetComponent<TimeBarIcon>().SetIconPic(mysprites[timeslot[A]].GetComponent<MyCharacter>().myname);
							theTimerSlot[B].GetComponent<TimeBarIcon>().SetLocation(true,A);
						}
						else
						{
							theTimerSlot[B].GetComponent<TimeBarIcon>().SetIconPic(myenemysprites[timeslot[A]].GetComponent<MyCharacter>().myname);
							theTimerSlot[B].GetComponent<TimeBarIcon>().SetLocation(false,A);
						}
					}
					deletepastbox[B]=false;
					currentslot[A] = B;
					isfinished[A] = true;
				}	
			}
		}
	}
	/// <summary>
	/// Sums entries 0 through howmany of the row, giving the time until that entity's (howmany+1)th
	/// upcoming turn; for example, a row of 30, 50, 50 with howmany 2 gives 130.
	/// </summary>
	public int HowLong(bool isally, int whichslot, int howmany)
	{
		int value = 0;
		for(int A = 0; A < howmany+1; A++)
		{
			if(isally)
			{
				value = value + allytimer[whichslot,A];
			}
			else
			{
				value = value + enemytimer[whichslot,A];
			}
		}
		return value;
	}
	/// <summary>
	/// Computes the same prefix sum over a repeat effect's row.
	/// </summary>
	public int HowLongRepeat(int whichslot, int howmany)
	{
		int value = 0;
		for(int A = 0; A < howmany+1; A++)
		{
				value = value + repeattimer[whichslot,A];
		}
		return value;
	}
	/// <summary>
	/// Guarded by isvisible; shows both highlights and all ten icons as well.
	/// </summary>
	public void MakeVisible()
	{
		if(!isvisible)
		{
			
			GetComponent<MeshRenderer>().enabled = true;
			GetComponent<tk2dSpriteAnimator>().enabled = true;
			
			transform.Find("AllyHighlight").GetComponent<NewTimeAllyHighlight>().MakeVisible();
			transform.Find("EnemyHighlight").GetComponent<NewTimeEnemyHighlight>().MakeVisible();
			
			isvisible = true;
			for(int A = 0; A < 10; A++)
			{
				theTimerSlot[A].GetComponent<TimeBarIcon>().MakeVisible();
			}
		}
	}
	public void SetUpNames() // called upon battle start, and also upon enemy death and ally death. 
	{
		
		
		for(int A = 0; A < 4; A++)
		{
			allyname[A] = theBattle.GetComponent<Battle>().partytag[A];
			// An empty tag leaves that slot's earlier sprite reference in place.
			if(allyname[A]!=string.Empty)
			{
				mysprites[A] = GameObject.Find (allyname[A]);
			}
		}
		
		for(int A = 0; A < 20; A++)
		{
			enemyname[A] = theBattle.GetComponent<Battle>().enemytag[A];
			if(enemyname[A]!=string.Empty)
			{
				myenemysprites[A] = GameObject.Find (enemyname[A]);
			}
		}
		
		// Alive flags are refreshed only for named allies and the first ten enemy names.
		for(int A = 0; A < 4; A++)
		{
			if(allyname[A]!=string.Empty)
			{
				if(mysprites[A].GetComponent<MyCharacter>().HP==0)
				{
					isallyalive[A] = false;
				}
				else
				{
					isallyalive[A] = true;
				}
			}
		}
		for(int A = 0; A < 10; A++)
		{
			if(enemyname[A]!=string.Empty)
			{
				if(myenemysprites[A].GetComponent<MyCharacter>().HP==0)
				{
					isenemyalive[A] = false;
				}
				else
				{
					isenemyalive[A] = true;
				}
			}
		}
		checkliving = true;
	}
}
