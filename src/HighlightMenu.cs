/*
 * Drives a cursor sprite for list menus: callers fill choice arrays, feed button names to
 * MenuControl, and each frame Update places the cursor according to the layout chosen by type. A
 * typical sequence is Reset, then NextString or NextInt for each entry, then SetUp and
 * SetUpPositions, then MenuControl per input. The outcome is left in resultint and pressedcancel
 * for the caller to read, and cursor movement wraps within one page of pagesize entries.
 */
using UnityEngine;

public class HighlightMenu : MonoBehaviour {
	/// <summary>
	/// Zero-based index of the highlighted entry; MenuControl changes it and Update or
	/// UpdatePosition turn it into a screen position.
	/// </summary>
	public int cursor;
	public int currentpage;
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;
	/// <summary>
	/// Selects the placement branch in Update; values 0 to 6 have branches, and any other value
	/// leaves the cursor where it is.
	/// </summary>
	public int type;
	public int pagesize;
	
	public string resultstring;
	public int resultint;
	
	/// <summary>
	/// Both arrays have a fixed capacity of 500 and are filled front to back by NextString and
	/// NextInt.
	/// </summary>
	public string[] choicestring = new string[500];
	public int[] choiceint = new int[500];
	public int currentstring;
	public int currentint;
	public int depth;
	public bool ischaractermenu;
	public bool pressedcancel;
	public int tempvalue;
	
	public bool cancontrol;
	public string autocontroltype;
	public float timer;
	public bool iscursorflashvisible;
	
	public float ystart;
	public float yvariance;
	/// <summary>
	/// When true, Up and Down leave the cursor unchanged.
	/// </summary>
	public bool scrollmid;
	
	public bool ishoriz;
	
	private GameObject theReverseArrow;
	

	// Use this for initialization
	void Start () {
		// The animator is only played by the type 1 layout.
		anim=GetComponent<tk2dSpriteAnimator>();
		sprite=GetComponent<tk2dSprite>();
		pressedcancel=false;
	}
	
	private void SetDepth(int thedepth) {
		depth=thedepth;
	}
	
	/// <summary>
	/// Same reset as SetUp(int), except the cursor starts at current rather than 0.
	/// </summary>
	public void SetUp(int page, int current) {
		int i=0;
		cursor=current;
		
		currentpage=0;
		currentstring=0;
		currentint=0;
		resultstring="";
		// A value of -1 marks that no entry has been confirmed since the last SetUp.
		resultint=-1;
		pagesize=page;
	}
	
	/// <summary>
	/// In horizontal mode the arguments trade axes, so theystart becomes x and thex becomes y.
	/// </summary>
	public void SetUpPositions(int thex, int theystart, int theyvariance, bool theishoriz) {
		ystart=theystart;
		yvariance=theyvariance;
		ishoriz=theishoriz;
		if (ishoriz==false) {
			transform.position=new Vector3(thex,theystart,transform.position.z);
		}
		else {
			transform.position=new Vector3(theystart,thex,transform.position.z);
		}
	}
	
	public void SetUp(int page) {
		int i=0;
		cursor=0;
		
		currentpage=0;
		currentstring=0;
		currentint=0;
		resultstring="";
		resultint=-1;
		pagesize=page;
	}
	
	/// <summary>
	/// Appends at the next free slot; a full array of 500 is not guarded here.
	/// </summary>
	public void NextString(string text) {
		choicestring[currentstring]=text;
		currentstring++;
	}
	
	public void NextInt(int theint) {
		choiceint[currentint]=theint;
		currentint++;
	}
	
	/// <summary>
	/// Scans downward from index 499 and returns the highest index whose string is not "", or 0 if
	/// none qualifies, so it relies on Reset having blanked the slots.
	/// </summary>
	public int FinalSpot() {
		int i=0;
		bool stop=false;
		i=500;
		while (stop==false) {
			i+=-1;
			if (choicestring[i]!="") {
				stop=true;
			}
			if (i==0) {
				stop=true;
			}
		}
		return i;
	}
	
	/// <summary>
	/// Clears both arrays to their blank markers and rewinds the append counters, but leaves cursor
	/// and results alone.
	/// </summary>
	public void Reset() {
		for (int i=0; i<500; i++) {
			choicestring[i]="";
			choiceint[i]=-1;
		}
		currentstring=0;
		currentint=0;
	}
	
	public void MenuControl(string thebutton) {
	bool done;
	int testcursor;
	int testcurrentpage;
	done=false;
	testcursor=cursor;
	testcurrentpage=currentpage;
		
	if (thebutton=="Up") {
		if (scrollmid==false) {
		while (done==false) {
			// Wraps from the first row of a page to its last, e.g. pagesize 5: cursor 0 becomes 4
			// and cursor 5 becomes 9, while cursor 7 becomes 6.
			if ((testcursor%pagesize)==0) {
				testcursor+=(pagesize-1);
			}
			else {
				testcursor+=-1;
			}
			cursor=testcursor;
			done=true;
		}
	}
	}
	
	if (thebutton=="Down") {
		if (scrollmid==false) {
		while (done==false) {
			// Wraps from the last row of a page to its first, e.g. pagesize 5: cursor 4 becomes 0
			// and cursor 9 becomes 5.
			if ((testcursor%pagesize)==(pagesize-1)) {
				testcursor+=-(pagesize-1);
			}
			else {
				testcursor+=1;
			}
			cursor=testcursor;
			done=true;
		}
	}
	}	
	if (thebutton=="Confirm") {
		// Confirm only records the cursor; it does not check that the slot holds a choice.
		resultint=cursor;
	}
	
	if (thebutton=="Cancel") {
		pressedcancel=true;
	}
	
}

	/// <summary>
	/// Moves the cursor away from ystart by yvariance per entry, e.g. ystart 100, yvariance 20,
	/// cursor 2 gives 60 vertically or 140 horizontally.
	/// </summary>
	public void UpdatePosition() {
		if (ishoriz==false) {
			transform.localPosition=new Vector3(transform.localPosition.x,ystart-(yvariance*cursor),transform.localPosition.z);
		}
		 else {
		transform.localPosition=new Vector3(ystart+(yvariance*cursor),transform.localPosition.y,transform.localPosition.z);
		}
	}


	// Update is called once per frame
	void Update () {
		string tempstring="";
		int tempc=0;
		switch (type) {
		
		case 0:
			if (ishoriz==false) {
			// Vertical type 0 adds the offset, unlike UpdatePosition, so rows step in the positive
			// direction.
			transform.localPosition=new Vector3(transform.localPosition.x,ystart+(yvariance*cursor),transform.localPosition.z);
		}
		 else {
		transform.localPosition=new Vector3(ystart+(yvariance*cursor),transform.localPosition.y,transform.localPosition.z);
		}
			break;
			
		case 1:
			// Three fixed slots 57 units apart; cursor values outside 0 to 2 keep the last
			// position.
			switch (cursor) {
		case 0:
			transform.localPosition=new Vector3(171,206,-15);
			anim.Play("Equipment Select");
			break;
		case 1:
			transform.localPosition=new Vector3(171,149,-15);
			anim.Play("Equipment Select");
			break;
		case 2:
			transform.localPosition=new Vector3(171,92,-15);
			anim.Play("Equipment Select");
			break;
		}
			break;

		case 2:
			transform.localPosition=new Vector3(transform.localPosition.x,ystart-(yvariance*cursor),transform.localPosition.z);
			
			break;
		
		case 3:
			// The arrow is found by name again every frame, and each cursor value sets a paired x
			// for both this object and the arrow.
			theReverseArrow=GameObject.Find("ReverseArrow");
			switch (cursor) {
			case 0:
			transform.localPosition=new Vector3(208,ystart+(yvariance*cursor),transform.localPosition.z);
			
			theReverseArrow.transform.localPosition=new Vector3(93,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
		case 1:
			transform.localPosition=new Vector3(209,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(90,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			case 2:
			transform.localPosition=new Vector3(217,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(77,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			case 3:
			transform.localPosition=new Vector3(235,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(43,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			case 4:
			transform.localPosition=new Vector3(199,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(83,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			}
			break;
		
		case 4:
			// This object keeps x at 73 while only the arrow's x changes per entry.
			theReverseArrow=GameObject.Find("ReverseArrow");
			
			switch (cursor) {
			case 0:
			transform.localPosition=new Vector3(73,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(93,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
		case 1:
			transform.localPosition=new Vector3(73,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(53,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			case 2:
			transform.localPosition=new Vector3(73,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(43,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			case 3:
			transform.localPosition=new Vector3(73,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(74,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			}
			break;
		
	case 5:
			// Same downward step as type 2 but forces z to -22.
			transform.localPosition=new Vector3(transform.localPosition.x,ystart-(yvariance*cursor),-22);
			
			break;
			
			case 6:
			// Four entries, each with its own x for this object and for the arrow; other cursor
			// values change neither.
			theReverseArrow=GameObject.Find("ReverseArrow");
			switch (cursor) {
			case 0:
			transform.localPosition=new Vector3(50,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(55,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
		case 1:
			transform.localPosition=new Vector3(46,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(67,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			case 2:
			transform.localPosition=new Vector3(46,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(69,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			case 3:
			transform.localPosition=new Vector3(58,ystart+(yvariance*cursor),transform.localPosition.z);
			theReverseArrow.transform.localPosition=new Vector3(118,theReverseArrow.transform.localPosition.y,theReverseArrow.transform.localPosition.z);
				break;
			}
			break;
		}
		
	}
}
