/*
 * Shows its mesh while the time bar is visible and any visible, non-enemy TimeSlot icon sits at
 * local y 6. lastvisible makes the renderer switch only when that result changes.
 */
using UnityEngine;

public class NewTimeAllyHighlight : MonoBehaviour {
	GameObject theTimeBar;
	GameObject[] theTime;
	
	bool lastvisible;
	
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
		lastvisible = false;
	}
	public void MakeVisible() {
		GetComponent<MeshRenderer>().enabled = true;
		lastvisible = true;
	}
	
	// Use this for initialization
	void Start () {
		theTime = new GameObject[10];
		
		theTimeBar = GameObject.Find("MyNewTimeBar");
		for (int i = 0; i < 10; i++)
			theTime[i] = GameObject.Find("TimeSlot"+i);
	}
	
	// Update is called once per frame
	void Update () {
		bool isvisible = false;
		if ( theTimeBar.GetComponent<MeshRenderer>().enabled) {
			int i;
			for (int j = 0; j < 10; j++) {
				// currentslot maps each time entry to the index of the TimeSlot icon it uses.
				i = theTimeBar.GetComponent<NewTimeBar>().currentslot[j];
				if (theTime[i].transform.localPosition.y == 6f && theTime[i].GetComponent<MeshRenderer>().enabled == true && theTime[i].GetComponent<TimeBarIcon>().isenemy == false) {
					isvisible = true;
				}
			}
		}
		if (isvisible) {
			if (lastvisible == false) {
				MakeVisible();
			}
		}
		else {
			if (lastvisible == true) {
				MakeInvisible();
			}
		}
	}
}
