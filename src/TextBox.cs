/*
 * Shows the dialogue box. It is hidden by scaling its clipped sprite to zero and appears over two
 * frames via comingonscreen. Its sprite swaps between an untabbed and a tabbed frame depending on
 * whether the name text is empty. NextCharacter hands out textremaining one character at a time,
 * and SetupResolution places the box, name and text for the current native resolution.
 */
using UnityEngine;

public class TextBox : MonoBehaviour 
{
	private string fulltext;
	public string textremaining;
	public tk2dClippedSprite sprite;
	
	public bool isvisible;
	public bool comingonscreen;
	bool istesting;
	
	float timer;
	bool lastvisible;
	
	tk2dSpriteAnimator anim;
	string lastnamestate;
	
	GameObject theTextBoxName;
	GameObject theTextBoxText;
	GameController theMain;
	GameObject theEdge;
	
	// Use this for initialization
	void Start () 
	{
		lastnamestate = string.Empty;
		sprite = GetComponent<tk2dClippedSprite>();
		anim = GetComponent<tk2dSpriteAnimator>();
		
		fulltext = "This is a test message. Yeah!";
		textremaining = fulltext;
		
		isvisible = false;
		comingonscreen = false;
		
		
		istesting = true;
		
		timer = 0;
		
		sprite.scale = new Vector3(0,0,1);
		
		theTextBoxName = GameObject.Find("MyTextBoxName");
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theEdge = GameObject.Find("MyTextBoxEdge");
		theTextBoxText = GameObject.Find("TextBoxText");
 
	}
	
	/// <summary>
	/// Pops the first character of textremaining and returns it; textremaining must be non-empty,
	/// because Remove(1) on an empty string throws.
	/// </summary>
	public string NextCharacter()
	{
		string next = string.Empty;
		
		if (textremaining.Length != 1)
		{
			next = textremaining.Remove(1);
			textremaining = textremaining.Remove(0,1);
		}
		else
		{
			next = textremaining;
			textremaining = string.Empty;
		}
		
		return next;
	}

	public void RemoveTextBox()
	{
		sprite.scale = new Vector3(0,0,sprite.scale.z);
		isvisible = false;
		theEdge.GetComponent<Visible>().MakeInvisible();
	}
	
	/// <summary>
	/// Finds its own references when theMain is null, so it can run before Start. Offsets are
	/// measured from a 480 by 270 layout: nativeres.x 400 moves the box to x 66. The clip width is
	/// nativeres.x/543, so 480 gives about 0.884, with the edge at about 416.
	/// </summary>
	public void SetupResolution()
	{
		if (theMain == null)
		{
		sprite = GetComponent<tk2dClippedSprite>();
		anim = GetComponent<tk2dSpriteAnimator>();
		theTextBoxName = GameObject.Find("MyTextBoxName");
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theEdge = GameObject.Find("MyTextBoxEdge");
		theTextBoxText = GameObject.Find("TextBoxText");
		}
		
		transform.position = new Vector3(26, 4, transform.position.z);
		
		float newx = 26f+((480-theMain.nativeres.x)*0.5f);
		float newy = ((270-theMain.nativeres.y)*0.5f)+4;
		
		transform.position = new Vector3(newx,newy, transform.position.z);	
		
		//size
			float divider = theMain.nativeres.x/543.0f;
			sprite.ClipRect = new Rect (0,0,divider,1);
		
			theEdge.transform.localPosition = new Vector3(divider*471.0f,0,0);
			newx = 78f+((480-theMain.nativeres.x)*0.5f);
			newy = ((270-theMain.nativeres.y)*0.5f)+80;
			theTextBoxName.GetComponent<SpriteText>().baseposition = new Vector2(newx,newy);
			theTextBoxName.GetComponent<SpriteText>().UpdateBasePosition();
			
			newx = 44f+((480-theMain.nativeres.x)*0.5f);
			newy = ((270-theMain.nativeres.y)*0.5f)+76;
			theTextBoxText.transform.position = new Vector3(newx,newy,theTextBoxName.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () 
	{
			// lastnamestate caches the sprite name, so SetSprite runs only when the name changes
			// between empty and filled.
			if (!theTextBoxName.GetComponent<SpriteText>().HasText())
			{
				if (lastnamestate != "DiagBox1_notab_wide")
				{
					sprite.SetSprite("DiagBox1_notab_wide");
					lastnamestate = "DiagBox1_notab_wide";
				}
			}
			else
			{
				if (lastnamestate != "DiagBox1_wide")
				{
					sprite.SetSprite("DiagBox1_wide");
					lastnamestate = "DiagBox1_wide";
				}
			}
			
		
		
		//UPDATE STATES
		if (comingonscreen)
		{
			// Shows the box this frame but keeps the name hidden; lastvisible false makes the next
			// frame's visible branch show the name, so it appears one frame later.
			theTextBoxName.GetComponent<SpriteText>().MakeInvisiblePlusChild();
			comingonscreen = false;
			isvisible = true;
			lastvisible = false;
			sprite.scale = new Vector3(1,1,1);
			theEdge.GetComponent<Visible>().MakeVisible();
		}
		else
		{
			if (isvisible)
			{
				if(!lastvisible)
				{
					theTextBoxName.GetComponent<SpriteText>().MakeVisiblePlusChild();
					lastvisible = true;
				}
			}
			else
			{
				if (lastvisible)
				{
					theTextBoxName.GetComponent<SpriteText>().MakeInvisiblePlusChild();
					lastvisible = false;
				}
			}
		}
	}
}
