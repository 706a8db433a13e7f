using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives one text box: picks speaker name and portrait, lays out wrap width, and hands text out a
/// chunk at a time to the text box's ReceiveText.
/// </summary>
public class TextManager : MonoBehaviour {

	public string[] myLines = new string[10];
	
	// The text is the text being displayed
	// Textremaining is the text that is waiting to be displayed
	private string fulltext;
	/// <summary>
	/// Holds what has not yet been handed out; the confirm icon and the dismiss logic treat an
	/// empty string here as "whole line shown".
	/// </summary>
	public string textremaining;

	// These variables manage Text Box animation behavior
    public bool isnpc;
	private bool isvisible;
	private int comingonscreen;
    
	private bool istesting;
	/// <summary>
	/// Set whenever new text is prepared; cleared in Update only once the box has finished coming
	/// on screen, so letters never start while it is still moving.
	/// </summary>
	public bool waitingtosendtext;

    // This variable is used for special conditions, such as changing the flow of the story
    public string specialcondition;

    // Whether the current text box shows a portrait
    public bool hasportrait;

	// This is where the text manager gets the font from (tk2d)
	private tk2dTextMesh textMesh;

	/// <summary>
	/// currentdialogue is the line being shown; nextdialogue is where Confirm goes next: above zero
	/// runs ControlDialogue, zero closes the box, below zero does nothing on its own.
	/// </summary>
	public int currentdialogue;
	public int nextdialogue;

    public string speaker;
	public string lastspeaker;
	public bool isdonefindingparty;

	public int test;
	public string teststring;

	// This is used to link to the GameController and access all of its variables
	private GameObject theMain;

	// References to all ally sprites; linked to GameController; This sets the size of the list
	private GameObject[] theSprite;

	private ReceiveText theTextBoxText;		// This links to the ReceiveText component
	private TextBox theTextBox;				// This links to the TextBox component
	private Blink theTextBoxConfirm;		// This links to the Blink component
	private SpriteText theTextBoxName;      // This links to the SpriteText component that displays the speaker's name
	private TextPortrait theTextBoxPortrait;	// This links to the TextPortrait component

    public GameObject theAllyPortrait;
	public GameObject[] theLinkedPortrait;
    private bool[] isportraitlinked;

	// Use this for initialization
	void Start () {
		
        textMesh = GetComponent<tk2dTextMesh>();
		
		textMesh.text = string.Empty;
	
		textMesh.text = textMesh.FormatText(textMesh.text);
		textMesh.Commit();
		teststring = string.Empty;
		
		// This makes the initial text box setup, before the player sees a new text box
		fulltext = textMesh.text;
		textremaining = fulltext;
		
        
		isvisible = true;
		
		comingonscreen = 0;

		istesting = false;

		// This links to the game controller and all ally sprites
		theMain = GameObject.Find ("GameControl");
		
		// Set up links to text objects
		theTextBoxText = GameObject.Find("TextBoxText").GetComponent<ReceiveText>();
		theTextBox = GameObject.Find("MyTextBox").GetComponent<TextBox>();
		theTextBoxConfirm = GameObject.Find("TextBoxConfirmIcon").GetComponent<Blink>();
		theTextBoxName = GameObject.Find("MyTextBoxName").GetComponent<SpriteText>();

		// Both arrays are fixed at 20 slots, and every party loop below walks indices 0 to 19, so
		// 20 scene objects named Sprite0 to Sprite19 must exist or those loops hit a null
		// reference.
		theSprite = new GameObject[20];
		// This is the number of textboxportraits
		theLinkedPortrait = new GameObject[20];
		
		// This is the number of allies
		for (int i = 0; i < 20; i++) {
			// Finds are done once here; sprites added to the scene later are not picked up.
			theSprite[i] = GameObject.Find("Sprite" + i.ToString());
		}
	}

	/// <summary>
	/// Lets an event jump straight to a given dialogue number.
	/// </summary>
	public void ControlDialogue(int x) {
		nextdialogue = x;
		ControlDialogue ();
	}

	public void EndEvent() {
		// A negative nextdialogue matches no case in Update, so Confirm neither advances nor
		// closes the box after this.
		nextdialogue = -1;
	}    

	public void ActivateStory(int which) {
		theMain.GetComponent<GameController>().story[which] = true;
	}
	
	/// <summary>
	/// Shows the line for nextdialogue and decides what Confirm does afterwards. A case that does
	/// not change nextdialogue leaves it equal to currentdialogue, which the check at the end turns
	/// into zero so the box closes.
	/// </summary>
	public void ControlDialogue () {
		// This variable lets me know if I've selected my party members already in this dialogue
		isdonefindingparty = false;
		
		// Current dialogue becomes next dialogue
		// Next dialogue contains the number for the next dialogue
		currentdialogue = nextdialogue;

		// Clears special condition on dialogue change
		specialcondition = string.Empty;
		
		// Numbers from 99000 up are item pickup messages; they use an empty speaker, so no name or
		// portrait is shown.
		switch (currentdialogue) {
        
		case 1: 
			SetUpText("Alyssa", "I'm Alyssa and I'm the star!");
			// Chains straight into dialogue 2 on the next Confirm.
			nextdialogue++;
			break;
			
		case 2:
			SetUpText("Lauren", "Lauren's the name! Are you ready to party?");
			break;
            
        // Item descriptions
        case 99000:
            SetUpText(string.Empty, "You got a Pain Pill! This item bestows a buff that lets you survive a fatal blow.");
            break;
        case 99001:
            SetUpText(string.Empty, "You got a Shadow Sword! This weapon for Cthulhu boosts his dark damage.");
            break;
        case 99002:
            SetUpText(string.Empty, "You got a Strong Wand! This weapon for Crystal isn't actually that strong.");
            break;
        case 99003:
            SetUpText(string.Empty, "You got a Fur Robe! This armor for Crystal is better than nothing.");
            break;
        case 99004:
            SetUpText(string.Empty, "You got a Poison Mist! This item inflicts poison on an enemy.");
            break;
        case 99005:
            SetUpText(string.Empty, "You got an Antidote! This item cures ailments from one ally.");
            break;
        case 99006:
            SetUpText(string.Empty, "You got a Stone Pestle! This weapon for Baba boosts her physical damage.");
            break;
        case 99007:
            SetUpText(string.Empty, "You got a Tinker Dress! This armor for Baba increases her proficiency with items.");
            break;
        case 99008:
            SetUpText(string.Empty, "You got a Blazing Tunic! This armor for Cthulhu boosts his fire damage.");
            break;       
        case 99009:
            SetUpText(string.Empty, "You got an Extra Whip! This weapon for Belsnickel is better than a Basic Whip.");
            break;
        case 99010:
            SetUpText(string.Empty, "You got a Ratty Coat! This armor for Belsnickel protects against ailments.");
            break;
        case 99011:
            SetUpText(string.Empty, "You got a Magic Robe! This armor for Crystal allows her to reuse the Hot Chocolate ability.");
            break;
        case 99012:
            SetUpText(string.Empty, "You got a Dazing Sword! This weapon for Cthulhu improves his stun power.");
            break;
        case 99013:
            SetUpText(string.Empty, "You got a Shield Breaker! This item can inflict Vulnerable on an enemy.");
            break;
        case 99014:
            SetUpText(string.Empty, "You got an Occult Sword! This weapon for Cthulhu gives him the Necronomicon buff at the start of battle.");
            break;
        case 99015:
            SetUpText(string.Empty, "You got a Broken Pestle! This weapon for Baba improves her Vulnerable power.");
            break;        
        case 99016:
            SetUpText(string.Empty, "You got a Death Robe! This armor for Crystal gives her the Unstoppable buff at the start of battle.");
            break;
        case 99017:
            SetUpText(string.Empty, "You got a Cursed Wand! This weapon for Crystal hits hard.");
            break;
        case 99018:
            SetUpText(string.Empty, "You got a Candy Whip! This weapon for Belsnickel allows him to reuse the Candy ability.");
            break;
        case 99019:
            SetUpText(string.Empty, "You got a Stealth Dress! This armor for Baba makes her less likely to be targeted. ");
            break;
        case 99020:
            SetUpText(string.Empty, "You got a Medic Robe! This armor for Crystal gives her some HP regen.");
            break; 
        case 99021:
            SetUpText(string.Empty, "You got a Rainbow Coat! This armor for Belsnickel boosts all his stats.");
            break;
        case 99022:
            SetUpText(string.Empty, "You got an Elixir! This item heals a lot of HP.");
            break;
        case 99023:
            SetUpText(string.Empty, "You got an Insanity Tentacle! This accessory for Cthulhu allows him to reuse Dark Blast.");
            break;
        case 99024:
            SetUpText(string.Empty, "You got a Pure Pestle! This weapon for Baba protects against ailments.");
            break;
        case 99025:
            SetUpText(string.Empty, "You got a Merry Tunic! This armor for Cthulhu gives him some HP regen.");
            break;        
        case 99026:
            SetUpText(string.Empty, "You got a Blizzard Robe! This armor for Crystal improves her Stun power.");
            break;
        case 99027:
            SetUpText(string.Empty, "You got a Taunting Whip! This weapon for Belsnickel improves his defenses.");
            break;
        case 99028:
            SetUpText(string.Empty, "You got a Christmas Robe! This armor for Crystal improves the duration of the Good Cheer ability.");
            break;
        case 99029:
            SetUpText(string.Empty, "You got a Christmas Coat! This armor for Belsnickel allows him to reuse the Jolly Laugh ability.");
            break;
        case 99030:
            SetUpText(string.Empty, "You got a Void Sword! This weapon for Cthulhu boosts his dark damage.");
            break;
        case 99031:
            SetUpText(string.Empty, "You got a Christmas Tunic! This armor for Cthulhu is so festive!");
            break;
        case 99032:
            SetUpText(string.Empty, "You got a Plague Pestle! This weapon for Baba improves her poison power.");
            break;        
        case 99033:
            SetUpText(string.Empty, "You got a Mist Dress! This armor for Baba improves her defend capabilities.");
            break;
        case 99034:
            SetUpText(string.Empty, "You got a Nihilator! This item deals heavy dark damage to all enemies.");
            break;
        case 99035:
            SetUpText(string.Empty, "You got an Eldritch Sword! This weapon for Cthulhu deals extra damage to insane enemies.");
            break;
        case 99036:
            SetUpText(string.Empty, "You got an Apocalypse Cloak! This accessory for Crystal gives her the Unstoppable buff and increases desperate power.");
            break;
        case 99037:
            SetUpText(string.Empty, "You got a Caduceus Wand! This weapon for Crystal improves her regen capabilities.");
            break;
        case 99038:
            SetUpText(string.Empty, "You got a Tornado Pestle! This weapon for Baba boosts her Wind power.");
            break;        
        case 99039:
            SetUpText(string.Empty, "You got a Metal Whip! This weapon for Belsnickel boosts his physical power.");
            break;
        case 99040:
            SetUpText(string.Empty, "You got a Caduceus Robe! This armor for Crystal allows her to reuse Gentle Rain.");
            break;
        case 99041:
            SetUpText(string.Empty, "You got a Cosmic Dress! This armor for Baba boosts the power of her insanity abilities.");
            break;
        case 99042:
            SetUpText(string.Empty, "You got a Gold Coat! This armor for Belsnickel boosts XP rewards.");
            break;
		}

		// Set even when no case matched, so an unknown number still marks the game as talking with
		// no new text.
		theMain.GetComponent<GameController>().currentlytalking = true;
			
		// Example: showing dialogue 2 leaves nextdialogue at 2; it becomes 0 and the next Confirm
		// closes the box. Dialogue 1 had already moved it to 2, so it is kept.
		if (nextdialogue == currentdialogue) {
			nextdialogue = 0;
		}
	}

	// Returns the name of whoever has a certain ID in this game
	public string CheckSlot(int whichslot) {
		// Returns an empty string when no sprite holds this slot. If several do, the last one in
		// index order wins.
		string temp = "";
		// Search for an ally with this name
		for (int i = 0; i < 20; i++) {
			if (theSprite[i].GetComponent<CharSprite>().teamposition == whichslot) {
				temp = theSprite[i].GetComponent<MyCharacter>().myname;
				if (temp == "Zxorv") {
					// Stored name lacks the apostrophe; the display form adds it.
					temp = "Z'xorv";
				}
			}
		}

		return temp;
	}


	/// <summary>
	/// Team positions 0 to 3 count as the active party; anything else, including negative, is
	/// outside it.
	/// </summary>
	public bool CheckParty(string who) {
		bool isinparty = false;

		for (int i = 0; i < 20; i++) {
			if (theSprite[i].GetComponent<CharSprite>().teamposition >= 0 && theSprite[i].GetComponent<CharSprite>().teamposition <= 3) {
				if (theSprite[i].GetComponent<MyCharacter>().myname == who) {
					isinparty = true;
				}
			}
		}

		return isinparty;
	}


	// This is the simple string version of the SetUpText function
	public void SetUpText (string thetext) {
        textMesh.text = thetext;
        textMesh.text = textMesh.FormatText(textMesh.text);
		textMesh.Commit();
        fulltext = textMesh.text;
        textremaining = fulltext;
		// Triggers text box coming onto screen
		if (theTextBox.sprite.scale.x < 1) {
			theTextBox.comingonscreen = true;
		}
		// Waiting to send text while it's still loading
		waitingtosendtext = true;
	}

	/// <summary>
	/// Only shows the line if "who" is in the active party. isdonefindingparty makes only the first
	/// matching call after a ControlDialogue show anything; later calls in the same dialogue are
	/// skipped.
	/// </summary>
	public void SetUpTextParty (string who, string thetext) {
		if (isdonefindingparty == false) {
			// Determine party members
			for (int i = 0; i < 20; i++) {
				if (theSprite[i].GetComponent<CharSprite>().teamposition >= 0 && theSprite[i].GetComponent<CharSprite>().teamposition <= 3) {
					if (theSprite[i].GetComponent<MyCharacter>().myname == who) {
						SetUpTheText(who, thetext);
						isdonefindingparty = true;
					}
				}
			}
		}	
	}

	// Assigns a nickname based on name
	public string DetermineNickName(string who) {
		// Simplified names
		string simplename = "";
		simplename = who;
		if (who == "Baba Angry1" || who == "Baba Angry2" || who == "Baba Cocky1" || who == "Baba Cocky2" || 
			who == "Baba Concern2" || who == "Baba Concerned" || who == "Baba Determined" || who == "Baba Embarrass" || 
			who == "Baba Evil Eyes" || who == "Baba Grin" || who == "Baba Grossed" || who == "Baba Laugh" || 
			who == "Baba Pensive" || who == "Baba Sad2" || who == "Baba Sad" || who == "Baba Silly" || 
			who == "Baba Smile1" || who == "Baba Smile2" || who == "Baba Surprise" || who == "Baba Thinking" || 
			who == "Baba Unsure" || who == "Baba Wink" || who == "Baba Worry") {
			simplename = "Baba";
		}
		
		if (who == "Belsnickel Angry" || who == "Belsnickel Cocky1" || who == "Belsnickel Cocky2" ||
			who == "Belsnickel Concern1" || who == "Belsnickel Concern2" || who == "Belsnickel Determined" || 
			who == "Belsnickel Distraught" || who == "Belsnickel Doubt" || who == "Belsnickel Embarrass" || 
			who == "Belsnickel Evil Eyes" || who == "Belsnickel Freaked" || who == "Belsnickel Laugh" || 
			who == "Belsnickel Pensive" || who == "Belsnickel Sad1" || who == "Belsnickel Sad2" || 
			who == "Belsnickel Silly" || who == "Belsnickel Smile1" || who == "Belsnickel Smile2" || 
			who == "Belsnickel Surprise" || who == "Belsnickel Thinking" || who == "Belsnickel Unsure" || 
			who == "Belsnickel Wink" || who == "Belsnickel Worried") {
			simplename = "Belsnickel";
		}
		
		if (who == "Cluck Cluck") {
			simplename = "Cluck-Cluck";
		}
		
		if (who == "Crystal Angry1" || who == "Crystal Angry2" || 
			who == "Crystal Certain" || who == "Crystal Cocky1" || 
			who == "Crystal Cocky2" || who == "Crystal Cocky3" || 
			who == "Crystal Concern2" || who == "Crystal Concern" || 
			who == "Crystal Distraught" || who == "Crystal Embarrass" || 
			who == "Crystal Evil Grin" || who == "Crystal Grin" || 
			who == "Crystal Grossed" || who == "Crystal Laugh" || 
			who == "Crystal Pensive" || who == "Crystal Sad1" || 
			who == "Crystal Sad2" || who == "Crystal Silly" || 
			who == "Crystal Sly" || who == "Crystal Smile1" || 
			who == "Crystal Smile2" || who == "Crystal Smile3" || 
			who == "Crystal Surprise" || who == "Crystal Thinking" || 
			who == "Crystal Uncertain" || who == "Crystal Worry") {
			simplename = "Crystal";
		}
		
		if (who == "Cthulhu Angry" || who == "Cthulhu Cocky" || 
			who == "Cthulhu Concern" || who == "Cthulhu Happy" || 
			who == "Cthulhu Laugh" || who == "Cthulhu Sad" || 
			who == "Cthulhu Silly" || who == "Cthulhu Surprise" || 
			who == "Cthulhu Thinking" || who == "Cthulhu Unsure" || 
			who == "Cthulhu Worry") {
			simplename = "Cthulhu";
		}
		
		return simplename;
	}
	
	// This function is here in case the next 'speaker' is not an ally, or not on the main team
	public void RemoveAllTextPortrait() {
		// Clear name if not already cleared
		GameObject.Find ("MyTextBoxName").GetComponent<SpriteText>().SetText(string.Empty);
		
		// Only clear Ally Portrait
		GameObject.Find ("TextPortrait").GetComponent<NewTextPortrait>().RemoveTextPortrait();
	}
	
	// This function lets me link a portrait to the appropriate ally
	public void AttachPortrait(int which) {
		switch (which) {
		case 0:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitAlyssa");
			break;
		case 1:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitLauren");
			break;
		case 2:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitOrson");
			break;
		case 3:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitClarke");
			break;
		case 4:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitChahn");
			break;
		case 5:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitDave");
			break;
		case 6:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitSue");
			break;
		case 7:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitPsybe");
			break;
		case 8:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitZxorv");
			break;
		case 9:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitArete");
			break;
		case 10:
			theLinkedPortrait[which] = GameObject.Find("TextPortraitFinn");
			break;
		}
	}



	
	/// <summary>
	/// Returns false for speakers with no portrait sprite (including an empty name) and true for
	/// everyone else, so a new portrait-less speaker must be added to this list. Also refreshes
	/// theAllyPortrait, which SetUpTheText uses right after.
	/// </summary>
	public bool FindPortraitObject (string who) {
		bool doihavealinkedportraitobject = false;
		// This is the general ally portrait prefab
		theAllyPortrait = GameObject.Find ("TextPortrait");
		
		// By default, I don't have a linked portrait object, since I haven't set one up anywhere for this character
		// So for every person that I DON'T have a linked sheet for, put them here
		if (who == string.Empty || who == "Jack Frost" || who == "Yule Lad" || who == "Rat" || who == "Dragon" || who == "Rooster" || 
			who == "Mech" || who == "Mouse King" || who == "Mouse A" || who == "Mouse B" || who == "Mouse C" || 
			who == "Mouse D" || who == "Robbie" || who == "Mari Lwyd" || who == "Bel" || who == "Carolers" || 
			who == "Gryla" || who == "Santa" || who == "Krampus" || who == "Voice" || who == "Nyarlathotep" || 
			who == "Future" || who == "Vasata" || who == "Thorbin" || who == "Cina" || who == "Rose" || who == "Boy" || 
			who == "Customer" || who == "Leader" || who == "Bob" || who == "Nuka" || who == "Umi" || who == "Paws" || 
			who == "Dacre" || who == "October" || who == "Owner" || who == "People" || who == "Girl" || who == "Everyone" || 
			who == "Yule Cat" || who == "Monster") {
			doihavealinkedportraitobject = false;
		}
		// In all other cases, I do have a linked portrait object for that character
		else {
			doihavealinkedportraitobject = true;
		}
		return doihavealinkedportraitobject;
	}


	public void SetUpTextRx (string who, string thetext) {
        // This is used for when a person's text is revealed
        isnpc = true;
        // Conditions
        SetUpTheText(who, thetext);
	}


	public void SetUpNPCText (string who, string thetext) {
		// This is used for when someone is speaking
        isnpc = true;

		// Conditions
		SetUpTheText (who, thetext);
	}
	
	public void SetUpText (string who, string thetext) {
        // This is the text that the player sees (all party messages go through here)
        isnpc = false;
		
		// Conditions
		SetUpTheText (who, thetext);
	}

	
	/// <summary>
	/// Shared path for all speaker lines: sets portrait and name, sizes the wrap width, then loads
	/// the text and starts the reveal.
	/// </summary>
	public void SetUpTheText (string who, string thetext) {
		// Handle name
		
		// First, check if the player switched speakers in this specific scene
		// There's two kinds of portraits: anime and icon
		hasportrait = false;
        // Guards the comparison below, since a serialized string may still be null.
        if (speaker == null) {
            speaker = string.Empty;
        }
		// Same speaker as the last line: the portrait is not touched, only hasportrait is
		// recalculated from the icon-name list.
		if (speaker == who) {
			// Icon versions
			if (who == "Mike" || who == "Chief" || who == "Lita" || who == "Dem" || 
				who == "Voices" || who == "Molly" || who == "Terrorist A" || who == "Terrorist B" || who == "Terrorist C" || 
				who == "Soldier" || who == "Leader" || who == "Ron" || who == "Man" || who == "Sheriff" || who == "Umi" || 
				who == "Ultharian" || who == "IT Chief" || who == "Kevin" || who == "Woman" || who == "Boy" || who == "Girl" || 
				who == "AI" || who == string.Empty || who == "Engineer" || who == "Minion" || who == "Groff" || who == "Agent" || 
				who == "Enzo" || who == "?" || who == "Robot" || who == "Guard" || who == "Informant" || who == "Bartender" || who == "Officer" || 
				who == "Woman A" || who == "Woman B" || who == "Mayor" || who == "Masa" || who == "Dr. Manning" || who == "October" || 
				who == "Donata" || who == "Marco" || who == "Paws" || who == "Swayne" || who == "Brennan" || who == "Endymion" || 
				who == "Joshua" || who == "Kevin" || who == "Johnny" || who == "Ron" || who == "Vendorr" || who == "Noct" || 
				who == "Lorne" || who == "Vraxz" || who == "Coolgal525" || who == "Reginn" || who == "Correy" || who == "Sara" || 
				who == "Thompson" || who == "Mike" || who == "Sintillia" || who == "Police" || who == "T") {
				hasportrait = false;
			}
			// Anime versions
			else {
				// It is assumed that the portrait is already there
				hasportrait = FindPortraitObject(who);
			}
		}
		else {
			// Remembered so the next line by the same speaker skips the portrait reset.
			speaker = who;
			
			// Clear the portrait
			// Clear the name tag at the same time
			RemoveAllTextPortrait();
			
			
			

			// If the character has a portrait object, show it. Otherwise, make the portrait go away
			if (FindPortraitObject(who)) {
                // In this case, a prefab does exist
                if (lastspeaker == DetermineNickName(who)) {
                    theAllyPortrait.GetComponent<NewTextPortrait>().SetPortraitInstant(who);
                }
                else {
                    theAllyPortrait.GetComponent<NewTextPortrait>().SetPortrait(who);
                }

				hasportrait = true;
			}
			// In this case, we shouldn't show a portrait. There is no object by this name.
			else {
				RemoveAllTextPortrait();
				hasportrait = false;
			}
		}
		
		// This next chunk of code doesn't display a portrait if there is no speaker
		if (speaker == string.Empty) {
			RemoveAllTextPortrait();
			hasportrait = false;
		}
		
		// Position the confirm icon and set the wrap width depending on the portrait
        float x;
		float y;
		int tempwrapwidth;
		if (hasportrait) {
			// Layout assumes a 480 by 270 base; with a portrait the confirm icon sits 145 units in
			// from the right edge, leaving room for the image.
			x = theMain.GetComponent<GameController>().nativeres.x + ((480 - theMain.GetComponent<GameController>().nativeres.x) * 0.5f) - 145;
			y = ((270 - theMain.GetComponent<GameController>().nativeres.y) * 0.5f) + 11;
			theTextBoxConfirm.transform.position = new Vector3 (x, y, 5);
			
			tempwrapwidth = (int)(x * 1.62f);
			tempwrapwidth -= theMain.GetComponent<GameController>().testmodifier * 10;
			textMesh.wordWrapWidth = tempwrapwidth;

			
			
			// This fixed width replaces the computed one above; only this value and the adjustment
			// below take effect.
			textMesh.wordWrapWidth = 300;
			
			if (theMain.GetComponent<GameController>().nativeres.x < 480) {
				// This shifts the text to the middle of the screen
				tempwrapwidth = 480 - (int)(theMain.GetComponent<GameController>().nativeres.x);
				// Example: at nativeres.x 400 the gap is 80, so 40 comes off and the width is 260.
				tempwrapwidth = ((int) (tempwrapwidth * 0.5f));
				textMesh.wordWrapWidth -= tempwrapwidth;
			}
		}
		else {
			// Without a portrait the icon sits only 55 in from the right edge and the text area is
			// wider.
			x = theMain.GetComponent<GameController>().nativeres.x + ((480 - theMain.GetComponent<GameController>().nativeres.x) * 0.5f) - 55;
			y = ((270 - theMain.GetComponent<GameController>().nativeres.y) * 0.5f) + 11;
			tempwrapwidth = (int)(x * 1.65f);
			theTextBoxConfirm.transform.position = new Vector3 (x, y, 5);
			textMesh.wordWrapWidth = tempwrapwidth;
			
			// As above, the fixed 380 overrides the computed width.
			textMesh.wordWrapWidth = 380;
			if (theMain.GetComponent<GameController>().nativeres.x < 480) {
				// This shifts the text to the middle of the screen
				tempwrapwidth = 480 - (int)(theMain.GetComponent<GameController>().nativeres.x);
				tempwrapwidth = ((int) (tempwrapwidth * 0.5f));
				textMesh.wordWrapWidth -= tempwrapwidth;
			}
		}

		teststring = who;
		theTextBoxName.SetTextNoBounce(DetermineNickName (who));
		// Read by the next SetUpTheText to tell an expression change from a new character.
		lastspeaker = DetermineNickName (who);

        textMesh.text = thetext;
		
        textMesh.text = textMesh.FormatText(textMesh.text);
		textMesh.Commit();
		
		fulltext = textMesh.text;
		textremaining = fulltext;
        
		// Triggers text box coming onto screen
		if (theTextBox.sprite.scale.x < 1) {
			theTextBox.comingonscreen = true;
		}
		// Waiting to send text while it's still loading
		waitingtosendtext = true;
	}
	

	
	public string NextCharacter (int number) {
		string temp = "";
		// Hands out up to number characters from the front. Asking for at least what is left
		// returns everything and empties the buffer.
		if (textremaining.Length <= number) {
			temp = textremaining;
			textremaining = "";
		}
		else {
			temp = textremaining.Remove(number);
			textremaining = textremaining.Remove(0,number);
		}
		
		return temp;
	}
	
	/// <summary>
	/// Hands out one character. On an empty buffer this branch runs and Remove(1) throws, so
	/// callers must check textremaining first.
	/// </summary>
	public string NextCharacter () {
		string temp = "";
		// Since there's still only one letter left and I haven't grabbed it yet
		if (textremaining.Length != 1) {
        	temp = textremaining.Remove(1);
        	textremaining = textremaining.Remove(0,1);
		}
		// Since I have grabbed the last letter
		else {
			temp = textremaining;
			textremaining = "";
		}
		
		return temp;
	}

	/// <summary>
	/// Closes the box and clears both speaker fields, so the next line always goes through the
	/// new-speaker path.
	/// </summary>
	public void RxEndTextBox () {
		theTextBox.RemoveTextBox ();
		theMain.GetComponent<GameController>().currentlytalking = false;
		RemoveAllTextPortrait ();
		speaker = string.Empty;
		lastspeaker = string.Empty;
	}

	// Update is called once per frame
	void Update () {

        if (istesting == true) {
            theTextBoxText.SetTextPlusShadow(string.Empty);
            theTextBoxText.receivingtext = true;
            istesting = false;
        }
		
        // With the line fully shown, Confirm advances; while letters remain it shows the rest at
        // once instead. Nothing happens while the box is still coming in.
        if (Input.GetButtonDown("Confirm")) {
			if (waitingtosendtext == false) {
				// Remove the message when you're done with it
				if (textremaining == string.Empty) {
					theTextBoxText.RemoveTextPlusShadow();
					 // [Event Control]
			        // Next line when the event control hits 'talk'
			        if (GameObject.Find ("MyEvents").GetComponent<RxEvents>().eventisrunning == true &&
			            	GameObject.Find ("MyEvents").GetComponent<RxEvents>().action[GameObject.Find ("MyEvents").GetComponent<RxEvents>().currentevent] == "Talk") {
			            GameObject.Find ("MyEvents").GetComponent<RxEvents>().NextEvent ();
			            // Cleared so the event's next line resets the portrait.
			            speaker = string.Empty;
			        }
					
					else if (nextdialogue > 0) {
						ControlDialogue();
					}
					else {
						switch (nextdialogue) {
						// End dialogue (remember to manage these numbers)
						case 0:
							// Reset current dialogue to zero, hide & reset here
							theTextBox.RemoveTextBox();
							theMain.GetComponent<GameController>().currentlytalking = false;
							RemoveAllTextPortrait();
							speaker = string.Empty;
							// Runs the StoryCheck on this object once the conversation ends.
							GetComponent<StoryCheck>().Finish();
							specialcondition = string.Empty;
							break;
						}
					}
				}
				// You're not done! Show whole message.
				else {
					theTextBoxText.DisplayAllText();
				}
			}
		}
		
		// Send next letter after text box has come down from above
		if (waitingtosendtext == true && theTextBox.comingonscreen == false) {
			waitingtosendtext = false;
			theTextBoxText.SetTextPlusShadow(string.Empty);
			theTextBoxText.receivingtext = true;
		}

        // The confirm icon blinks only when everything is handed out and something is actually on
        // screen.
        if (textremaining == string.Empty && theTextBoxText.textMesh.text != string.Empty)
        {
            theTextBoxConfirm.Activate();
        }
        else
        {
            theTextBoxConfirm.Deactivate();
        }
	}
}
