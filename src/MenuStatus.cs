/*
 * Shows and hides the status page of the main menu and loads one character's numbers into it.
 * SetUpWho records which character is shown and asks each of seven stat displays to refresh for
 * that character. MakeVisible first moves the seven value displays to fixed positions, then shows
 * the frame, labels and values. Every method finds its objects by scene name on each call instead
 * of caching them.
 */
using UnityEngine;

public class MenuStatus : MonoBehaviour {
	
	/// <summary>
	/// Name of the character currently displayed, set by SetUpWho. An empty value means no display
	/// is refreshed.
	/// </summary>
	public string who;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetUpWho(string thewho) {
		who = thewho;
		// An empty name skips every refresh, so the displays keep whatever values they held
		// before.
		if (who != string.Empty) {
			GameObject.Find("MyMainMenuLVData").GetComponent<DisplayData>().UpdateValue(who);
			GameObject.Find("MyMainMenuMaxHPData").GetComponent<DisplayData>().UpdateValue(who);
			GameObject.Find("MyMainMenuNextData").GetComponent<DisplayData>().UpdateValue(who);
			// Level, max HP and next use UpdateValue, while the four attribute displays use
			// UpdateValueModded. Both receive the same character name.
			GameObject.Find("MyMainMenuPhysiqueData").GetComponent<DisplayData>().UpdateValueModded(who);
			GameObject.Find("MyMainMenuSparkeData").GetComponent<DisplayData>().UpdateValueModded(who);
			GameObject.Find("MyMainMenuCunningData").GetComponent<DisplayData>().UpdateValueModded(who);
			GameObject.Find("MyMainMenuHackitudeData").GetComponent<DisplayData>().UpdateValueModded(who);
		}
	}
	
	public void MakeVisible() {
		GetComponent<MeshRenderer>().enabled = true;
		// Positions are set before the displays are made visible, so the values show up already
		// placed.
		AdjustStatPosition();
		GameObject.Find("MyMainMenuStatusClipPortrait").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuStatusDescription").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuStatusLaser").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuStatusLeftBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuStatusRightBox").GetComponent<Visible>().MakeVisible();
		GameObject.Find("MyMainMenuStatusTitle").GetComponent<Visible>().MakeVisible();
		
		// Each stat is a pair: a DisplayData value and a ReceiveText label, both shown with their
		// shadows.
		GameObject.Find("MyMainMenuLVData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuLVText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		
		GameObject.Find("MyMainMenuMaxHPData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuMaxHPText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		
		GameObject.Find("MyMainMenuNextData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuNextText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		
		GameObject.Find("MyMainMenuPhysiqueText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuPhysiqueData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		
		GameObject.Find("MyMainMenuSparkeText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuSparkeData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		
		GameObject.Find("MyMainMenuCunningText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuCunningData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		
		GameObject.Find("MyMainMenuHackitudeText").GetComponent<ReceiveText>().MakeVisiblePlusShadow();
		GameObject.Find("MyMainMenuHackitudeData").GetComponent<DisplayData>().MakeVisiblePlusShadow();
		
		// The character name display uses Visible rather than DisplayData, so it gets no shadow
		// call.
		GameObject.Find("MyMainMenuStatusCharacterNameData").GetComponent<Visible>().MakeVisible();
		
	}
	
	/// <summary>
	/// Places all seven value displays at x 155, keeps each one's z, and stacks them by y: LV 216,
	/// Next 199, MaxHP 182, Physique 153, Hackitude 136, Sparke 119, Cunning 102. Neighbours sit 17
	/// units apart, except for a 29 unit gap between MaxHP and Physique that separates the first
	/// three from the four attributes.
	/// </summary>
	public void AdjustStatPosition() {
		GameObject.Find("MyMainMenuCunningData").transform.position = new Vector3(155f,102f,GameObject.Find("MyMainMenuCunningData").transform.position.z);
		GameObject.Find("MyMainMenuHackitudeData").transform.position = new Vector3(155f,136f,GameObject.Find("MyMainMenuHackitudeData").transform.position.z);
		GameObject.Find("MyMainMenuLVData").transform.position = new Vector3(155f,216f,GameObject.Find("MyMainMenuLVData").transform.position.z);
		GameObject.Find("MyMainMenuMaxHPData").transform.position = new Vector3(155f,182f,GameObject.Find("MyMainMenuMaxHPData").transform.position.z);
		GameObject.Find("MyMainMenuNextData").transform.position = new Vector3(155f,199f,GameObject.Find("MyMainMenuNextData").transform.position.z);
		GameObject.Find("MyMainMenuPhysiqueData").transform.position = new Vector3(155f,153f,GameObject.Find("MyMainMenuPhysiqueData").transform.position.z);
		GameObject.Find("MyMainMenuSparkeData").transform.position = new Vector3(155f,119f,GameObject.Find("MyMainMenuSparkeData").transform.position.z);
	}
	
	/// <summary>
	/// Hides the same objects MakeVisible shows, in the same order. It leaves the value positions
	/// and who unchanged.
	/// </summary>
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("MyMainMenuStatusClipPortrait").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuStatusDescription").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuStatusLaser").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuStatusLeftBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuStatusRightBox").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("MyMainMenuStatusTitle").GetComponent<Visible>().MakeInvisible();
		
		GameObject.Find("MyMainMenuLVData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuLVText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		
		GameObject.Find("MyMainMenuMaxHPData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuMaxHPText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		
		GameObject.Find("MyMainMenuNextData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuNextText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		
		GameObject.Find("MyMainMenuPhysiqueText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuPhysiqueData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		GameObject.Find("MyMainMenuSparkeText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuSparkeData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		GameObject.Find("MyMainMenuCunningText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuCunningData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		GameObject.Find("MyMainMenuHackitudeText").GetComponent<ReceiveText>().MakeInvisiblePlusShadow();
		GameObject.Find("MyMainMenuHackitudeData").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
		
		GameObject.Find("MyMainMenuStatusCharacterNameData").GetComponent<Visible>().MakeInvisible();

	}
}
