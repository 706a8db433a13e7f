/*
 * Shows and hides the item layer of the main menu along with the ability widgets drawn beside it,
 * and fills two lists from game state. Start caches the game controller, the icon cursor, the mid
 * scroll selector and the item database by scene name, and the other methods read those cached
 * objects. MakeVisible refreshes the eight satchel icons through UpdateTopItemBox, shows the
 * widgets, and finally activates the ability cursor. CreateItemList rebuilds the selector's
 * entries from item quantities.
 */
using UnityEngine;

public class MenuItemLayer : MonoBehaviour {
	
	public int whichlayer;
	private GameObject theAbilityMenuCursor;
	private GameObject theMain;
	private GameObject theLowerMenu;
	private GameObject theItemDB;
	
	// Use this for initialization
	void Start () {
		// Lookups use exact object names. If a scene object is renamed, GameObject.Find returns
		// null and later calls through that field throw.
		theAbilityMenuCursor = GameObject.Find("MyAbilityMenuIconCursor");
		theMain = GameObject.Find("GameControl");
		theLowerMenu = GameObject.Find ("MyMainMenuAbilityMidAbilitySelector");
		theItemDB = GameObject.Find ("MyItemDB");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MakeVisible() {
		GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("MyMainMenuItemItemBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find ("MyMainMenuItemTitle").GetComponent<Visible>().MakeVisible();
		// Icons get their images here, before the loop below makes the icon objects visible.
		UpdateTopItemBox();
		
		GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("MyMainMenuAbilityClipPortrait").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityLaser").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityLeftBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityLeftOverlay").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuAbilityAbilityList").GetComponent<Visible>().MakeVisible();
		
		GameObject.Find("MyMainMenuAbilityLeftAbilityName").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuAbilityLeftAbilityDescription").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		// Widget counts are fixed at five stat lines, six ability rows and eight satchel icons.
		// Each loop covers the objects suffixed 0 up to that count minus one.
		for (int i=0; i<5; i++) {
			GameObject.Find ("MyMainMenuAbilityLeftVitalStat"+i).GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		for (int i=0; i<6; i++) {
			GameObject.Find ("MyMainMenuAbilityMidAbilityName"+i).GetComponent<DisplayData>().MakeVisiblePlusShadow();
			GameObject.Find ("MyMainMenuAbilityMidActiveDot"+i).GetComponent<Visible>().MakeVisible();
			GameObject.Find ("MyMainMenuAbilityMidAbilityIcon"+i).GetComponent<Visible>().MakeVisible();
			GameObject.Find ("MyMainMenuAbilityMidAbilityNameColor"+i).GetComponent<DisplayData>().MakeVisiblePlusShadow();
			GameObject.Find ("MyMainMenuAbilityAbilitySlot"+i).GetComponent<Visible>().MakeVisible();
		}
		for (int i=0; i<8; i++) {
			GameObject.Find("MyAbilityMenuIcon"+i).GetComponent<Visible>().MakeVisible();
		}
		GameObject.Find("MyAbilityMenuIconCursor").GetComponent<Visible>().MakeVisible();
		// Activation comes last, after every row and icon has been shown.
		theAbilityMenuCursor.GetComponent<AbilityMenuCursor>().Activate ();
	}
	
	public void UpdateTopItemBox() {
		
			for (int i=0; i<8; i++) {
				// Each of the eight satchel slots holds an ability name. FindAbility turns a
				// non-empty name into an index, and that index selects the icon name; a name found
				// at index 4 shows iconname[4]. An empty slot passes an empty string to SetImage.
				if (theMain.GetComponent<GameController>().satchel[i] != string.Empty) {
					GameObject.Find ("MyAbilityMenuIcon"+i).GetComponent<BattleMenuIcon>().SetImage(GameObject.Find ("MyAbilities").GetComponent<AbilityData>().iconname[GameObject.Find ("MyAbilities").GetComponent<AbilityData>().FindAbility(theMain.GetComponent<GameController>().satchel[i])]);
				} else {
					GameObject.Find ("MyAbilityMenuIcon"+i).GetComponent<BattleMenuIcon>().SetImage(string.Empty);
				}
			}
	}
	
	public void UpdateBottomDisplay() {
		
	}
	
	public void CreateItemList() {
		// Reset runs before anything is appended. Entries go in as pairs, a name from NextString
		// and then its item id from NextInt, scanning ids 0 to 99 in order and skipping ids whose
		// quantity is zero or less. If only ids 3 and 7 have quantities, the selector receives
		// name[3], 3, name[7], 7.
		theLowerMenu.GetComponent<MidscrollMenu>().Reset();
		for (int i=0; i<100; i++) {
			if (theMain.GetComponent<GameController>().itemquantity[i] > 0) {
				theLowerMenu.GetComponent<MidscrollMenu>().NextString (theItemDB.GetComponent<ItemData>().name[i]);
				theLowerMenu.GetComponent<MidscrollMenu>().NextInt(i);
			}
		}
		
	}
	
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("MyMainMenuItemItemBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find ("MyMainMenuItemTitle").GetComponent<Visible>().MakeInvisible();
	}
}
