/*
 * While active, follows the target selected in Menu100 and flashes the markers CharacterSelect1 to
 * CharacterSelect9 over other living enemies inside the circle's range. Activate starts the size
 * animation and stores the size, and Update repositions everything each frame. Deactivate only
 * clears isactive, so the hide happens on the next Update.
 */
using UnityEngine;

public class MyBattleAoE : MonoBehaviour {
	public bool isactive;
	public bool isvisible;
	public string currenttarget;
	public string lasttarget;
	
	public string circlesize;
	
	tk2dSpriteAnimator anim;
	tk2dSprite sprite;
	
	GameObject theCursor;
	GameObject theMenu;
	GameObject theTarget;
	GameObject theBattle;
	
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		
		theCursor = GameObject.Find("CharacterSelect0");
		theMenu = GameObject.Find("Menu100");
		
		theBattle = GameObject.Find("MyBattle");
		
		// Alpha 0.65 makes the circle partly see-through.
		sprite.color = new Color(1,1,1,0.65f);
	}
	
	public void Activate(string size) {
		GetComponent<SpriteVisual>().StartAnimation(size);
		isactive = true;
		circlesize = size;
		
		currenttarget = string.Empty;
		lasttarget = string.Empty;
	}
	
	public void Deactivate() {
		isactive = false;
	}
	
	void Update() {
		if (isactive) { 
			
			// An empty choice keeps the previous theTarget and currenttarget.
			if (theMenu.GetComponent<Menu>().choicestring[theMenu.GetComponent<Menu>().cursor] != string.Empty) {
				theTarget = GameObject.Find(theMenu.GetComponent<Menu>().choicestring[theMenu.GetComponent<Menu>().cursor]);
				currenttarget = theMenu.GetComponent<Menu>().choicestring[theMenu.GetComponent<Menu>().cursor];
			}
			
			// The circle sits one unit above the target.
			transform.position = new Vector3(theTarget.transform.position.x,theTarget.transform.position.y+1f,transform.position.z);
			
			int selectslot = 1;
			
			int range = 0;
			string tempname = string.Empty;
			
			// Any size other than these three leaves range at 0, which only matches enemies at
			// exactly the target's position.
			switch (circlesize) {
			case "Small":
				range = 32;
			break;
			case "Medium":
				range = 56;
			break;
			case "Large":
				range = 78;
			break;
			}
			
			// The markers are cleared every frame before being reassigned. CharacterSelect0 is not
			// touched here.
			for (int i = 1; i < 10; i++)
				GameObject.Find("CharacterSelect"+i).GetComponent<MenuSelector>().StopFlash();
			
			for (int i = 0; i < 10; i++) { 
				tempname = theBattle.GetComponent<Battle>().enemytag[i];
				// Empty tags, the target itself and enemies at 0 HP are skipped.
				if (tempname != string.Empty && tempname != currenttarget && GameObject.Find(tempname).GetComponent<MyCharacter>().HP != 0) {
					if (Vector2.Distance(new Vector2(GameObject.Find(tempname).transform.position.x,GameObject.Find(tempname).transform.position.y),new Vector2(GameObject.Find(currenttarget).transform.position.x,GameObject.Find(currenttarget).transform.position.y)) <= range) {
						// Each enemy in range takes the next marker in order. The marker is placed
						// 12 units left of the enemy at its CharSprite height, at z 39.
						GameObject.Find("CharacterSelect"+selectslot).GetComponent<MenuSelector>().SetFlash(new Vector3(GameObject.Find(tempname).transform.position.x-12,GameObject.Find(tempname).transform.position.y+GameObject.Find(tempname).GetComponent<CharSprite>().height,39));
						selectslot++;
					}
				}
			}
			
			lasttarget = currenttarget;
			
			// On the first active frame the markers set above are cleared again, so they appear
			// from the next frame on.
			if (isvisible == false) {
				GetComponent<Visible>().MakeVisible();
				for (int i = 1; i < 10; i++)
					GameObject.Find("CharacterSelect"+i).GetComponent<MenuSelector>().StopFlash();
				isvisible = true;
			}
		}
		else {
			currenttarget = string.Empty;
			lasttarget = string.Empty;
			if (isvisible == true) {
				GetComponent<Visible>().MakeInvisible();
				isvisible = false;
			}
		}
	}
}
