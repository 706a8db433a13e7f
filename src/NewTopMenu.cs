/*
 * Drives the in-game menu screen. Start looks up every menu element by name once and caches it in
 * fixed-size arrays. The other methods then show, hide, move or fill those cached objects. The
 * nine top-layer icons are navigated as a three-by-three grid: toplayercursor holds the selected
 * slot, and icon states are refreshed only when it changes. The support choice lives in
 * theMain.storyint[17]: SwitchSupport steps it to the next index whose story flag is set, and
 * DetermineSupportNames turns it into a portrait animation plus name and description text. Two
 * visual-novel views hide the whole menu; one leaves a backdrop and the other lays out a list menu
 * over a map image.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour {

	public float gametimer;
	public string hours;
	public string minutes;
	public string seconds;
	
	//In game menu navigation
	public int who;
	public bool isability;
	public int whichlayer;
	public string subequiptype;
	public int currentpassivemenu;
	public bool isdefend;
	public bool isinsane;
	public bool lastdefend;
	public int whichstoremode;
	public int whichstore;
	/// <summary>
	/// Three store tab labels; Start sets each one to an empty string, so none is null before later
	/// use.
	/// </summary>
	public string[] storetabs;
	public int currenttab;
	public string ItemToBuy;
	/// <summary>
	/// Index of the selected top-layer icon, 0 to 8. MoveTopLayerCursor treats it as a
	/// three-by-three grid filled column by column: 0-2 first column, 3-5 second, 6-8 third, each
	/// top to bottom.
	/// </summary>
	public int toplayercursor;
	private GameController theMain;
	
	public int test;
	private GameObject theLayer;
	private GameObject[] theSmallText;
	private GameObject[] theText;
	private GameObject[] theImage;
	/// <summary>
	/// Four entries: slots 0 to 2 are the NMHighlight objects and slot 3 is the party swap object.
	/// The VN hide loops run only to index 2, so they leave slot 3 as it is.
	/// </summary>
	public GameObject[] theHighlight;
	public GameObject[] VNImage;
	private GameObject[] theClipImage;
	/// <summary>
	/// Each index pairs with theMyCharacter at the same index, because Start reads both components
	/// from the same Sprite&lt;n&gt; object.
	/// </summary>
	private CharSprite[] theSprite;
	private MyCharacter[] theMyCharacter;
	
	private GameObject[] theMidIcon;
	private NewLVData theLVDB;
	public GameObject theLowerMenu;
	public GameObject theLowerMenuArrow;
	public GameObject theUpArrow;
	public GameObject theDownArrow;
	private GameObject theSupportName;
	private GameObject theSupportDescription;
	private GameObject theSupportBox;
	private GameObject theSupportIcon;
	private GameObject theSupportBoxSelect;
	private GameObject theAbility;
	
	private GameObject[] theBattleMenuIcon;
	private GameObject[] theBattleMenuIconX;
	private GameObject theClipPortrait;
	public GameObject theBattleMenuCursor;
	
	private ItemData theItemDB;
	private GameObject theEquipDB;
	public TextBoxChoice theChoiceBox;
	
	private MySaveLoad theSaveLoad;
	private MySaveLoadPS4 theSaveLoadPS4;
	
	private GameObject[] theTutorialText;
	
	public GameObject[] theVerticalPortrait;
	
	private GameObject thePartyLockSwap;
	
	public GameObject[] theTopLayerMenuIcon;
	/// <summary>
	/// Start does not assign this field; the VN methods look up the glow object by name instead.
	/// </summary>
	public GameObject theTopLayerIconGlow;
	
	/// <summary>
	/// Caches every menu object by name, so it has to run before any other method here. Each array
	/// is sized to the count its loop fills, and later loops iterate exactly those counts.
	/// GameObject.Find returns null for a missing or inactive name, and the GetComponent calls
	/// chained onto Find would then throw.
	/// </summary>
	void Start () {
		theChoiceBox =  GameObject.Find("MyTextBoxChoiceBox").GetComponent<TextBoxChoice>();
		theEquipDB = GameObject.Find("MyEquipDB");
		theLayer = GameObject.Find("NMenuLayer");
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theSaveLoad = GameObject.Find("GameControl").GetComponent<MySaveLoad>();
		theSmallText = new GameObject[26];
		theText = new GameObject[35];
		theImage = new GameObject[50];
		theHighlight = new GameObject[4];
		theClipImage = new GameObject[4];
		theMidIcon = new GameObject[6];
		VNImage = new GameObject[1];
		theTutorialText = new GameObject[5];
		theBattleMenuIcon = new GameObject[8];
		theBattleMenuIconX = new GameObject[8];
		theSprite = new CharSprite[20];
		theMyCharacter = new MyCharacter[20];
		theVerticalPortrait = new GameObject[4];
		theTopLayerMenuIcon = new GameObject[9];
		thePartyLockSwap = GameObject.Find("NMPartySwap");
		storetabs = new string[3];
		// Names are built as a prefix plus the index; for example, index 4 looks up NMTopIcon4.
		for(int imi=0; imi<9; imi++)
		{
			theTopLayerMenuIcon[imi] = GameObject.Find("NMTopIcon"+imi.ToString());
		}
		for(int vni=0; vni<1; vni++)
		{
			VNImage[vni] = GameObject.Find("VNMap"+vni.ToString());
		}
		for(int tutti=0; tutti<5; tutti++)
		{
			theTutorialText[tutti] = GameObject.Find("NMTutorialText"+tutti.ToString());
		}
		for(int sti=0; sti<3; sti++)
		{
			storetabs[sti] = string.Empty;
		}
		for(int vpi=0; vpi<4; vpi++)
		{
			theVerticalPortrait[vpi] = GameObject.Find("NMVerticalPortrait"+vpi.ToString());
		}
		ItemToBuy = string.Empty;
		theLVDB = GameObject.Find("LVDB").GetComponent<NewLVData>();
		theLowerMenu = GameObject.Find("NMScrollMenu");
		theAbility = GameObject.Find("MyAbilities");
		theClipPortrait = GameObject.Find("NMClipPortrait");
		theItemDB = GameObject.Find("MyItemDB").GetComponent<ItemData>();
		theUpArrow = GameObject.Find("NMScrollMenuArrowUp");
		theDownArrow = GameObject.Find("NMScrollMenuArrowDown");
		theLowerMenuArrow = GameObject.Find("NMScrollMenuArrow");
		theBattleMenuCursor = GameObject.Find("MyBattleMenuCursor");
		for(int bmi=0; bmi<8; bmi++)
		{
			theBattleMenuIcon[bmi] = GameObject.Find("MyBattleMenuIcon"+bmi.ToString());
			// Each battle icon has a paired object whose name adds an X suffix, e.g.
			// MyBattleMenuIcon3X for index 3.
			theBattleMenuIconX[bmi] = GameObject.Find("MyBattleMenuIcon"+bmi.ToString()+"X");
		}
		theSupportName = GameObject.Find("NMTextSupportName");
		theSupportDescription = GameObject.Find("NMTextSupportDescription");
		theSupportBox = GameObject.Find("NMSupportBox");
		theSupportIcon = GameObject.Find("NMSupportPortrait");
		theSupportBoxSelect = GameObject.Find("NMSupportBoxSelect");
		for(int smi=0; smi<26; smi++)
		{
			theSmallText[smi] = GameObject.Find("NMSmallText"+smi.ToString());
		}
		for(int ti=0; ti<35; ti++)
		{
			theText[ti] = GameObject.Find("NMText"+ti.ToString());
		}
		for(int imi=0; imi<50; imi++)
		{
			theImage[imi] = GameObject.Find("NMImage"+imi.ToString());
		}
		for(int cims=0; cims<20; cims++)
		{
			// Both components come from the same Sprite<n> object, which is found twice by name.
			theSprite[cims] = GameObject.Find("Sprite"+cims.ToString()).GetComponent<CharSprite>();
			theMyCharacter[cims] = GameObject.Find("Sprite"+cims.ToString()).GetComponent<MyCharacter>();
		}
		for(int hli=0; hli<3; hli++)
		{
			theHighlight[hli] = GameObject.Find("NMHighlight"+hli.ToString());
		}
		// Slot 3 holds the same object that is cached in thePartyLockSwap.
		theHighlight[3] = GameObject.Find("NMPartySwap");
		for(int ci=0; ci<4; ci++)
		{
			theClipImage[ci] = GameObject.Find("NMClipImage"+ci.ToString());
		}
		for(int ami=0; ami<6; ami++)
		{
			theMidIcon[ami] = GameObject.Find("NMAbilityIcon"+ami.ToString());
		}
		
		gametimer = 0f;
	}
	
	/// <summary>
	/// Reads the support index from theMain.storyint[17] and starts the portrait animation named
	/// after that number, so index 7 plays animation "7". It then fills the name and description
	/// text objects.
	/// </summary>
	public void DetermineSupportNames()
	{
		theSupportIcon.GetComponent<BasicAnimation>().StartAnimation(theMain.storyint[17].ToString());
		// Only indices 2 to 25 have text. Any other value leaves the previous name and description
		// in place, while the animation call above still runs.
		switch(theMain.storyint[17])
		{
		case 2:
			theSupportName.GetComponent<DisplayData>().SetText("Masa Ungil");
			theSupportDescription.GetComponent<DisplayData>().SetText("Physique +5");
			break;
		case 3:
			theSupportName.GetComponent<DisplayData>().SetText("Dr. Manning");
			theSupportDescription.GetComponent<DisplayData>().SetText("No desperate heal penalty");
			break;
		case 4:
			theSupportName.GetComponent<DisplayData>().SetText("October");
			theSupportDescription.GetComponent<DisplayData>().SetText("Sparke +5");
			break;
		case 5:
			theSupportName.GetComponent<DisplayData>().SetText("Donata Sparks");
			theSupportDescription.GetComponent<DisplayData>().SetText("Item Effect +25%");
			break;
		case 6:
			theSupportName.GetComponent<DisplayData>().SetText("Marco Xol");
			theSupportDescription.GetComponent<DisplayData>().SetText("Desperate Damage +50%");
			break;
		case 7:
			theSupportName.GetComponent<DisplayData>().SetText("Paws");
			theSupportDescription.GetComponent<DisplayData>().SetText("Slight Speed Bonus");
			break;
		case 8:
			theSupportName.GetComponent<DisplayData>().SetText("Swayne");
			theSupportDescription.GetComponent<DisplayData>().SetText("Style +25");
			break;
		case 9:
			theSupportName.GetComponent<DisplayData>().SetText("Brennan See");
			theSupportDescription.GetComponent<DisplayData>().SetText("Gain style after burst");
			break;
		case 10:
			theSupportName.GetComponent<DisplayData>().SetText("Endymion");
			theSupportDescription.GetComponent<DisplayData>().SetText("Battle XP +10%");
			break;
		case 11:
			theSupportName.GetComponent<DisplayData>().SetText("Joshua Collins");
			theSupportDescription.GetComponent<DisplayData>().SetText("Heal Effect +25%");
			break;
		case 12:
			theSupportName.GetComponent<DisplayData>().SetText("Kevin Clarke");
			theSupportDescription.GetComponent<DisplayData>().SetText("Regen 15 HP");
			break;
		case 13:
			theSupportName.GetComponent<DisplayData>().SetText("Johnny");
			theSupportDescription.GetComponent<DisplayData>().SetText("Battle Credits +25%");
			break;
		case 14:
			theSupportName.GetComponent<DisplayData>().SetText("Ron Cynbel");
			theSupportDescription.GetComponent<DisplayData>().SetText("Robotic Bane 20%");
			break;
		case 15:
			theSupportName.GetComponent<DisplayData>().SetText("Vendorr");
			theSupportDescription.GetComponent<DisplayData>().SetText("Style +25 on Item Use");
			break;
		case 16:
			theSupportName.GetComponent<DisplayData>().SetText("Noct Egret");
			theSupportDescription.GetComponent<DisplayData>().SetText("Organic Bane 20%");
			break;
		case 17:
			theSupportName.GetComponent<DisplayData>().SetText("Lorne");
			theSupportDescription.GetComponent<DisplayData>().SetText("Cunning +15");
			break;
		case 18:
			theSupportName.GetComponent<DisplayData>().SetText("Vraxz");
			theSupportDescription.GetComponent<DisplayData>().SetText("50% Desperate Cost");
			break;
		case 19:
			theSupportName.GetComponent<DisplayData>().SetText("Coolgal525");
			theSupportDescription.GetComponent<DisplayData>().SetText("Unlock all programs");
			break;
		case 20:
			theSupportName.GetComponent<DisplayData>().SetText("Reginn Despe");
			theSupportDescription.GetComponent<DisplayData>().SetText("Max HP +30");
			break;
		case 21:
			theSupportName.GetComponent<DisplayData>().SetText("Correy");
			theSupportDescription.GetComponent<DisplayData>().SetText("Stats +5");
			break;
		case 22:
			theSupportName.GetComponent<DisplayData>().SetText("Sara Lav");
			theSupportDescription.GetComponent<DisplayData>().SetText("Gunmancy +50%");
			break;
		case 23:
			theSupportName.GetComponent<DisplayData>().SetText("Thompson");
			theSupportDescription.GetComponent<DisplayData>().SetText("No VR Penalty");
			break;
		case 24:
			theSupportName.GetComponent<DisplayData>().SetText("Mike");
			theSupportDescription.GetComponent<DisplayData>().SetText("Ailment Resist Up");
			break;
		case 25:
			theSupportName.GetComponent<DisplayData>().SetText("Sintillia");
			theSupportDescription.GetComponent<DisplayData>().SetText("Hackitude +5");
			break;
		}
	}
	
	/// <summary>
	/// Steps the support index in the given direction until it reaches an index whose flag
	/// theMain.story[210+index] is set. It then stores that index and refreshes the display through
	/// MakeVisibleSupport. The search stops only on a set flag, and the wrap rules below keep it
	/// within 2 to 25, the range DetermineSupportNames covers.
	/// </summary>
	public void SwitchSupport(int direction)
	{
		bool done=false;
		int temp=theMain.storyint[17];
		while(!done)
		{
			switch(direction)
			{
			case 1:
				temp++;
				// Forward wrap: 26 becomes 1 without a flag check, and the next pass increments to
				// 2. For example, from 24 with story[235] clear, 25 fails, 26 wraps to 1, and then
				// 2 is tested against story[212].
				if(temp==26)
				{
					temp=1;
				}
				else if(theMain.story[210+temp])
				{
					done=true;
				}
				break;
			case -1:
				temp--;
				// Backward wrap: reaching 1 jumps to 26 without a check, and the next pass
				// decrements to 25, so index 1 is never chosen.
				if(temp==1)
				{
					temp=26;
				}
				else if(theMain.story[210+temp])
				{
					done=true;
				}
				break;
			}
		}
		theMain.storyint[17] = temp;
		MakeVisibleSupport();
	}
	
	/// <summary>
	/// Shows all nine top-layer icons and the glow object; MakeInvisibleTopLayerIcons below is its
	/// exact reverse.
	/// </summary>
	public void MakeVisibleTopLayerIcons()
	{
		for(int i=0; i<9; i++)
		{
			theTopLayerMenuIcon[i].GetComponent<Visible>().MakeVisible();
		}
		theTopLayerIconGlow.GetComponent<Visible>().MakeVisible();
	}
	
	public void MakeInvisibleTopLayerIcons()
	{
		for(int i=0; i<9; i++)
		{
			theTopLayerMenuIcon[i].GetComponent<Visible>().MakeInvisible();
		}
		theTopLayerIconGlow.GetComponent<Visible>().MakeInvisible();
	}
	
	/// <summary>
	/// Moves the grid cursor one step. Up and Down change the index by 1 within a column, Left and
	/// Right change it by 3 across columns, and the edges do not wrap. For example, cursor 4 with
	/// Right gives 7, while cursor 2 with Down stays 2. An unknown direction string leaves the
	/// cursor unchanged.
	/// </summary>
	public void MoveTopLayerCursor(string thedirection)
	{
		int tempcursor = toplayercursor;
		switch(toplayercursor)
		{
		case 0:
			switch(thedirection)
			{
			case "Up":
				break;
			case "Left":
				break;
			case "Right":
				tempcursor = 3;
				break;
			case "Down":
				tempcursor = 1;
				break;
			}
			break;
		case 1:
			switch(thedirection)
			{
			case "Up":
				tempcursor = 0;
				break;
			case "Left":
				break;
			case "Right":
				tempcursor = 4;
				break;
			case "Down":
				tempcursor = 2;
				break;
			}
			break;
		case 2:
			switch(thedirection)
			{
			case "Up":
				tempcursor = 1;
				break;
			case "Left":
				break;
			case "Right":
				tempcursor = 5;
				break;
			case "Down":
				break;
			}
			break;
		case 3:
			switch(thedirection)
			{
			case "Up":
				break;
			case "Left":
				tempcursor = 0;
				break;
			case "Right":
				tempcursor = 6;
				break;
			case "Down":
				tempcursor = 4;
				break;
			}
			break;
		case 4:
			switch(thedirection)
			{
			case "Up":
				tempcursor = 3;
				break;
			case "Left":
				tempcursor = 1;
				break;
			case "Right":
				tempcursor = 7;
				break;
			case "Down":
				tempcursor = 5;
				break;
			}
			break;
		case 5:
			switch(thedirection)
			{
			case "Up":
				tempcursor = 4;
				break;
			case "Left":
				tempcursor = 2;
				break;
			case "Right":
				tempcursor = 8;
				break;
			case "Down":
				break;
			}
			break;
		case 6:
			switch(thedirection)
			{
			case "Up":
				break;
			case "Left":
				tempcursor = 3;
				break;
			case "Right":
				break;
			case "Down":
				tempcursor = 7;
				break;
			}
			break;
		case 7:
			switch(thedirection)
			{
			case "Up":
				tempcursor = 6;
				break;
			case "Left":
				tempcursor = 4;
				break;
			case "Right":
				break;
			case "Down":
				tempcursor = 8;
				break;
			}
			break;
		case 8:
			switch(thedirection)
			{
			case "Up":
				tempcursor = 7;
				break;
			case "Left":
				tempcursor = 5;
				break;
			case "Right":
				break;
			case "Down":
				break;
			}
			break;
		}
		// Icon states are touched only on a real move. The old slot is set inactive before the new
		// one is set active, and the field is updated last, so both calls receive the correct
		// indices.
		if(tempcursor != toplayercursor)
		{
			UpdateTopLayerIconInactive(toplayercursor);
			UpdateTopLayerIconActive(tempcursor);
			toplayercursor = tempcursor;
		}
	}
	
	/// <summary>
	/// Sets all nine icons inactive first, then reactivates the cursor slot; reversing this order
	/// would leave the selected icon inactive.
	/// </summary>
	public void ResetTopLayerMenuIcons()
	{
		for(int i=0; i<9; i++)
		{
			UpdateTopLayerIconInactive(i);
		}
		UpdateTopLayerIconActive(toplayercursor);
	}
	
	/// <summary>
	/// Runs the story hide pass, then hides the backdrop that pass has just shown, leaving neither
	/// the menu elements nor the backdrop visible.
	/// </summary>
	public void MakeVisibleVNStart()
	{
		MakeVisibleVNStory();
		GameObject.Find("VNBackdrop").GetComponent<Visible>().MakeInvisible();
	}
	
	/// <summary>
	/// Hides every cached menu element and this object's own display, then shows VNBackdrop, so it
	/// relies on the arrays Start filled. The NMTopIconGlow and VNBackdrop lookups by name repeat
	/// on every call.
	/// </summary>
	public void MakeVisibleVNStory()
	{
		for(int i=0; i<26; i++)
		{
			theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for(int i=0; i<35; i++)
		{
			theText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for(int i=0; i<3; i++)
		{
			theHighlight[i].GetComponent<Visible>().MakeInvisible();
		}
		for(int i=0; i<4; i++)
		{
			theClipImage[i].GetComponent<Visible>().MakeInvisible();
		}
		theLowerMenuArrow.GetComponent<Visible>().MakeInvisible();
		for(int i=0; i<6; i++)
		{
			theMidIcon[i].GetComponent<Visible>().MakeInvisible();
		}
		theClipPortrait.GetComponent<Visible>().MakeInvisible();
		for(int i=0; i<4; i++)
		{
			theVerticalPortrait[i].GetComponent<Visible>().MakeInvisible();
		}
		for(int i=0; i<5; i++)
		{
			theTutorialText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for(int i=0; i<9; i++)
		{
			theTopLayerMenuIcon[i].GetComponent<Visible>().MakeInvisible();
		}
		GameObject.Find("NMTopIconGlow").GetComponent<Visible>().MakeInvisible();
		for(int i=0; i<50; i++)
		{
			theImage[i].GetComponent<Visible>().MakeInvisible();
		}
		VNImage[0].GetComponent<Visible>().MakeInvisible();
		theLowerMenu.GetComponent<Visible>().MakeInvisible();
		theUpArrow.GetComponent<Visible>().MakeInvisible();
		theDownArrow.GetComponent<Visible>().MakeInvisible();
		// Called on this component itself, after all its cached elements are hidden.
		MakeInvisible();
		GameObject.Find("VNBackdrop").GetComponent<Visible>().MakeVisible();
	}
	
	/// <summary>
	/// Builds the VN list menu. It repeats the hide pass of MakeVisibleVNStory, shows seven text
	/// rows, and lays out the scroll cursor, arrows and map image. It then fills the rows through
	/// UpdateVNMenu and finally shows this object and hides the backdrop.
	/// </summary>
	public void MakeVisibleVNMenu()
	{
		for(int i=0; i<26; i++)
		{
			theSmallText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for(int i=0; i<35; i++)
		{
			theText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for(int i=0; i<3; i++)
		{
			theHighlight[i].GetComponent<Visible>().MakeInvisible();
		}
		for(int i=0; i<4; i++)
		{
			theClipImage[i].GetComponent<Visible>().MakeInvisible();
		}
		theLowerMenuArrow.GetComponent<Visible>().MakeInvisible();
		for(int i=0; i<6; i++)
		{
			theMidIcon[i].GetComponent<Visible>().MakeInvisible();
		}
		theClipPortrait.GetComponent<Visible>().MakeInvisible();
		for(int i=0; i<4; i++)
		{
			theVerticalPortrait[i].GetComponent<Visible>().MakeInvisible();
		}
		for(int i=0; i<5; i++)
		{
			theTutorialText[i].GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		}
		for(int i=0; i<9; i++)
		{
			theTopLayerMenuIcon[i].GetComponent<Visible>().MakeInvisible();
		}
		GameObject.Find("NMTopIconGlow").GetComponent<Visible>().MakeInvisible();
		for(int i=0; i<50; i++)
		{
			theImage[i].GetComponent<Visible>().MakeInvisible();
		}
		// Text rows 0 to 6 become visible; row 7 is anchored and positioned below but stays hidden
		// in this method.
		for(int i=0; i<7; i++)
		{
			theText[i].GetComponent<DisplayData>().MakeVisiblePlusShadow();
		}
		for(int i=0; i<6; i++)
		{
			theText[i].GetComponent<DisplayData>().ChangeAnchor("LowerLeft");
		}
			theText[6].GetComponent<DisplayData>().ChangeAnchor("UpperLeft");
			theText[7].GetComponent<DisplayData>().ChangeAnchor("UpperCenter");
			
			// Rows 0 to 5 step down 17 units from y 100: 100, 83, 66 and on to 100-5*17 = 15. This
			// matches the ystart of 100 and yvariance of 17 given to the scroll menu below, so the
			// cursor lines up with each row.
			theText[0].transform.localPosition = new Vector3(15,100,10);
			theText[1].transform.localPosition = new Vector3(15,83,10);
			theText[2].transform.localPosition = new Vector3(15,66,10);
			theText[3].transform.localPosition = new Vector3(15,49,10);
			theText[4].transform.localPosition = new Vector3(15,32,10);
			theText[5].transform.localPosition = new Vector3(15,15,10);
			theText[6].transform.localPosition = new Vector3(15,0,10);
			theText[7].transform.localPosition = new Vector3(75,137,10);
		theLowerMenu.GetComponent<Visible>().MakeInvisible();
		GameObject.Find("NMScrollMenuArrowUp").transform.localPosition = new Vector3(68,115,-50);
		GameObject.Find("NMScrollMenuArrowDown").transform.localPosition = new Vector3(68,4,-50);	
		// The up arrow shows only when the list is scrolled, that is, when topspot is above 0.
		if(theLowerMenu.GetComponent<MidscrollMenu>().topspot>0)
		{
			GameObject.Find("NMScrollMenuArrowUp").GetComponent<Visible>().MakeVisible();
		}
		else
		{
			GameObject.Find("NMScrollMenuArrowUp").GetComponent<Visible>().MakeInvisible();
		}
		// The down arrow shows when currentint minus 6 exceeds topspot. For example, currentint 10
		// with topspot 3 gives 4 > 3, so it shows; with topspot 4 it hides.
		if(theLowerMenu.GetComponent<MidscrollMenu>().currentint-6 > theLowerMenu.GetComponent<MidscrollMenu>().topspot)
		{
			GameObject.Find("NMScrollMenuArrowDown").GetComponent<Visible>().MakeVisible();
		}
		else
		{
			GameObject.Find("NMScrollMenuArrowDown").GetComponent<Visible>().MakeInvisible();
		}
		VNImage[0].GetComponent<Visible>().MakeVisible();
		theLowerMenu.GetComponent<BasicAnimation>().StartAnimation("Town Select Cursor");
		// Type, ystart and yvariance are set before UpdatePosition so the cursor is placed using
		// the new layout. The menu was hidden above and is shown again only after this
		// positioning.
		theLowerMenu.GetComponent<MidscrollMenu>().type = 0;
		theLowerMenu.GetComponent<MidscrollMenu>().ystart = 100;
		theLowerMenu.GetComponent<MidscrollMenu>().yvariance = 17;
		theLowerMenu.transform.localPosition = new Vector3(6,100,theLowerMenu.transform.localPosition.z);
		theLowerMenu.GetComponent<MidscrollMenu>().UpdatePosition();
		theLowerMenu.GetComponent<Visible>().MakeVisible();
		UpdateVNMenu();
		
		// Shows this object with its town-selection base animation and hides the backdrop, the
		// reverse of the state MakeVisibleVNStory leaves.
		GetComponent<BasicAnimation>().StartAnimation("TownSelection1_base");
		MakeVisible();
		GameObject.Find("VNBackdrop").GetComponent<Visible>().MakeInvisible();
	}
}
