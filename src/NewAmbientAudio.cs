using UnityEngine;

public class NewAmbientAudio : MonoBehaviour {

	//NOTE: Songs with respective case numbers must also be added to the array
	public int CentralRadar;
	public int AgencyDesk;
	public int SecurityScanner;
	public int SupervisorRoom;
	public int Rooftop;
	public int CitySoft;
	public int Factory;
	public int RhomuForest;
	public int ComputerHum;
	public int DumpTruck;
	public int ElectricalFizz;
	public int ComputerLoop;
	public int LoFiComputerInterference;
	public int ThrobbingComputerLoop;
	public int WindyRadioMachine;
	public int ConveyerBelt;
	public int PowerSupplyHum;
	public int SirenClose;
	public int SwampAmbient;
	public int CasinoAmbient;
	public int WaterfallAmbient;

	public int test;

	public int numberforarray;

	public bool isfadeout;
	public bool isfadein;
	public float fadetimer;

	//AUDIO RELATED VARIABLES
	//When I updated the System, these variables are now arrays instead of a struct because
	//structs cannot contain Vector2 objects.  They most have stayed the same integer variable
	//so that the index in the arrays stay constant.

	public string[] whichmap;												//Draws which location for this track to be played
	public int[] storyrequirementfalse;										//The story flag that determines if this track plays
	public int[] storyrequirementtrue;										//The story flag that determines if this track plays
	public int[] centerpositionx;                                           //The center position to check for the which page edge of distance
	public int[] centerpositiony;                                           //The center position to check for the which page edge of distance
	public int[] mindistance;												//The minimum distance required to play this track at max volume
	public int[] maxdistance;												//The maximum distance allowed to play this track
	public int[] whichsong;													//What song this track refers to

	public float[] myvolume;												//The volume that this track is played with; NOTE: Uneditable

	public float mastervolume;                                              //The master volume for fades
	public float maxvolume;                                                 //The volume ceiling from the settings

	public AudioSource[] mysongs;											//This is the array of song titles


	//CHARACTER-RELATED VARIABLES
	private bool[] songisplaying;                                         //A bool for finding out if a song should be playing or not
	public int leader;														//This is the SpriteNumber reference
	
	//These are the calculation temporary holders
	public int leaderx;														//The leader's x global position
	public int leadery;														//The leader's y global position
	public Vector2 leaderpos;												//The leader's x,y position as a Vector2
	public Vector3 lastleader;												//Used only to see if you switched characters
	private GameController theMain;                                         //Calls variables from GameControl
	private GameObject[] theSprite;                                         //Calls variables from the sprites

	public int[] currentpossiblesongs;                                      //Holds all the songs in which it can currently play
	private int current;                                                    //The current stack

	
	// Use this for initialization
	void Start (){

		//Set the sprite variables
		theSprite = new GameObject[20];
		for (int a = 0; a < 20; a++) {
			theSprite [a] = GameObject.Find ("Sprite" + a);
		}

		current = 0;

		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theMain.SetAmbient ();

		numberforarray = 500;

		whichmap = new string[numberforarray];
		storyrequirementfalse = new int[numberforarray];
		storyrequirementtrue = new int[numberforarray];
		mindistance = new int[numberforarray];
		maxdistance = new int[numberforarray];
		myvolume = new float[numberforarray];
		whichsong = new int[numberforarray];
		songisplaying = new bool[numberforarray];
		centerpositionx = new int[numberforarray];
		centerpositiony = new int[numberforarray];

		currentpossiblesongs = new int[20];

		for (int a = 0; a < numberforarray; a++) {
			whichmap[a] = string.Empty;
			storyrequirementfalse[a] = -1;
			storyrequirementtrue[a] = -1;
			mindistance[a] = -1;
			maxdistance[a] = -1;
			myvolume[a] = 0f;
			whichsong[a] = -1;
			songisplaying[a] = false;
			centerpositionx[a] = -1;
			centerpositiony[a] = -1;
		}

		mysongs = GetComponents<AudioSource> ();
		
		Initialize ();

		mastervolume = 1f;

		isfadeout = false;
		isfadein = false;
	}
	
	public void Initialize(){

		//Regular Digsite
		SetLocation ("Jungle1");
		SetSong ("Rhomu Forest");
		SetLocation ("Jungle2");
		SetSong ("Rhomu Forest");
		SetLocation ("Jungle3");
		SetSong ("Rhomu Forest");
		SetLocation ("Jungle4");
		SetSong ("Rhomu Forest");

		//Regular Manufacturing District
		SetLocation ("Start1");
		SetSong ("City Soft");
		SetLocation ("Start2");
		SetSong ("City Soft");
		SetLocation ("Start3");
		SetSong ("Rooftop");
		SetLocation ("Start4", 381, 680, 100, 190);
		SetSong ("Computer Hum");

		//Regular Louise Factory
		SetLocation ("Factory1");
		SetSong ("Factory");
		SetLocation ("Factory2");
		SetSong ("Factory");
		SetLocation ("Factory4");
		SetSong ("Factory");
		SetLocation ("Factory5");
		SetSong ("Factory");

		//Louise Factory w/ Lou
		SetLocation ("Factory1");
		SetSong ("Conveyer Belt");
		SetLocation ("Factory2");
		SetSong ("Conveyer Belt");
		SetLocation ("Factory4");
		SetSong ("Conveyer Belt");

		//Nighttime
		SetLocation ("Agency4");
		AddStoryTrue (106);
		SetSong ("Windy Radio Machine");

		//Grass Level
		SetLocation ("Start6");
		SetSong ("Siren Close");
		SetLocation ("Start7");
		SetSong ("Siren Close");
		SetLocation ("Start8");
		SetSong ("Siren Close");

		//Power Supply Hum
		SetLocation ("Start4", 888, 386, 140, 200);
		SetSong ("Power Supply Hum");

		//Throbbing Computer Loop
		SetLocation ("Start8", 775, 850, 215, 367);
		SetSong ("Throbbing Computer Loop");

		//Dumptruck
		SetLocation ("Start1", 846, 763, 178, 300);
		SetSong ("Dumptruck");

		//Central Radar
		SetLocation ("Agency1", 443, 472, 73, 174);
		SetSong ("Central Radar");
		SetLocation ("Agency1Return", 443, 472, 73, 174);
		SetSong ("Central Radar");

		//Agency Desk
		SetLocation ("Agency1", 793, 630, 109, 146);
		SetSong ("Agency Desk");
		SetLocation ("Agency1Return", 793, 630, 109, 146);
		SetSong ("Agency Desk");

		//Agency Desk
		SetLocation ("Agency1", 676, 163, 90, 160);
		SetSong ("Agency Desk");
		SetLocation ("Agency1Return", 676, 163, 90, 160);
		SetSong ("Agency Desk");

		//Supervisor Room
		SetLocation ("Agency1", 676, 163, 90, 160);
		SetSong ("Supervisor Room");
		SetLocation ("Agency1Return", 676, 163, 90, 160);
		SetSong ("Supervisor Room");

		//Security Scanner
		SetLocation ("Agency1", 286, 112, 50, 100);
		SetSong ("Security Scanner");
		SetLocation ("Agency1Return", 286, 112, 50, 100);
		SetSong ("Security Scanner");

		//Lab1
		SetLocation ("Lab1", 319, 612, 100, 170);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab1", 927, 707, 75, 135);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab1", 94, 729, 60, 115);
		SetSong ("Computer Hum");

		//Lab2
		SetLocation ("Lab2", 177, 99, 90, 160);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab2", 717, 961, 65, 125);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab2", 259, 469, 80, 120);
		SetSong ("Computer Hum");

		//Lab3
		SetLocation ("Lab3", 196, 691, 60, 100);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab3", 793, 334, 60, 100);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab5-2", 196, 691, 60, 100);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab5-2", 793, 334, 60, 100);
		SetSong ("Electrical Fizz");

		//Lab4-5
		SetLocation ("Lab4", 664, 738, 100, 165);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab4", 913, 950, 50, 90);
		SetSong ("Computer Hum");
		SetLocation ("Lab4", 83, 305, 50, 90);
		SetSong ("Computer Hum");
		SetLocation ("Lab5", 879, 573, 50, 90);
		SetSong ("Computer Hum");
		SetLocation ("Lab5", 149, 937, 50, 90);
		SetSong ("Computer Hum");

		//Lab6
		SetLocation ("Lab6", 405, 517, 50, 90);
		SetSong ("Computer Hum");
		SetLocation ("Lab6", 311, 445, 50, 80);
		SetSong ("Electrical Fizz");
		SetLocation ("Lab6", 769, 445, 50, 80);
		SetSong ("Electrical Fizz");

		//Swamp
		SetLocation ("Swamp1");
		SetSong ("Swamp Ambient");
		SetLocation ("Swamp2");
		SetSong ("Swamp Ambient");
		SetLocation ("Swamp3");
		SetSong ("Swamp Ambient");
		SetLocation ("Swamp4");
		SetSong ("Swamp Ambient");
		SetLocation ("SwampInterior");
		SetSong ("Swamp Ambient");
		SetLocation ("RhomuBonusSwampForest1");
		SetSong ("Swamp Ambient");
		SetLocation ("RhomuBonusSwampForest2");
		SetSong ("Swamp Ambient");

		//Casino
		SetLocation ("NewRhomuBadCasino");
		SetSong ("Casino Ambient");
		SetLocation ("Casino1");
		SetSong ("Casino Ambient");
		SetLocation ("Casino2");
		SetSong ("Casino Ambient");
		
		//Ancient Ruins
		SetLocation ("WaterfallOutside1");
		SetSong ("Waterfall Ambient");
		SetLocation ("WaterfallOutside2");
		SetSong ("Waterfall Ambient");
	}

	//SEPARATE INITIALIZATION
	//-----------------------------------
	public void SetSong(int thesong){
		
		//First, update the modification variables
		whichsong[current] = thesong;
		current += 1;

	}

	public void SetSong(string thesong){
		SetSong(FindSong (thesong));
	}

	public int FindSong(string thesong){

		int value = 0;

		switch(thesong) {
			case "Central Radar":
				value = CentralRadar;
				break;
			case "Agency Desk":
				value = AgencyDesk;
				break;
			case "Security Scanner":
				value = SecurityScanner;
				break;
			case "Supervisor Room":
				value = SupervisorRoom;
				break;
			case "Rooftop":
				value = Rooftop;
				break;
			case "City Soft":
				value = CitySoft;
				break;
			case "Factory":
				value = Factory;
				break;
			case "Rhomu Forest":
				value = RhomuForest;
				break;
			case "Computer Hum":
				value = ComputerHum;
				break;
			case "Dumptruck":
				value = DumpTruck;
				break;
			case "Electrical Fizz":
				value = ElectricalFizz;
				break;
			case "Computer Loop":
				value = ComputerLoop;
				break;
			case "LoFi Computer Interference":
				value = LoFiComputerInterference;
				break;
			case "Throbbing Computer Loop":
				value = ThrobbingComputerLoop;
				break;
			case "Windy Radio Machine":
				value = WindyRadioMachine;
				break;
			case "Conveyer Belt":
				value = ConveyerBelt;
				break;
			case "Power Supply Hum":
				value = PowerSupplyHum;
				break;
			case "Siren Close":
				value = SirenClose;
				break;
			case "Swamp Ambient":
				value = SwampAmbient;
				break;
			case "Casino Ambient":
				value = CasinoAmbient;
				break;
			case "Waterfall Ambient":
				value = WaterfallAmbient;
				break;
		}

		if (value == 0) {
			value = -1;
		}

		if (value == 100) {
			value = 0;
		}

		return value;
	}
	
	public void AddStoryTrue(int whichstory){
		storyrequirementtrue[current] = whichstory;
	}
	
	public void AddStoryFalse(int whichstory){
		storyrequirementfalse[current] = whichstory;
	}
	
	public void SetLocation(string themap, int thecenterpositionx, int thecenterpositiony, int themindistance, int themaxdistance){
		
		//First, update the modification variables
		whichmap[current] = themap;
		centerpositionx[current] = thecenterpositionx;
		centerpositiony[current] = thecenterpositiony;
		mindistance[current] = themindistance;
		maxdistance[current] = themaxdistance;
		
	}
	
	public void SetLocation(string themap){
		
		//First, update the modification variables
		whichmap[current] = themap;
		mindistance[current] = -1;
		maxdistance[current] = -1;
	}

	//--------------------------------
	//END SEPARATE INITIALIZATION

	public void Pause(){

		for(int a = 0; a < mysongs.Length; a++) {
			if(mysongs[a].volume != 0) {
				mysongs[a].Pause();
			}
		}
	}

	public void Resume(){

		for(int a = 0; a < mysongs.Length; a++) {
			if(mysongs[a].volume != 0) {
				mysongs[a].Play();
			}
		}

		FadeIn();
	}

	public void FadeOut(){
		fadetimer = 0;
		isfadeout = true;
	}

	public void FadeIn(){
		fadetimer = 0;
		isfadein = true;
	}

	// Update is called once per frame
	void Update () {

		string thescene = theMain.scenename;
		leader = -1;

		//------------------------------------------
		//Set the party leader
		for(int a = 0; a < 20; a++) {
			if(theSprite[a].GetComponent<CharSprite>().teamposition == 0) {
				leader = a;
			}
		}
		//------------------------------------------
		
		//Calculate
		for(int a = 0;a < 100; a++) {
			myvolume[a] = 0;
		}

		//If the leader was found
		if(leader != -1) {
			//Set the leader's current position information
			leaderx = (int)theSprite[leader].transform.position.x;
			leadery = (int)theSprite[leader].transform.position.y;
			leaderpos = new Vector2((float)leaderx, (float)leadery);
		}

		float calculatedistance = 0;
		int maxminfinal = 0;
		float distancefraction = 0;
		
		for(int a = 0; a < 100;a ++) {
			if(whichsong[a] != -1 && thescene == whichmap[a]) {
				bool result = true;
				
				if(storyrequirementtrue[a] == -1 && storyrequirementfalse[a] == -1) {
				}
				else {
					if(storyrequirementtrue[a] != -1 && !theMain.story[storyrequirementtrue[a]]) {
						result = false;
					}
					if(storyrequirementfalse[a] != -1 && theMain.story[storyrequirementfalse[a]]) {
						result = false;
					}
				}
				
				//Next, determine whether this gatekeep was met
				if(result) {
					
					//If this is a dummy ambient
					if(mindistance[a] == -1 && maxdistance[a] == -1) {
						myvolume[whichsong[a]] = 0.75f;
					}
					else if(leader != -1) {
						
						//First, see if you're at the ideal point
						calculatedistance = Vector2.Distance(leaderpos, new Vector2(centerpositionx[a],centerpositiony[a]));
						if(calculatedistance <= mindistance[a]) {
							myvolume[whichsong[a]] = 0.75f;
						}
						else if(calculatedistance <= maxdistance[a]) {
							
							//Otherwise, update the distance and figure it out
							if(calculatedistance <= maxdistance[a]) {
								maxminfinal = maxdistance[a] - mindistance[a];
								distancefraction = (calculatedistance - mindistance[a]) / maxminfinal;
								
								//Set this volume at a percentage
								if(1.0f - distancefraction > myvolume[whichsong[a]]) {
									myvolume[whichsong[a]] = 0.75f - distancefraction;
								}
							}
						}
					}
				}
			}
		}

		//Fading System
		if(isfadeout) {

			//Update the fade timer
			fadetimer += Time.deltaTime;

			//If the fade timer passes the threshold
			if(fadetimer >= 0.025) {

				//Reduce the volume
				fadetimer -= 0.025f;
				mastervolume -= 0.5f;
			}

			//On condition of target being achieved
			if(mastervolume <= 0) {
				mastervolume = 0;
				isfadeout = false;
			}
		}

		if(isfadein) {
			
			//Update the fade timer
			fadetimer += Time.deltaTime;
			
			//If the fade timer passes the threshold
			isfadeout = false;
			if(fadetimer >= 0.05f) {
				
				//Raise the volume
				fadetimer -= 0.025f;
				mastervolume += 0.05f;
			}
			
			//On condition of target being achieved
			if(mastervolume >= 1) {
				mastervolume = 1;
				isfadein = false;
			}
		}

		for(int a = 0; a < mysongs.Length; a++) {
			mysongs[a].volume = myvolume[a] * mastervolume;

			//Determine direct volume
			switch(theMain.storyint[21]){
			case 0:
				maxvolume = 0.7f;
				break;
			case 1:
				maxvolume = 0.5f;
				break;
			case 2:
				maxvolume = 0.3f;
				break;
			case 3:
				maxvolume = 0f;
				break;
			}

			//Safeguard from pumping up volume
			if(mysongs[a].volume > maxvolume) {
				mysongs[a].volume = maxvolume;
			}
			
			//Otherwise take over the other case
			if(songisplaying[a]) {
				if (mysongs[a].volume == 0) {
					mysongs[a].Stop();
					songisplaying[a] = false;
				}
			}
			else {
				if(mysongs[a].volume != 0) {
					mysongs[a].Play();
					songisplaying[a] = true;
				}
			}
		}

	}
}
