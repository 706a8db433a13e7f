/*
 * Shows an info panel for the battle target under the menu cursor while the game controller's
 * submode is "Select Enemy", and hides it otherwise. Update checks the submode every frame. When
 * the cursor moves to a new single target, Update calls MakeVisible, which places the panel for
 * the native resolution, and then UpdateValues. UpdateValues reads the MyCharacter named by the
 * selected menu choice into the name, HP, description and icon displays, and marks that target's
 * entries on the ten time-bar icons. Start must run first, because it looks up every scene object
 * these methods use.
 */
using UnityEngine;

public class EnemyInfo : MonoBehaviour {
	public string targetobject;
	public int whichtargetslot;
	
	GameObject thetimebar;
	GameObject gamecontrolobj;
	bool madeinvisible;
	
	/// <summary>
	/// Cursor index last shown. A value of -1 means nothing is shown, so the next selection always
	/// differs from it and forces a refresh.
	/// </summary>
	public int lasttarget;
	
	Menu theMenu100;
	TimeBarIcon[] theTime;
	
	public GameObject[] theEnemyWeakness;
	
	DisplayData theEnemyNameText;
	DisplayData theEnemyFlavorText;
	DisplayData theEnemyHPText;
	DisplayData theEnemyHPValue;
	GameObject theEnemyIcon;
	
	MyCharacter theTargetObject;
	
	// Use this for initialization
	void Start () {
		lasttarget = -1;
		thetimebar = GameObject.Find("MyNewTimeBar");
		
		gamecontrolobj = GameObject.Find("GameControl");
		
		theMenu100 = GameObject.Find("Menu100").GetComponent<Menu>();
		
		theEnemyNameText = GameObject.Find("EnemyNameText").GetComponent<DisplayData>();
		theEnemyFlavorText = GameObject.Find("EnemyFlavorText").GetComponent<DisplayData>();
		theEnemyHPText = GameObject.Find("EnemyHPText").GetComponent<DisplayData>();
		theEnemyHPValue = GameObject.Find("EnemyHPValue").GetComponent<DisplayData>();
		theEnemyIcon = GameObject.Find("MyBattleEnemyIcon");
		
		theEnemyWeakness = new GameObject[7];
		theTime = new TimeBarIcon[10];
		
		for (int i = 0; i < 10; i++) 
			theTime[i] = GameObject.Find("TimeSlot"+i).GetComponent<TimeBarIcon>();
		
		for (int i = 0; i < 7; i++) 
			theEnemyWeakness[i] = GameObject.Find("MyBattleEnemyWeakness"+i);
	}
	
	public void DetermineResolution() {
		// Example: a native height of 240 gives (270-240)*0.5 = 15, so y becomes 32. The x value
		// is only recomputed when the height is below 270; a width of 426 gives (480-426)*0.5+8 =
		// 35. Otherwise the current x is kept.
		float resizey = (270f-gamecontrolobj.GetComponent<GameController>().nativeres.y)*0.5f;
		float resizex = 0;
		
		if (gamecontrolobj.GetComponent<GameController>().nativeres.y < 270f)
			resizex = (480f-gamecontrolobj.GetComponent<GameController>().nativeres.x)*0.5f+8;
		else
			resizex = transform.position.x;
			
		transform.position = new Vector3(resizex, resizey+17f,transform.position.z);
	}
	
	public void MakeVisible() {
		DetermineResolution();
		GetComponent<MeshRenderer>().enabled = true;
		theEnemyNameText.MakeVisiblePlusShadow();
		theEnemyFlavorText.MakeVisiblePlusShadow();
		theEnemyHPText.MakeVisiblePlusShadow();
		theEnemyHPValue.MakeVisiblePlusShadow();
		
		for (int i = 0; i < 7; i++) 
			theEnemyWeakness[i].GetComponent<Visible>().MakeVisible();
		
		theEnemyIcon.GetComponent<Visible>().MakeVisible();
	}
	
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
		theEnemyNameText.MakeInvisiblePlusShadow();
		theEnemyFlavorText.MakeInvisiblePlusShadow();
		theEnemyHPText.MakeInvisiblePlusShadow();
		theEnemyHPValue.MakeInvisiblePlusShadow();
		theEnemyIcon.GetComponent<Visible>().MakeInvisible();
		
		for (int i = 0; i < 7; i++) 
			theEnemyWeakness[i].GetComponent<Visible>().MakeInvisible();
	}
	
	public void UpdateValues() {
		int selection = theMenu100.cursor;
		
		// An empty menu entry leaves every display with its previous values.
		if (theMenu100.choicestring[selection] != string.Empty) {
			targetobject = theMenu100.choicestring[selection];
			// The choice string must name a scene object that carries a MyCharacter component.
			theTargetObject = GameObject.Find(targetobject).GetComponent<MyCharacter>();

			theEnemyNameText.SetText(theTargetObject.myname+":");
			theEnemyHPValue.SetText(theTargetObject.HP.ToString());
			
			if (GameObject.Find(targetobject).GetComponent<MyCharacter>().enemydescription!= null) {
				theEnemyFlavorText.SetText(theTargetObject.enemydescription);
			}
			else {
				theEnemyFlavorText.SetText(string.Empty);
			}
			
			theEnemyIcon.GetComponent<BasicAnimation>().StartAnimation(theTargetObject.myname);
			
			int tempenemy = 0;
			
			// For enemies, the first six icons play the character's display strings, switching to
			// the insane set when Insane is true, and empty entries play "None". Non-enemies get
			// "None" on all six. The seventh icon is never changed here.
			if (theTargetObject.enemy != 0) {
				
				for (int i = 0; i < 6; i++) {
		
					if (theTargetObject.Insane == false) {
						if (theTargetObject.displayweakness[i] == string.Empty)
							theEnemyWeakness[i].GetComponent<BasicAnimation>().StartAnimation("None");
						else
							theEnemyWeakness[i].GetComponent<BasicAnimation>().StartAnimation(theTargetObject.displayweakness[i]);
					}
					else {
						if (theTargetObject.displayinsaneweakness[i] == string.Empty)
							theEnemyWeakness[i].GetComponent<BasicAnimation>().StartAnimation("None");
						else
							theEnemyWeakness[i].GetComponent<BasicAnimation>().StartAnimation(theTargetObject.displayinsaneweakness[i]);
					}
				}
			}
			else {
				for (int i = 0; i < 6; i++) {
					theEnemyWeakness[i].GetComponent<BasicAnimation>().StartAnimation("None");
				}
			}
			
			// The names "Sprite0" through "Sprite10" count as allies; any other name counts as an
			// enemy.
			bool isenemy = true;
			
			for (int i = 0; i < 11; i++) {
				if (targetobject == "Sprite"+i)
					isenemy = false;
			}
			
			// Stays -1 if the name is in neither the four ally names nor the ten enemy names. If a
			// name appears twice, the later index wins.
			whichtargetslot = -1;
			
			if (isenemy == false) {
				for (int i = 0; i < 4; i++) {
					if (targetobject == thetimebar.GetComponent<NewTimeBar>().allyname[i])
						whichtargetslot = i;
				}
			}
			else {
				for (int i = 0; i < 10; i++) {
					if (targetobject == thetimebar.GetComponent<NewTimeBar>().enemyname[i])
						whichtargetslot = i;
				}
			}
			
			int pos;
			// currentslot maps each time entry to the TimeSlot icon it uses. An icon is
			// highlighted only when the entry is on the target's side, is not a repeat, and its
			// timeslot equals whichtargetslot. Example: an enemy in slot 2 highlights only entries
			// with timeisally false, timeisrepeat false and timeslot 2.
			for (int i = 0; i < 10; i++) {
				pos = thetimebar.GetComponent<NewTimeBar>().currentslot[i];
				if (isenemy != thetimebar.GetComponent<NewTimeBar>().timeisally[i] && thetimebar.GetComponent<NewTimeBar>().timeisrepeat[i] == false && thetimebar.GetComponent<NewTimeBar>().timeslot[i] == whichtargetslot) {
					theTime[pos].ActivateTarget(isenemy);
				}
				else {
					theTime[pos].DeactivateTarget();
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (gamecontrolobj.GetComponent<GameController>().submode == "Select Enemy") {
			targetobject = theMenu100.choicestring[0];
			// Group choices are checked against the first menu entry, not the cursor, and leave
			// the panel as it is.
			if (targetobject == "All Allies" || targetobject == "All Enemies" || targetobject == "Random" || targetobject == "All Allies Dead" || targetobject == "Front Row" || targetobject == "Back Row"){
				
			}
			else {
				int selection = theMenu100.cursor;
				// Refreshing only when the cursor changes avoids repeating the Find lookups every
				// frame.
				if (lasttarget != selection) {
					MakeVisible();
					UpdateValues();
					madeinvisible = false;
					lasttarget = selection;
				}
			}
		}
		else {
			// madeinvisible makes the hide run once per exit. Resetting lasttarget to -1 makes
			// re-entry refresh even if the cursor has not moved.
			if (madeinvisible == false) {
				MakeInvisible();
				targetobject = string.Empty;
				madeinvisible = true;
				lasttarget = -1;
			}
		}
	}
}
