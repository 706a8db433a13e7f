/*
 * Builds small wander routes for a character as node graphs and hands them to a CharSprite
 * component on the same GameObject, which does the moving. Start allocates fifteen-slot arrays of
 * x and y positions, a per-node flag and a 15 by 5 table of successor node indices, filling
 * positions with 0 and the table with -1. Initialize picks a preset by name, stores pause and
 * speed settings, and writes nodes through alternating SetNode and SetNextNode calls that share
 * the current write cursor. InitializeData then copies the first ten nodes and the settings into
 * CharSprite and calls its NextWander. Reset clears the graph, pushes the cleared data to
 * CharSprite and resets its movement fields.
 */
using UnityEngine;

/// <summary>
/// Every access to the sprite goes through GetComponent&lt;CharSprite&gt;(), so this component only
/// works on a GameObject that also carries a CharSprite; each call looks the component up again.
/// </summary>
public class WanderData : MonoBehaviour
{
	
	/// <summary>
	/// Write cursor: the node slot that the next SetNode and SetNextNode fill. Only SetNextNode
	/// advances it. Start and Reset set it to 0, but Initialize does not, so a second Initialize
	/// without a Reset in between writes its nodes after the ones already stored.
	/// </summary>
	private int current;
	private int subcurrent;
	/// <summary>
	/// Set by Start. Reset checks it so that it can run before Unity has called Start and still
	/// find allocated arrays.
	/// </summary>
	private bool isinit;
	/// <summary>
	/// Node coordinates, indexed by node number, for up to 15 nodes after Start. The presets pass
	/// whole-number positions, and they reach CharSprite unchanged.
	/// </summary>
	public int[] xposition;
	public int[] yposition;
	/// <summary>
	/// One row per node with up to five successor node indices. After Start or Reset clears it,
	/// every column holds -1, and columns a SetNextNode call does not fill keep that -1. For
	/// example, Jungle1NPC1 leaves node 0's row as {1,2,3,-1,-1}.
	/// </summary>
	public int[,] nextnode;
	/// <summary>
	/// Per-node flag forwarded to CharSprite. The single-target SetNextNode stores true, and the
	/// other overloads store the value the caller passes.
	/// </summary>
	public bool[] isevenchance;
	/// <summary>
	/// True only after the ranged SetPause overload. InitializeData uses it to decide whether to
	/// seed CharSprite.nextwander from minpause and maxpause.
	/// </summary>
	public bool israndompause;
	/// <summary>
	/// Bounds fed to Random.Range in InitializeData. The node-pause SetPause overload sets both to
	/// 0.
	/// </summary>
	public float minpause, maxpause;
	public bool ispauseonnode;
	/// <summary>
	/// Set by both SetPause overloads and copied to CharSprite. Presets here pass values from 15 up
	/// to 180.
	/// </summary>
	public int wanderspeed;

	
	
	/// <summary>
	/// Writes a position into the slot at current without advancing the cursor. The following
	/// SetNextNode fills the same slot's successors and then moves on, so each node must be
	/// declared as one SetNode followed by one SetNextNode. A second SetNode before a SetNextNode
	/// would overwrite the first position.
	/// </summary>
	private void SetNode(int xpos, int ypos)
	{
		subcurrent = 0;
		xposition[current] = xpos;
		yposition[current] = ypos;
	}
	
	/// <summary>
	/// Single-successor form, used for fixed loops and two-node back-and-forth routes. It stores
	/// true in the flag and fills only column 0, leaving columns 1 to 4 at whatever they held (-1
	/// after a clear). It then advances the cursor to the next slot.
	/// </summary>
	private void SetNextNode(int target1)
	{
		isevenchance[current] = true;
		nextnode[current,0] = target1;
		current++;
	}
	
	/// <summary>
	/// The two- to five-target overloads differ only in how many columns they fill. Targets are
	/// node indices in the order the preset declares its nodes, counting from 0, so a target points
	/// at a written node only if it is below that preset's node count. Writing past slot 14 through
	/// these calls would raise an IndexOutOfRangeException.
	/// </summary>
	private void SetNextNode(bool iseven,int target1, int target2)
	{
		isevenchance[current] = iseven;
		nextnode[current,0] = target1;
		nextnode[current,1] = target2;
		current++;
	}
	
	private void SetNextNode(bool iseven,int target1, int target2, int target3)
	{
		isevenchance[current] = iseven;
		nextnode[current,0] = target1;
		nextnode[current,1] = target2;
		nextnode[current,2] = target3;
		current++;
	}
	
	private void SetNextNode(bool iseven,int target1, int target2, int target3, int target4)
	{
		isevenchance[current] = iseven;
		nextnode[current,0] = target1;
		nextnode[current,1] = target2;
		nextnode[current,2] = target3;
		nextnode[current,3] = target4;
		current++;
	}
	
	/// <summary>
	/// The five-target form fills a whole row, since the table has exactly five columns. No node
	/// can list more than five successors.
	/// </summary>
	private void SetNextNode(bool iseven,int target1, int target2, int target3, int target4, int target5)
	{
		isevenchance[current] = iseven;
		nextnode[current,0] = target1;
		nextnode[current,1] = target2;
		nextnode[current,2] = target3;
		nextnode[current,3] = target4;
		nextnode[current,4] = target5;
		current++;
	}
	
	/// <summary>
	/// Random-pause mode. It turns random pause on and pause-on-node off, then stores the bounds
	/// and speed. For example, SetPause(3.0f,5.0f,20) gives a bounds pair of 3 to 5 that
	/// InitializeData draws from.
	/// </summary>
	private void SetPause(float min, float max, int thespeed)
	{
		israndompause = true;
		ispauseonnode = false;
		minpause = min;
		maxpause = max;
		wanderspeed = thespeed;
	}
	
	
	/// <summary>
	/// Fixed mode. It turns random pause off and zeroes the bounds, and the caller decides
	/// pause-on-node. Because israndompause ends up false, InitializeData does not touch
	/// CharSprite.nextwander for these presets.
	/// </summary>
	private void SetPause(bool pausenode, int thespeed)
	{
		israndompause = false;
		ispauseonnode = pausenode;
		minpause = 0;
		maxpause = 0;
		wanderspeed = thespeed;
	}
	

	private void Next()
	{
		current++;
	}
	

	//	initializes the common data
	public void InitializeData()
	{
		// Copies only slots 0 to 9 of the fifteen-slot arrays, which covers every preset here
		// since the largest uses seven nodes. CharSprite's own arrays are indexed directly, so
		// they must already hold at least ten entries, and its nextnode must have five columns.
		for (int x=0;x<10;x++)
		{
			GetComponent<CharSprite>().xposition[x] = xposition[x];
			GetComponent<CharSprite>().yposition[x] = yposition[x];
			GetComponent<CharSprite>().isevenchance[x] = isevenchance[x];
			for (int y=0;y<5;y++)
			{
				GetComponent<CharSprite>().nextnode[x,y] = nextnode[x,y];
			}
		}

		// After the element copy above, this makes CharSprite.isevenchance refer to this
		// component's array object itself. From then on, later writes here, such as Reset setting
		// every flag back to true, show up in CharSprite without another copy.
		GetComponent<CharSprite>().isevenchance = isevenchance;
		GetComponent<CharSprite>().israndompause = israndompause;
		GetComponent<CharSprite>().minpause = minpause;
		GetComponent<CharSprite>().maxpause = maxpause;
		GetComponent<CharSprite>().ispauseonnode = ispauseonnode;
		// The sprite starts its walk at node 0, which is the first node the preset declared.
		GetComponent<CharSprite>().currentwander = 0;
		GetComponent<CharSprite>().wanderspeed = wanderspeed;
		
		
		// Only random-pause presets seed the first wait. For bounds 3.0 and 5.0, Random.Range(30,
		// 50) might return 37.4, which times 0.1 gives 3.74. With a fixed pause, nextwander keeps
		// whatever value CharSprite already held.
		if(israndompause == true)
		{
			GetComponent<CharSprite>().nextwander = Random.Range(minpause * 10, maxpause * 10) * 0.1f;
		}

		// Runs last so that NextWander sees the new positions, successors, speed and pause
		// settings copied above.
		GetComponent<CharSprite>().NextWander();
		
	}
	
	
	/// <summary>
	/// Clears the graph and pushes the empty graph to CharSprite. Unlike InitializeData, it does
	/// not call NextWander. It can be called before Unity runs Start.
	/// </summary>
	public void Reset()
	{
		// When Start has not run yet, calling it allocates the arrays so the loops below have
		// something to clear. Otherwise the existing arrays are reused.
		if (!isinit)
		{
			Start();
		}
		
		// Moving the cursor back to 0 lets the next Initialize write its first node into slot 0.
		current = 0;
		// Clears all fifteen slots. It also sets every flag back to true, which Start does not do;
		// after Start, the flags hold the bool default of false.
		for (int x=0;x<15;x++)
		{
			isevenchance[x] = true;
			xposition[x] = 0;
			yposition[x] = 0;
		    for (int y=0;y<5;y++)
			{
				nextnode[x,y] = -1;
			}
		}
		
		// Sends the cleared first ten slots to CharSprite, so its copy holds zero positions and
		// rows of -1 instead of the previous route.
		for (int x=0;x<10;x++)
		{
			GetComponent<CharSprite>().xposition[x] = xposition[x];
			GetComponent<CharSprite>().yposition[x] = yposition[x];
			GetComponent<CharSprite>().isevenchance[x] = isevenchance[x];
			for (int y=0;y<5;y++)
			{
				GetComponent<CharSprite>().nextnode[x,y] = nextnode[x,y];
			}
		}		
		// The sprite is pointed back at node 0 before ResetMove. Random pause is then switched off
		// on the sprite and walkstatus set to 0, and no new wander step is started here.
		GetComponent<CharSprite>().currentwander = 0;
		GetComponent<CharSprite>().ResetMove();		
		GetComponent<CharSprite>().israndompause = false;	
		GetComponent<CharSprite>().walkstatus = 0;
	}
	
		
	/// <summary>
	/// Unity message that allocates fresh arrays, replacing any arrays previously assigned to the
	/// public fields. Flags are left at the bool default of false, and the successor table is
	/// filled with -1.
	/// </summary>
	void Start()
	{
		isinit = true;
		xposition = new int[15];
		yposition = new int[15];
		isevenchance = new bool[15];
		nextnode = new int[15,5]; 

		for (int x=0;x<15;x++)
		{
			xposition[x] = 0;
			yposition[x] = 0;
		    for (int y=0;y<5;y++)
			{
				nextnode[x,y] = -1;
			}
		}
		// Puts the cursor at slot 0 so that the first Initialize writes node 0.
		current = 0;
	}
	
	/// <summary>
	/// Picks a preset by exact string match, sets pause and speed, and writes the nodes from the
	/// current cursor onward. It relies on Start or Reset having allocated the arrays. An unmatched
	/// name hits no case, since the switch has no default, so nodes and settings stay as they were
	/// and InitializeData still pushes them to CharSprite.
	/// </summary>
	public void Initialize(string which)
	{
		switch (which)
		{
			// A random pause and one node at the origin, with no SetNextNode. The cursor stays at
			// 0, and node 0's row keeps the -1 values from the last clear.
			case "Example":
				SetPause(3.0f,3.5f,20);
				SetNode(0,0);
				break;
			// Six nodes, each listing the next four in cyclic order. Node 0 gets 1,2,3,4, so each
			// node leaves out only itself and the node just before it. Every flag is false.
			case "Jungle1NPC0":
				SetPause(3.0f,5.0f,20);
				SetNode(168,789);
				SetNextNode(false,1,2,3,4);
				SetNode(145,756);
				SetNextNode(false,2,3,4,5);
				SetNode(202,741);
				SetNextNode(false,3,4,5,0);
				SetNode(193,767);
				SetNextNode(false,4,5,0,1);
				SetNode(232,778);
				SetNextNode(false,5,0,1,2);
				SetNode(202,796);
				SetNextNode(false,0,1,2,3);
				break;
			// Four nodes, each listing the other three. Node 1 gets 0,2,3, so any node can be
			// reached from any other.
			case "Jungle1NPC1":
				SetPause(4.0f,8.0f,20);
				SetNode(216,747);
				SetNextNode(true,1,2,3);
				SetNode(210,811);
				SetNextNode(true,0,2,3);
				SetNode(167,786);
				SetNextNode(true,0,1,3);
				SetNode(167,748);
				SetNextNode(true,0,1,2);
				break;
			// Fixed mode with pause-on-node on and speed 15. Two nodes at y 797 point at each
			// other, giving a back-and-forth between x 259 and x 178.
			case "Jungle1NPC2":
				SetPause(true,15);
				SetNode(259,797);
				SetNextNode(1);
				SetNode(178,797);
				SetNextNode(0);
				break;
			// These calls match the Jungle1NPC0 case line for line, so both names produce the same
			// graph. The same holds for NPC1 with Jungle1NPC1 and NPC2 with Jungle1NPC2.
			case "NPC0":
				SetPause(3.0f,5.0f,20);
				SetNode(168,789);
				SetNextNode(false,1,2,3,4);
				SetNode(145,756);
				SetNextNode(false,2,3,4,5);
				SetNode(202,741);
				SetNextNode(false,3,4,5,0);
				SetNode(193,767);
				SetNextNode(false,4,5,0,1);
				SetNode(232,778);
				SetNextNode(false,5,0,1,2);
				SetNode(202,796);
				SetNextNode(false,0,1,2,3);
				break;
			case "NPC1":
				SetPause(4.0f,8.0f,20);
				SetNode(216,747);
				SetNextNode(true,1,2,3);
				SetNode(210,811);
				SetNextNode(true,0,2,3);
				SetNode(167,786);
				SetNextNode(true,0,1,3);
				SetNode(167,748);
				SetNextNode(true,0,1,2);
				break;
			case "NPC2":
				SetPause(true,15);
				SetNode(259,797);
				SetNextNode(1);
				SetNode(178,797);
				SetNextNode(0);
				break;
			// Four nodes, each listing the other three in rotating order, starting with the next
			// node. For example, node 2 gets 3,0,1.
			case "Lab1NPC0":
				SetPause(3.0f,5.0f,20);
				SetNode(767,567);
				SetNextNode(true,1,2,3);
				SetNode(757,497);
				SetNextNode(true,2,3,0);
				SetNode(808,512);
				SetNextNode(true,3,0,1);
				SetNode(823,544);
				SetNextNode(true,0,1,2);
				break;
			// Three nodes with two targets each. Every node can reach both of the others.
			case "Lab1NPC1":
				SetPause(4.0f,8.0f,20);
				SetNode(743,515);
				SetNextNode(true,1,2);
				SetNode(693,535);
				SetNextNode(true,0,2);
				SetNode(695,477);
				SetNextNode(true,0,1);
				break;
			case "Lab1NPC2":
				SetPause(true,15);
				SetNode(810,538);
				SetNextNode(true,1,2);
				SetNode(755,580);
				SetNextNode(true,0,2);
				SetNode(737,498);
				SetNextNode(true,0,1);
				break;
			// Fixed mode with pause-on-node off, so neither random pause nor pause-on-node is set
			// for this route.
			case "Jungle3NPC2":
				SetPause(false,15);
				SetNode(253,226);
				SetNextNode(true,1,2,3);
				SetNode(266,251);
				SetNextNode(true,0,2,3);
				SetNode(213,238);
				SetNextNode(true,0,1,3);
				SetNode(224,212);
				SetNextNode(true,0,1,2);
				break;
			case "Jungle3NPC3":
				SetPause(false,15);
				SetNode(219,199);
				SetNextNode(true,1,2,3);
				SetNode(208,163);
				SetNextNode(true,0,2,3);
				SetNode(251,145);
				SetNextNode(true,0,1,3);
				SetNode(242,178);
				SetNextNode(true,0,1,2);
				break;
			// Single-target chain 0 to 1 to 2 and back to 0, a fixed three-node loop.
			case "Jungle3NPC4":
				SetPause(false,15);
				SetNode(289,199);
				SetNextNode(1);
				SetNode(264,179);
				SetNextNode(2);
				SetNode(298,164);
				SetNextNode(0);
				break;
			case "Jungle2NPC1":
				SetPause(false,15);
				SetNode(815,311);
				SetNextNode(true,1,2);
				SetNode(874,378);
				SetNextNode(true,0,2);
				SetNode(842,385);
				SetNextNode(true,0,1);
				break;
			case "Jungle2NPC2":
				SetPause(true,30);
				SetNode(765,392);
				SetNextNode(1);
				SetNode(811,392);
				SetNextNode(0);
				break;
			case "Jungle2NPC3":
				SetPause(true,30);
				SetNode(871,354);
				SetNextNode(1);
				SetNode(801,354);
				SetNextNode(0);
				break;
			// Three nodes with two targets each and every flag false. Pause-on-node is on with
			// speed 25.
			case "Lab2NPC0":
				SetPause(true,25);
				SetNode(449,383);
				SetNextNode(false,1,2);
				SetNode(566,374);
				SetNextNode(false,0,2);
				SetNode(504,352);
				SetNextNode(false,0,1);
				break;
			case "Lab2NPC1":
				SetPause(true,25);
				SetNode(414,413);
				SetNextNode(true,1,2);
				SetNode(525,434);
				SetNextNode(true,0,2);
				SetNode(398,343);
				SetNextNode(true,0,1);
				break;
			case "Lab2NPC2":
				SetPause(false,30);
				SetNode(489,416);
				SetNextNode(1);
				SetNode(578,416);
				SetNextNode(0);
				break;
			// The largest preset here, with seven nodes, which is within both the fifteen slots
			// and the ten copied. Nodes 0 and 6 list five targets (1 to 5) and the others list
			// three, so the graph is not complete. For example, node 6 is reachable only from
			// nodes 1 and 3.
			case "Lab2NPC3":
				SetPause(false,45);
				SetNode(164,629);
				SetNextNode(true,1,2,3,4,5);
				SetNode(206,644);
				SetNextNode(true,2,4,6);
				SetNode(189,670);
				SetNextNode(true,1,3,5);
				SetNode(148,652);
				SetNextNode(true,0,4,6);
				SetNode(116,667);
				SetNextNode(true,1,3,5);
				SetNode(110,621);
				SetNextNode(true,0,2,4);
				SetNode(158,640);
				SetNextNode(true,1,2,3,4,5);
				break;
			// Back-and-forth along x 476 between y 728 and y 614, pausing on each node, at speed
			// 50.
			case "Start4NPC0":
				SetPause(true,50);
				SetNode(476,728);
				SetNextNode(1);
				SetNode(476,614);
				SetNextNode(0);
				break;
			case "Start4NPC1":
				SetPause(true,40);
				SetNode(871,800);
				SetNextNode(1);
				SetNode(700,800);
				SetNextNode(0);
				break;
			case "Start4NPC2":
				SetPause(true,55);
				SetNode(720,780);
				SetNextNode(1);
				SetNode(810,780);
				SetNextNode(0);
				break;
			// Four corners of a rectangle spanning x 670 to 775 and y 723 to 823, visited in a
			// fixed cycle at speed 70.
			case "Lab4NPC0":
				SetPause(true,70);
				SetNode(670,823);
				SetNextNode(1);
				SetNode(775,823);
				SetNextNode(2);
				SetNode(775,723);
				SetNextNode(3);
				SetNode(670,723);
				SetNextNode(0);
				break;
			case "Lab4NPC1":
				SetPause(true,70);
				SetNode(200,340);
				SetNextNode(1);
				SetNode(550,340);
				SetNextNode(0);
				break;
			case "Lab4NPC2":
				SetPause(true,70);
				SetNode(550,150);
				SetNextNode(1);
				SetNode(200,150);
				SetNextNode(0);
				break;
			// The three Factory2 presets use the same three points in the same cyclic order, each
			// starting at a different point. This one starts at (400,250), NPC3 at (274,250) and
			// NPC4 at (337,313).
			case "Factory2NPC2":
				SetPause(false,30);
				SetNode(400,250);
				SetNextNode(1);
				SetNode(274,250);
				SetNextNode(2);
				SetNode(337,313);
				SetNextNode(0);
				break;
			case "Factory2NPC3":
				SetPause(false,30);
				SetNode(274,250);
				SetNextNode(1);
				SetNode(337,313);
				SetNextNode(2);
				SetNode(400,250);
				SetNextNode(0);
				break;
			case "Factory2NPC4":
				SetPause(false,30);
				SetNode(337,313);
				SetNextNode(1);
				SetNode(400,250);
				SetNextNode(2);
				SetNode(274,250);
				SetNextNode(0);
				break;
			// These three Factory5 cases repeat the Factory2NPC2 to NPC4 calls, giving identical
			// routes under other names.
			case "Factory5NPC2":
				SetPause(false,30);
				SetNode(400,250);
				SetNextNode(1);
				SetNode(274,250);
				SetNextNode(2);
				SetNode(337,313);
				SetNextNode(0);
				break;
			case "Factory5NPC3":
				SetPause(false,30);
				SetNode(274,250);
				SetNextNode(1);
				SetNode(337,313);
				SetNextNode(2);
				SetNode(400,250);
				SetNextNode(0);
				break;
			case "Factory5NPC4":
				SetPause(false,30);
				SetNode(337,313);
				SetNextNode(1);
				SetNode(400,250);
				SetNextNode(2);
				SetNode(274,250);
				SetNextNode(0);
				break;
			// Seven nodes, each listing the next five cyclically. Node 0 gets 1 to 5, leaving out
			// itself and node 6, the node before it.
			case "AraenuBonusWarehouse1NPC0":
				SetPause(false,50);
				SetNode(745,444);
				SetNextNode(false,1,2,3,4,5);
				SetNode(788,428);
				SetNextNode(false,2,3,4,5,6);
				SetNode(772,343);
				SetNextNode(false,3,4,5,6,0);
				SetNode(786,305);
				SetNextNode(false,4,5,6,0,1);
				SetNode(724,326);
				SetNextNode(false,5,6,0,1,2);
				SetNode(700,373);
				SetNextNode(false,6,0,1,2,3);
				SetNode(730,419);
				SetNextNode(false,0,1,2,3,4);
				break;
			// Five nodes, each listing the next four cyclically. Only nodes 0 and 3 get a true
			// flag.
			case "AraenuBonusWarehouse1NPC1":
				SetPause(false,50);
				SetNode(282,491);
				SetNextNode(true,1,2,3,4);
				SetNode(271,451);
				SetNextNode(false,2,3,4,0);
				SetNode(345,472);
				SetNextNode(false,3,4,0,1);
				SetNode(378,439);
				SetNextNode(true,4,0,1,2);
				SetNode(316,436);
				SetNextNode(false,0,1,2,3);
				break;
			case "AraenuBonusWarehouse1NPC2":
				SetPause(false,40);
				SetNode(378,439);
				SetNextNode(true,1,2,3,4);
				SetNode(316,436);
				SetNextNode(false,2,3,4,0);
				SetNode(277,405);
				SetNextNode(false,3,4,0,1);
				SetNode(361,393);
				SetNextNode(true,4,0,1,2);
				SetNode(362,371);
				SetNextNode(false,0,1,2,3);
				break;
			case "AraenuBonusWarehouse2NPC0":
				SetPause(false,50);
				SetNode(687,393);
				SetNextNode(false,1,2,3,4);
				SetNode(763,572);
				SetNextNode(false,2,3,4,0);
				SetNode(699,556);
				SetNextNode(false,3,4,0,1);
				SetNode(731,476);
				SetNextNode(false,4,0,1,2);
				SetNode(790,506);
				SetNextNode(false,0,1,2,3);
				break;
			// Each row still lists all four other nodes, but not in a plain rotation; node 1 lists
			// 4,0,2,3. Whether column order matters depends on CharSprite.
			case "AraenuBonusWarehouse2NPC1":
				SetPause(false,50);
				SetNode(682,510);
				SetNextNode(true,1,2,3,4);
				SetNode(717,447);
				SetNextNode(false,4,0,2,3);
				SetNode(785,457);
				SetNextNode(false,3,4,0,1);
				SetNode(803,505);
				SetNextNode(true,2,4,0,1);
				SetNode(738,515);
				SetNextNode(false,0,1,2,3);
				break;
			// Uses the Warehouse2NPC0 points in reverse order, starting at (790,506) and ending at
			// (687,393). Flags are true on nodes 0 and 3.
			case "AraenuBonusWarehouse2NPC2":
				SetPause(false,50);
				SetNode(790,506);
				SetNextNode(true,1,2,3,4);
				SetNode(731,476);
				SetNextNode(false,4,0,2,3);
				SetNode(699,556);
				SetNextNode(false,3,4,0,1);
				SetNode(763,572);
				SetNextNode(true,2,4,0,1);
				SetNode(687,393);
				SetNextNode(false,0,1,2,3);
				break;
			case "AraenuBonusWarehouse2NPC3":
				SetPause(false,50);
				SetNode(738,515);
				SetNextNode(false,1,2,3,4);
				SetNode(803,505);
				SetNextNode(false,4,0,2,3);
				SetNode(785,457);
				SetNextNode(false,3,4,0,1);
				SetNode(717,447);
				SetNextNode(false,2,4,0,1);
				SetNode(682,510);
				SetNextNode(false,0,1,2,3);
				break;
			case "AraenuBonusWarehouse2NPC4":
				SetPause(false,40);
				SetNode(363,608);
				SetNextNode(true,1,2,3,4);
				SetNode(429,599);
				SetNextNode(false,2,3,4,0);
				SetNode(438,556);
				SetNextNode(true,3,4,0,1);
				SetNode(394,578);
				SetNextNode(false,4,0,1,2);
				SetNode(357,569);
				SetNextNode(false,0,1,2,3);
				break;
			case "AraenuBonusWarehouse2NPC5":
				SetPause(false,40);
				SetNode(342,545);
				SetNextNode(true,1,2,3);
				SetNode(356,506);
				SetNextNode(true,2,3,0);
				SetNode(432,508);
				SetNextNode(true,3,0,1);
				SetNode(451,560);
				SetNextNode(true,0,1,2);
				break;
			// NPC0 and NPC1 share the same two points at y 156 and start at opposite ends. NPC2
			// uses a shorter segment at y 192.
			case "AraenuBonusTower2NPC0":
				SetPause(true,45);
				SetNode(172,156);
				SetNextNode(1);
				SetNode(326,156);
				SetNextNode(0);
				break;
			case "AraenuBonusTower2NPC1":
				SetPause(true,45);
				SetNode(326,156);
				SetNextNode(1);
				SetNode(172,156);
				SetNextNode(0);
				break;
			case "AraenuBonusTower2NPC2":
				SetPause(true,45);
				SetNode(304,192);
				SetNextNode(1);
				SetNode(193,192);
				SetNextNode(0);
				break;
			// Four nodes, each listing the other three starting with the next. Flags alternate
			// false and true from node 0.
			case "RebelBarrier2NPC0":
				SetPause(false,45);
				SetNode(332,816);
				SetNextNode(false,1,2,3);
				SetNode(384,768);
				SetNextNode(true,2,3,0);
				SetNode(462,756);
				SetNextNode(false,3,0,1);
				SetNode(523,789);
				SetNextNode(true,0,1,2);
				break;
			case "RebelBarrier2NPC1":
				SetPause(false,40);
				SetNode(428,801);
				SetNextNode(false,1,2,3);
				SetNode(462,755);
				SetNextNode(true,2,3,0);
				SetNode(523,788);
				SetNextNode(false,3,0,1);
				SetNode(362,765);
				SetNextNode(true,0,1,2);
				break;
			case "RebelBarrier2NPC2":
				SetPause(false,50);
				SetNode(488,821);
				SetNextNode(false,1,2,3);
				SetNode(362,764);
				SetNextNode(true,2,3,0);
				SetNode(384,766);
				SetNextNode(false,3,0,1);
				SetNode(462,754);
				SetNextNode(true,0,1,2);
				break;
			case "RebelBarrier3NPC0":
				SetPause(false,40);
				SetNode(572,814);
				SetNextNode(false,1,2,3);
				SetNode(671,792);
				SetNextNode(true,2,3,0);
				SetNode(603,771);
				SetNextNode(false,3,0,1);
				SetNode(694,759);
				SetNextNode(true,0,1,2);
				break;
			case "RebelBarrier3NPC1":
				SetPause(false,45);
				SetNode(603,770);
				SetNextNode(false,1,2,3);
				SetNode(694,758);
				SetNextNode(true,2,3,0);
				SetNode(717,788);
				SetNextNode(false,3,0,1);
				SetNode(693,827);
				SetNextNode(true,0,1,2);
				break;
			case "RebelBarrier3NPC2":
				SetPause(false,50);
				SetNode(717,790);
				SetNextNode(false,1,2,3);
				SetNode(693,829);
				SetNextNode(true,2,3,0);
				SetNode(572,815);
				SetNextNode(false,3,0,1);
				SetNode(671,793);
				SetNextNode(true,0,1,2);
				break;
			case "Arcade2NPC3":
				SetPause(true,45);
				SetNode(393,435);
				SetNextNode(1);
				SetNode(605,435);
				SetNextNode(0);
				break;
			case "Arcade2NPC4":
				SetPause(true,65);
				SetNode(591,399);
				SetNextNode(1);
				SetNode(412,399);
				SetNextNode(0);
				break;
			case "Arcade2NPC5":
				SetPause(true,50);
				SetNode(398,369);
				SetNextNode(1);
				SetNode(609,369);
				SetNextNode(0);
				break;
			// Five nodes, each listing the three after it cyclically. Node 2 gets 3,4,0, leaving
			// out itself and node 1. Only node 2 is flagged true.
			case "Police2NPC0":
				SetPause(false,50);
				SetNode(783,558);
				SetNextNode(false,1,2,3);
				SetNode(846,534);
				SetNextNode(false,2,3,4);
				SetNode(866,451);
				SetNextNode(true,3,4,0);
				SetNode(806,458);
				SetNextNode(false,4,0,1);
				SetNode(762,409);
				SetNextNode(false,0,1,2);
				break;
			case "Police2NPC1":
				SetPause(false,50);
				SetNode(824,392);
				SetNextNode(false,1,2,3);
				SetNode(806,457);
				SetNextNode(false,2,3,4);
				SetNode(762,408);
				SetNextNode(true,3,4,0);
				SetNode(754,487);
				SetNextNode(false,4,0,1);
				SetNode(846,533);
				SetNextNode(false,0,1,2);
				break;
			case "Police3NPC0":
				SetPause(true,50);
				SetNode(271,514);
				SetNextNode(1);
				SetNode(422,514);
				SetNextNode(0);
				break;
			case "Police3NPC1":
				SetPause(true,50);
				SetNode(422,454);
				SetNextNode(1);
				SetNode(271,454);
				SetNextNode(0);
				break;
			// Four points around the centre (634,614), each 81 units away along one axis, visited
			// in a fixed cycle.
			case "RhomuBonusCave1NPC0":
				SetPause(false,50);
				SetNode(634,533);
				SetNextNode(1);
				SetNode(553,614);
				SetNextNode(2);
				SetNode(634,695);
				SetNextNode(3);
				SetNode(715,614);
				SetNextNode(0);
				break;
			case "RhomuBonusCave1NPC1":
				SetPause(false,50);
				SetNode(634,695);
				SetNextNode(1);
				SetNode(715,614);
				SetNextNode(2);
				SetNode(634,533);
				SetNextNode(3);
				SetNode(533,614);
				SetNextNode(0);
				break;
			case "RhomuBonusCave2NPC0":
				SetPause(false,45);
				SetNode(632,423);
				SetNextNode(1);
				SetNode(833,429);
				SetNextNode(0);
				break;
			// Three nodes in a fixed cycle 0 to 1 to 2 to 0. The first point lies between the
			// other two along x.
			case "RhomuBonusCave2NPC1":
				SetPause(false,45);
				SetNode(700,423);
				SetNextNode(1);
				SetNode(632,423);
				SetNextNode(2);
				SetNode(833,429);
				SetNextNode(0);
				break;
			case "RhomuBonusCave2NPC2":
				SetPause(true,45);
				SetNode(797,473);
				SetNextNode(1);
				SetNode(881,473);
				SetNextNode(0);
				break;
			// A three-node fixed cycle with pause-on-node off. Swamp1NPC2 walks nearly the same
			// triangle, shifted by one unit, starting from its third corner and with pause-on-node
			// on.
			case "Swamp1NPC1":
				SetPause(false,35);
				SetNode(868,534);
				SetNextNode(1);
				SetNode(893,554);
				SetNextNode(2);
				SetNode(917,537);
				SetNextNode(0);
				break;
			case "Swamp1NPC2":
				SetPause(true,20);
				SetNode(917,538);
				SetNextNode(1);
				SetNode(868,535);
				SetNextNode(2);
				SetNode(893,555);
				SetNextNode(0);
				break;
			case "Swamp1NPC3":
				SetPause(false,40);
				SetNode(192,161);
				SetNextNode(false,1,2,3,4);
				SetNode(211,104);
				SetNextNode(false,2,3,4,0);
				SetNode(275,125);
				SetNextNode(false,3,4,0,1);
				SetNode(255,155);
				SetNextNode(true,4,0,1,2);
				SetNode(321,164);
				SetNextNode(false,0,1,2,3);
				break;
			case "Swamp1NPC4":
				SetPause(false,45);
				SetNode(275,126);
				SetNextNode(false,1,2,3,4);
				SetNode(255,156);
				SetNextNode(false,2,3,4,0);
				SetNode(321,165);
				SetNextNode(true,3,4,0,1);
				SetNode(329,120);
				SetNextNode(false,4,0,1,2);
				SetNode(371,146);
				SetNextNode(true,0,1,2,3);
				break;
			// Pause-on-node is on here, unlike the other five-node Swamp1 presets. Every flag is
			// true.
			case "Swamp1NPC5":
				SetPause(true,25);
				SetNode(329,118);
				SetNextNode(true,1,2,3,4);
				SetNode(371,144);
				SetNextNode(true,2,3,4,0);
				SetNode(192,160);
				SetNextNode(true,3,4,0,1);
				SetNode(211,103);
				SetNextNode(true,4,0,1,2);
				SetNode(275,124);
				SetNextNode(true,0,1,2,3);
				break;
			case "Swamp2NPC0":
				SetPause(true,35);
				SetNode(492,398);
				SetNextNode(1);
				SetNode(574,398);
				SetNextNode(0);
				break;
			case "Swamp2NPC1":
				SetPause(true,35);
				SetNode(508,413);
				SetNextNode(1);
				SetNode(508,325);
				SetNextNode(0);
				break;
			// Four nodes, each listing the other three starting with the next, with every flag
			// false. The other Swamp3 presets reuse some of these points, offset by a unit or two.
			case "Swamp3NPC0":
				SetPause(false,35);
				SetNode(434,129);
				SetNextNode(false,1,2,3);
				SetNode(486,150);
				SetNextNode(false,2,3,0);
				SetNode(534,133);
				SetNextNode(false,3,0,1);
				SetNode(564,82);
				SetNextNode(false,0,1,2);
				break;
			case "Swamp3NPC1":
				SetPause(false,35);
				SetNode(534,134);
				SetNextNode(false,1,2,3);
				SetNode(564,83);
				SetNextNode(false,2,3,0);
				SetNode(599,138);
				SetNextNode(false,3,0,1);
				SetNode(498,97);
				SetNextNode(false,0,1,2);
				break;
			case "Swamp3NPC2":
				SetPause(false,35);
				SetNode(599,138);
				SetNextNode(false,1,2,3);
				SetNode(498,95);
				SetNextNode(false,2,3,0);
				SetNode(424,98);
				SetNextNode(false,3,0,1);
				SetNode(375,107);
				SetNextNode(false,0,1,2);
				break;
			case "Swamp3NPC3":
				SetPause(false,35);
				SetNode(424,100);
				SetNextNode(false,1,2,3);
				SetNode(375,109);
				SetNextNode(false,2,3,0);
				SetNode(434,130);
				SetNextNode(false,3,0,1);
				SetNode(486,151);
				SetNextNode(false,0,1,2);
				break;
			case "Swamp4NPC3":
				SetPause(true,40);
				SetNode(350,337);
				SetNextNode(1);
				SetNode(440,337);
				SetNextNode(0);
				break;
			case "Swamp4NPC4":
				SetPause(true,40);
				SetNode(344,267);
				SetNextNode(1);
				SetNode(460,267);
				SetNextNode(0);
				break;
			case "Swamp4NPC5":
				SetPause(false,45);
				SetNode(323,304);
				SetNextNode(1);
				SetNode(450,304);
				SetNextNode(0);
				break;
			case "Swamp4NPC6":
				SetPause(false,60);
				SetNode(442,530);
				SetNextNode(1);
				SetNode(579,530);
				SetNextNode(0);
				break;
			case "Swamp4NPC7":
				SetPause(false,55);
				SetNode(458,483);
				SetNextNode(1);
				SetNode(571,483);
				SetNextNode(0);
				break;
			case "Swamp4NPC8":
				SetPause(false,40);
				SetNode(484,549);
				SetNextNode(false,1,2,3);
				SetNode(540,438);
				SetNextNode(false,2,3,0);
				SetNode(522,479);
				SetNextNode(false,3,0,1);
				SetNode(476,476);
				SetNextNode(false,0,1,2);
				break;
			case "RhomuBonusSwampForest1NPC2":
				SetPause(false,35);
				SetNode(116,528);
				SetNextNode(false,1,2,3);
				SetNode(179,507);
				SetNextNode(false,2,3,0);
				SetNode(191,423);
				SetNextNode(true,3,0,1);
				SetNode(156,405);
				SetNextNode(false,0,1,2);
				break;
			case "RhomuBonusSwampForest1NPC3":
				SetPause(false,35);
				SetNode(191,424);
				SetNextNode(false,1,2,3);
				SetNode(156,406);
				SetNextNode(false,2,3,0);
				SetNode(141,452);
				SetNextNode(true,3,0,1);
				SetNode(102,471);
				SetNextNode(false,0,1,2);
				break;
			case "RhomuBonusSwampForest1NPC4":
				SetPause(false,35);
				SetNode(141,450);
				SetNextNode(false,1,2,3);
				SetNode(102,469);
				SetNextNode(false,2,3,0);
				SetNode(116,527);
				SetNextNode(true,3,0,1);
				SetNode(179,506);
				SetNextNode(false,0,1,2);
				break;
			case "RhomuBonusSwampForest1NPC6":
				SetPause(false,35);
				SetNode(481,498);
				SetNextNode(false,1,2,3);
				SetNode(488,544);
				SetNextNode(false,2,3,0);
				SetNode(535,554);
				SetNextNode(true,3,0,1);
				SetNode(595,544);
				SetNextNode(false,0,1,2);
				break;
			case "RhomuBonusSwampForest1NPC7":
				SetPause(false,35);
				SetNode(535,555);
				SetNextNode(false,1,2,3);
				SetNode(595,545);
				SetNextNode(false,2,3,0);
				SetNode(588,503);
				SetNextNode(true,3,0,1);
				SetNode(481,499);
				SetNextNode(false,0,1,2);
				break;
			// Five nodes, each listing the three after it cyclically, with only node 2 flagged.
			// The same pattern recurs in the Tunnel and WaterfallInside presets.
			case "Tunnel1NPC0":
				SetPause(false,45);
				SetNode(465,835);
				SetNextNode(false,1,2,3);
				SetNode(558,817);
				SetNextNode(false,2,3,4);
				SetNode(537,760);
				SetNextNode(true,3,4,0);
				SetNode(452,777);
				SetNextNode(false,4,0,1);
				SetNode(497,810);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel1NPC1":
				SetPause(false,45);
				SetNode(617,420);
				SetNextNode(false,1,2,3);
				SetNode(633,339);
				SetNextNode(false,2,3,4);
				SetNode(663,393);
				SetNextNode(true,3,4,0);
				SetNode(696,344);
				SetNextNode(false,4,0,1);
				SetNode(757,399);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel1NPC2":
				SetPause(false,45);
				SetNode(696,345);
				SetNextNode(false,1,2,3);
				SetNode(757,400);
				SetNextNode(false,2,3,4);
				SetNode(722,435);
				SetNextNode(true,3,4,0);
				SetNode(617,421);
				SetNextNode(false,4,0,1);
				SetNode(633,340);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel2NPC0":
				SetPause(false,50);
				SetNode(593,789);
				SetNextNode(false,1,2,3);
				SetNode(661,830);
				SetNextNode(false,2,3,4);
				SetNode(627,721);
				SetNextNode(true,3,4,0);
				SetNode(688,733);
				SetNextNode(false,4,0,1);
				SetNode(749,769);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel2NPC1":
				SetPause(false,50);
				SetNode(627,722);
				SetNextNode(false,1,2,3);
				SetNode(688,734);
				SetNextNode(false,2,3,4);
				SetNode(749,770);
				SetNextNode(true,3,4,0);
				SetNode(685,809);
				SetNextNode(false,4,0,1);
				SetNode(762,844);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel2NPC2":
				SetPause(false,35);
				SetNode(749,768);
				SetNextNode(false,1,2,3);
				SetNode(685,807);
				SetNextNode(false,2,3,4);
				SetNode(762,842);
				SetNextNode(true,3,4,0);
				SetNode(593,788);
				SetNextNode(false,4,0,1);
				SetNode(661,829);
				SetNextNode(false,0,1,2);
				break;
			// These three cases repeat the Tunnel2NPC0 to NPC2 calls under keys that contain a
			// space, so the string passed in must include that space exactly to match.
			case "Tunnel2 SueNPC0":
				SetPause(false,50);
				SetNode(593,789);
				SetNextNode(false,1,2,3);
				SetNode(661,830);
				SetNextNode(false,2,3,4);
				SetNode(627,721);
				SetNextNode(true,3,4,0);
				SetNode(688,733);
				SetNextNode(false,4,0,1);
				SetNode(749,769);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel2 SueNPC1":
				SetPause(false,50);
				SetNode(627,722);
				SetNextNode(false,1,2,3);
				SetNode(688,734);
				SetNextNode(false,2,3,4);
				SetNode(749,770);
				SetNextNode(true,3,4,0);
				SetNode(685,809);
				SetNextNode(false,4,0,1);
				SetNode(762,844);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel2 SueNPC2":
				SetPause(false,35);
				SetNode(749,768);
				SetNextNode(false,1,2,3);
				SetNode(685,807);
				SetNextNode(false,2,3,4);
				SetNode(762,842);
				SetNextNode(true,3,4,0);
				SetNode(593,788);
				SetNextNode(false,4,0,1);
				SetNode(661,829);
				SetNextNode(false,0,1,2);
				break;
			// Two-node back-and-forth at y 148 with pause-on-node on. NPC5 does the same at y 186.
			case "Tunnel3NPC4":
				SetPause(true,50);
				SetNode(635,148);
				SetNextNode(1);
				SetNode(517,148);
				SetNextNode(0);
				break;
			case "Tunnel3NPC5":
				SetPause(true,50);
				SetNode(520,186);
				SetNextNode(1);
				SetNode(660,186);
				SetNextNode(0);
				break;
			case "Tunnel4NPC0":
				SetPause(false,45);
				SetNode(354,837);
				SetNextNode(false,1,2,3);
				SetNode(370,771);
				SetNextNode(false,2,3,4);
				SetNode(421,767);
				SetNextNode(true,3,4,0);
				SetNode(445,798);
				SetNextNode(false,4,0,1);
				SetNode(421,844);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel4NPC1":
				SetPause(false,45);
				SetNode(421,768);
				SetNextNode(false,1,2,3);
				SetNode(445,799);
				SetNextNode(false,2,3,4);
				SetNode(421,845);
				SetNextNode(true,3,4,0);
				SetNode(400,823);
				SetNextNode(false,4,0,1);
				SetNode(354,838);
				SetNextNode(false,0,1,2);
				break;
			case "Tunnel4NPC2":
				SetPause(false,45);
				SetNode(421,843);
				SetNextNode(false,1,2,3);
				SetNode(400,821);
				SetNextNode(false,2,3,4);
				SetNode(354,836);
				SetNextNode(true,3,4,0);
				SetNode(370,770);
				SetNextNode(false,4,0,1);
				SetNode(421,766);
				SetNextNode(false,0,1,2);
				break;
			case "WaterfallInside4NPC0":
				SetPause(false,40);
				SetNode(180,361);
				SetNextNode(false,1,2,3);
				SetNode(120,321);
				SetNextNode(false,2,3,4);
				SetNode(145,273);
				SetNextNode(true,3,4,0);
				SetNode(266,309);
				SetNextNode(false,4,0,1);
				SetNode(238,269);
				SetNextNode(false,0,1,2);
				break;
			case "WaterfallInside4NPC1":
				SetPause(false,55);
				SetNode(145,274);
				SetNextNode(false,1,2,3);
				SetNode(120,322);
				SetNextNode(false,2,3,4);
				SetNode(180,362);
				SetNextNode(true,3,4,0);
				SetNode(187,292);
				SetNextNode(false,4,0,1);
				SetNode(238,270);
				SetNextNode(false,0,1,2);
				break;
			case "WaterfallInside4NPC2":
				SetPause(false,45);
				SetNode(238,268);
				SetNextNode(false,1,2,3);
				SetNode(187,290);
				SetNextNode(false,2,3,4);
				SetNode(180,360);
				SetNextNode(true,3,4,0);
				SetNode(120,320);
				SetNextNode(false,4,0,1);
				SetNode(145,272);
				SetNextNode(false,0,1,2);
				break;
			case "WaterfallInside3NPC2":
				SetPause(false,60);
				SetNode(303,802);
				SetNextNode(false,1,2,3);
				SetNode(352,844);
				SetNextNode(false,2,3,4);
				SetNode(376,770);
				SetNextNode(true,3,4,0);
				SetNode(214,770);
				SetNextNode(false,4,0,1);
				SetNode(237,835);
				SetNextNode(false,0,1,2);
				break;
			case "WaterfallInside3NPC3":
				SetPause(false,60);
				SetNode(214,771);
				SetNextNode(false,1,2,3);
				SetNode(376,771);
				SetNextNode(false,2,3,4);
				SetNode(352,845);
				SetNextNode(true,3,4,0);
				SetNode(303,803);
				SetNextNode(false,4,0,1);
				SetNode(290,791);
				SetNextNode(false,0,1,2);
				break;
			case "WaterfallInside3NPC4":
				SetPause(false,60);
				SetNode(237,834);
				SetNextNode(false,1,2,3);
				SetNode(290,789);
				SetNextNode(false,2,3,4);
				SetNode(303,801);
				SetNextNode(true,3,4,0);
				SetNode(352,843);
				SetNextNode(false,4,0,1);
				SetNode(376,769);
				SetNextNode(false,0,1,2);
				break;
			// Speed 180, the highest value any preset passes. Two nodes at y 478.
			case "NuluupBonusForest1NPC1":
				SetPause(false,180);
				SetNode(352,478);
				SetNextNode(1);
				SetNode(493,478);
				SetNextNode(0);
				break;
			case "NuluupBonusForest1NPC2":
				SetPause(false,180);
				SetNode(356,438);
				SetNextNode(1);
				SetNode(507,438);
				SetNextNode(0);
				break;
			case "NuluupBonusForest1NPC3":
				SetPause(false,60);
				SetNode(374,494);
				SetNextNode(false,1,2,3);
				SetNode(443,484);
				SetNextNode(false,2,3,0);
				SetNode(446,400);
				SetNextNode(true,3,0,1);
				SetNode(376,384);
				SetNextNode(false,0,1,2);
				break;
			case "NuluupBonusForest1NPC4":
				SetPause(false,60);
				SetNode(465,177);
				SetNextNode(false,1,2,3);
				SetNode(434,106);
				SetNextNode(false,2,3,0);
				SetNode(548,116);
				SetNextNode(true,3,0,1);
				SetNode(561,148);
				SetNextNode(false,0,1,2);
				break;
			case "NuluupBonusForest1NPC5":
				SetPause(false,60);
				SetNode(548,117);
				SetNextNode(false,1,2,3);
				SetNode(561,149);
				SetNextNode(false,2,3,0);
				SetNode(520,185);
				SetNextNode(true,3,0,1);
				SetNode(480,175);
				SetNextNode(false,0,1,2);
				break;
			case "NuluupBonusForest1NPC6":
				SetPause(false,60);
				SetNode(520,183);
				SetNextNode(false,1,2,3);
				SetNode(561,147);
				SetNextNode(false,2,3,0);
				SetNode(548,115);
				SetNextNode(true,3,0,1);
				SetNode(434,105);
				SetNextNode(false,0,1,2);
				break;
			// Vertical back-and-forth along x 494 between y 350 and y 183. NPC3 and NPC4 do the
			// same at x 564 and x 527.
			case "NuluupBonusBase1NPC2":
				SetPause(false,60);
				SetNode(494,350);
				SetNextNode(1);
				SetNode(494,183);
				SetNextNode(0);
				break;
			case "NuluupBonusBase1NPC3":
				SetPause(false,60);
				SetNode(564,355);
				SetNextNode(1);
				SetNode(564,178);
				SetNextNode(0);
				break;
			case "NuluupBonusBase1NPC4":
				SetPause(false,60);
				SetNode(527,320);
				SetNextNode(1);
				SetNode(527,213);
				SetNextNode(0);
				break;
			case "NuluupBonusBase1NPC7":
				SetPause(false,60);
				SetNode(843,692);
				SetNextNode(false,1,2,3);
				SetNode(855,600);
				SetNextNode(false,2,3,0);
				SetNode(903,588);
				SetNextNode(true,3,0,1);
				SetNode(907,632);
				SetNextNode(false,0,1,2);
				break;
			case "NuluupBonusBase1NPC8":
				SetPause(false,60);
				SetNode(903,589);
				SetNextNode(false,1,2,3);
				SetNode(907,633);
				SetNextNode(false,2,3,0);
				SetNode(902,694);
				SetNextNode(true,3,0,1);
				SetNode(857,697);
				SetNextNode(false,0,1,2);
				break;
			case "NuluupBonusBase1NPC9":
				SetPause(false,60);
				SetNode(902,692);
				SetNextNode(false,1,2,3);
				SetNode(907,631);
				SetNextNode(false,2,3,0);
				SetNode(903,587);
				SetNextNode(true,3,0,1);
				SetNode(855,599);
				SetNextNode(false,0,1,2);
				break;
			// Five nodes, each listing the other four in rotating order. Only node 2 is flagged.
			case "Mecha3InsideNPC0":
				SetPause(false,60);
				SetNode(226,528);
				SetNextNode(false,1,2,3,4);
				SetNode(249,447);
				SetNextNode(false,2,3,4,0);
				SetNode(311,469);
				SetNextNode(true,3,4,0,1);
				SetNode(285,528);
				SetNextNode(false,4,0,1,2);
				SetNode(245,586);
				SetNextNode(false,0,1,2,3);
				break;
			case "Mecha3InsideNPC1":
				SetPause(false,60);
				SetNode(274,447);
				SetNextNode(false,1,2,3,4);
				SetNode(326,469);
				SetNextNode(false,2,3,4,0);
				SetNode(300,528);
				SetNextNode(true,3,4,0,1);
				SetNode(260,586);
				SetNextNode(false,4,0,1,2);
				SetNode(241,528);
				SetNextNode(false,0,1,2,3);
				break;
			case "Mecha4InsideNPC0":
				SetPause(false,60);
				SetNode(624,733);
				SetNextNode(false,1,2,3,4);
				SetNode(650,643);
				SetNextNode(false,2,3,4,0);
				SetNode(538,618);
				SetNextNode(true,3,4,0,1);
				SetNode(594,597);
				SetNextNode(false,4,0,1,2);
				SetNode(576,683);
				SetNextNode(false,0,1,2,3);
				break;
			case "Mecha4InsideNPC1":
				SetPause(false,60);
				SetNode(594,598);
				SetNextNode(false,1,2,3,4);
				SetNode(576,684);
				SetNextNode(false,2,3,4,0);
				SetNode(606,733);
				SetNextNode(true,3,4,0,1);
				SetNode(624,734);
				SetNextNode(false,4,0,1,2);
				SetNode(650,644);
				SetNextNode(false,0,1,2,3);
				break;
			case "Mecha4InsideNPC2":
				SetPause(false,60);
				SetNode(474,694);
				SetNextNode(false,1,2,3,4);
				SetNode(484,628);
				SetNextNode(false,2,3,4,0);
				SetNode(650,642);
				SetNextNode(true,3,4,0,1);
				SetNode(594,596);
				SetNextNode(false,4,0,1,2);
				SetNode(606,731);
				SetNextNode(false,0,1,2,3);
				break;
			// Flags are true on nodes 2 and 4. Jail2NPC1 walks nearly the same five points
			// starting from the third one.
			case "Jail2NPC0":
				SetPause(false,60);
				SetNode(369,570);
				SetNextNode(false,1,2,3,4);
				SetNode(421,588);
				SetNextNode(false,2,3,4,0);
				SetNode(477,566);
				SetNextNode(true,3,4,0,1);
				SetNode(451,527);
				SetNextNode(false,4,0,1,2);
				SetNode(402,527);
				SetNextNode(true,0,1,2,3);
				break;
			case "Jail2NPC1":
				SetPause(false,60);
				SetNode(477,567);
				SetNextNode(false,1,2,3,4);
				SetNode(451,528);
				SetNextNode(false,2,3,4,0);
				SetNode(402,528);
				SetNextNode(true,3,4,0,1);
				SetNode(369,571);
				SetNextNode(false,4,0,1,2);
				SetNode(421,589);
				SetNextNode(true,0,1,2,3);
				break;
			case "Casino1NPC2":
				SetPause(false,50);
				SetNode(785,487);
				SetNextNode(1);
				SetNode(710,487);
				SetNextNode(0);
				break;
			case "Casino1NPC0":
				SetPause(false,80);
				SetNode(736,661);
				SetNextNode(false,1,2,3);
				SetNode(797,719);
				SetNextNode(true,2,3,0);
				SetNode(797,596);
				SetNextNode(false,3,0,1);
				SetNode(724,537);
				SetNextNode(true,0,1,2);
				break;
			case "Casino1NPC1":
				SetPause(false,80);
				SetNode(797,597);
				SetNextNode(true,1,2,3);
				SetNode(724,538);
				SetNextNode(false,2,3,0);
				SetNode(736,662);
				SetNextNode(true,3,0,1);
				SetNode(797,720);
				SetNextNode(false,0,1,2);
				break;
			// Three nodes. Row 1 lists 2 before 0 while the other rows start with the next node,
			// and every flag is false.
			case "Casino1NPC5":
				SetPause(false,50);
				SetNode(557,197);
				SetNextNode(false,1,2);
				SetNode(557,106);
				SetNextNode(false,2,0);
				SetNode(676,106);
				SetNextNode(false,0,1);
				break;
			case "Casino1NPC3":
				SetPause(false,60);
				SetNode(676,273);
				SetNextNode(false,1,2,3,4);
				SetNode(603,262);
				SetNextNode(true,2,3,4,0);
				SetNode(575,138);
				SetNextNode(false,3,4,0,1);
				SetNode(705,154);
				SetNextNode(true,4,0,1,2);
				SetNode(630,211);
				SetNextNode(false,0,1,2,3);
				break;
			case "Casino1NPC4":
				SetPause(false,60);
				SetNode(575,139);
				SetNextNode(true,1,2,3,4);
				SetNode(705,155);
				SetNextNode(false,2,3,4,0);
				SetNode(630,212);
				SetNextNode(true,3,4,0,1);
				SetNode(676,274);
				SetNextNode(false,4,0,1,2);
				SetNode(603,263);
				SetNextNode(true,0,1,2,3);
				break;
			// Rectangle corners at x 135 and 220 and y 71 and 125, in a fixed cycle. NPC7 takes
			// the same corners in the same direction, starting at this preset's last corner.
			case "Casino1NPC6":
				SetPause(false,50);
				SetNode(135,125);
				SetNextNode(1);
				SetNode(135,71);
				SetNextNode(2);
				SetNode(220,71);
				SetNextNode(3);
				SetNode(220,125);
				SetNextNode(0);
				break;
			case "Casino1NPC7":
				SetPause(false,50);
				SetNode(220,125);
				SetNextNode(1);
				SetNode(135,125);
				SetNextNode(2);
				SetNode(135,71);
				SetNextNode(3);
				SetNode(220,71);
				SetNextNode(0);
				break;
			// Two horizontal back-and-forth routes at y 848 and y 807, each starting at its own
			// end.
			case "Casino2NPC0":
				SetPause(false,50);
				SetNode(618,848);
				SetNextNode(1);
				SetNode(395,848);
				SetNextNode(0);
				break;
			case "Casino2NPC1":
				SetPause(false,50);
				SetNode(338,807);
				SetNextNode(1);
				SetNode(647,807);
				SetNextNode(0);
				break;
			// Four nodes, each listing the other three starting with the next. Flags alternate
			// false and true.
			case "Hive1NPC0":
				SetPause(false,60);
				SetNode(849,243);
				SetNextNode(false,1,2,3);
				SetNode(891,238);
				SetNextNode(true,2,3,0);
				SetNode(876,198);
				SetNextNode(false,3,0,1);
				SetNode(834,204);
				SetNextNode(true,0,1,2);
				break;
			case "Hive2NPC0":
				SetPause(false,50);
				SetNode(573,450);
				SetNextNode(false,1,2,3,4);
				SetNode(643,434);
				SetNextNode(true,2,3,4,0);
				SetNode(713,451);
				SetNextNode(false,3,4,0,1);
				SetNode(700,331);
				SetNextNode(true,4,0,1,2);
				SetNode(621,371);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive2NPC1":
				SetPause(false,50);
				SetNode(700,332);
				SetNextNode(false,1,2,3,4);
				SetNode(621,372);
				SetNextNode(true,2,3,4,0);
				SetNode(568,333);
				SetNextNode(false,3,4,0,1);
				SetNode(573,449);
				SetNextNode(true,4,0,1,2);
				SetNode(643,435);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive3WestNPC0":
				SetPause(false,50);
				SetNode(222,170);
				SetNextNode(false,1,2,3,4);
				SetNode(172,106);
				SetNextNode(true,2,3,4,0);
				SetNode(248,86);
				SetNextNode(false,3,4,0,1);
				SetNode(281,117);
				SetNextNode(true,4,0,1,2);
				SetNode(241,127);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive3WestNPC1":
				SetPause(false,50);
				SetNode(288,203);
				SetNextNode(false,1,2,3,4);
				SetNode(348,121);
				SetNextNode(true,2,3,4,0);
				SetNode(222,171);
				SetNextNode(false,3,4,0,1);
				SetNode(172,107);
				SetNextNode(true,4,0,1,2);
				SetNode(248,87);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive3WestNPC2":
				SetPause(false,50);
				SetNode(348,119);
				SetNextNode(false,1,2,3,4);
				SetNode(241,126);
				SetNextNode(true,2,3,4,0);
				SetNode(281,116);
				SetNextNode(false,3,4,0,1);
				SetNode(248,85);
				SetNextNode(true,4,0,1,2);
				SetNode(172,105);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive4CNPC0":
				SetPause(false,80);
				SetNode(466,407);
				SetNextNode(false,1,2,3,4);
				SetNode(415,341);
				SetNextNode(true,2,3,4,0);
				SetNode(500,352);
				SetNextNode(false,3,4,0,1);
				SetNode(597,339);
				SetNextNode(true,4,0,1,2);
				SetNode(577,400);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive4CNPC1":
				SetPause(false,80);
				SetNode(597,340);
				SetNextNode(false,1,2,3,4);
				SetNode(577,401);
				SetNextNode(true,2,3,4,0);
				SetNode(415,342);
				SetNextNode(false,3,4,0,1);
				SetNode(466,408);
				SetNextNode(true,4,0,1,2);
				SetNode(500,353);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive4BNPC0":
				SetPause(false,60);
				SetNode(465,795);
				SetNextNode(false,1,2,3,4);
				SetNode(542,804);
				SetNextNode(true,2,3,4,0);
				SetNode(567,741);
				SetNextNode(false,3,4,0,1);
				SetNode(525,764);
				SetNextNode(true,4,0,1,2);
				SetNode(486,750);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive4BNPC1":
				SetPause(false,60);
				SetNode(567,742);
				SetNextNode(false,1,2,3,4);
				SetNode(525,765);
				SetNextNode(true,2,3,4,0);
				SetNode(486,751);
				SetNextNode(false,3,4,0,1);
				SetNode(465,796);
				SetNextNode(true,4,0,1,2);
				SetNode(542,805);
				SetNextNode(false,0,1,2,3);
				break;
			case "Hive4BNPC2":
				SetPause(false,60);
				SetNode(486,749);
				SetNextNode(false,1,2,3,4);
				SetNode(525,763);
				SetNextNode(true,2,3,4,0);
				SetNode(567,740);
				SetNextNode(false,3,4,0,1);
				SetNode(542,803);
				SetNextNode(true,4,0,1,2);
				SetNode(465,794);
				SetNextNode(false,0,1,2,3);
				break;
			// Rectangle spanning x 489 to 600 and y 519 to 610. NPC1 walks it in the same
			// direction, starting at the opposite corner (this preset's node 2).
			case "Hive4A2NPC0":
				SetPause(false,60);
				SetNode(600,610);
				SetNextNode(1);
				SetNode(489,610);
				SetNextNode(2);
				SetNode(489,519);
				SetNextNode(3);
				SetNode(600,519);
				SetNextNode(0);
				break;
			case "Hive4A2NPC1":
				SetPause(false,60);
				SetNode(489,519);
				SetNextNode(1);
				SetNode(600,519);
				SetNextNode(2);
				SetNode(600,610);
				SetNextNode(3);
				SetNode(489,610);
				SetNextNode(0);
				break;
			case "Hive3EastNPC0":
				SetPause(false,70);
				SetNode(235,189);
				SetNextNode(false,1,2,3);
				SetNode(245,128);
				SetNextNode(true,2,3,0);
				SetNode(169,123);
				SetNextNode(false,3,0,1);
				SetNode(308,110);
				SetNextNode(true,0,1,2);
				break;
			case "Hive3EastNPC1":
				SetPause(false,70);
				SetNode(169,124);
				SetNextNode(false,1,2,3);
				SetNode(308,111);
				SetNextNode(true,2,3,0);
				SetNode(235,190);
				SetNextNode(false,3,0,1);
				SetNode(245,129);
				SetNextNode(true,0,1,2);
				break;
			case "GhostTownInside4NPC0":
				SetPause(false,50);
				SetNode(292,225);
				SetNextNode(false,1,2,3,4);
				SetNode(265,193);
				SetNextNode(true,2,3,4,0);
				SetNode(278,145);
				SetNextNode(false,3,4,0,1);
				SetNode(318,147);
				SetNextNode(true,4,0,1,2);
				SetNode(335,186);
				SetNextNode(false,0,1,2,3);
				break;
			case "GhostTownInside4NPC1":
				SetPause(false,50);
				SetNode(278,146);
				SetNextNode(false,1,2,3,4);
				SetNode(318,148);
				SetNextNode(true,2,3,4,0);
				SetNode(335,187);
				SetNextNode(false,3,4,0,1);
				SetNode(292,226);
				SetNextNode(true,4,0,1,2);
				SetNode(265,194);
				SetNextNode(false,0,1,2,3);
				break;
			case "GhostTownInside4NPC2":
				SetPause(false,50);
				SetNode(335,185);
				SetNextNode(false,1,2,3,4);
				SetNode(292,224);
				SetNextNode(true,2,3,4,0);
				SetNode(265,192);
				SetNextNode(false,3,4,0,1);
				SetNode(278,144);
				SetNextNode(true,4,0,1,2);
				SetNode(318,146);
				SetNextNode(false,0,1,2,3);
				break;
			case "GhostCave1NPC0":
				SetPause(false,70);
				SetNode(442,524);
				SetNextNode(false,1,2,3,4);
				SetNode(394,483);
				SetNextNode(true,2,3,4,0);
				SetNode(362,541);
				SetNextNode(false,3,4,0,1);
				SetNode(477,557);
				SetNextNode(true,4,0,1,2);
				SetNode(517,520);
				SetNextNode(false,0,1,2,3);
				break;
			case "GhostCave1NPC1":
				SetPause(false,70);
				SetNode(362,542);
				SetNextNode(false,1,2,3,4);
				SetNode(477,558);
				SetNextNode(true,2,3,4,0);
				SetNode(517,521);
				SetNextNode(false,3,4,0,1);
				SetNode(485,590);
				SetNextNode(true,4,0,1,2);
				SetNode(442,525);
				SetNextNode(false,0,1,2,3);
				break;
			case "GhostCave1NPC2":
				SetPause(false,70);
				SetNode(517,519);
				SetNextNode(false,1,2,3,4);
				SetNode(485,488);
				SetNextNode(true,2,3,4,0);
				SetNode(442,523);
				SetNextNode(false,3,4,0,1);
				SetNode(394,482);
				SetNextNode(true,4,0,1,2);
				SetNode(362,540);
				SetNextNode(false,0,1,2,3);
				break;
			case "GhostCave2NPC0":
				SetPause(false,40);
				SetNode(422,760);
				SetNextNode(false,1,2,3,4);
				SetNode(433,678);
				SetNextNode(true,2,3,4,0);
				SetNode(477,690);
				SetNextNode(false,3,4,0,1);
				SetNode(488,740);
				SetNextNode(true,4,0,1,2);
				SetNode(405,753);
				SetNextNode(false,0,1,2,3);
				break;
			case "GhostCave2NPC1":
				SetPause(false,40);
				SetNode(477,691);
				SetNextNode(false,1,2,3,4);
				SetNode(488,741);
				SetNextNode(true,2,3,4,0);
				SetNode(405,754);
				SetNextNode(false,3,4,0,1);
				SetNode(422,761);
				SetNextNode(true,4,0,1,2);
				SetNode(433,679);
				SetNextNode(false,0,1,2,3);
				break;
			case "GhostCave2NPC2":
				SetPause(false,40);
				SetNode(405,752);
				SetNextNode(false,1,2,3,4);
				SetNode(488,739);
				SetNextNode(true,2,3,4,0);
				SetNode(477,689);
				SetNextNode(false,3,4,0,1);
				SetNode(433,677);
				SetNextNode(true,4,0,1,2);
				SetNode(422,759);
				SetNextNode(false,0,1,2,3);
				break;
			// Horizontal back-and-forth between x 232 and 351. NPC1 does the same at y 554,
			// starting from the other end.
			case "Arcade1NPC0":
				SetPause(false,50);
				SetNode(351,596);
				SetNextNode(1);
				SetNode(232,596);
				SetNextNode(0);
				break;
			case "Arcade1NPC1":
				SetPause(false,50);
				SetNode(232,554);
				SetNextNode(1);
				SetNode(351,554);
				SetNextNode(0);
				break;
			// Square spanning x 712 to 774 and y 466 to 533. NPC3 walks it in the same direction
			// from the opposite corner.
			case "Arcade1NPC2":
				SetPause(false,65);
				SetNode(712,466);
				SetNextNode(1);
				SetNode(774,466);
				SetNextNode(2);
				SetNode(774,533);
				SetNextNode(3);
				SetNode(712,533);
				SetNextNode(0);
				break;
			case "Arcade1NPC3":
				SetPause(false,65);
				SetNode(774,533);
				SetNextNode(1);
				SetNode(712,533);
				SetNextNode(2);
				SetNode(712,466);
				SetNextNode(3);
				SetNode(774,466);
				SetNextNode(0);
				break;
		}
		
		// Runs after the switch for every input, including names no case matches. It pushes
		// whatever the arrays and pause fields hold to CharSprite and starts the walk.
		InitializeData();
	}

}
