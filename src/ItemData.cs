/*
 * Holds item names and costs in parallel 1000-slot arrays; Start clears them, then appends
 * fourteen items so each item's index is its order in InitializeItems.
 */
using UnityEngine;

public class ItemData : MonoBehaviour {

	private int current;


	public string[] name = new string[1000];
	public int[] ItemCost = new int[1000];



	// Use this for initialization
	void Start () {
		// Reset runs first so appending starts at slot 0 with every unused slot empty.
		Reset ();
		InitializeItems ();
	}

	void InitializeItems(){
		SetUpItem ("Potion",10);
		SetUpItem ("Antidote",10);
		SetUpItem ("Pain Pill",10);
		SetUpItem ("Manga",10);
		SetUpItem ("Poison Mist",10);
		SetUpItem ("Bomb",10);
		SetUpItem ("Hyperizer",10);
		SetUpItem ("Golden Egg",10);
		SetUpItem ("Aegis",10);
		SetUpItem ("Shield Breaker",10);
		SetUpItem ("Elixir",10);
		SetUpItem ("Nihilator",10);
		SetUpItem ("Warm Soup", 10);
		SetUpItem ("Cat Ears", 10);

	}


	/// <summary>
	/// Appends at slot current, then advances it for the next call.
	/// </summary>
	void SetUpItem(string thename, int thecost){

		name[current] = thename;
		ItemCost[current] = thecost;

		current++;


	}








	/// <summary>
	/// Scans every slot and keeps the last match; no match returns 0, Potion's index.
	/// </summary>
	public int FindItem(string whichitem){

		int foundindex = 0;



		for (int i =0; i <1000;i++) {
		
			if(name[i] == whichitem){


				foundindex = i;
			



			}
		
		}


		return foundindex;

	}








	void Reset(){

		current = 0;

		for (int i =0;i <1000;i++) {
		
			name[i] = string.Empty;
			ItemCost[i] = 0;
		
		}


	}


	// Update is called once per frame
	void Update () {
	
	}
}
