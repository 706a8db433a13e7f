/*
 * Reads a marker texture where pure red pixels are candidate battle positions and pure black
 * pixels are obstructions, and uses it to place combatants when a battle starts. SetUpBattleSpots
 * must run first to collect the red pixels. DetermineVisibleBattleSpots then keeps those inside a
 * window around the given camera corner and calls BattlePartyStartPosition. That method fills the
 * Battle component's enemytag list from nearby NPCs, gives each enemy and then each party member
 * the nearest unclaimed spot, and starts the pre-battle setup. Spot claims live in isbeingused and
 * spot choices in winslot, both public.
 */
using UnityEngine;

public class Obstruction : MonoBehaviour {

	public Texture2D obstructionmap;

	Color ObstructionColor;

	Color SpotColor;

	/// <summary>
	/// Holds up to 500 red-pixel positions in x-then-y scan order; unused entries are (-1, -1) and
	/// finalbattlespot gives the count.
	/// </summary>
	public Vector2[] battlespot = new Vector2[500];

	public Vector2[] onscreenspot = new Vector2[50];

	public int finalbattlespot;

	public int finalonscreenspot;

	int cameraminx;

	int cameraminy;

	int cameramaxx;

	int cameramaxy;

	public float[,] traveldistance = new float[4,50];

	/// <summary>
	/// Indexed like onscreenspot; this class only ever sets entries to true, so a spot claimed in
	/// one call stays claimed in later calls.
	/// </summary>
	public bool[] isbeingused = new bool[50];

	public int enemypartysize;

	/// <summary>
	/// Allocated in Start, so BattlePartyStartPosition must not run before it; -1 means no spot.
	/// </summary>
	public int[] winslot;

	public int test;

	MapInfo theMapData;

	int mapwidth;

	int mapheight;
	// Use this for initialization
	void Start () {
	

		theMapData = GameObject.Find ("MapData").GetComponent<MapInfo> ();

		test = 0;

		GameObject.Find ("GameControl").GetComponent<GameController> ().cancheckobstruction = true;

		winslot = new int[20];

	}

	public void SetUpBattleSpots(int width, int height)
	{
		int newbattlespot = 0;

		for (int index = 0; index < 500; index++) {
				
			battlespot [index].x = -1;
			battlespot [index].y = -1;
		}

		for (int index = 0; index < 50; index++) {
			
			onscreenspot [index].x = -1;
			onscreenspot [index].y = -1;
		}

		for (int xindex = 0; xindex < width; xindex++) {
			for(int yindex = 0; yindex < height; yindex++){
				
				SpotColor = obstructionmap.GetPixel(xindex, yindex);
				// Exact float equality: only r = 1, g = 0, b = 0 counts, and battlespot has room
				// for 500 such pixels.
				if (SpotColor.r == 1f && SpotColor.g == 0f && SpotColor.b == 0f) {
					battlespot [newbattlespot].x = xindex;
					battlespot [newbattlespot].y = yindex;
					newbattlespot++;
				}

			}
		}

		finalbattlespot = newbattlespot;
	}

	public bool CheckForObstruction(int checkx,int checky)
	{
		bool obstructed = false;

		ObstructionColor = obstructionmap.GetPixel (checkx, checky);

		// Only exact black blocks, with alpha ignored; every other colour, red battle spots
		// included, is passable.
		if (ObstructionColor.r == 0f && ObstructionColor.b == 0f && ObstructionColor.g == 0f) {
			obstructed = true;
		} 
		else {
			obstructed = false;
		}

		return obstructed;
	}

	/// <summary>
	/// Uses the camera window stored by the last DetermineVisibleBattleSpots call, and needs
	/// objects named NPC0 up to NPC(NPCTotal-1) to exist.
	/// </summary>
	public void NewDetermineVisibleBattleSpots()
	{

		int maxnpc = GameObject.Find("MapData").GetComponent<MapInfo> ().NPCTotal;
		int enemyplacement = 1;
		for (int index = 0; index < maxnpc; index++) {
			// First pass: starting at slot 1, with slot 0 left untouched and its NPC skipped, add
			// NPCs flagged joinbattle that stand inside the camera window.
			if("NPC" + index.ToString() != GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[0])
			{
				if(GameObject.Find("NPC" + index.ToString()).GetComponent<CharSprite>().joinbattle)
				{
					int checkx = (int)GameObject.Find("NPC" + index.ToString()).GetComponent<CharSprite>().transform.position.x;
					int checky = (int)GameObject.Find("NPC" + index.ToString()).GetComponent<CharSprite>().transform.position.y;
					if(checkx >= cameraminx && checkx <= cameramaxx && checky >= cameraminy && checky <= cameramaxy)
					{
						GameObject.Find("MyBattle").GetComponent<Battle>().enemytag [enemyplacement] = "NPC" + index.ToString ();
						enemyplacement += 1;
					}
				}
			}
		}

		// Second pass: add any NPC not already among the first 20 tags whose battle number matches
		// the current battle, even if it is off screen.
		for (int index = 0; index < maxnpc; index++) {
			bool foundmatch = false;
			for(int index2 = 0; index2 < 20; index2++)
			{
				if(!foundmatch)
				{
					if(GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[index2] == "NPC" + index.ToString())
					{
						foundmatch = true;
					}
				}
			}

			if(!foundmatch)
			{
				if(GameObject.Find("NPC" + index.ToString()).GetComponent<CharSprite>().battle == GameObject.Find("MyBattle").GetComponent<Battle>().whichbattle)
				{
					GameObject.Find("MyBattle").GetComponent<Battle>().enemytag [enemyplacement] = "NPC" + index.ToString ();
					enemyplacement += 1;
				}
			}
		}

		GameObject.Find("GameControl").GetComponent<GameController>().PreBattleSetup();
		string mymusic = string.Empty;
		string intromusic = string.Empty;

		GameObject.Find ("MyNewMusic").GetComponent<NewMusicManager> ().FadeOutMusic ();

	}

	public void DetermineVisibleBattleSpots(int x, int y)
	{
		// The window is a 230 by 180 box offset from the given corner; e.g. x = 100, y = 50 keeps
		// spots with 225 ≤ x ≤ 455 and 80 ≤ y ≤ 260.
		cameraminx = x + 125;
		cameraminy = y + 30;
		cameramaxx = x + 355;
		cameramaxy = y + 210;

		int spotcount = 0;

		finalonscreenspot = 0;

		for (int index = 0; index < 50; index++) {
			
			onscreenspot [index].x = -1;
			onscreenspot [index].y = -1;
		}

		for (int start = 0; start < finalbattlespot; start++) {

			if(battlespot[start].x >= cameraminx && battlespot[start].x <= cameramaxx && battlespot[start].y >= cameraminy && battlespot[start].y <= cameramaxy)
			{
				onscreenspot[spotcount].x = battlespot[start].x;
				onscreenspot[spotcount].y = battlespot[start].y;
				spotcount += 1;
				finalonscreenspot += 1;
			}
		}
				
		BattlePartyStartPosition ();
	}

	public void BattlePartyStartPosition()
	{
		int partyplacement = 0;

		Vector2[] partypos = new Vector2[4];

		int[] travelpos = new int[4];

		int[] beingused = new int[4];
	


		int totalused = 0; 

		int finaltravel;

		// 1,000,000 is the no-spot sentinel: the later strict less-than search can never pick a
		// spot still holding it.
		for (int index = 0; index < 4; index++) {

			partypos[index].x = -1;

			partypos[index].y = -1;

			travelpos[index] = -1;

			beingused[index] = -1;

			for (int index2 = 0; index2 < 50; index2++) {
				traveldistance [index, index2] = 1000000f;		
			}
		}


		// Takes the first four of Sprite0..Sprite9 whose teamposition is not -1 as the party; any
		// unfilled member keeps position (-1, -1).
		for (int start = 0; start < 10; start++) {

			if(partyplacement < 4)
			{
				if(GameObject.Find("Sprite"+start.ToString()).GetComponent<CharSprite>().teamposition != -1)
				{
					travelpos[partyplacement] = start;
					partypos [partyplacement].x = GameObject.Find ("Sprite" + start.ToString ()).transform.position.x;
					partypos [partyplacement].y = GameObject.Find ("Sprite" + start.ToString ()).transform.position.y;
					partyplacement += 1;
					totalused += 1;
				}
			}	
		}

		float smallestdistance = 1000000f;

		for (int start = 0; start < 4; start++) {

			smallestdistance = 1000000f;

			for (int start2 = 0; start2 < 50; start2++) {
				if(onscreenspot[start2].x != -1 && onscreenspot[start2].y != -1)
				{
					traveldistance [start, start2] = Vector2.Distance(partypos[start], onscreenspot[start2]);
				}
			}
		}

		int[] enemytravelpos = new int[20];
		Vector2[] enemypos = new Vector2[20];
		float[,] enemytraveldistance = new float[20, 50];

		bool printdebug = false;

		//get new battle party
		int maxnpc = GameObject.Find("MapData").GetComponent<MapInfo> ().NPCTotal;
		int enemyplacement2 = 1;

		// Rebuilds enemytag with the same two passes as NewDetermineVisibleBattleSpots.
		for (int index = 0; index < maxnpc; index++) {
			if("NPC" + index.ToString() != GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[0])
			{
				if(GameObject.Find("NPC" + index.ToString()).GetComponent<CharSprite>().joinbattle)
				{
					int checkx = (int)GameObject.Find("NPC" + index.ToString()).GetComponent<CharSprite>().transform.position.x;
					int checky = (int)GameObject.Find("NPC" + index.ToString()).GetComponent<CharSprite>().transform.position.y;
					if(checkx >= cameraminx && checkx <= cameramaxx && checky >= cameraminy && checky <= cameramaxy)
					{
						GameObject.Find("MyBattle").GetComponent<Battle>().enemytag [enemyplacement2] = "NPC" + index.ToString ();
						enemyplacement2 += 1;
					}
				}
			}
		}

		for (int index = 0; index < maxnpc; index++) {
			bool foundmatch = false;
			for(int index2 = 0; index2 < 20; index2++)
			{
				if(!foundmatch)
				{
					if(GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[index2] == "NPC" + index.ToString())
					{
						foundmatch = true;
					}
				}
			}

			if(!foundmatch)
			{
				if(GameObject.Find("NPC" + index.ToString()).GetComponent<CharSprite>().battle == GameObject.Find("MyBattle").GetComponent<Battle>().whichbattle)
				{
					GameObject.Find("MyBattle").GetComponent<Battle>().enemytag [enemyplacement2] = "NPC" + index.ToString ();
					enemyplacement2 += 1;
				}

			}
		}

		// Counts slot 0 too: slot 0 plus two added NPCs gives 3.
		enemypartysize = enemyplacement2;

		for (int index = 0; index < 20; index++) {

			enemypos[index].x = -1;

			enemypos[index].y = -1;

			enemytravelpos[index] = -1;

			winslot[index] = -1;

			for (int index2 = 0; index2 < 50; index2++) {
				enemytraveldistance [index, index2] = 1000000f;		
			}
		}

		// Blanking spots that are already claimed leaves their distance at the sentinel, so no
		// enemy is measured to them.
		for(int index = 0; index < 50; index++) {
			if(isbeingused[index])
			{
				onscreenspot [index].x = -1;
				onscreenspot [index].y = -1;
			}
		}

		for (int start = 0; start < enemypartysize; start++) {

			enemypos[start].x = GameObject.Find(GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[start]).transform.position.x;
			
			enemypos[start].y = GameObject.Find(GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[start]).transform.position.y;
		}

		smallestdistance = 1000000f;

		for (int start = 0; start < enemypartysize; start++) {

			smallestdistance = 1000000f;
			
			for (int start2 = 0; start2 < 50; start2++) {
				if(onscreenspot[start2].x != -1 && onscreenspot[start2].y != -1)
				{
					enemytraveldistance [start, start2] = Vector2.Distance(enemypos[start], onscreenspot[start2]);
				}
			}
		}

		// Greedy in tag order: each enemy takes the closest unclaimed spot and claims it at once,
		// so earlier enemies get first choice.
		for (int start = 0; start < enemypartysize; start++) {
			
			smallestdistance = 1000000f;
			
			for (int start2 = 0; start2 < 50; start2++) {
				
				if(!isbeingused[start2] && enemytraveldistance[start,start2] < smallestdistance)
				{
					enemytravelpos[start] = start2;
					smallestdistance = enemytraveldistance[start,start2];
				}
				
			}
			if(enemytravelpos[start] != -1)
			{
				winslot[start]= enemytravelpos[start];
				isbeingused[enemytravelpos[start]] = true;
			}
			else{
				// No free spot left: setting the size to start + 1 ends the loop after this enemy,
				// which stays counted with winslot -1 and is skipped below.
				enemypartysize = start+1;
			}
			
		}

		
		for (int start = 0; start < enemypartysize; start++) {
			if(winslot[start] != -1)
			{
				// An enemy with a negative x is moved onto enemy 0's position, stepped up by its
				// index in y, at z 80.
				if(enemypos[start].x < 0f)
				{
					GameObject.Find(GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[start]).transform.position = new Vector3(enemypos[0].x, enemypos[0].y + start, 80f);
				}

				GameObject.Find(GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[start]).GetComponent<MyCharacter>().StartBattleReset();
			}
		}

		// Entries 0 to 3 are cleared and reused for the party, so afterwards winslot[0..3] hold
		// party spots while entries 4 and up keep enemy spots.
		for (int start = 0; start < 4; start++) {
						winslot[start] = -1;
						
		}


		finaltravel = 1000000;


		for (int start = 0; start < 4; start++) {

			// With travelpos starting at 0, a member that finds no spot under the sentinel is
			// given spot 0.
			travelpos[start] = 0;
			
			winslot[start] = -1;
			
		}

		for(int index = 0; index < 50; index++) {
			if(isbeingused[index])
			{
				onscreenspot [index].x = -1;
				onscreenspot [index].y = -1;
			}
		}

		// Recomputing after blanking keeps enemy-claimed spots out; the isbeingused check below
		// excludes them as well.
		for (int start = 0; start < 4; start++) {
			
			smallestdistance = 1000000f;
			
			for (int start2 = 0; start2 < 50; start2++) {
				if(onscreenspot[start2].x != -1 && onscreenspot[start2].y != -1)
				{
					traveldistance [start, start2] = Vector2.Distance(partypos[start], onscreenspot[start2]);
				}
			}
		}
		

		
		
		// Members are served from 3 down to 0, and all four slots are filled even when fewer party
		// sprites were found.
		for (int start = 3; start >= 0; start--) {
			
			smallestdistance = 1000000f;
			
			for (int start2 = 0; start2 < 50; start2++) {
				
				if(!isbeingused[start2] && traveldistance[start,start2] < smallestdistance)
				{
					travelpos[start] = start2;
					smallestdistance = traveldistance[start,start2];
				}
				
			}
			
			winslot[start]= travelpos[start];
			isbeingused[travelpos[start]] = true;
			
		}

		for (int start = 0; start < partyplacement; start++) {

		}


		// Once spots are assigned, hands off to the game controller's pre-battle setup and fades
		// out the current music.
		GameObject.Find ("GameControl").GetComponent<GameController> ().PreBattleSetup ();

		string mymusic = string.Empty;
		string intromusic = string.Empty;

		GameObject.Find ("MyNewMusic").GetComponent<NewMusicManager> ().FadeOutMusic ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
