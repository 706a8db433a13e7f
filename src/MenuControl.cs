/*
 * Sends player input to one of ten menu instances while the game is in Menu mode. Start replaces
 * each prefab in myMenu with a new instance and gives it a depth. Update then takes the menu at
 * whichmenu and passes it stick or key directions and button presses as messages. The SetUpTheMenu
 * overloads fill that menu's choice list in call order through NextString and NextInt, then show
 * it with ActivateMenu, so ActivateMenu has to be the last message.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour
{
	
	/// <summary>
	/// Index into myMenu of the menu that receives every setup call and input message; Start sets
	/// it to 0.
	/// </summary>
	public int whichmenu;
	public Vector2 stickInput;
	
	/// <summary>
	/// Holds prefabs until Start runs and the instances made from them afterwards; all ten slots
	/// must be filled, because Start instantiates each one.
	/// </summary>
	public GameObject[] myMenu = new GameObject[10];
	/// <summary>
	/// Makes Update set up the battle command list only once.
	/// </summary>
	private bool test = true;
	
	void Start ()
	{
		for (int a=0; a<10; a++)
		{
			// The instance overwrites the prefab reference in the same slot, so after Start the
			// array no longer points at any prefab.
			myMenu[a] = (GameObject)Instantiate (myMenu[a]);
			// Depth is sent to the new instance on each pass, so menu a gets depth
			// 200-(a*10).
			myMenu[a].SendMessage("SetDepth", 200-(a*10));
		}
		whichmenu = 0;
	}

	// Methods for setting up the battle menu
	private void SetUpTheMenu(string texta)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}

	private void SetUpTheMenu(string texta, string textb)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextString", textb);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}

	private void SetUpTheMenu(string texta, string textb, string textc)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextString", textb);
		myMenu[whichmenu].SendMessage("NextString", textc);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}
	
	private void SetUpTheMenu(string texta, string textb, string textc, string textd)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextString", textb);
		myMenu[whichmenu].SendMessage("NextString", textc);
		myMenu[whichmenu].SendMessage("NextString", textd);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}
	
	private void SetUpTheMenu(string texta, string textb, string textc, string textd, string texte)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextString", textb);
		myMenu[whichmenu].SendMessage("NextString", textc);
		myMenu[whichmenu].SendMessage("NextString", textd);
		myMenu[whichmenu].SendMessage("NextString", texte);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}
	
	/// <summary>
	/// The menu counts strings and ints separately, so alternating the calls keeps each label at
	/// the same index as its number: texta and numbera both go to slot 0.
	/// </summary>
	private void SetUpTheMenu(string texta, int numbera)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextInt", numbera);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}
	
	private void SetUpTheMenu(string texta, int numbera, string textb, int numberb)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextInt", numbera);
		myMenu[whichmenu].SendMessage("NextString", textb);
		myMenu[whichmenu].SendMessage("NextInt", numberb);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}

	private void SetUpTheMenu(string texta, int numbera, string textb, int numberb, string textc, int numberc)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextInt", numbera);
		myMenu[whichmenu].SendMessage("NextString", textb);
		myMenu[whichmenu].SendMessage("NextInt", numberb);
		myMenu[whichmenu].SendMessage("NextString", textc);
		myMenu[whichmenu].SendMessage("NextInt", numberc);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}

	private void SetUpTheMenu(string texta, int numbera, string textb, int numberb, string textc, int numberc, string textd, int numberd)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextInt", numbera);
		myMenu[whichmenu].SendMessage("NextString", textb);
		myMenu[whichmenu].SendMessage("NextInt", numberb);
		myMenu[whichmenu].SendMessage("NextString", textc);
		myMenu[whichmenu].SendMessage("NextInt", numberc);
		myMenu[whichmenu].SendMessage("NextString", textd);
		myMenu[whichmenu].SendMessage("NextInt", numberd);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}
	
	private void SetUpTheMenu(string texta, int numbera, string textb, int numberb, string textc, int numberc, string textd, int numberd, string texte, int numbere)
	{
		myMenu[whichmenu].SendMessage("NextString", texta);
		myMenu[whichmenu].SendMessage("NextInt", numbera);
		myMenu[whichmenu].SendMessage("NextString", textb);
		myMenu[whichmenu].SendMessage("NextInt", numberb);
		myMenu[whichmenu].SendMessage("NextString", textc);
		myMenu[whichmenu].SendMessage("NextInt", numberc);
		myMenu[whichmenu].SendMessage("NextString", textd);
		myMenu[whichmenu].SendMessage("NextInt", numberd);
		myMenu[whichmenu].SendMessage("NextString", texte);
		myMenu[whichmenu].SendMessage("NextInt", numbere);
		myMenu[whichmenu].SendMessage("ActivateMenu");
	}

	// Check button presses
	void Update ()
	{
		// If we are in the menu
		if (GameObject.Find("GameControl").GetComponent<GameController>().mode == "Menu")
		{
			// Set up the battle menu once
			if (test)
			{
				// This runs on the first Menu-mode frame only, because test is then cleared; the
				// five commands fill slots 0 to 4.
				SetUpTheMenu("Fight", "Tech", "Magic", "Item", "Combo");
				test = false;
			}
			
			// Check Joystick
			float deadZone = 0.25f;
			// The dead zone tests the length of the vector. A reading of (0.1, 0.2) has a length
			// of about 0.22 and is zeroed. A reading of (0.2, 0.2), at about 0.28, is kept but
			// still moves nothing, since neither axis passes 0.3.
			stickInput = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
			if (stickInput.magnitude < deadZone)
				stickInput = Vector2.zero;
	
			// Let's start with single button presses
			
			// UP ARROW
			if (Input.GetKey(KeyCode.UpArrow) || stickInput.y > 0.3)
			{
				// GetKey is true on every frame a key is held, so a held direction sends a move
				// each frame. Each direction is checked on its own, so a diagonal sends two moves
				// in one frame.
				myMenu[whichmenu].SendMessage("MenuControl", "Up");
			}
			
			// DOWN ARROW
			if (Input.GetKey(KeyCode.DownArrow) || stickInput.y < -0.3)
			{
				myMenu[whichmenu].SendMessage("MenuControl", "Down");
			}
			
			// LEFT ARROW
			if (Input.GetKey(KeyCode.LeftArrow) || stickInput.x < -0.3)
			{
				myMenu[whichmenu].SendMessage("MenuControl", "Left");
			}
			
			// RIGHT ARROW
			if (Input.GetKey(KeyCode.RightArrow) || stickInput.x > 0.3)
			{
				myMenu[whichmenu].SendMessage("MenuControl", "Right");
			}
			
			// CONFIRM
			if (Input.GetButtonDown("Confirm"))
			{
				// Confirm and Cancel use GetButtonDown, so each press sends one message, on the
				// frame the press starts.
				myMenu[whichmenu].SendMessage("MenuControl", "Confirm");
			}
			
			// CANCEL
			if (Input.GetButtonDown("Cancel"))
			{
				myMenu[whichmenu].SendMessage("MenuControl", "Cancel");
			}
		}
	}
}
