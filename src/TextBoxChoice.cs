/*
 * Runs a question box with up to three answers, used either directly through SetUp or through the
 * store, buy and sell wrappers. SetUp stores the texts, counts the answers, gives that count to
 * the HighlightMenu selector, shows the box and then hides the background. The wrappers then show
 * the background, background edge and dark overlay again and move the box to centery, which
 * MakeVisible has just recomputed through DetermineResolution. Start must run before SetUp,
 * because it creates the answer arrays.
 */
using UnityEngine;

public class TextBoxChoice : MonoBehaviour 
{

	public bool isactive;
	public tk2dClippedSprite sprite;
	
	
	/// <summary>
	/// SetUp resets this to -1; nothing in this class writes a chosen answer into it.
	/// </summary>
	public int result;
	
	public bool ignoreconfirm;
	
	GameObject[] theAnswer;
	GameObject theQuestion;
	GameObject theSelect;
	GameObject theEdge;
	
	public int centery;
	GameController theMain;
	
	GameObject theBackground;
	GameObject theBackgroundEdge;
	GameObject theDark;
	
	public string question;
	public string[] answer;
	
	/// <summary>
	/// Answer index passed in as the cancel option: 2 for Exit in the store and for Cancel when
	/// buying, 1 for Cancel when selling.
	/// </summary>
	public int canceloption;
	public int numberofanswers;
	
	
	// Use this for initialization
	void Start () 
	{
		ignoreconfirm = false;
		centery = 0;
		sprite = GetComponent<tk2dClippedSprite>();
		answer = new string[3];
		
		
		theAnswer = new GameObject[3];
		
		theQuestion = GameObject.Find("MyTextBoxChoiceText");
		theSelect = GameObject.Find("MyTextBoxChoiceSelect");
		theEdge = GameObject.Find("MyTextBoxChoiceBoxEdge");
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theBackground = GameObject.Find("MyTextBoxChoiceBoxBackground");
		theBackgroundEdge = GameObject.Find("MyTextBoxChoiceBoxEdgeBackground");
		theDark = GameObject.Find("MyTextBoxChoiceDark");
		
		for (int i = 0; i < 3; i++)
		{
			theAnswer[i] = GameObject.Find("MyTextBoxAnswerText"+i.ToString());
		}
	}
	
	public void MakeVisible()
	{
		DetermineResolution();
		
		GetComponent<Visible>().MakeVisible();
		theQuestion.GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		
		for (int i = 0; i < numberofanswers; i++)
		{
			theAnswer[i].GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		}
		
		theSelect.GetComponent<Visible>().MakeVisible();
		theEdge.GetComponent<Visible>().MakeVisible();
	}
	
	
	/// <summary>
	/// Uses the same 480 by 270 offsets as the dialogue box. centery adds half of nativeres.y minus
	/// 77 to newy: nativeres.y 270 gives newy 4, then 4 + 96.5, truncated to 100. The clip width is
	/// capped at 1, so any resolution wider than 543 draws the full box.
	/// </summary>
	public void DetermineResolution()
	{
		transform.position = new Vector3(26, 4, transform.position.z);
		
		float newx = 26f+((480-theMain.nativeres.x)*0.5f);
		float newy = ((270-theMain.nativeres.y)*0.5f)+4;
		
		centery = (int)(newy + ((theMain.nativeres.y-77)*0.5f));
		
		transform.position = new Vector3(newx,newy, transform.position.z);	
		
		//size
			float divider = theMain.nativeres.x/543.0f;
			if (divider > 1) { divider = 1; }
			sprite.ClipRect = new Rect (0,0,divider,1);
		
			theBackground.GetComponent<TextBoxChoiceBackground>().SetPercent(divider);
			theEdge.transform.localPosition = new Vector3(divider*471.0f,0,0);
	}
	
	
	public void MakeInvisible()
	{
		GetComponent<Visible>().MakeInvisible();
		theQuestion.GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		
		// Hides only the first numberofanswers answers, matching what MakeVisible showed.
		for (int i = 0; i < numberofanswers; i++)
		{
			theAnswer[i].GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		}
		theSelect.GetComponent<Visible>().MakeInvisible();
		theEdge.GetComponent<Visible>().MakeInvisible();
		theBackground.GetComponent<Visible>().MakeInvisible();
		theBackgroundEdge.GetComponent<Visible>().MakeInvisible();
		theDark.GetComponent<Visible>().MakeInvisible();
	}
	
	public void End()
	{
		MakeInvisible();
		isactive = false;
	}
	
	public void ActivateStore(string openingline)
	{
		// SetUp hides the background, so it is shown again afterwards; the y move uses the centery
		// that MakeVisible has just set.
		SetUp(openingline, "Buy", "Sell", "Exit", 2);
		theBackground.GetComponent<Visible>().MakeVisible();
		
		transform.localPosition = new Vector3(transform.localPosition.x,centery,transform.localPosition.z);	
		
		theBackgroundEdge.GetComponent<Visible>().MakeVisible();
		theDark.GetComponent<Visible>().MakeVisible();
	}
	
	public void SetUpSell(string itemtobuy, int costtobuy)
	{
		// The empty third answer makes this a two-answer choice, and canceloption 1 points at
		// Cancel.
		SetUp("Sell "+itemtobuy+" for "+costtobuy.ToString()+" credits?", "Sell", "Cancel", string.Empty,1);
		theBackground.GetComponent<Visible>().MakeVisible();
		
		transform.localPosition = new Vector3(transform.localPosition.x,centery,transform.localPosition.z);	
		
		theBackgroundEdge.GetComponent<Visible>().MakeVisible();
		theDark.GetComponent<Visible>().MakeVisible();
	}
	
	public void SetUpBuy(string itemtobuy, int costtobuy)
	{
		SetUp("Purchase "+itemtobuy+" for "+costtobuy.ToString()+" credits?", "Buy & Equip", "Buy", "Cancel",2);
		theBackground.GetComponent<Visible>().MakeVisible();
		
		transform.localPosition = new Vector3(transform.localPosition.x,centery,transform.localPosition.z);	
		
		theBackgroundEdge.GetComponent<Visible>().MakeVisible();
		theDark.GetComponent<Visible>().MakeVisible();
	}
	
	public void SetUp(string myquestion, string myanswera, string myanswerb, string myanswerc, int mycanceloption)
	{
		result = -1;
		question = myquestion;
		answer[0] = myanswera;
		answer[1] = myanswerb;
		answer[2] = myanswerc;
		canceloption = mycanceloption;
		
		//set number of choices
		if (answer[2] != string.Empty)
		{
			numberofanswers = 3;
		}
		else
		{
			if (answer[1] != string.Empty)
			{
				numberofanswers = 2;
			}
			else
			{
				numberofanswers = 1;
			}
		}
		
		theQuestion.GetComponent<ReceiveText>().SetTextPlusShadow(question);
		
		// All three slots get text, including empty ones, so text left from an earlier
		// three-answer choice is overwritten.
		for (int i = 0; i < 3; i++)
		{
			theAnswer[i].GetComponent<ReceiveText>().SetTextPlusShadow(answer[i]);
		}
		
		theSelect.GetComponent<HighlightMenu>().SetUp(numberofanswers);
		isactive = true;
		MakeVisible();
		
		// Hidden after MakeVisible; only the store, buy and sell wrappers show the background
		// again.
		theBackground.GetComponent<Visible>().MakeInvisible();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
