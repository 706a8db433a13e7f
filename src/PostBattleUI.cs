/*
 * Drives the post-battle results screen. Start caches the spoils box, its edge, the level-up panel
 * and the ability box, then hides everything. MakeVisible repositions those panels for the current
 * resolution and shows the results header, spoils text and confirm prompt, and SetRewards fills in
 * the XP and item lines. The level-up stats panel and the new-ability box are shown separately,
 * while MakeInvisible hides all of it. Other objects are looked up by name on each call.
 */
using UnityEngine;

public class PostBattleUI : MonoBehaviour {
	
	GameObject theSpoilsBox;
	GameObject theSpoilsBoxEdge;
	GameObject theLVUpRightResolution;
	GameObject theLVAbilityBox;
	// Use this for initialization
	void Start () 
	{	
		// These lookups must come before Initialize, because MakeInvisible uses theSpoilsBox and
		// theSpoilsBoxEdge.
		theSpoilsBox = GameObject.Find("SpoilsBox");
		theSpoilsBoxEdge = GameObject.Find("SpoilsBoxEdge");
		theLVUpRightResolution = GameObject.Find("LVUpResolution");
		theLVAbilityBox = GameObject.Find("LVAbilityBox");
		Initialize();
	}
	
	void Initialize()
	{
		MakeInvisible();
	}
	/// <summary>
	/// Writes the XP line as "You gained N XP!" (xpreward 120 gives "You gained 120 XP!") and puts
	/// itemreward into the item line as given.
	/// </summary>
	public void SetRewards(int xpreward, int moneyreward, string itemreward)
	{
		string xpreward1 = xpreward.ToString();
		string moneyreward1 = moneyreward.ToString();
		GameObject.Find ("XPGainedText").GetComponent<ReceiveText>().SetTextPlusShadow("You gained " + xpreward1 + " XP!");
		GameObject.Find ("ItemGainedText").GetComponent<ReceiveText>().SetTextPlusShadow(itemreward);
	}
	
	/// <summary>
	/// Hides the portrait, title and arrow sprites and both columns of level-up stats: the starting
	/// values with their labels, and the new values.
	/// </summary>
	public void MakeInvisibleRightLVUp()
	{
		GameObject.Find ("LVUpPortrait").GetComponent<Visible>().MakeInvisible();		
		GameObject.Find ("LVUpTextTheSprite").GetComponent<Visible>().MakeInvisible();		
		GameObject.Find ("LVUpArrow").GetComponent<Visible>().MakeInvisible();
		
		GameObject.Find ("StartLVText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartMaxHPText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartLVValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartMaxHPValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		GameObject.Find ("NewLVValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("NewMaxHPValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		GameObject.Find ("StartPowerText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartHealingText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartSpeedText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartAilmentText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		GameObject.Find ("StartPowerValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartHealingValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartSpeedValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("StartAilmentValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		GameObject.Find ("NewPowerValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("NewHealingValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("NewSpeedValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("NewAilmentValue").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
	}
	/// <summary>
	/// Hides the new ability's type, name and description texts along with the box, its icon and
	/// its edge.
	/// </summary>
	public void MakeInvisibleAbilityBox()
	{
		GameObject.Find ("LVNewAbilityType").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("LVNewAbilityName").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("LVNewAbilityDescription").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find ("LVAbilityBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find ("LVAbilityIcon").GetComponent<Visible>().MakeInvisible();
		GameObject.Find ("LVAbilityBoxEdge").GetComponent<Visible>().MakeInvisible();
	}
	/// <summary>
	/// Shows the ability texts, box and edge. The icon follows displayicon and is hidden explicitly
	/// when false, rather than left as it was.
	/// </summary>
	public void MakeVisibleAbilityBox(bool displayicon)
	{
		GameObject.Find ("LVNewAbilityType").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("LVNewAbilityName").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("LVNewAbilityDescription").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("LVAbilityBox").GetComponent<Visible>().MakeVisible();
		if(displayicon)
		{
			GameObject.Find ("LVAbilityIcon").GetComponent<Visible>().MakeVisible();
		}
		else
		{
			GameObject.Find ("LVAbilityIcon").GetComponent<Visible>().MakeInvisible();
		}
		
		GameObject.Find ("LVAbilityBoxEdge").GetComponent<Visible>().MakeVisible();
	}
	/// <summary>
	/// Shows the level-up portrait, title and both stat columns; LVUpArrow is not touched here.
	/// </summary>
	public void MakeVisibleRightLVUp()
	{
		GameObject.Find ("LVUpPortrait").GetComponent<Visible>().MakeVisible();		
		GameObject.Find ("LVUpTextTheSprite").GetComponent<Visible>().MakeVisible();		
		
		GameObject.Find ("StartLVText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartMaxHPText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartLVValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartMaxHPValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		
		GameObject.Find ("NewLVValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("NewMaxHPValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		
		GameObject.Find ("StartPowerText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartHealingText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartSpeedText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartAilmentText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		
		GameObject.Find ("StartPowerValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartHealingValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartSpeedValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("StartAilmentValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		
		GameObject.Find ("NewPowerValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("NewHealingValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("NewSpeedValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find ("NewAilmentValue").GetComponent<DisplayData>().MakeVisiblePlusShadow();
	}
	
	/// <summary>
	/// Each panel positions itself for the current resolution; this relies on Start having cached
	/// the three objects.
	/// </summary>
	public void DetermineResolution()
	{
		theSpoilsBox.GetComponent<NewSpoilsBox>().DetermineResolution();
		theLVUpRightResolution.GetComponent<LVUpRightResolution>().DetermineResolution();
		theLVAbilityBox.GetComponent<LVAbilityBoxResolution>().DetermineResolution(); 
	}
	
	
	
	/// <summary>
	/// Repositions first so the panels appear already in place, and sets the fixed header and
	/// victory texts before showing them.
	/// </summary>
	public void MakeVisible()
	{
		DetermineResolution();
		GameObject.Find("ResultsBoxText").GetComponent<ReceiveText>().SetTextPlusShadow("RESULTS");
		GameObject.Find("SpoilsBoxText").GetComponent<ReceiveText>().SetTextPlusShadow("Victory! All enemies defeated!");
		
		GameObject.Find("ResultsBox").GetComponent<Visible>().MakeVisible(); 	//needed to make it visible for the RESULTS puncutation bubble thingie	
		GameObject.Find("ResultsBoxText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		
		theSpoilsBox.GetComponent<Visible>().MakeVisible();
		theSpoilsBoxEdge.GetComponent<Visible>().MakeVisible();
		
		GameObject.Find("SpoilsBoxText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		GameObject.Find("XPGainedText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		GameObject.Find("ItemGainedText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		
		GameObject.Find("PostBattleConfirm").GetComponent<Visible>().MakeVisible();
	}
	/// <summary>
	/// Hides every part of the results screen, including the CR line, the level-up panel and the
	/// ability box. It is used both for setup from Start and for closing the screen.
	/// </summary>
	public void MakeInvisible()
	{
		GameObject.Find ("ResultsBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find ("ResultsBoxText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		
		theSpoilsBox.GetComponent<Visible>().MakeInvisible();
		theSpoilsBoxEdge.GetComponent<Visible>().MakeInvisible();
		
		GameObject.Find ("SpoilsBoxText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		
		GameObject.Find ("XPGainedText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		GameObject.Find ("CRGainedText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		GameObject.Find ("ItemGainedText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		
		GameObject.Find ("PostBattleConfirm").GetComponent<Visible>().MakeInvisible();
		
		MakeInvisibleRightLVUp();
		MakeInvisibleAbilityBox();
	}
}
