/*
 * Sets up wander points for a lab object, chosen by its GameObject name in a switch, and then
 * hands them to the CharSprite component on the same object. Start resets the arrays, fills nodes
 * in order through SetNode and SetNextNode, and then calls Initialize. Initialize copies
 * everything into CharSprite and triggers the first wander. Names that match no case leave node 0
 * at (0, 0) with all targets at -1.
 */
using UnityEngine;

public class WanderLab1 : MonoBehaviour {

	// Use this for initialization
	void Start() {
		xposition = new int[15];
		yposition = new int[15];
		isevenchance = new bool[15];
		nextnode = new int[15, 5];

		for (int a = 0; a < 15; a++) {
			xposition[a] = 0;
			yposition[a] = 0;
			for (int b = 0; b < 5; b++) {
				// A target value of -1 marks an unused slot. It stays in place for every slot that
				// a SetNextNode overload does not fill.
				nextnode[a, b] = -1;
			}
		}

		current = 0;
		// Node indices in each case follow the order of the SetNode calls, starting from 0.
		switch (name) {
			case "Example":
			{
			SetPause(3, 3.5f, 20);
			SetNode(0, 0);
			break;
			}
			case "NPC0":
			{
			// _203_lab_05_co_f_ns2.cs
			SetPause(3, 5, 20);
			SetNode(767, 567);
			// The four nodes form a cycle, and each one lists the other three, starting with the
			// node after it.
			SetNextNode(true, 1, 2, 3);
			// next edge left
			SetNode(757, 497);
			SetNextNode(true, 2, 3, 0);
			// far right bottom
			SetNode(808, 512);
			SetNextNode(true, 3, 0, 1);
			// far right background
			SetNode(823, 544);
			SetNextNode(true, 0, 1, 2);
			break;
			}
			case "NPC1":
			{
			// _203_lab_06_co_f_ns2.cs
			// base movement/idle
			SetPause(4, 8, 20);
			SetNode(743, 515);
			// Each of the three nodes links to the other two.
			SetNextNode(true, 1, 2);
			// far left
			SetNode(693, 535);
			SetNextNode(true, 0, 2);
			// left background
			SetNode(695, 477);
			SetNextNode(true, 0, 1);
			break;
			}
			case "NPC2":
			{
			// _203_lab_07_co_f_ns2.cs
			// base movement/idle
			SetPause(true, 15);
			// top middle background
			SetNode(810, 538);
			SetNextNode(true, 1, 2);
			// bottom middle
			SetNode(755, 580);
			SetNextNode(true, 0, 2);
			// top left background
			SetNode(737, 498);
			SetNextNode(true, 0, 1);
			break;
			}
		}
		Initialize();
	}

	/// <summary>
	/// The position is stored at current without advancing it. The SetNextNode call that follows
	/// completes the node and moves on.
	/// </summary>
	void SetNode(int xpos, int ypos) {
		subcurrent = 0;
		xposition[current] = xpos;
		yposition[current] = ypos;
	}

	/// <summary>
	/// The one-target form forces the even-chance flag to true.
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
	/// The min and max values are used only by Initialize, to draw the first pause.
	/// </summary>
	void SetPause(float min, float max, int thespeed) {
		israndompause = true;
		ispauseonnode = false;
		minpause = min;
		maxpause = max;
		wanderspeed = thespeed;
	}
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

	

	public void Initialize() {
		// Only the first ten node slots are copied here, one element at a time.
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
		// The first wander begins at node 0.
		GetComponent<CharSprite>().currentwander = 0;
		GetComponent<CharSprite>().wanderspeed = wanderspeed;

		if (israndompause)
			GetComponent<CharSprite>().nextwander = (Random.Range(minpause * 10f, maxpause * 10f) * 0.1f);
		GetComponent<CharSprite>().NextWander();
	}

	/// <summary>
	/// This is the write position for nodes while Start runs.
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
