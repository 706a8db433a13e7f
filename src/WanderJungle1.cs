/*
 * Builds a small graph of wander points for one object, picked by its GameObject name, and passes
 * it to the CharSprite component on the same object. Start clears fixed-size arrays, runs a
 * name-specific series of SetPause, SetNode and SetNextNode calls, and then calls Initialize.
 * Initialize copies the nodes and pause settings into CharSprite and starts its first wander. Each
 * node takes two calls: SetNode stores a position at the current index, and SetNextNode stores
 * that node's targets and moves to the next index.
 */
using UnityEngine;

public class WanderJungle1 : MonoBehaviour {

	// Use this for initialization
	void Start() {
		xposition = new int[15];
		yposition = new int[15];
		isevenchance = new bool[15];
		// There is room for 15 nodes, each with up to five target node indices.
		nextnode = new int[15, 5];

		for (int a = 0; a < 15; a++) {
			xposition[a] = 0;
			yposition[a] = 0;
			for (int b = 0; b < 5; b++) {
				// Every target slot starts at -1, so a node given fewer than five targets keeps -1
				// in the rest. The Example case leaves node 0 at (0, 0) with no targets.
				nextnode[a, b] = -1;
			}
		}

		current = 0;

		if (name == "Example") {
			SetPause(3, 3.5f, 20);
			SetNode(0, 0);
		}


		// _205_jungle_01_ns2_a.cs
		else if (name == "NPC0") {
			// base movement / idle
			SetPause(3, 5, 20);

			// node middle cliff
			SetNode(168, 789);
			// Each of the six nodes lists the next four indices in ring order (0 goes to 1 to 4, 5
			// goes to 0 to 3), and false is passed as the even-chance flag.
			SetNextNode(false, 1, 2, 3, 4);

			// node near left
			SetNode(145, 756);
			SetNextNode(false, 2, 3, 4, 5);

			// node near center
			SetNode(202, 741);
			SetNextNode(false, 3, 4, 5, 0);

			// node top cliff
			SetNode(193, 767);
			SetNextNode(false, 4, 5, 0, 1);

			// node middle right
			SetNode(232, 778);
			SetNextNode(false, 5, 0, 1, 2);

			// node near right
			SetNode(202, 796);
			SetNextNode(false, 0, 1, 2, 3);
		}


		// _205_jungle_02_ns2_a.cs
		else if (name == "NPC1") {
			// base movement / idle
			SetPause(4, 8, 20);

			// node top near center
			SetNode(216, 747);
			// These are four nodes, and each one links to all three of the others.
			SetNextNode(true, 1, 2, 3);

			// node middle left
			SetNode(210, 811);
			SetNextNode(true, 0, 2, 3);

			// node bottom edge left
			SetNode(167, 786);
			SetNextNode(true, 0, 1, 3);

			// node top edge left
			SetNode(167, 748);
			SetNextNode(true, 0, 1, 2);
		}


		// _205_jungle_03_ns2_a.cs
		else if (name == "NPC2") {
			// base movement / idle
			SetPause(true, 15);

			// right
			SetNode(259, 797);
			// The two nodes point at each other, so movement alternates between right and left.
			SetNextNode(1);

			// left
			SetNode(178, 797);
			SetNextNode(0);
		}

		Initialize();
	}

	/// <summary>
	/// This does not advance current, so a SetNextNode call for the same node must follow it;
	/// otherwise the next SetNode overwrites this position.
	/// </summary>
	void SetNode(int xpos, int ypos) {
		subcurrent = 0;
		xposition[current] = xpos;
		yposition[current] = ypos;
	}

	/// <summary>
	/// The one-target form always sets the even-chance flag to true.
	/// </summary>
	void SetNextNode(int target1) {
		isevenchance[current] = true;
		nextnode[current, 0] = target1;
		current++;
	}
	void SetNextNode(bool iseven, int target1, int target2) {
		isevenchance[current] = iseven;
		nextnode[current, 0] = target1;
		nextnode[current, 1] = target2;
		current++;
	}
	void SetNextNode(bool iseven, int target1, int target2, int target3) {
		isevenchance[current] = iseven;
		nextnode[current, 0] = target1;
		nextnode[current, 1] = target2;
		nextnode[current, 2] = target3;
		current++;
	}
	void SetNextNode(bool iseven, int target1, int target2, int target3, int target4) {
		isevenchance[current] = iseven;
		nextnode[current, 0] = target1;
		nextnode[current, 1] = target2;
		nextnode[current, 2] = target3;
		nextnode[current, 3] = target4;
		current++;
	}
	void SetNextNode(bool iseven, int target1, int target2, int target3, int target4, int target5) {
		isevenchance[current] = iseven;
		nextnode[current, 0] = target1;
		nextnode[current, 1] = target2;
		nextnode[current, 2] = target3;
		nextnode[current, 3] = target4;
		nextnode[current, 4] = target5;
		current++;
	}

	/// <summary>
	/// In random pause mode, Initialize later draws the first nextwander between min and max.
	/// </summary>
	void SetPause(float min, float max, int thespeed) {
		israndompause = true;
		ispauseonnode = false;
		minpause = min;
		maxpause = max;
		wanderspeed = thespeed;
	}
	/// <summary>
	/// In node pause mode, no random pause is drawn, and both bounds are set to zero.
	/// </summary>
	void SetPause(bool pausenode, int thespeed) {
		israndompause = false;
		ispauseonnode = pausenode;
		minpause = 0;
		maxpause = 0;
		wanderspeed = thespeed;
	}

	void Next() {
		current++;
	}

	

	/// <summary>
	/// The loop copies only node indices 0 to 9. CharSprite's arrays must already exist with at
	/// least that many entries.
	/// </summary>
	public void Initialize() {
		for (int a = 0; a < 10; a++) {
			GetComponent<CharSprite>().xposition[a] = xposition[a];
			GetComponent<CharSprite>().yposition[a] = yposition[a];
			GetComponent<CharSprite>().isevenchance[a] = isevenchance[a];
			for (int b = 0; b < 5; b++) {
				GetComponent<CharSprite>().nextnode[a, b] = nextnode[a, b];
			}
		}
		GetComponent<CharSprite>().isevenchance = isevenchance;
		GetComponent<CharSprite>().israndompause = israndompause;
		GetComponent<CharSprite>().minpause = minpause;
		GetComponent<CharSprite>().maxpause = maxpause;
		GetComponent<CharSprite>().ispauseonnode = ispauseonnode;
		// Wandering starts from node 0.
		GetComponent<CharSprite>().currentwander = 0;
		GetComponent<CharSprite>().wanderspeed = wanderspeed;

		if (israndompause)
			GetComponent<CharSprite>().nextwander = (Random.Range(minpause * 10f, maxpause * 10f) * 0.1f);
		GetComponent<CharSprite>().NextWander();
	}

	/// <summary>
	/// This is the index of the node being written during Start. Once setup ends, it equals the
	/// number of nodes given targets.
	/// </summary>
	private int current;
	private int subcurrent;
	public int[] xposition;
	public int[] yposition;
	public int[,] nextnode;
	public bool[] isevenchance;
	public bool israndompause;
	public float minpause;
	public float maxpause;
	public bool ispauseonnode;
	public int wanderspeed;
}
