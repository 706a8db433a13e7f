/*
 * Keeps this object's Visible component shown only while GameController's scenename is "Scene0" or
 * "Title", using isvisible so MakeVisible and MakeInvisible fire only when that state changes.
 */
using UnityEngine;

public class MyTitle : MonoBehaviour {

	public bool istitle;
	private bool isvisible;

	private GameObject theMain;

	// Use this for initialization
	void Start () {
		istitle = true;
		isvisible = false;

		theMain = GameObject.Find("GameControl");
	}
	
	// Update is called once per frame
	void Update () {

		if(istitle) {
			if(!isvisible) {
				GetComponent<Visible>().MakeVisible();
				isvisible = true;
			}
		}
		else {
			if(isvisible) {
				GetComponent<Visible>().MakeInvisible();
			}
		}

		// Checked after the istitle branch, so a show made there is undone in the same frame
		// outside those scenes.
		if(isvisible) {
			if(theMain.GetComponent<GameController>().scenename != "Scene0" && theMain.GetComponent<GameController>().scenename != "Title") {
				GetComponent<Visible>().MakeInvisible();
				isvisible = false;
			}
		}
		else {
			if(theMain.GetComponent<GameController>().scenename == "Scene0" || theMain.GetComponent<GameController>().scenename == "Title") {
				GetComponent<Visible>().MakeVisible();
				isvisible = true;
			}
		}
	}
}
