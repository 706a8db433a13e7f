/*
 * Shows this highlight while an enemy's first-turn icon sits visible at the front of the bar, and
 * hides it otherwise.
 */
using UnityEngine;

public class TimeEnemyHighlight : MonoBehaviour {
	GameObject theTimeBar;

	GameObject[] theEnemy;

	bool lastvisible;

	// Use this for initialization
	void Start () {
		theTimeBar = GameObject.Find ("MyTimeBar");

		theEnemy = new GameObject[10];
		for (int i = 0; i < 10; i ++) {
			// Only each enemy's column-0 icon, Time{i}Enemy0, is watched.
			theEnemy[i] = GameObject.Find ("Time" + i.ToString() + "Enemy0");
		}
	}
	
	// Update is called once per frame
	void Update () {
		bool findenemy = false;

		if (theTimeBar.GetComponent<MeshRenderer>().enabled == true) {
			for (int i = 0; i < 10; i ++){
				// Each currentslot entry read from NewTimeBar is used as an index into the ten
				// enemy icons.
				int whichicon = theTimeBar.GetComponent<NewTimeBar>().currentslot[i];
				// A y of 6 is position 0 in TimeBarIcon's 6 + 19 × slot layout, and it is exact
				// because that script assigns the value directly.
				if (theEnemy[whichicon].transform.localPosition.y == 6 && theEnemy[whichicon].GetComponent<MeshRenderer>().enabled == true){
					findenemy = true;
				}
			}
		}

		if (findenemy == true) {

			// lastvisible lets the renderer be switched only when the wanted state changes.
			if (lastvisible == false){
				MakeVisible();
			}
		} else {
			if (lastvisible == true){
				MakeInvisible ();
			}
		}
	}

	public void MakeInvisible(){
		GetComponent<MeshRenderer> ().enabled = false;
		lastvisible = false;
	}
	
	public void MakeVisible(){
		GetComponent<MeshRenderer> ().enabled = true;
		lastvisible = true;
	}
}
