/*
 * Sets up battle scenes on the shared GameController: placing the backdrop for the grapple battle,
 * sending menu input to the battle cursor, and laying out ally and enemy sprites on screen. The
 * ally and enemy layout methods first move every sprite to (-500,-500) so they are out of view.
 * They then place only the slots in use. SetEnemyPartyPosition relies on SetEnemyRow to give each
 * placed enemy a row that matches its height on screen.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour {

	/// <summary>
	/// Moves the camera to the grapple area and hides the Start2 map layers and Treasure0. It puts
	/// the background and the three midair walls behind the camera, starts the hook's ascent, gives
	/// sprite 0 its grapple animation, and only then shows the background and walls.
	/// </summary>
	public void SwitchToGrappleBattle() {
		theCamera.transform.position = new Vector3(32,191,0);
		GameObject thebg = GameObject.Find("GrappleBG");
		GameObject[] thewalls = new GameObject[3];
		for (int i=0; i<3; i++) {
			thewalls[i] = GameObject.Find("MidairWall"+i.ToString());
		}
		GameObject.Find("Treasure0").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MapStart2").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MapForegroundStart2").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MapShadowStart2").GetComponent<Visible>().MakeInvisible();
		// The background sits at z 100 and the walls at z 90, so the walls draw in front of it.
		// Each wall is stacked 100 units above the one before, so wall 2 ends up at camera y +
		// 200.
		thebg.transform.position = new Vector3(theCamera.transform.position.x, theCamera.transform.position.y, 100);
		for (int i=0; i<3; i++) {
			thewalls[i].transform.position = new Vector3(theCamera.transform.position.x, theCamera.transform.position.y+i*100, 90);
		}
		GameObject.Find("MyGrapplingHook").GetComponent<GrappleHook>().StartGrappleBattleAscend();
		mysprites[0].GetComponentInChildren<SpriteVisual>().StartAnimationEvent("Grappling Hook Loop");
		mysprites[0].GetComponent<CharSprite>().specialbattleanim = "Grapple";
		thebg.GetComponent<Visible>().MakeVisible();
		for (int i=0; i<3; i++) {
			thewalls[i].GetComponent<Visible>().MakeVisible();
		}
	}

	/// <summary>
	/// Arrow directions come from the currentinput string, while Confirm and Cancel use Unity
	/// button presses. The triggers take either a button press or the "LTrigger2"/"RTrigger2"
	/// strings.
	/// </summary>
	private void UpdateModeMenuBattle() {

		if (currentinput == "Up") {
			theBattleMenuCursor.MenuControl("Up");
		}
		if (currentinput == "Down") {
			theBattleMenuCursor.MenuControl("Down");
		}
		if (currentinput == "Left") {
			theBattleMenuCursor.MenuControl("Left");
		}
		if (currentinput == "Right") {
			theBattleMenuCursor.MenuControl("Right");
		}
		if (Input.GetButtonDown("Confirm")) {
			theBattleMenuCursor.MenuControl("Confirm");
		}
		if (Input.GetButtonDown("Cancel")) {
			theBattleMenuCursor.MenuControl("Cancel");
		}
		if (Input.GetButtonDown("LTrigger")||currentinput=="LTrigger2") {
			theBattleMenuCursor.MenuControl("LTrigger");
		}
		if (Input.GetButtonDown("RTrigger")||currentinput=="RTrigger2") {
			theBattleMenuCursor.MenuControl("RTrigger");
		}
	}

	/// <summary>
	/// Looks through all 20 sprites and puts the ally slot matching each sprite's teamposition 0 to
	/// 3 on a row at y 80, 55 units apart. For example, position 2 gives x 160 + 2*55 = 270. Any
	/// other value leaves that slot off-screen.
	/// </summary>
	public void SetAllyPartyPosition() {
		for (int i=0; i<4; i++) {
			allysprite[i].transform.position = new Vector3(-500,-500,60);
		}
		for (int i=0; i<20; i++) {
			switch (mysprites[i].GetComponent<CharSprite>().teamposition) {
			case 0:
				allysprite[0].transform.position = new Vector3(160,80,60);
				break;
			case 1:
				allysprite[1].transform.position = new Vector3(215,80,60);
				break;
			case 2:
				allysprite[2].transform.position = new Vector3(270,80,60);
				break;
			case 3:
				allysprite[3].transform.position = new Vector3(325,80,60);
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Sets the row of the first five NPCs in order; 1 marks the back row placed at y 165.
	/// </summary>
	public void SetEnemyRow (int rowa, int rowb, int rowc, int rowd, int rowe) {
		theNPC[0].GetComponent<MyCharacter>().row = rowa;
		theNPC[1].GetComponent<MyCharacter>().row = rowb;
		theNPC[2].GetComponent<MyCharacter>().row = rowc;
		theNPC[3].GetComponent<MyCharacter>().row = rowd;
		theNPC[4].GetComponent<MyCharacter>().row = rowe;
	}

	/// <summary>
	/// Only counts named NPCs among the first five and then places slots 0 to count-1, whichever
	/// slots hold the names. A count of 0 leaves all six NPCs off-screen.
	/// </summary>
	public void SetEnemyPartyPosition() {
		int mycount = 0;
		if (theNPC[0].GetComponent<MyCharacter>().myname != string.Empty) {
			mycount++;
		}
		if (theNPC[1].GetComponent<MyCharacter>().myname != string.Empty) {
			mycount++;
		}
		if (theNPC[2].GetComponent<MyCharacter>().myname != string.Empty) {
			mycount++;
		}
		if (theNPC[3].GetComponent<MyCharacter>().myname != string.Empty) {
			mycount++;
		}
		if (theNPC[4].GetComponent<MyCharacter>().myname != string.Empty) {
			mycount++;
		}
		for (int i=0; i<6; i++) {
			theNPC[i].transform.position = new Vector3(-500,-500,60);
		}
		switch(mycount) {
		case 1:
			theNPC[0].transform.position = new Vector3(238,125,60);
			SetEnemyRow(0,0,0,0,0);
			break;
		case 2:
			theNPC[0].transform.position = new Vector3(183,125,60);
			theNPC[1].transform.position = new Vector3(293,125,60);
			SetEnemyRow(0,0,0,0,0);
			break;
		// With three enemies, two stand in the front row at x 128 and 293 and the third stands in
		// the back at x 183, which is row 1.
		case 3:
			theNPC[0].transform.position = new Vector3(128,125,60);
			theNPC[1].transform.position = new Vector3(293,125,60);
			theNPC[2].transform.position = new Vector3(183,165,60);
			SetEnemyRow(0,0,1,0,0);
			break;
		case 4:
			theNPC[0].transform.position = new Vector3(128,125,60);
			theNPC[1].transform.position = new Vector3(238,125,60);
			theNPC[2].transform.position = new Vector3(183,165,60);
			theNPC[3].transform.position = new Vector3(293,165,60);
			SetEnemyRow(0,0,1,1,0);
			break;
		// With five enemies, three stand in front at x 128/238/348 and two behind at 183/293, so
		// slots 3 and 4 get row 1.
		case 5: 
			theNPC[0].transform.position = new Vector3(128,125,60);
			theNPC[1].transform.position = new Vector3(238,125,60);
			theNPC[2].transform.position = new Vector3(348,125,60);
			theNPC[3].transform.position = new Vector3(183,165,60);
			theNPC[4].transform.position = new Vector3(293,165,60);
			SetEnemyRow(0,0,0,1,1);
			break;
		}
		// Starts the battle idle animation only for the first four sprites that have a team
		// position.
		for (int i=0; i<4; i++) {
			if (mysprites[i].GetComponent<CharSprite>().teamposition != -1) {
				mysprites[i].GetComponent<MyCharacter>().theAllySprite.SetIdleAnimation("Battle Idle");
				mysprites[i].GetComponent<MyCharacter>().theAllySprite.StartIdle();
			}
		}
		for (int i=0; i<5; i++) {
			if (theNPC[i].GetComponent<MyCharacter>().myname != string.Empty) {
				theNPC[i].GetComponent<EnemySprite>().StartIdle();
			}
		}
	}
}
