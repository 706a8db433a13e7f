/*
 * Builds the top level of the main menu. It has up to four party slots, each with a portrait,
 * name, level and experience, plus seven choice buttons and texts for location, money and time.
 * Start caches twenty character sprites, four portraits, four name plates and the game controller.
 * MakeVisible first matches sprites to party slots and sets each flagged choice's normal or
 * disabled animation from controller flags, then turns on the shared widgets. MakeInvisible hides
 * all of it, including every party slot.
 */
using UnityEngine;

public class MenuTopLayer : MonoBehaviour {
	
	
	/// <summary>
	/// Indexed 0 to 19 by the number in the sprite object's name. theMyCharacter[i] is the
	/// MyCharacter component on the same object as theSprite[i].
	/// </summary>
	private CharSprite[] theSprite;
	private MyCharacter[] theMyCharacter;
	/// <summary>
	/// One entry per party slot, 0 to 3, each driven by animation names built from a character's
	/// name.
	/// </summary>
	private BasicAnimation[] thePortrait;
	private BasicAnimation[] theName;
	
	private GameController theMain;
	
	// Use this for initialization
	void Start () {
		theSprite = new CharSprite[20];
		theMyCharacter = new MyCharacter[20];
		thePortrait = new BasicAnimation[4];
		theName = new BasicAnimation[4];
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		for (int i=0; i<20; i++) {
			theSprite[i] = GameObject.Find ("Sprite"+i).GetComponent<CharSprite>();
			theMyCharacter[i] = GameObject.Find ("Sprite"+i).GetComponent<MyCharacter>();
		}
		for (int i=0; i<4; i++) {
			thePortrait[i] = GameObject.Find ("MainMenuTopPortrait"+i).GetComponent<BasicAnimation>();
			theName[i] = GameObject.Find ("MainMenuTopName"+i).GetComponent<BasicAnimation>();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MakeVisible() {
		// Party slots and choice states are set before the rest is shown. Party slot widgets are
		// shown or hidden inside SetUpPartyPortraits, not by the visibility calls below.
		SetUpPartyPortraits();
		DetermineDisabledChoices();
		
		GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("MainMenuTitle").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MainMenuTopBottomBar").GetComponent<Visible>().MakeVisible();
		for (int i=0; i<7; i++) {
			GameObject.Find("MainMenuTopChoices"+i).GetComponent<Visible>().MakeVisible();
		}
		GameObject.Find("TopLayerLaser").GetComponent<Visible>().MakeVisible();
		GameObject.Find("TopLayerSelectHighlight").GetComponent<Visible>().MakeVisible();
		
		GameObject.Find("MainMenuTopLocation").GetComponent<VisibleText>().MakeVisible();
		GameObject.Find("MainMenuTopMoney").GetComponent<VisibleText>().MakeVisible();
		GameObject.Find("MainMenuTopTime").GetComponent<VisibleText>().MakeVisible();
	}
	
	public void DetermineDisabledChoices() {
		// Only choices 3 to 6 depend on controller flags. Each one switches between its normal
		// animation and the same name followed by Disable. Choices 0 to 2 are left untouched.
		if (theMain.canmainmenuparty) {
			GameObject.Find("MainMenuTopChoices3").GetComponent<BasicAnimation>().StartAnimation ("Party");
		} else {
			GameObject.Find("MainMenuTopChoices3").GetComponent<BasicAnimation>().StartAnimation ("Party Disable");
		}
		
		if (theMain.canmainmenubattle) {
			GameObject.Find("MainMenuTopChoices4").GetComponent<BasicAnimation>().StartAnimation ("Battle");
		} else {
			GameObject.Find("MainMenuTopChoices4").GetComponent<BasicAnimation>().StartAnimation ("Battle Disable");
		}
		
		if (theMain.canmainmenujournal) {
			GameObject.Find("MainMenuTopChoices5").GetComponent<BasicAnimation>().StartAnimation ("Journal");
		} else {
			GameObject.Find("MainMenuTopChoices5").GetComponent<BasicAnimation>().StartAnimation ("Journal Disable");
		}
		
		if (theMain.canmainmenusystem) {
			GameObject.Find("MainMenuTopChoices6").GetComponent<BasicAnimation>().StartAnimation ("System");
		} else {
			GameObject.Find("MainMenuTopChoices6").GetComponent<BasicAnimation>().StartAnimation ("System Disable");
		}
	}
	
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("MainMenuTitle").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MainMenuTopBottomBar").GetComponent<Visible>().MakeInvisible();
		for (int i=0; i<7; i++) {
			GameObject.Find("MainMenuTopChoices"+i).GetComponent<Visible>().MakeInvisible();
		}
		
		// Hides all four slots whether filled or not, so no party widget stays on screen after the
		// menu closes.
		for (int i=0; i<4; i++) {
			GameObject.Find("MainMenuTopPortrait"+i).GetComponent<Visible>().MakeInvisible();
			GameObject.Find("MainMenuTopName"+i).GetComponent<Visible>().MakeInvisible();
			GameObject.Find ("MainMenuTopLV"+i).GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
			GameObject.Find("MainMenuTopNextLabel"+i).GetComponent<Visible>().MakeInvisible();
			GameObject.Find("MainMenuXPBarHolder"+i).GetComponent<Visible>().MakeInvisible();
			GameObject.Find("MainMenuXPBar"+i).GetComponent<Visible>().MakeInvisible();
			GameObject.Find ("MainMenuXPText"+i).GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		}
		
		GameObject.Find("TopLayerLaser").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("TopLayerSelectHighlight").GetComponent<Visible>().MakeInvisible();
		
		GameObject.Find("MainMenuTopLocation").GetComponent<VisibleText>().MakeInvisible();
		GameObject.Find("MainMenuTopMoney").GetComponent<VisibleText>().MakeInvisible();
		GameObject.Find("MainMenuTopTime").GetComponent<VisibleText>().MakeInvisible();
	}
	
	private void SetUpPartyPortraits() {
		//Take team positions and match with active party
		//collect indexes
		int[] thepartyindex = new int[4];
		for (int i=0; i<4; i++) {
			// -1 marks a party slot with no member.
			thepartyindex[i] = -1;
		}
		
		for (int i=0; i<20; i++) {
			// A sprite's teamposition picks its slot and must be 0 to 3; any other value other
			// than -1 throws IndexOutOfRangeException. When two sprites share a position, the
			// higher sprite index wins because it is written later. For example, Sprite2 at
			// position 0 and Sprite5 at position 1 give [2, 5, -1, -1], so slots 2 and 3 are
			// hidden.
			if (theSprite[i].teamposition != -1) {
				thepartyindex[theSprite[i].teamposition] = i;
			}
		}
		
		//set portraits
		
		for (int i=0; i<4; i++) {
			if (thepartyindex[i] == -1) {
				GameObject.Find("MainMenuTopPortrait"+i).GetComponent<Visible>().MakeInvisible();
				GameObject.Find("MainMenuTopName"+i).GetComponent<Visible>().MakeInvisible();
				GameObject.Find("MainMenuTopLV"+i).GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
				GameObject.Find("MainMenuTopNextLabel"+i).GetComponent<Visible>().MakeInvisible();
				GameObject.Find("MainMenuXPBarHolder"+i).GetComponent<Visible>().MakeInvisible();
				GameObject.Find("MainMenuXPBar"+i).GetComponent<Visible>().MakeInvisible();
				GameObject.Find ("MainMenuXPText"+i).GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
			} else {
				GameObject.Find ("MainMenuTopPortrait"+i).GetComponent<Visible>().MakeVisible();
				GameObject.Find("MainMenuTopName"+i).GetComponent<Visible>().MakeVisible();
				GameObject.Find ("MainMenuTopLV"+i).GetComponent<ReceiveText>().MakeVisiblePlusShadow();
				GameObject.Find("MainMenuTopNextLabel"+i).GetComponent<Visible>().MakeVisible();
				// The XP bar is set up with the sprite index before it is made visible.
				GameObject.Find ("MainMenuXPBar"+i).GetComponent<XPBarStart>().SetUpMainMenu(thepartyindex[i]);
				GameObject.Find("MainMenuXPBarHolder"+i).GetComponent<Visible>().MakeVisible();
				GameObject.Find("MainMenuXPBar"+i).GetComponent<Visible>().MakeVisible();
				GameObject.Find("MainMenuXPText"+i).GetComponent<ReceiveText>().MakeVisiblePlusShadow();
				
				// The portrait animation is named by the character's myname, and the name plate
				// animation by myname followed by Top.
				thePortrait[i].StartAnimation(theMyCharacter[thepartyindex[i]].myname);
				theName[i].StartAnimation(theMyCharacter[thepartyindex[i]].myname+" Top");
				GameObject.Find("MainMenuTopLV"+i).GetComponent<ReceiveText>().SetTextPlusShadow("LV "+theMyCharacter[thepartyindex[i]].LV);
				// The XP text shows the experience still needed, NextXP minus xp; NextXP 120 and
				// xp 95 display 25.
				GameObject.Find("MainMenuXPText"+i).GetComponent<ReceiveText>().SetTextPlusShadow(""+(theMyCharacter[thepartyindex[i]].NextXP-theMyCharacter[thepartyindex[i]].xp));
			}
		}
	}
}
