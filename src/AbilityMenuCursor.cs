/*
 * Drives a two-row, four-column selection cursor over either a character's ability slots or the
 * satchel's item slots, chosen by isability. MenuControl takes button names, moves row and
 * choicecursor, and records a Confirm as resultint or a Cancel as pressedcancel. It then refreshes
 * the left description and rebuilds the middle list on the menu layers. While isactive, Update
 * moves the sprite to match the current cell every frame. Activate clears the previous result
 * before the caller starts polling resultint and pressedcancel.
 */
using UnityEngine;

public class AbilityMenuCursor : MonoBehaviour {
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;
	public bool isactive;
	public int row;
	public int choicecursor;
	public int tabcursor;
	public int resultint;
	public bool pressedcancel;
	public string test;
	GameObject Abilitiesobj;
	GameObject gamecontrolobj;
	GameObject theAbilityLayer;
	public bool isability;
	// Use this for initialization
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		row = 1;
		choicecursor = 0;
		tabcursor = 0;
		// -1 means nothing confirmed yet, because a confirmed slot is always 0 through 7.
		resultint = -1;
		gamecontrolobj = GameObject.Find("GameControl");
		theAbilityLayer = GameObject.Find("MyMainMenuAbilityLayer");
	}
	
	// Update is called once per frame
	void Update () {
		if(isactive){
			string who;
			bool updatetabs=true;
			who = theAbilityLayer.GetComponent<MenuAbility>().who;
			if(who==string.Empty){
			}
			if(updatetabs){
				AdjustCursorPosition();
				if(row>=1){
					int currentabilityslot=0;
					currentabilityslot = ((row-1)*4)+choicecursor;
				}
			}
		}
	}
	public void MakeInvisible(){
		GetComponent<MeshRenderer>().enabled = false;
	}
	public void MakeVisible(){
		GetComponent<MeshRenderer>().enabled = true;
	}
	public void Reset(){
		resultint = -1;
		choicecursor = 0;
		tabcursor = 0;
		row = 1;
		pressedcancel = false;
	}
	public void Activate(){
		// Clears any earlier result or cancel flag so the caller does not act on a stale choice.
		Reset();
		isactive = true;
	}
	/// <summary>
	/// Up and Down stop at rows 1 and 2, while Left and Right wrap between columns 0 and 3. Each
	/// press re-reads the slot (row-1)*4+choicecursor, from 0 to 7. For example, row 2 and column 1
	/// give slot 5. The description and middle list are refreshed for that slot on every button,
	/// including Confirm and Cancel.
	/// </summary>
	public void MenuControl(string thebutton){
		switch(thebutton){
		case("Up"):
			if(row==2){
				row = 1;
			}
			break;
		case("Down"):
			if(row==1){
				row = 2;
			}
			break;
		case("Left"):
			if(choicecursor==0){
				choicecursor = 3;
			}
			else{
				choicecursor--;
			}
			break;
		case("Right"):
			if(choicecursor==3){
				choicecursor = 0;
			}
			else{
				choicecursor++;
			}
			break;
		case("Confirm"):
			resultint = ((row-1)*4)+choicecursor;
			break;
		case("Cancel"):
			pressedcancel = true;
			break;
		}
		if(isability){
			// An empty ability or satchel entry clears the description instead of describing a
			// blank name.
			if(GameObject.Find(theAbilityLayer.GetComponent<MenuAbility>().who).GetComponent<MyCharacter>().AbilityName[((row-1)*4)+choicecursor]!=string.Empty){
				theAbilityLayer.GetComponent<MenuAbility>().UpdateLeftDescription(GameObject.Find(theAbilityLayer.GetComponent<MenuAbility>().who).GetComponent<MyCharacter>().AbilityName[((row-1)*4)+choicecursor]);
			}
			else{
				theAbilityLayer.GetComponent<MenuAbility>().UpdateLeftDescription(string.Empty);
			}
		}
		else{
			if(gamecontrolobj.GetComponent<GameController>().satchel[((row-1)*4)+choicecursor]!=string.Empty){
				theAbilityLayer.GetComponent<MenuAbility>().UpdateLeftDescription(gamecontrolobj.GetComponent<GameController>().satchel[((row-1)*4)+choicecursor]);				
			}
			else{
				theAbilityLayer.GetComponent<MenuAbility>().UpdateLeftDescription(string.Empty);
			}
		}
		//Create New Object List -> this basically changes the mid scroll selector on the page 
		//with the new tab SELECTION for display in the mid abilitybox area when one of the bottom ability tabs are selected.
		if(isability){
			// Slot 7, which is row 2 and column 3, is the only one that asks CreateAbilityList for
			// its true variant.
			if((((row-1)*4)+choicecursor)==7){
				GameObject.Find("MyMainMenuAbilityLayer").GetComponent<MenuAbility>().CreateAbilityList(true);
			}
			else{
				GameObject.Find("MyMainMenuAbilityLayer").GetComponent<MenuAbility>().CreateAbilityList(false);
			}
			
			GameObject.Find("MyMainMenuAbilityLayer").GetComponent<MenuAbility>().UpdateBottomDisplay();
			//Now change the Curser back to the default starting position just because that seems to make sense.
			if(GameObject.Find(theAbilityLayer.GetComponent<MenuAbility>().who).GetComponent<MyCharacter>().AbilityName[((row-1)*4)+choicecursor]==string.Empty){
				GameObject.Find("MyMainMenuAbilityMidAbilitySelector").GetComponent<MidscrollMenu>().cursor=0;
			}
			else{
			}
		}
		else{
			GameObject.Find("MyMainMenuItemLayer").GetComponent<MenuItemLayer>().CreateItemList();
		}
	}
	/// <summary>
	/// Converts the grid cell into a local position: row 1 sits at y 220 and row 2 at 195, with 36
	/// units per column starting at x 182. For example, column 2 gives x 254. The z value is kept
	/// as it is.
	/// </summary>
	public void AdjustCursorPosition(){
		int locationx;
		int locationy;
		if(row==1){
			locationy = 220;
		}
		else{
			locationy = 195;
		}
		locationx = 182 + (36*choicecursor);
		transform.localPosition = new Vector3(locationx,locationy,transform.localPosition.z);
	}
}
