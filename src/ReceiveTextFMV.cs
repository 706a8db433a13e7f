/*
 * Shows time-synced subtitle lines on a tk2dTextMesh, with the same text-setting and visibility
 * methods as ReceiveText. SetUpSubtitle clears four parallel 20-slot arrays, fills them in order
 * through SetIndividualSubtitle and turns on subtitle mode; Update then advances timer and shows
 * each line as its start time passes, until the set runs out. SetText and SetTextPlusShadow clear
 * ispaused, and while ispaused is true the subtitle clock stops. FinishSubtitles leaves subtitle
 * mode and empties the slots. Initialize and NextCharacter load and slice a typed-out string in
 * textremaining, and Initialize is ignored while subtitles run.
 */
using UnityEngine;

public class ReceiveTextFMV : MonoBehaviour {
	public bool receivingtext = false;
	public float timer = 0;
	public tk2dTextMesh textMesh;
	public string constanttext;
	public string textremaining;

	public string lasttext;
	public string lasttextposted;
	
	public bool ispaused;
	
	/// <summary>
	/// Count of loaded entries and the next free slot; Update treats it as the end of the set.
	/// </summary>
	public int currentsubtitle;
	public bool issubtitle = false;
	public bool[] subtitleactivated;
	public string[] subtitle;
	public float[] startsubtitle;
	public float[] endsubtitle;
	/// <summary>
	/// currenttimer is the index of the line now shown, or -1 before the first; nexttimer is the
	/// index of the line waiting for its start time, so it runs one ahead.
	/// </summary>
	public int currenttimer = 0;
	public int nexttimer = 0;

	private void Start(){
		issubtitle = false;
		// Capacity is fixed at 20; a set with more entries would index past the arrays in
		// SetIndividualSubtitle.
		subtitleactivated = new bool[20];
		subtitle = new string[20];
		startsubtitle = new float[20];
		endsubtitle = new float[20];
		for (int i = 0; i < 20; i++){
			subtitleactivated[i] = false;
			subtitle[i] = string.Empty;
			startsubtitle[i] = 0;
			endsubtitle[i] = 0;
		}
		textMesh = GetComponent<tk2dTextMesh>();
		receivingtext = false;
		timer = 0;
		textMesh.text = string.Empty;
		if (constanttext != string.Empty){
			textMesh.text = constanttext;
		}
		textMesh.Commit();
		lasttext = textMesh.text;
		lasttextposted = string.Empty;
	}
	
	public void SetText(string thetext){
		if (thetext != lasttext){
			textMesh.text = thetext;
			if (textMesh.text != null){
				textMesh.Commit();
			}
			lasttext = thetext;
		}
		ispaused = false;
	}
	
	public void SetTextPlusShadow(string thetext){
		if (thetext != lasttext){
			textMesh.text = thetext;
			if (textMesh.text != null){
				textMesh.Commit();
				GetComponentInChildren<ShadowText>().SetText(thetext);
			}
			lasttext = thetext;
		}
		ispaused = false;
	}
	
	public void MakeVisiblePlusShadow(){
		GetComponent<MeshRenderer>().enabled = true;
		GetComponentInChildren<ShadowText>().MakeVisible();
	}
	
	public void MakeInvisiblePlusShadow(){
		GetComponent<MeshRenderer>().enabled = false;
		GetComponentInChildren<ShadowText>().MakeInvisible();
	}
	
	public void SetLocation(Vector3 location){
		transform.position = location;
	}
	
	public void MakeVisible(){
		GetComponent<MeshRenderer>().enabled = true;
	}
	
	public void MakeInvisible(){
		GetComponent<MeshRenderer>().enabled = false;
	}
	
	public void RemoveTextPlusShadow(){
		this.receivingtext = false;
		if (lasttext != string.Empty){
			textMesh.text = string.Empty;
			textMesh.Commit();
			// Checks for a child ShadowText before using it, so objects without one can still be
			// cleared here.
			if (GetComponentInChildren<ShadowText>() != null){
				GetComponentInChildren<ShadowText>().SetText(string.Empty);
			}
			lasttext = string.Empty;
		}
	}
	
	public void RemoveText(){
		if (lasttext != string.Empty){
			this.receivingtext = false;
			textMesh.text = string.Empty;
			textMesh.Commit();
			lasttext = string.Empty;
		}
	}
	
	public void SetUpSubtitle(int which){
		lasttextposted = string.Empty;
		timer = 0;
		// Starting currenttimer at -1 keeps Update's end-time check off until the first line has
		// been shown; a which outside 0 to 3 loads no entries, so Update then does nothing.
		currenttimer = -1;
		nexttimer = 0;
		issubtitle = true;
		for (int i = 0; i < 20; i++){
			subtitleactivated[i] = false;
			subtitle[i] = string.Empty;
			startsubtitle[i] = 0;
			endsubtitle[i] = 0;
		}
		currentsubtitle = 0;
		switch(which){
		case 0:
			SetIndividualSubtitle("When I was little, my teacher gave me a bad grade in", 9.8f, 16.0f);
			SetIndividualSubtitle("I talked back to my teacher when she bullied my friend", 24.0f, 31.0f);
			SetIndividualSubtitle("You tell me \"don't break the rules\"", 32.0f, 39.0f);			
			SetIndividualSubtitle("I don't care, you can't hold me down!", 40.0f, 46.0f);			
			SetIndividualSubtitle("One million little voices still make a sound", 47.0f, 62.0f);			
			SetIndividualSubtitle("No one is fooled by your lies", 63.0f, 70.0f);			
			SetIndividualSubtitle("I'm overwhelmed by all this pressure", 71.0f, 77.0f);			
			SetIndividualSubtitle("This isn't your life, leave me alone", 78.0f, 85.0f);			
			SetIndividualSubtitle("You might have a big voice and be a bully,", 86.0f, 93.5f);			
			SetIndividualSubtitle("I don't care, you can't hold me down", 94.0f, 100.5f);			
			SetIndividualSubtitle("One million little voices still make a sound", 101.0f, 108.5f);			
			SetIndividualSubtitle("I don't care, can't hold us down", 109.0f, 115.5f);			
			SetIndividualSubtitle("Let's talk back, come on, let's make a sound!", 116.0f, 125.0f);			
			SetIndividualSubtitle(string.Empty, 125.0f, 130.0f);
		break;
		case 1:
			SetIndividualSubtitle("respecting authority but I don't understand how that's a sin", 17.0f, 23.0f);
			// Empty entries act as blanks that replace the previous line at their start time.
			SetIndividualSubtitle(string.Empty, 24.0f, 31.0f);
			SetIndividualSubtitle("and I'll make sure to bend them...", 32.0f, 39.0f);
			SetIndividualSubtitle(string.Empty, 40.0f, 71.0f);
			SetIndividualSubtitle("I just want to run away", 71.0f, 77.0f);
			SetIndividualSubtitle(string.Empty, 78.0f, 86.0f);
			SetIndividualSubtitle("but you don't own me...", 86.0f, 93.5f);
			SetIndividualSubtitle(string.Empty, 94.0f, 130.0f);
		break;
		case 2:
			SetIndividualSubtitle("You feel victorious as you flee...", 5.0f, 16.0f);
			SetIndividualSubtitle("And yet what have you really won?", 19.0f, 27.0f);
			SetIndividualSubtitle("Your pitiful lives are measured in years.", 30.0f, 38.0f);
			SetIndividualSubtitle("While I? I am Eternal.", 42.0f, 50.0f);
			SetIndividualSubtitle("So while you may have won for a moment...", 53.0f, 60.0f);
			SetIndividualSubtitle("I can wait.", 63.0f, 70.0f);
		break;
		case 3:
			SetIndividualSubtitle("You feel victorious as you flee...", 1.0f, 6.0f);
			SetIndividualSubtitle("And yet what have you really won?", 6.5f, 12.0f);
			SetIndividualSubtitle("Your pitiful lives are measured in years.", 12.5f, 18.0f);
			SetIndividualSubtitle("While I? I am Eternal.", 18.5f, 23.5f);
			SetIndividualSubtitle("So while you may have won for a moment...", 24.0f, 29.5f);
			SetIndividualSubtitle("I can wait.", 30.0f, 35.0f);
		break;
		}
	}
	
	/// <summary>
	/// Entries must be added in start-time order, since Update shows them strictly by index and
	/// checks only the next one's start.
	/// </summary>
	public void SetIndividualSubtitle(string thesubtitle, float thestartsubtitle, float theendsubtitle){
		subtitle[currentsubtitle] = thesubtitle;
		startsubtitle[currentsubtitle] = thestartsubtitle;
		endsubtitle[currentsubtitle] = theendsubtitle;	
		currentsubtitle = currentsubtitle + 1;
	}
	
	public void Initialize(string newtext){
		// While a subtitle set runs, this call is ignored entirely, leaving textremaining and the
		// mesh untouched.
		if (issubtitle == false){
			textMesh.text = string.Empty;
			textMesh.Commit();
			textremaining = newtext;
			receivingtext = true;
			timer = 0;
			currenttimer = -1;
			nexttimer = 0;
		}
	}
	
	public void InitializeOpenFMV(string newtext){
		textMesh.text = newtext;
		textMesh.Commit();
		lasttext = textMesh.text;
	}
	
	public string NextCharacter(int number){
		string nextcharacter = string.Empty;
		// Splits off the first number characters: with "Hello" and 3 it returns "Hel" and leaves
		// "lo"; with 5 or more it returns everything and empties textremaining.
		if (textremaining.Length <= number){
			nextcharacter = textremaining;
			textremaining = string.Empty;
		} else {
			nextcharacter = textremaining.Remove(number);
			textremaining = textremaining.Remove(0, number);
		}
		return nextcharacter;
	}
	
	public void FinishSubtitles(){
		// Only the slots and the flag are reset; whatever line is on the mesh stays until
		// something else sets or removes text.
		issubtitle = false;
		for (int i = 0; i < 20; i++){
			subtitleactivated[i] = false;
			subtitle[i] = string.Empty;
			startsubtitle[i] = 0;
			endsubtitle[i] = 0;
		}
		currentsubtitle = 0;		
	}
	
	void Update () {
		if (issubtitle == true && ispaused == false){
			timer += Time.deltaTime;
			// A line stays until the next one begins; the last loaded line is cleared at its end
			// time.
			if (nexttimer < currentsubtitle){
				// At most one line appears per frame. In preset 3 the first line shows once timer
				// passes 1.0, making currenttimer 0 and nexttimer 1.
				if (timer > startsubtitle[nexttimer]){
					textMesh.text = subtitle[nexttimer];
					textMesh.Commit();
					lasttext = textMesh.text;
					currenttimer++;
					nexttimer++;
				}
			} else if (nexttimer == currentsubtitle && currenttimer >= 0 && timer > endsubtitle[currenttimer]){
				// Clears only if the mesh still shows that line, so text set by another method in
				// the meantime is kept; nexttimer then passes currentsubtitle and both branches
				// stop.
				if (lasttext == subtitle[currenttimer]){
					textMesh.text = string.Empty;
					textMesh.Commit();
					lasttext = textMesh.text;
				}
				nexttimer++;
			}
		}
	}
}
