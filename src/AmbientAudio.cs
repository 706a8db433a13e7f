/*
 * Builds a table of ambient sound entries, each tied to a scene name, optional story-flag
 * conditions and an optional circle of effect around a map point. Each frame it works out which
 * entries apply to where the party leader stands. Start sizes the parallel arrays and fills them
 * with -1 or empty markers. Initialize then records entries through the cursor current:
 * SetLocation and AddStoryTrue/AddStoryFalse write into the current slot, and SetSong stores the
 * song number and advances to the next slot. Update finds the leader sprite and rates each
 * matching entry by distance, and it steps mastervolume toward 0 or 1 after FadeOut or FadeIn.
 */
using UnityEngine;

public class AmbientAudio : MonoBehaviour {
	public int test;
		public int numberforarray;
		public  bool isfadeout;
		public bool isfadein;
		public float fadetimer;
	public string[] whichmap;
	public int[] storyrequirementfalse;
	public int[] storyrequirementtrue;
	public int[] centerpositionx;
	public int[] centerpositiony;
	
	
	public int[] mindistance;
	public int[] maxdistance;
	public int[] whichsong;
	public float[] myvolume;
	public float mastervolume;
	
	bool[] songisplaying;
	
	public int leader;
	public int leaderx;
	public int leadery;
	public Vector2 leaderpos;
	public Vector3 lastleader;
	
	GameController theMain;
	/// <summary>
	/// Holds the objects named Sprite0 to Sprite19, looked up once in Start.
	/// </summary>
	GameObject[] theSprite;
	
	/// <summary>
	/// Reset to -1 by SetSub, 20 entries.
	/// </summary>
	public int[] currentpossiblesongs;
	/// <summary>
	/// Index of the slot being filled; SetLocation and AddStory* write here, and only SetSong moves
	/// it on.
	/// </summary>
	private int current;
	
	void Start () {
		theSprite = new GameObject[20];
		for(int i = 0; i < 20; i++)
		{
			// Update reads the CharSprite of all 20 entries every frame, so each SpriteN object
			// must exist by the time Start runs.
			theSprite[i] = GameObject.Find("Sprite"+i);
		}
		current = 0;
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		// Initialize must fit in this many slots; a SetSong past the last slot would index out of
		// range.
		numberforarray = 500;
		
		whichmap = new string[numberforarray];
		storyrequirementfalse = new int[numberforarray];
		storyrequirementtrue = new int[numberforarray];
		mindistance = new int[numberforarray];
		maxdistance= new int[numberforarray];
		myvolume = new float[numberforarray];
		whichsong = new int[numberforarray];
		songisplaying = new bool[numberforarray];
		centerpositionx = new int[numberforarray];
		centerpositiony = new int[numberforarray];
		currentpossiblesongs = new int[20];
		
		for(int i = 0; i < numberforarray; i++)
		{
			whichmap[i] = string.Empty;
			// -1 means no story condition; mindistance and maxdistance both -1 mark an entry with
			// no range.
			storyrequirementfalse[i] = -1;
			storyrequirementtrue[i] = -1;
			mindistance[i] = -1;
			maxdistance[i] = -1;
			myvolume[i] = 0f;
			whichsong[i] = -1;
			songisplaying[i] = false;
			centerpositionx[i] = -1;
			centerpositiony[i] = -1;
		}
		
		// Runs only after the arrays exist and are cleared, because it writes into them by slot.
		Initialize();
		mastervolume = 1.0f;
		isfadeout = false;
		isfadein = false;
	}
	
	public void Initialize(){
	
		// Each SetLocation/SetSong pair fills one slot. The map-only form leaves the range at -1,
		// so Update passes over these entries when it rates by distance.
		SetLocation("Jungle1");
		SetSong("Rhomu Forest");
		
		SetLocation("Jungle2");
		SetSong("Rhomu Forest");
		
		SetLocation("Jungle3");
		SetSong("Rhomu Forest");
		
		SetLocation("Jungle4");
		SetSong("Rhomu Forest");
		
		SetLocation("Start1");
		SetSong("City Soft");
		
		SetLocation("Start2");
		SetSong("City Soft");
		
		SetLocation("Start3");
		SetSong("Rooftop");
		
		
		// Centre (381,680): full strength within 100 units, fading out toward 190.
		SetLocation("Start4",381,680,100,190);
		SetSong("Computer Hum");
		
		
		SetLocation("Factory1");
		SetSong("Factory");
		
		SetLocation("Factory2");
		SetSong("Factory");
		
		SetLocation("Factory4");
		SetSong("Factory");
		
		SetLocation("Factory5");
		SetSong("Factory");
		
		// Reusing a scene name adds another slot, so one scene can carry several sounds, each
		// checked on its own.
		SetLocation("Factory1");
		SetSong("Conveyer Belt");
		
		SetLocation("Factory2");
		SetSong("Conveyer Belt");
		
		SetLocation("Factory4");
		SetSong("Conveyer Belt");
		
		
		// AddStoryTrue must come before SetSong: it writes to the current slot, which SetSong
		// closes and advances.
		SetLocation("Agency4");
		AddStoryTrue(106);
		SetSong("Windy Radio Machine");
		
		SetLocation("Start6");
		SetSong("Siren Close");
		
		SetLocation("Start7");
		SetSong("Siren Close");
		
		SetLocation("Start8");
		SetSong("Siren Close");
		

		
		
		SetLocation("Start4",888,386,140,200);
		SetSong("Power Supply Hum");
		
		
		SetLocation("Start8",775,850,215,367);
		SetSong("Throbbing Computer Loop");
		
		SetLocation("Start1",846,763,178,300);
		SetSong("Dumptruck");
		
		SetLocation("Agency1",443,472,73,174);
		SetSong("Central Radar");
		// Agency1 and Agency1Return get identical entries, so both scene names yield the same
		// sounds at the same points.
		SetLocation("Agency1Return",443,472,73,174);
		SetSong("Central Radar");
		
		SetLocation("Agency1",793,630,109,146);
		SetSong("Agency Desk");
		SetLocation("Agency1Return",793,630,109,146);
		SetSong("Agency Desk");
		
		
		SetLocation("Agency1",676,163,90,160);
		SetSong("Agency Desk");
		SetLocation("Agency1Return",676,163,90,160);
		SetSong("Agency Desk");
		
		SetLocation("Agency1",676,163,90,160);
		SetSong("Supervisor Room");
		SetLocation("Agency1Return",676,163,90,160);
		SetSong("Supervisor Room");
		
		SetLocation("Agency1",286,112,50,100);
		SetSong("Security Scanner");
		SetLocation("Agency1Return",286,112,50,100);
		SetSong("Security Scanner");
		
		SetLocation("Lab1",319,612,100,170);
		SetSong("Electrical Fizz");

		
		SetLocation("Lab1",927,707,75,135);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab1",94,729,60,115);
		SetSong("Computer Hum");
		
		SetLocation("Lab2",177,99,90,160);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab2",717,961,65,125);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab2",259,469,80,120);
		SetSong("Computer Hum");
		
		SetLocation("Lab3",196,691,60,100);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab3",793,334,60,100);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab5-2",196,691,60,100);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab5-2",793,334,60,100);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab4",664,738,100,165);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab4",913,950,50,90);
		SetSong("Computer Hum");
		
		SetLocation("Lab4",83,305,50,90);
		SetSong("Computer Hum");
		
		SetLocation("Lab5",879,573,50,90);
		SetSong("Computer Hum");
		
		SetLocation("Lab5",149,937,50,90);
		SetSong("Computer Hum");
		
		SetLocation("Lab6",405,517,50,90);
		SetSong("Computer Hum");
		
		SetLocation("Lab6",311,445,50,80);
		SetSong("Electrical Fizz");
		
		SetLocation("Lab6",769,445,50,80);
		SetSong("Electrical Fizz");

	}
	
	/// <summary>
	/// Closes the current slot by storing the song number, then advances, so every setter for that
	/// entry must be called before this.
	/// </summary>
	public void SetSong(int thesong){

		whichsong[current] = thesong;
		
		current++;
		
	}
	
	/// <summary>
	/// Clears the 20 currentpossiblesongs entries to -1.
	/// </summary>
	public void SetSub(){
		for(int i = 0; i < 20; i++)
		{
			currentpossiblesongs[i] = -1;
		}
		
		for(int i = 0; i < 20; i++)
		{
		}
	}
	
	public void SetSong(string thesong){
		SetSong(FindSong(thesong));
	}

	/// <summary>
	/// Maps a sound name to its number, for example "Siren Close" gives 17; an unlisted name falls
	/// through to 0, the same as "Central Radar".
	/// </summary>
	public int FindSong(string thesong)
	{
		int whichsong = 0;
		switch(thesong)
		{
		case "Central Radar":
			whichsong = 0;
			break;
		case "Agency Desk":
			whichsong = 1;
			break;
		case "Security Scanner":
			whichsong = 2;
			break;
		case "Supervisor Room":
			whichsong = 3;
			break;
		case "Rooftop":
			whichsong = 4;
			break;
		case "City Soft":
			whichsong = 5;
			break;
		case "Factory":
			whichsong = 6;
			break;
		case "Rhomu Forest":
			whichsong = 7;
			break;
		case "Computer Hum":
			whichsong = 8;
			break;
		case "Dumptruck":
			whichsong = 9;
			break;
		case "Electrical Fizz":
			whichsong = 10;
			break;
		case "Computer Loop":
			whichsong = 11;
			break;
		case "LoFi Computer Interference":
			whichsong = 12;
			break;
		case "Throbbing Computer Loop":
			whichsong = 13;
			break;
		case "Windy Radio Machine":
			whichsong = 14;
			break;
		case "Conveyer Belt":
			whichsong = 15;
			break;
		case "Power Supply Hum":
			whichsong = 16;
			break;
		case "Siren Close":
			whichsong = 17;
			break;
			
		}
		return whichsong;
	}
	
	/// <summary>
	/// Makes the current slot apply only while this story flag is set.
	/// </summary>
	public void AddStoryTrue(int whichstory){
		storyrequirementtrue[current] = whichstory;
	}
	
	/// <summary>
	/// Makes the current slot apply only while this story flag is not set.
	/// </summary>
	public void AddStoryFalse(int whichstory){
		storyrequirementfalse[current] = whichstory;
	}
	
	/// <summary>
	/// Fills the current slot without advancing; a second call before SetSong overwrites it.
	/// </summary>
	public void SetLocation(string themap, int thecenterpositionx, int thecenterpositiony, int themindistance, int themaxdistance){
		whichmap[current] = themap;
		centerpositionx[current] = thecenterpositionx;
		centerpositiony[current] = thecenterpositiony;
		mindistance[current] = themindistance;
		maxdistance[current] = themaxdistance;
	}
	
	/// <summary>
	/// Resets the range to -1 but leaves the centre as it was, which on an unused slot is still -1
	/// from Start.
	/// </summary>
	public void SetLocation(string themap){
		whichmap[current] = themap;
		mindistance[current] = -1;
		maxdistance[current] = -1;
	}
	
	public void Pause(){
	}
	
	public void Resume(){
		this.FadeIn();
	}
	
	/// <summary>
	/// Restarting the timer makes the first step wait a full interval.
	/// </summary>
	public void FadeOut(){
		fadetimer = 0.0f;
		isfadeout = true;
	}
	public void FadeIn(){
		fadetimer = 0.0f;
		isfadein = true;
	}

	void Update () {
		string mymap = theMain.scenename;
		leader = -1;
		// If several sprites have teamposition 0, the highest index wins; leader stays -1 if none
		// does.
		for(int i = 0; i < 20; i++){
			if(theSprite[i].GetComponent<CharSprite>().teamposition == 0){
				leader = i;				
			}	
		}
		
		// myvolume is indexed by song number below, so it is cleared each frame before being
		// rebuilt.
		for(int i = 0; i < 100; i++){
			myvolume[i] = 0.0f;
		}
		
		if(leader != -1){
			// Casting truncates the position toward zero before the distance is measured.
			leaderx = (int)theSprite[leader].transform.position.x;
			leadery = (int)theSprite[leader].transform.position.y;
			leaderpos = new Vector2(leaderx, leadery);
		}
		
		
		float mydistance = 0f;
		int differential = 0;
		float percentage = 0f;
		
	if(mydistance == mydistance){
			// Only the first 100 slots are checked against the scene name.
			for(int i = 0; i < 100; i++){
				if(mymap == whichmap[i]){
					
					bool storyrequirements = true;
					//Story requirements
					if(storyrequirementtrue[i] == -1 & storyrequirementfalse[i] == -1){
					}
					else{
						
						// An entry passes only if its required flag is set and its forbidden flag
						// is clear; a -1 skips that check.
						if(storyrequirementtrue[i] != -1 && !theMain.story[storyrequirementtrue[i]]) { storyrequirements = false; }						
						if(storyrequirementfalse[i] != -1 && theMain.story[storyrequirementfalse[i]]){ storyrequirements = false; }
						
						
					}				
					if(storyrequirements){
						if(mindistance[i] == -1 && maxdistance[i] == -1) continue;
						//Range set for volume
						if(leader == -1) continue;
						mydistance = Vector2.Distance(leaderpos, new Vector2(centerpositionx[i], centerpositiony[i]));
						// Inside mindistance the song is at full volume.
						if(mydistance <= mindistance[i]) { myvolume[whichsong[i]] = 1f; continue; }
						else if(mydistance > maxdistance[i]) continue;
						else if(mydistance <= maxdistance[i]){
							
							// Example: min 100, max 190, distance 145 gives differential 90 and
							// percentage (145-100)/90 = 0.5, so 1-percentage is 0.5. The division
							// is in floating point because mydistance is a float.
							differential = maxdistance[i] - mindistance[i];
							percentage = (mydistance - mindistance[i]) / differential;
							
							if(1-percentage > myvolume[whichsong[i]]) {
							}
						}

					}
				

				
				}
			}
		
			// Each accumulated 0.025 s takes 0.5 off, so from 1.0 the volume reaches 0 in two
			// steps, is clamped, and the fade ends.
			if(isfadeout)
			{
				fadetimer += Time.deltaTime;
				if(fadetimer >= .025){
					fadetimer -= .025f;
					mastervolume-=.50f;
				}
				if(mastervolume <= 0){
					mastervolume = 0f;
					isfadeout = false;
				}
			}
			
			if(isfadein)
			{
				fadetimer += Time.deltaTime;
				// Clearing isfadeout makes a fade-in win if both were requested.
				isfadeout = false;
				// The first step waits 0.05 s, but subtracting only 0.025 leaves the timer at
				// 0.025, so later steps come about every 0.025 s. Going from 0 to 1 at 0.05 a step
				// takes 20 steps.
				if(fadetimer >= .05f){
					fadetimer -= .025f;
					mastervolume+=.05f;
				}
				if(mastervolume >= 1){
					mastervolume = 1f;
					isfadein = false;
				}
			}
			
			for(int i = 0; i < numberforarray; i++){
				if(myvolume[i] != 0.0f){
				}
			}
		
	
	}
	}
}
