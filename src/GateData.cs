/*
 * Keeps a table of up to 1300 map gates as parallel arrays indexed by slot. Each slot holds a
 * scene name, a rectangle, an entry side and the slot it leads to, and the table is used to move
 * the party between scenes. Start allocates and clears the arrays, finds the sprites and
 * controllers, then calls Initialize, which fills slots through SetGate; SetGate's write cursor
 * `current` advances by one per call. Each frame in map mode, Update rebuilds the slot list when
 * the scene changes, tests the leader's position against preload and trigger rectangles, and on a
 * hit uses TargetStart to compute the landing point before handing the next scene to
 * GameController. Once a trigger sets isbusy, later frames start no new transition until
 * ResetForStart clears it.
 */
using UnityEngine;

public class GateData : MonoBehaviour {
	
	
	
	public int test;
	
	//编辑场景星系信息:1，填写场景文件名称。2，填写四个座标参数。3，填写进入方向。4-填写so跳转第几个座标。

	public string[] whichscene;
	/// <summary>
	/// x1..x2 by y1..y2 is an inclusive trigger rectangle in scene coordinates; for "Teleport"
	/// slots only x1 and y1 are written, and they act as an arrival point.
	/// </summary>
	public int[] x1;
	public int[] x2;
	public int[] y1;
	public int[] y2;
	/// <summary>
	/// One of "Left", "Right", "Up", "Down", "None" or "Teleport"; Update never triggers "None"
	/// slots, and TargetStart uses this field to place arrivals.
	/// </summary>
	public string[] enterdirection;
	
	//用编辑的参数，座标算出玩家可能会在这个范围扫中的座标范围。扫中这范围的传送时，进行场景pre-load。
	public int[] targetgate;
	/// <summary>
	/// Index into GameController.story, or -1 for no condition; storychecktrue needs the flag to be
	/// true and storycheckfalse needs it to be false.
	/// </summary>
	public int[] storycheckfalse;
	public int[] storychecktrue;
	
	/// <summary>
	/// -1 means the slot has no preload zone, and Update skips it in the preload pass.
	/// </summary>
	public int[] preloadx1;
	public int[] preloadx2;
	public int[] preloady1;
	public int[] preloady2;
	
	// 让玩家扫中这些preload范围时进行场景读取，加快过场画面速度。如果没有特别指定就用醒门范围。
	public float checkx;
	public float checky;
	
	
	//这个BOOL判断玩家是否正在换场景，避免同时触发两个星系，以及过渡期间的座标重叠造成两次触发又换场景。
	public bool isbusy;
	
	/// <summary>
	/// myscene, startx, starty and scenedirection are the outputs of a transition: the next scene,
	/// the landing point and the facing, written by TargetStart or SwitchToMap.
	/// </summary>
	public string myscene;
	public int startx;
	public int starty;
	public string scenedirection;
	
	// SetGate 的功能是多次使用时不用告诉它填写顺序，因为它会自动理解顺序。
	public int current;
	
	/// <summary>
	/// Lets Update skip every gate test on frames where the leader has not moved.
	/// </summary>
	private Vector3 lastleaderpos;
	/// <summary>
	/// Filled at Start from objects named Sprite0 to Sprite19; the leader is the one whose
	/// teamposition is 0.
	/// </summary>
	private GameObject[] mycharacters;
	private GameObject theMain;
	private FadeScreen theFadeOut;
	private MapControl theMapControl;
	/// <summary>
	/// Number of valid entries at the front of checkwhichslot.
	/// </summary>
	public int howmanyslot;
	/// <summary>
	/// Slot indices whose scene matches currentmap, rebuilt by NewMap; with a capacity of 20, a
	/// scene may own at most 20 slots.
	/// </summary>
	private int[] checkwhichslot;
	
	/// <summary>
	/// Scene name NewMap last indexed; Update compares it with GameController.scenename every map
	/// frame.
	/// </summary>
	private string currentmap;
	
	/// <summary>
	/// Order matters here: the arrays must be allocated and cleared before Initialize writes into
	/// them, and the lookups by object name must find their objects, or GetComponent on the result
	/// fails.
	/// </summary>
	void Start()
	{
		currentmap = string.Empty;
		checkwhichslot = new int[20];
	
		isbusy = false;
		
		whichscene = new string[1300];
		x1 = new int[1300];
		x2 = new int[1300];
		y1 = new int[1300];
		y2 = new int[1300];
		preloadx1 = new int[1300];
		preloadx2 = new int[1300];
		preloady1 = new int[1300];
		preloady2 = new int[1300];
		storychecktrue = new int[1300];
		storycheckfalse = new int[1300];
		enterdirection = new string[1300];
		targetgate = new int[1300];
		
		mycharacters = new GameObject[20];
		
		for (int i =0; i< 20; i++)
		{
			mycharacters[i]= GameObject.Find ("Sprite" + i.ToString ());
		}
		
		current = 0;
		
		// Defaults for every slot: an empty scene, a zero rectangle, and -1 for both story
		// conditions and the preload zone, meaning "none".
		for (int i =0; i< 1300; i++)
		{
			
			whichscene[i] = string.Empty;
			x1[i] = 0;
			x2[i] = 0;
			y1[i] = 0;
			y2[i] = 0;
			enterdirection[i] = string.Empty;
			targetgate[i] = 0;
			storychecktrue[i] = -1;
			storycheckfalse[i] = -1;
			
			
			preloadx1[i] = -1;
			preloadx2[i] = -1;
			preloady1[i] = -1;
			preloady2[i] = -1;
		}
		
		
		theMain = GameObject.Find ("GameControl");
		theFadeOut = GameObject.Find ("FadeOut").GetComponent<FadeScreen>();
		theMapControl = GameObject.Find ("MyMapControl").GetComponent<MapControl>();
		
		// Initialize runs last because it overwrites only selected slots of the cleared arrays.
		Initialize ();
		
	}
	
	/// <summary>
	/// Writes to slot `current`, which is the slot the next SetGate call will fill, since SetGate
	/// advances `current` after writing; call this before that gate's SetGate. The zone covers
	/// 0..2048 on both axes.
	/// </summary>
	public void SetPreloadAll ()
	{
		preloadx1[current] = 0;
		preloadx2[current] = 2048;
		preloady1[current] = 0;
		preloady2[current] = 2048;
	}
	
	/// <summary>
	/// Same targeting rule as SetPreloadAll: it applies to the slot the next SetGate will define.
	/// </summary>
	public void SetPreload(int thex1, int thex2, int they1, int they2)
	{
		preloadx1[current] = thex1;
		preloadx2[current] = thex2;
		preloady1[current] = they1;
		preloady2[current] = they2;
	}
	/// <summary>
	/// Makes the next SetGate's slot fire only while story[whichstory] is true.
	/// </summary>
	public void SetStoryTrue(int whichstory)
	{
		storychecktrue[current] = whichstory;
	}
	/// <summary>
	/// Makes the next SetGate's slot fire only while story[whichstory] is false.
	/// </summary>
	public void SetStoryFalse(int whichstory)
	{
		storycheckfalse[current] = whichstory;
	}
	
	/// <summary>
	/// Stores an explicit rectangle. For example, SetGate("Beach1",0,42,155,235,"Left",1) gives
	/// slot 0 x 0..42 and y 155..235, leading to slot 1.
	/// </summary>
	public void SetGate (string thescene,int thex1, int thex2, int they1, int they2, string theenterdirection, int thetargetgate)
	{
		
		whichscene[current] = thescene;
		x1[current] = thex1;
		x2[current] = thex2;
		y1[current] = they1;
		y2[current] = they2;
		enterdirection[current] = theenterdirection;
		targetgate[current] =  thetargetgate;
		current ++;
		
	}
	
	/// <summary>
	/// value1 and value2 give the span along the map edge, and the other axis is fixed to an edge
	/// strip. For example, SetGate("Beach3",574,633,"Down",2) gives x 574..633 and y 0..26. An
	/// unrecognised direction leaves the rectangle untouched but still stores the name and target.
	/// </summary>
	public void SetGate (string thescene, int value1, int value2, string theenterdirection, int thetargetgate)
	{
		
		whichscene[current] = thescene;
		
		switch (theenterdirection)
		{
		case "Left":
			y1 [current] = value1;
			y2[current] = value2;
			x1[current] = 0;
			x2[current] = 32;
			break;
			
		case "Right":
			y1 [current] = value1;
			y2[current] = value2;
			x1[current] = 976;
			x2[current] = 1024;
			break;
			
		case "Up":
			x1 [current] = value1;
			x2[current] = value2;
			y1[current] = 979;
			y2[current] = 1024;
			break;
			
		case "Down":
			x1 [current] = value1;
			x2[current] = value2;
			y1[current] = 0;
			y2[current] = 26;
			break;
			
		// Collapses the rectangle to the single point (value1, value2).
		case "None":
			x1 [current] = value1;
			x2[current] = value1;
			y1[current] = value2;
			y2[current] = value2;
			break;
			
		// Sets only the arrival point; x2 and y2 keep what the slot already held, which is 0 after
		// Start.
		case "Teleport":
			x1 [current] = value1;
			y1[current] = value2;
			
			break;
			
		}
		
		
		enterdirection[current] = theenterdirection;
		targetgate[current] =  thetargetgate;
		current ++;
		
	}
	
	
	/// <summary>
	/// Slot numbers follow call order, so each targetgate must equal its partner's position in this
	/// sequence. For example, slot 0 (Beach1, Left) targets 1 and slot 1 (Beach2, Right) targets 0;
	/// adding or removing a call shifts every later index. "Fake" entries give a Teleport slot an
	/// index that leads to it: slot 30 is the Camp1 teleport point and slot 31 is a Fake gate
	/// targeting 30.
	/// </summary>
	public void Initialize()
	{
		
		//Next to beach1
			SetGate ("Beach1",0,42,155,235,"Left",1);
		
		//Next to beach2
			SetGate ("Beach2",480,512,93,188,"Right",0);
			
		//Next to beach3
			SetGate ("Beach2",218,273,285,330,"Up",3);
			// Five-argument form: 574..633 becomes the x span, and y is fixed to 0..26 by the
			// "Down" case.
			SetGate ("Beach3",574,633,"Down",2);
		
		//Next to beach4
			SetGate ("Beach3",718,765,"Up",5);
			SetGate ("Beach4",112,163,"Down",4);
		
		//Next to workshop1
			SetGate ("Workshop1",311,360,205,250,"Up",7);
		
		//Next to workshop2
			SetGate ("Workshop2",177,250,0,30,"Down",6);
			
		//Next to Workshop3
			SetGate ("Workshop2",1108,1150,783,813,"Right",10);
			SetGate ("Workshop2",1133,1163,546,597,"Right",11);
			
		//Next to Workshop4
			SetGate ("Workshop3",0,45,305,350,"Left",8);
			SetGate ("Workshop3",0,45,75,133,"Left",9);
			SetGate ("Workshop3",0,45,780,840,"Left",13);
			
		//Next to Workshop5
			SetGate ("Workshop4",945,1024,815,868,"Right",12);
			SetGate ("Workshop4",201,270,945,1024,"Up",15);
		
		//Next to Candy Dungeon
			SetGate ("Workshop5",221,290,0,35,"Down",14);
			SetGate ("CandyDungeon1",405,484,978,1024,"Up",17);
			SetGate ("CandyDungeon2",128,218,0,42,"Down",16);
		
		//Next to Candy Dungeon2
			SetGate ("CandyDungeon2",967,1024,800,871,"Right",19);
			SetGate ("CandyDungeon3",0,62,831,902,"Left",18);
			SetGate ("CandyDungeon3",305,388,0,20,"Down",21);
		
		//Next to Candy Dungeon3
			SetGate ("CandyDungeon4",231,308,451,512,"Up",20);
			
		//Next to Camp1
			SetGate ("Camp1",242,310,963,1024,"Up",23);
		
		//Next to Camp2
			SetGate ("Camp2",76,166,0,25,"Down",22);
			SetGate ("Camp2",808,893,998,1024,"Up",25);
		
		//Next to Camp3
			SetGate ("Camp3",38,124,0,24,"Down",24);
			SetGate ("Camp3",167,218,994,1024,"Up",27);
			
		//Next to Camp4
			SetGate ("Camp4",226,303,0,23,"Down",26);
			SetGate ("Camp4",580,670,1000,1024,"Up",29);
		
		//Next to Camp5 (Bedroom)
			SetGate ("Camp5",210,266,0,32,"Down",28);
		
		//Next to Camp1 Mess Room
			SetGate ("Camp1",652,53,"Teleport",-1);
		
		//Fake
			SetGate ("Fake",0,100,"Down",30);
		
		//Next to Street1 Happy Ending Materials Balcony
			SetGate ("Street1",60,98,"Teleport",-1);
		
		//Fake
		SetGate ("Fake",0,100,"Down",32);
		
		
		
	//在大街
	
		//Next to Street2 Entrance area
			SetGate ("Street1",0,25,723,833,"Left",35);
		
		//Next to Street1 Specialist office
			SetGate ("Street2",990,1024,36,150,"Right",34);
			SetGate ("Street1",856,1001,986,1024,"Up",37);
			
		//StreetSecret
			SetGate ("StreetSecret",179,305,0,36,"Down",36);
		
		//Next to Street1 Path To Cave
			SetGate ("Street2",111,255,988,1024,"Up",39);
		
		//Next to Street3 cave entrance
			SetGate ("Street3",162,306,0,24,"Down",38);
			SetGate ("Street2",767,933,988,1024,"Up",41);
			
		//Next to Street4 Mart and Star Mirror
			SetGate ("Street3",759,911,0,25,"Down",40);
			SetGate ("Street3",194,348,974,1024,"Up",43);
		
		//Next to Street5 Weapon and Armour shop
			SetGate ("Street4",460,616,0,24,"Down",42);
			SetGate ("Street4",0,40,665,780,"Left",45);
		
		//Next to Street2
			SetGate ("Street5",464,512,77,193,"Right",44);
			
		//Fake
			SetGate ("Fake",0,100,"Down",47);
		
		//Next to Street Specialist office
			SetGate ("Beach1",804,170,"Teleport",-1);
		
		//Fake
			SetGate ("Fake",0,100,"Down",49);
			
	//在洞口
		SetGate ("Cave0",273,106,"Teleport",-1);
		SetGate ("Cave1",689,760,"Up",51);
		SetGate ("Cave2",747,788,0,53,"Down",50);
		SetGate ("Cave2",0,73,200,254,"Left",53);
		SetGate ("Cave3",918,985,"Right",52);
		SetGate ("Cave3",68,187,"Up",55);
		SetGate ("Cave4",395,445,0,60,"Down",54);
		SetGate ("Cave4",820,888,998,1024,"Up",57);
		SetGate ("Cave5",739,834,0,27,"Down",56);
		
		//Fake
		SetGate ("Fake",0,100,"Down",59);
	
//在树世界
	
		//Next to Tree1 Path from Code Market
			SetGate ("Tree1",465,71,"Teleport",58);
			SetGate ("Tree1",710,750,782,840,"Up",61);
		
		//Next to Tree2
			SetGate ("Tree2",481,553,0,40,"Down",60);
			SetGate ("Tree2",473,519,952,1000,"Up",63);
		
		//Next to Tree3 Cubivore water fight
			SetGate ("Tree3",833,894,550,595,"Down",62);
			SetGate ("Tree3",137,191,0,24,"Down",65);
		
		//Next to Tree4
			SetGate ("Tree4",135,185,295,340,"Up",64);
			SetGate ("Tree4",881,926,816,850,"Up",67);
			
		//Next to Tree5
			SetGate ("Tree5",507,570,0,20,"Down",66);
			SetGate ("Tree5",0,27,463,550,"Left",69);
			
		//Next to Tree6
			SetGate ("Tree6",756,800,187,206,"Right",68);
			SetGate ("Tree6",817,862,828,860,"Up",71);
		
		//Next to Tree7
			SetGate ("Tree7",485,544,0,20,"Down",70);
			SetGate ("Tree7",456,501,569,600,"Up",73);
		
		//Next to Tree8
			SetGate ("Tree8",509,555,60,103,"Down",72);
			SetGate ("Tree8",463,510,705,750,"Up",75);
		
		//Next to Tree9
			SetGate ("Tree9",224,271,0,50,"Down",74);
		
		//Fake
			SetGate ("Fake",0,10,"Up",77);
		
		//Next to Future1
			SetGate ("Future1",88,94,"Teleport",76);
		
		//Next to Future2
			SetGate ("Future1",114,229,975,1024,"Up",79);
			SetGate ("Future2",761,906,0,25,"Down",78);
		
		//Next to Future3
			SetGate ("Future2",87,141,980,1024,"Up",81);
			SetGate ("Future3",490,597,0,45,"Down",80);
		
		//Next to Future4 Room5
			SetGate ("Future3",992,1024,640,694,"Right",83);
			SetGate ("Future4",0,27,50,105,"Left",82);
		
		//Next to Future5 Boiler Room2
			SetGate ("Future4",0,40,758,833,"Left",85);
			SetGate ("Future5",986,1024,920,975,"Right",84);
		
		//Next to Future6 Debt Relief Square
			SetGate ("Future5",329,388,990,1024,"Up",87);
			SetGate ("Future6",501,599,0,17,"Down",86);
			SetGate ("Future6",250,290,982,1024,"Up",89);
		
		//Next to Future7
			SetGate ("Future7",142,184,0,16,"Down",88);
		
		//Fake
			SetGate ("Fake",0,10,"Down",91);
		
		//Next to VN Map
			SetGate ("VNMap",100,100,"Teleport",90);
		
		//Fake
			SetGate ("Fake",0,10,"Down",93);
		
		//Next to Workshop1 Path from Future7
			SetGate ("Workshop1",332,27,"Teleport",92);
		
		//Fake
			SetGate ("Fake",0,10,"Down",95);
		
		//Next to Candy dungeon1 Path from Tree world
			SetGate ("CandyDungeon1",185,74,"Teleport",94);
			
		
		
	//在洞口
		
		//Next to Cave 1 Path from Cave0
			SetGate ("Cave1",152,265,0,30,"Down",97);
		
		//Next to Cave0 Path from Cave1
			SetGate ("Cave0",261,297,248,280,"Up",96);
		
		
		//Skip StreetSecret1
		
		current = 701;
	
		// Next to Surface World Maps
		
		//Next to Jungle1
			SetGate ("Jungle1",152,752,"Teleport",-1);
		
		//Next to Jungle2
			SetGate ("Jungle2",522,786,"Teleport",-1);
			SetGate ("Jungle2",769,323,"Teleport",-1);
		
		//Next to Jungle3
			SetGate ("Jungle3",253,160,"Teleport",-1);
		
		//Next to Lab2
			SetGate ("Lab2",449,330,"Teleport",-1);
			SetGate ("Lab2",164,590,"Teleport",-1);
			SetGate ("Lab2",590,850,"Teleport",-1);
		
		// Each explicit assignment moves the cursor to a fixed group start, leaving any slots in
		// between empty. Here slots 701 to 707 were written, so slot 708 stays unused.
		current = 709;
		
		//Next to Lab4
			SetGate ("Lab4",197,841,"Teleport",-1);
			SetGate ("Jungle2",261,538,"Teleport",-1);
			SetGate ("Start1",486,726,"Teleport",-1);
		
		current = 713;
			
		//Next to StartTown
			SetGate ("Start4",409,230,"Teleport",-1);
			SetGate ("Start4",454,643,"Teleport",-1);
			SetGate ("Start4",790,802,"Teleport",-1);
		
		current = 718;
		
		//Next to Lab5
			SetGate ("Lab4",669,832,"Teleport",-1);
			SetGate ("Lab4",281,339,"Teleport",-1);
			SetGate ("Lab4",281,153,"Teleport",-1);
			SetGate ("Lab5",573,238,"Teleport",-1);
			SetGate ("Lab5",592,723,"Teleport",-1);
		
		current = 724;
		
		//Next to Agency4
			SetGate ("Agency3",532,110,"Teleport",-1);
			SetGate ("Agency3",1070,338,"Teleport",-1);
			SetGate ("Agency4",607,305,"Teleport",-1);
			SetGate ("Agency4",1010,310,"Teleport",-1);
		
		current = 732;
		
		//Next to Factory4
			SetGate ("Factory4",270,728,"Teleport",-1);
			SetGate ("Factory4",751,114,"Teleport",-1);
			SetGate ("Factory4",235,530,"Teleport",-1);
			SetGate ("Factory4",357,118,"Teleport",-1);
			
			SetGate ("Factory4",660,409,"Teleport",-1);
			SetGate ("Nightshade",465,398,"Teleport",-1);
		
		//Next to Scene1
			SetGate ("Scene1",233,885,"Teleport",-1);
			SetGate ("Scene1",831,194,"Teleport",-1);
			SetGate ("Scene1",784,824,"Teleport",-1);
		
		//Next to Slums2
			SetGate ("Slums2",187,830,"Teleport",-1);
			SetGate ("Slums2",831,404,"Teleport",-1);
		
		//SLums4
			SetGate ("Slums4",239,265,"Teleport",-1);
			
		//SlumsInterior
			SetGate ("SlumsInterior",291,339,"Teleport",-1);
		
		//Araenu Bonus Dungeons
			SetGate ("AraenuBonusWarehouse1",739,352,"Teleport",-1);
			SetGate ("AraenuBonusWarehouse1",315,426,"Teleport",-1);
			
			SetGate ("AraenuBonusWarehouse2",722,519,"Teleport",-1);
			SetGate ("AraenuBonusWarehouse2",368,540,"Teleport",-1);
			
			SetGate ("AraenuBonusTower1",520,155,"Teleport",-1);
			SetGate ("AraenuBonusTower1",229,803,"Teleport",-1);
			
			SetGate ("AraenuBonusTower2",385,589,"Teleport",-1);
			SetGate ("AraenuBonusTower2",792,498,"Teleport",-1);
			SetGate ("AraenuBonusTower2",282,194,"Teleport",-1);
			
			SetGate ("AraenuBonusTower3",498,635,"Teleport",-1);
			
			SetGate ("RebelBarrier3",649,813,"Teleport",-1);
			SetGate ("RebelBarrier2",430,781,"Teleport",-1);
		
		current = 759;
		
		//Next to Arcade1
			SetGate ("Arcade1",290,510,"Teleport",-1);
			SetGate ("Arcade1",727,543,"Teleport",-1);
		
		//Next to Arcade2
			SetGate ("Arcade2",421,133,"Teleport",-1);
			SetGate ("Arcade2",480,415,"Teleport",-1);
			SetGate ("Arcade2",617,688,"Teleport",-1);
			SetGate ("Arcade2",180,930,"Teleport",-1);
		
		current = 765;
		
		//Next to Police1
			SetGate ("Police1",507,246,"Teleport",-1);
			SetGate ("Police1",332,220,"Teleport",-1);
			SetGate ("Police1",128,599,"Teleport",-1);
			
			SetGate ("Police3",326,467,"Teleport",-1);
			
			SetGate ("Police2",816,506,"Teleport",-1);
			SetGate ("Police2",412,447,"Teleport",-1);
		
		current = 772;
		
		//Tunnel
			SetGate ("RhomuBonusCave1",561,601,"Teleport",-1);
			SetGate ("RhomuBonusCave2",717,446,"Teleport",-1);
			SetGate ("RhomuBonusCave2",428,701,"Teleport",-1);
		
			SetGate ("Swamp1",886,463,"Teleport",-1);
			SetGate ("Swamp1",310,138,"Teleport",-1);
			
			SetGate ("Swamp2",458,382,"Teleport",-1);
			SetGate ("Swamp2",168,418,"Teleport",-1);
			
			SetGate ("Swamp3",415,135,"Teleport",-1);
		
		current = 781;
		
			SetGate ("Swamp3",730,234,"Teleport",-1);
			SetGate ("Swamp4",606,77,"Teleport",-1);
			SetGate ("Swamp4",334,275,"Teleport",-1);
			SetGate ("Swamp4",512,497,"Teleport",-1);
			
			SetGate ("RhomuBonusSwampForest1",601,104,"Teleport",-1);
			SetGate ("RhomuBonusSwampForest1",155,415,"Teleport",-1);
			SetGate ("RhomuBonusSwampForest1",471,541,"Teleport",-1);
			
			SetGate ("RhomuBonusSwampForest2",214,263,"Teleport",-1);
		
		current = 790;
			
			SetGate ("Tunnel1",504,830,"Teleport",-1);
			SetGate ("Tunnel1",668,402,"Teleport",-1);
			
			SetGate ("Tunnel3",546,838,"Teleport",-1);
			SetGate ("Tunnel3",604,196,"Teleport",-1);
			
			SetGate ("Tunnel4",351,825,"Teleport",-1);
			SetGate ("Tunnel4",450,127,"Teleport",-1);
			
			SetGate ("Lovecraft",226,230,"Teleport",-1);
		
			SetGate ("Sue1",263,412,"Teleport",-1);
		
			SetGate ("Sue4",169,512,"Teleport",-1);
		
			SetGate ("Sue2",739,524,"Teleport",-1);
			SetGate ("Sue2",241,806,"Teleport",-1);
		
			SetGate ("Sue3",433,424,"Teleport",-1);
			SetGate ("Sue3",311,744,"Teleport",-1);
			SetGate ("Sue3",845,828,"Teleport",-1);
		
		current = 805;
		
		// Next to waterfall
			SetGate ("WaterfallInside1",90,360,"Teleport",-1);
			SetGate ("WaterfallInside4",189,306,"Teleport",-1);
			SetGate ("WaterfallInside3",756,593,"Teleport",-1);
			SetGate ("WaterfallInside3",317,787,"Teleport",-1);
			SetGate ("WaterfallOutside1",216,189,"Teleport",-1);
			SetGate ("WaterfallInside5",212,158,"Teleport",-1);
			SetGate ("NuluupBonusCave",572,449,"Teleport",-1);
			SetGate ("BoD1",683,235,"Teleport",-1);
		
		
		current = 814;
		//Bonus
			SetGate ("NuluupBonusForest1",435,905,"Teleport",-1);
			SetGate ("NuluupBonusForest1",398,419,"Teleport",-1);
			SetGate ("NuluupBonusForest1",445,157,"Teleport",-1);
			SetGate ("NuluupBonusForest2",258,285,"Teleport",-1);
			
			SetGate ("NuluupBonusBase1",132,386,"Teleport",-1);
			SetGate ("NuluupBonusBase1",508,286,"Teleport",-1);
			SetGate ("NuluupBonusBase1",838,630,"Teleport",-1);
			
			SetGate ("NuluupBonusBase2",440,393,"Teleport",-1);
			
			SetGate ("NuluupShrine2",266,160,"Teleport",-1);
			
			
		current = 823;
		//Crimson Snow
			SetGate ("Basement2",330,605,"Teleport",-1);
			SetGate ("Basement3",550,266,"Teleport",-1);
			SetGate ("Ruins1",405,815,"Teleport",-1);
			SetGate ("Ruins2",559,517,"Teleport",-1);
			SetGate ("Ruins2",351,182,"Teleport",-1);
			SetGate ("Ruins3",421,663,"Teleport",-1);
			SetGate ("Ruins4",617,859,"Teleport",-1);
			SetGate ("Ruins5",838,718,"Teleport",-1);
			SetGate ("Ruins6",597,773,"Teleport",-1);
			
		//Final Mission
			current = 834;
			SetGate ("Final1",706,824,"Teleport",-1);
			SetGate ("Final2",642,414,"Teleport",-1);
			SetGate ("Final2",921,266,"Teleport",-1);
			SetGate ("Final3",398,684,"Teleport",-1);
			SetGate ("Final4",220,452,"Teleport",-1);
			SetGate ("Final4",797,448,"Teleport",-1);
			SetGate ("Final5",215,421,"Teleport",-1);
			SetGate ("Final5",256,873,"Teleport",-1);
			SetGate ("Final5",685,301,"Teleport",-1);
			SetGate ("Final5",684,783,"Teleport",-1);
			SetGate ("Final8",507,738,"Teleport",-1);
			
		current = 851;
		//Mecha Fortress
			SetGate ("Mecha3Inside",285,469,"Teleport",-1);
			SetGate ("Mecha4Inside",621,689,"Teleport",-1);
			
		current = 860;
		// BaseDungeon
			SetGate ("BaseDungeon1",308,444,"Teleport",-1);
			SetGate ("BaseDungeon2",171,652,"Teleport",-1);
			SetGate ("BaseDungeon4",831,604,"Teleport",-1);
			
		current = 864;
		//Jail
			SetGate ("Jail1",614,235,"Teleport",-1);
			SetGate ("Jail1",479,63,"Teleport",-1);
			
			SetGate ("Jail2",374,566,"Teleport",-1);
			SetGate ("Jail2",676,488,"Teleport",-1);
			SetGate ("Jail2",484,140,"Teleport",-1);
			
			SetGate ("Casino1",733,617,"Teleport",-1);
			SetGate ("Casino1",690,139,"Teleport",-1);
			SetGate ("Casino1",172,90,"Teleport",-1);
			
			SetGate ("Casino2",490,835,"Teleport",-1);
			SetGate ("Casino2",324,216,"Teleport",-1);
			
		current = 875;
		//Hive + GhostTown
			SetGate ("Hive1",828,204,"Teleport",-1);
			
			SetGate ("Hive2",583,366,"Teleport",-1);
			
			SetGate ("Hive3East",140,141,"Teleport",-1);
			SetGate ("Hive3West",254,123,"Teleport",-1);
			
			SetGate ("Hive4C",420,391,"Teleport",-1);
			SetGate ("Hive4B",429,688,"Teleport",-1);
			SetGate ("Hive4A2",540,543,"Teleport",-1);
			
			SetGate ("GhostTownInside1",325,136,"Teleport",-1);
			
			SetGate ("GhostTownInside3",659,610,"Teleport",-1);
			
			SetGate ("GhostTownInside4",287,144,"Teleport",-1);
			
			SetGate ("GhostCave1",400,494,"Teleport",-1);
			SetGate ("GhostCave1",213,711,"Teleport",-1);
			
			SetGate ("GhostCave2",436,735,"Teleport",-1);
			SetGate ("GhostCave2",830,845,"Teleport",-1);
			
			SetGate ("GhostCave3",204,605,"Teleport",-1);
			
		current = 891;
		
			SetGate ("NuluupBase2",337,653,"Teleport",-1);
		
		
		// From here, slots 1000..1299 mirror slots 700..999.
		current = 1000;
		
		// current equals i at each test because both branches advance it by one. For each slot s
		// in 700..999 with a nonzero x1, slot s+300 becomes a Fake gate targeting s. For example,
		// slot 701 (Jungle1, x1 152) gets slot 1001. A teleport point with x1 of 0 gets no mirror.
		for (int i = 1000; i < 1300; i++)
		{
			if (x1[current -300] != 0)
			{
				SetGate ("Fake",0,100,"Down",i-300);
			}
			else
			{
				current ++;
			}
		}
		
	}
	
	/// <summary>
	/// Places the arrival 10 units inside the target gate's edge, at fraction relpos along it,
	/// facing away from that edge. For example, target slot 1 (Beach2, Right, x 480..512, y
	/// 93..188) with relpos 0.5 gives startx 470, starty 93+(int)47.5 = 140, direction "Left".
	/// </summary>
	public void TargetStart(int whichgate, float relpos)
	{
		switch (enterdirection[whichgate])
		{
		case "Up":
			
		starty = y1[whichgate] - 10;
		startx = x1[whichgate] + (int)(relpos * (x2[whichgate] - x1[whichgate]));
		scenedirection = "Down";
			break;
			
		case "Down":
			
		starty = y2[whichgate] + 10;
		startx = x1[whichgate] + (int)(relpos * (x2[whichgate] - x1[whichgate]));
		scenedirection = "Up";
			break;
			
		case "Right":
			startx = x1[whichgate] - 10;
		starty = y1[whichgate] + (int)(relpos * (y2[whichgate] - y1[whichgate]));
		scenedirection = "Left";
			break;
			
		case "Left":
			startx = x2[whichgate] + 10;
		starty = y1[whichgate] + (int)(relpos * (y2[whichgate] - y1[whichgate]));
		scenedirection = "Right";
		break;
			
		// Teleport arrivals ignore relpos and use the stored point directly.
		case "Teleport":
			startx = x1[whichgate];
			starty = y1[whichgate];
			scenedirection = "Teleport";
			break;
			
		}
	}
	
	/// <summary>
	/// Same placement with relpos fixed at 0.5. For target slot 3 (x 574..633, Down), that gives
	/// starty 36 and startx 574+29 = 603. Any other direction leaves the previous outputs
	/// unchanged.
	/// </summary>
	public void TargetStart(int whichgate)
	{
		float relpos =0.5f;
		
		switch (enterdirection[whichgate])
		{
			case "Up":
			
		starty = y1[whichgate] - 10;
		startx = x1[whichgate] + (int)(relpos * (x2[whichgate] - x1[whichgate]));
		scenedirection = "Down";
			break;
			
		case "Down":
			
		starty = y2[whichgate] + 10;
		startx = x1[whichgate] + (int)(relpos * (x2[whichgate] - x1[whichgate]));
		scenedirection = "Up";
			break;
			
		case "Right":
			startx = x1[whichgate] - 10;
		starty = y1[whichgate] + (int)(relpos * (y2[whichgate] - y1[whichgate]));
		scenedirection = "Left";
			break;
			
		case "Left":
			startx = x2[whichgate] + 10;
		starty = y1[whichgate] + (int)(relpos * (y2[whichgate] - y1[whichgate]));
		scenedirection = "Right";
		break;
			
		case "Teleport":
			startx = x1[whichgate];
			starty = y1[whichgate];
			scenedirection = "Teleport";
			break;
			
		}
	}
	
	
	/// <summary>
	/// Clears transition state only; the gate table stays, but `current` returns to 0, so any later
	/// SetGate call overwrites from slot 0.
	/// </summary>
	public void ResetForStart()
	{
		checkx = 0;
		checky = 0;
		isbusy = false;
		
		myscene = string.Empty;
		startx = 0;
		starty = 0;
		scenedirection = string.Empty;
		
		current = 0;
		howmanyslot=0;
	}
	
	/// <summary>
	/// Requests a scene change with no fade; the landing point is -500,-500 with direction "None"
	/// instead of a gate-derived point.
	/// </summary>
	public void SwitchToMapRx(string whichmap)
	{
		
		myscene = whichmap;
		startx = -500;
		starty = -500;
		scenedirection = "None";
		
		theMain.GetComponent<GameController>().nextscene = myscene;
		theMain.GetComponent<GameController>().dontresetsprites = true;
		theMain.GetComponent<GameController>().switchthescene = true;
	}
	
	
	/// <summary>
	/// Same as SwitchToMapRx, but sets fadecondition to 1 and starts the fade before requesting the
	/// switch.
	/// </summary>
	public void SwitchToMap(string whichmap)
	{
		
		theMain.GetComponent<GameController>().fadecondition = 1;
		theFadeOut.FeadeIn();
		
		myscene = whichmap;
		startx = -500;
		starty = -500;
		scenedirection = "None";
		
		theMain.GetComponent<GameController>().nextscene = myscene;
		theMain.GetComponent<GameController>().dontresetsprites = true;
		theMain.GetComponent<GameController>().switchthescene = true;
	}
	
	/// <summary>
	/// Arrives at the middle of the target gate no matter where the leader stands, and sets both
	/// busy flags first so Update and MapControl start no second transition.
	/// </summary>
	public void EnterGateCenter(int x)
	{
		theMain.GetComponent<GameController>().lastgate = x;
		
		isbusy = true;
		theMapControl.isbusy = true;
		
		float relpos = 0.5f;
		
		myscene = whichscene [targetgate [x]];
		
		TargetStart(targetgate [x],relpos);
		
		theMain.GetComponent<GameController>().nextscene = myscene;
		theMain.GetComponent<GameController>().switchthescene = true;
		theMain.GetComponent<GameController>().fadecondition = 1;
		
		theFadeOut.FeadeIn();
	}
	
	/// <summary>
	/// Like EnterGateCenter, and also moves the camera to z = -80 and calls SetFollowSpot("Down").
	/// </summary>
	public void EnterGateLoad (int x)
	{
		theMain.GetComponent<GameController>().lastgate = x;
		
		isbusy = true;
		theMapControl.isbusy = true;
		
		float relpos = 0.5f;
		
		myscene = whichscene [targetgate [x]];
		
		TargetStart(targetgate [x],relpos);
		
		theMain.GetComponent<GameController>().nextscene = myscene;
		theMain.GetComponent<GameController>().switchthescene = true;
		theMain.GetComponent<GameController>().fadecondition = 1;
		
		theFadeOut.FeadeIn();
		GameObject.Find ("tk2dCamera").transform.position = new Vector3 (GameObject.Find ("tk2dCamera").transform.position.x,
		                                                                 GameObject.Find ("tk2dCamera").transform.position.y,
		                                                                 -80);
		theMain.GetComponent<GameController>().SetFollowSpot("Down");
	}
	
	/// <summary>
	/// Places the arrival at the same fraction along the target edge as the leader's last recorded
	/// position along the source gate's edge.
	/// </summary>
	public void EnterGate(int x)
	{
		
		theMain.GetComponent<GameController>().lastgate = x;

		
		isbusy = true;
		theMapControl.isbusy = true;
		
		// 0 marks "not chosen yet" for the test below; a leader exactly on x1 or y1 also gives 0,
		// which the clamp later raises to 0.1.
		float relpos = 0;
		
		// If the leader lies outside the gate's span on the edge axis, the fraction would be
		// meaningless, so the middle is used.
		if (enterdirection[x] == "Up" ||enterdirection[x] == "Down" )
		{
			if (checkx < x1[x] || checkx > x2[x])
			{
				relpos = 0.5f;
			}
			
		}
		else
		{
			if (checky < y1[x] || checky > y2[x])
			{
				relpos = 0.5f;
			}
			
		}
		
		
		if (relpos == 0)
		{
			if (enterdirection[x] == "Up" ||enterdirection[x] == "Down" )
			{
				// checkx is a float, so this is real division. Example: slot 2 spans x 218..273;
				// checkx 240 gives 22/55 = 0.4.
				relpos = (checkx - x1[x]) / (x2[x] - x1[x]);
			}
			else
			{
				relpos = (checky - y1[x]) / (y2[x] - y1[x]);
			}
			
		}
		
		// The clamp keeps the arrival at least a tenth of the edge length from either end of the
		// target gate.
		if (relpos < 0.1f)
		{
			relpos = 0.1f;
		}
		if (relpos > 0.9f)
		{
			relpos = 0.9f;
		}
		
		myscene = whichscene [targetgate [x]];
		
		TargetStart(targetgate [x],relpos);
		
		theMain.GetComponent<GameController>().nextscene = myscene;
		theMain.GetComponent<GameController>().switchthescene = true;
		theMain.GetComponent<GameController>().fadecondition = 1;
		
		theFadeOut.FeadeIn();
	}
	
	/// <summary>
	/// Scans all 1300 slots for the current scene and keeps them in table order; a 21st match would
	/// write past checkwhichslot.
	/// </summary>
	public void NewMap()
	{
		int index = 0;
		
		howmanyslot=0;
		
		for(int i=0;i<20;i++) {
			checkwhichslot[i] = -1;
		}
		
		for(int i=0;i<1300;i++)
		{
			if (currentmap == whichscene[i])
			{
				checkwhichslot[index] = i;
				index ++;
			}
		}
		howmanyslot = index;
	}
	
	
	
	/// <summary>
	/// Replays arrival through slot x when a save is loaded. It takes the leader as the last of the
	/// 20 sprites with teamposition 0 (sprite 0 if none), starts PreloadScene unless the target
	/// scene is already in LoadedMap[0] or [1], and requests the switch. Unlike the EnterGate
	/// methods, it does not set isbusy.
	/// </summary>
	public void LoadSaveGame (int x)
	{
		int leader = 0;
		for (int i =0; i< 20; i++)
		{
			if (mycharacters[i].GetComponent<CharSprite>().teamposition == 0)
			{
				leader = i;
			}
		}
		
			
		float relpos = 0;
		relpos = 0.5f;
		theMain.GetComponent<GameController>().fadecondition = 1;
		theFadeOut.FeadeIn();
		
		myscene = whichscene [targetgate [x]];
		
		if (myscene != theMain.GetComponent<GameController>().LoadedMap[0]
		    &&myscene != theMain.GetComponent<GameController>().LoadedMap[1])
		{
			StartCoroutine ( theMain.GetComponent<GameController>().PreloadScene (myscene));

		}
		
		TargetStart(targetgate [x],relpos);
		
		theMain.GetComponent<GameController>().nextscene = myscene;
		
		theMain.GetComponent<GameController>().lastgate = x;
		theMain.GetComponent<GameController>().switchthescene = true;
		
		int xattr = 0;
		int yattr = 0;
		
		// The leader runs 100 units from its current spot, set by the target slot's side: Up is
		// y-100, Down is y+100, Left is x+100 and Right is x-100. Teleport and None arrivals give
		// no offset.
		switch (enterdirection[targetgate[x]])
		{
		case "Up":
			yattr = -100;
			
			break;
		case "Down":
			yattr = 100;
			
			break;
		case "Left":
			xattr = 100;
			
			break;
		case "Right":
			xattr = -100;
			
			break;
		}
		
		
		mycharacters[leader].GetComponent<CharSprite>().RunToTarget(new Vector2 (mycharacters[leader].transform.position.x+ xattr,mycharacters[leader].transform.position.y + yattr  ));
		
	}
	
	/// <summary>
	/// Everything runs only while GameController.mode is "Map".
	/// </summary>
	void Update()
	{
		if (theMain.GetComponent<GameController>().mode == "Map")
		{
				
			// A change of scene name rebuilds checkwhichslot before any gate test this frame.
			if (currentmap != theMain.GetComponent<GameController>().scenename)
			{
				
				currentmap = theMain.GetComponent<GameController>().scenename;
				NewMap();
			}
		
			int leaderspot = 0;
			string preloadscene = string.Empty;
			
			
			// The loop does not stop at the first match, so the last sprite with teamposition 0
			// becomes the leader.
			for (int i =0; i< 20; i++)
			{
				if (mycharacters[i].GetComponent<CharSprite>().teamposition == 0)
				{
					leaderspot = i;
				}
			}
			
			
				// Gate tests run only on frames where the leader moved, and lastleaderpos is
				// updated only inside this branch.
				if (lastleaderpos != mycharacters[leaderspot].transform.position)
				{
					checkx = mycharacters[leaderspot].transform.position.x;
					checky = mycharacters[leaderspot].transform.position.y;
				
					// The preload pass ignores isbusy. A new PreloadScene coroutine starts on
					// every moving frame inside a zone until the target scene appears in
					// LoadedMap[0] or [1].
					for (int i = 0; i < howmanyslot; i++)
					{
					int slot = checkwhichslot[i];
						
						if (preloadx1[slot] != -1)
						{
							if (checkx>= preloadx1[slot] && checkx <= preloadx2[slot])
							{
								if (checky >= preloady1[slot] && checky <= preloady2[slot])
								{
					
									preloadscene = whichscene[targetgate[slot]];
					
									if (preloadscene != theMain.GetComponent<GameController>().LoadedMap[0]
										    && preloadscene != theMain.GetComponent<GameController>().LoadedMap[1])
									{
											StartCoroutine ( theMain.GetComponent<GameController>().PreloadScene (preloadscene));
									}
								}
							}
						}
					}
					
					// The trigger pass runs only when no transition is in progress.
					if (!isbusy)
					{
						bool StoryCheck = false;
						preloadscene = theMain.GetComponent<GameController>().scenename;
						int slot = 0;
						for (int i = 0; i < howmanyslot; i++)
						{
							slot = checkwhichslot[i];
							if (enterdirection[slot] != "None")
							{
								StoryCheck = false;
								// With no conditions, the gate passes. When both conditions are
								// set, the storycheckfalse test runs second and overwrites
								// StoryCheck, so it alone decides. Example: storychecktrue 5 with
								// story[5] false and storycheckfalse 7 with story[7] false still
								// gives true.
								if (storychecktrue[slot] == -1 && storycheckfalse[slot] == -1)
								{
									StoryCheck = true;
								}
								else
								{
									if (storychecktrue[slot] != -1)
									{
										if (theMain.GetComponent<GameController>().story[storychecktrue[slot]]== true)
										{
												StoryCheck = true;
										}
										else
										{
												StoryCheck = false;
										}
									}
								
									if (storycheckfalse[slot] != -1)
									{
										if (theMain.GetComponent<GameController>().story[storycheckfalse[slot]]== false)
										{
												StoryCheck = true;
										}
										else
										{
												StoryCheck = false;
										}
									}
								}
								
								if (StoryCheck)
								{
									// The rectangle test is inclusive on all four sides.
									if (checkx >= x1[slot] && checkx <= x2[slot])
									{
										if (checky >= y1[slot] && checky <= y2[slot])
										{
										
										
										
											// Blocks further triggers here and in MapControl, and
											// pauses random encounters for the transition.
											isbusy = true;
											theMapControl.isbusy = true;
											GameObject.Find ("EncounterMeter").GetComponent<Encounter>().ispause = true;
										
											float relpos = 0;
											
							
											if (enterdirection[slot] == "Up" ||enterdirection[slot] == "Down" )
											{
												// The leader is already inside the rectangle, so no
												// 0.5 fallback is needed, unlike in EnterGate.
												relpos = (checkx - x1[slot]) / (x2[slot] - x1[slot]);
											}
											else
											{
												relpos = (checky - y1[slot]) / (y2[slot] - y1[slot]);
											}
							
											if (relpos < 0.1f)
											{
												relpos = 0.1f;
											}
											if (relpos > 0.9f)
											{
												relpos = 0.9f;
											}
							
											theMain.GetComponent<GameController>().fadecondition = 1;
											theFadeOut.FeadeIn();
							
											// preloadscene is reused here to hold the name of the
											// destination scene.
											preloadscene = whichscene [targetgate [slot]];
							
											TargetStart(targetgate [slot],relpos);

											theMain.GetComponent<GameController>().nextscene = preloadscene;

											// Records the source slot, not the target, as
											// lastgate.
											theMain.GetComponent<GameController>().lastgate = slot;
											theMain.GetComponent<GameController>().switchthescene = true;
											
											int xattr = 0;
											int yattr = 0;
											
											switch (enterdirection[targetgate[slot]])
											{
											case "Up":
												yattr = -100;
												
												break;
											case "Down":
												yattr = 100;
												
												break;
											case "Left":
												xattr = 100;
												
												break;
											case "Right":
												xattr = -100;
												
												break;
											}
											
											
											mycharacters[leaderspot].GetComponent<CharSprite>().RunToTarget(new Vector2 (mycharacters[leaderspot].transform.position.x+ xattr,mycharacters[leaderspot].transform.position.y + yattr  ));
											
										}
									}
								}
							}
						}
					}
					
					// Updated only after a moving frame, which is what lets the comparison above
					// skip standing frames.
					lastleaderpos = mycharacters[leaderspot].transform.position;
					
				}
			
			}
		
	}
	
}
