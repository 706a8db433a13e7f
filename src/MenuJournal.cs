/*
 * Drives the journal page of the main menu. The page has a left list of up to ten chapter rows fed
 * from a mid scroll selector, and a right panel showing a title and body for the entry under the
 * cursor. Start caches the row objects and panel objects by scene name. SetUpLeftMenu fills the
 * selector and redraws the rows. UpdateRightDisplay reads the slot at the cursor and writes the
 * matching text to the right panel.
 */
using UnityEngine;

public class MenuJournal : MonoBehaviour {
	
	private GameObject theMain;
	private GameObject theSelect;
	private GameObject[] theMenuTitle;
	private GameObject[] theMenuBG;
	private GameObject theRightTitle;
	private GameObject theRightBody;
	
	/// <summary>
	/// Holds the last slot text read by UpdateRightDisplay. Being public, it appears in the Unity
	/// inspector.
	/// </summary>
	public string test;
	
	// Use this for initialization
	void Start () {
		theMain = GameObject.Find ("GameControl");
		theSelect = GameObject.Find ("MyMainMenuJournalSelector");
		theMenuTitle = new GameObject[10];
		theMenuBG = new GameObject[10];
		// Row i pairs the name text MyMainMenuJournalName i with the background
		// MyMainMenuJournalChapter i. The other methods index both arrays with the same i, from 0
		// to 9.
		for (int i=0; i<10; i++) {
			theMenuTitle[i] = GameObject.Find ("MyMainMenuJournalName"+i);
			theMenuBG[i] = GameObject.Find ("MyMainMenuJournalChapter"+i);
		}
		theRightTitle = GameObject.Find ("MyMainMenuJournalRightTitle");
		theRightBody = GameObject.Find ("MyMainMenuJournalRightText");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MakeVisible() {
		GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("MyMainMenuJournalLaser").GetComponent<Visible>().MakeVisible();
		GameObject.Find ("MyMainMenuJournalRightBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find ("MyMainMenuJournalTitle").GetComponent<Visible>().MakeVisible();
		// The ten rows are not shown here; UpdateLeftDisplay decides for each row whether it is
		// visible.
		theSelect.GetComponent<Visible>().MakeVisible();
		theRightTitle.GetComponent<DisplayData>().MakeVisiblePlusShadow();
		theRightBody.GetComponent<DisplayData>().MakeVisiblePlusShadow();
	}
	
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("MyMainMenuJournalLaser").GetComponent<Visible>().MakeInvisible();
		GameObject.Find ("MyMainMenuJournalRightBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find ("MyMainMenuJournalTitle").GetComponent<Visible>().MakeInvisible();
		theSelect.GetComponent<Visible>().MakeInvisible();
		// Hides all ten rows regardless of content, so after a later MakeVisible only
		// UpdateLeftDisplay brings the filled rows back.
		for (int i=0; i<10; i++) {
			theMenuTitle[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			theMenuBG[i].GetComponent<Visible>().MakeInvisible();
		}
		theRightTitle.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		theRightBody.GetComponent<DisplayData>().MakeInvisiblePlusShadow();
	}
	
	public void SetUpLeftMenu() {
		// Each entry is added as a string followed by an int, in list order. All three entries
		// here carry the value 5.
		theSelect.GetComponent<MidscrollMenu>().Reset();
		
		if (theMain.GetComponent<GameController>().story[0] == theMain.GetComponent<GameController>().story[0]) {
			theSelect.GetComponent<MidscrollMenu>().NextString("Something happened");
			theSelect.GetComponent<MidscrollMenu>().NextInt(5);
		}
		if (theMain.GetComponent<GameController>().story[0] == theMain.GetComponent<GameController>().story[0]) {
			theSelect.GetComponent<MidscrollMenu>().NextString("Cool stuff");
			theSelect.GetComponent<MidscrollMenu>().NextInt(5);
		}
		if (theMain.GetComponent<GameController>().story[0] == theMain.GetComponent<GameController>().story[0]) {
			theSelect.GetComponent<MidscrollMenu>().NextString("I rock!");
			theSelect.GetComponent<MidscrollMenu>().NextInt(5);
		}
		
		// Redraws right away so the rows match the new entries.
		UpdateLeftDisplay();
	}
	
	public void UpdateLeftDisplay() {
		for (int i=0; i<10; i++) {
			// Selector slot i maps to row i. An empty slot blanks the row's text and hides both
			// the text and its background. If only slots 0 to 2 hold text, rows 3 to 9 are hidden.
			if (theSelect.GetComponent<MidscrollMenu>().WhatsinSlot(i) == string.Empty) {
				theMenuTitle[i].GetComponent<DisplayData>().SetText(string.Empty);
				theMenuBG[i].GetComponent<Visible>().MakeInvisible();
				theMenuTitle[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
			
			} else {
				theMenuTitle[i].GetComponent<DisplayData>().SetText(theSelect.GetComponent<MidscrollMenu>().WhatsinSlot(i));
				theMenuBG[i].GetComponent<Visible>().MakeVisible();
				theMenuTitle[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
			}
		}
	}
	
	public void SetRightTitle(string thetext) {
		theRightTitle.GetComponent<DisplayData>().SetText(thetext);
	}
	
	public void SetRightBody(string thetext) {
		theRightBody.GetComponent<DisplayData>().SetText(thetext);
	}
	
	public void UpdateRightDisplay() {
		string temps = string.Empty;
		
		
		// Reads the text in the selector's cursor slot and compares it exactly, case included,
		// with the three entry names. Some displayed titles differ in case from those keys, so the
		// comparisons must use the key strings. Text that matches none of them leaves the right
		// panel's previous title and body in place.
		temps = theSelect.GetComponent<MidscrollMenu>().WhatsinSlot(theSelect.GetComponent<MidscrollMenu>().cursor);
		test = temps;
		
		if (temps == "Something happened") {
			SetRightTitle("Something Happened");
			SetRightBody("    I think something happened. No, I'm sure that something happened.\n    Yep, something happened.");
		}
		if (temps == "Cool stuff") {
			SetRightTitle("Cool Stuff");
			SetRightBody("    I think something cool happened. No, I'm sure that something cool happened.\n    Yep, something cool happened.");
		}
		if (temps == "I rock!") {
			SetRightTitle("I rock!");
			SetRightBody("    I think I rock. No, I'm sure that I rock.\n    Yep, I definitely rock.");
		}
	}
}
