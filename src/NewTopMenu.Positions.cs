/*
 * Lays out the same pool of child objects (theImage, theText, theSmallText, theClipImage,
 * theHighlight) in one of two fixed screen arrangements: the abilities page or the top-level main
 * menu. Each layout method reassigns positions, frames and anchors for the slots it uses, so what
 * an index such as theImage[3] shows depends on which layout method ran last. The top layout greys
 * out Items, Party and Battle entries from game state at the moment it is called. Separately,
 * Update accumulates a running game timer that ResetGameTimer zeroes.
 */
using UnityEngine;

public partial class NewTopMenu : MonoBehaviour {
	
	public void SetAbilityMenuPositions(){
		// Hides theLayer for this page; SetTopMenuPositions only assigns it a frame and does not
		// change its visibility.
		theLayer.GetComponent<BasicAnimation>().SetLocationFrame(0,0,0,string.Empty);
		theLayer.GetComponent<Visible>().MakeInvisible();
		
		SetTopAbilityPositions();
		
		theClipPortrait.transform.localPosition = new Vector3(16,191,-10);
		
		GetComponent<BasicAnimation>().StartAnimation("AbilitiesMenu_Backdrop1a");
		theImage[0].GetComponent<BasicAnimation>().SetLocationFrame(17,21,-20,"MainMenu_laser");
		theImage[1].GetComponent<BasicAnimation>().SetLocationFrame(17,18,-30,"abilitymenu_leftside_boxgradient");
		
		theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(90,247,-20,"AbilitiesMenuTitle1a");
		theImage[3].GetComponent<BasicAnimation>().SetLocationFrame(90,220,-11,string.Empty);
		
		theImage[4].GetComponent<BasicAnimation>().SetLocationFrame(19,110,-40,"abilitymenu_abilityName_leftside");
		theImage[5].GetComponent<BasicAnimation>().SetLocationFrame(168,186,-20,"ability_current_skillsbox");
		theImage[6].GetComponent<BasicAnimation>().SetLocationFrame(169,17,-10,"ability_middlebox_slotspageWIDE");
		
		// Six ability slot rows step down by 27 units (160, 133, … 25). The boxes, icons and
		// labels below use the same step, offset by +9, +3 and +17 respectively.
		theImage[7].GetComponent<BasicAnimation>().SetLocationFrame(179,160,-40,"AbilitySlot1a");
		theImage[8].GetComponent<BasicAnimation>().SetLocationFrame(179,133,-40,"AbilitySlot1a");
		theImage[9].GetComponent<BasicAnimation>().SetLocationFrame(179,106,-40,"AbilitySlot1a");
		theImage[10].GetComponent<BasicAnimation>().SetLocationFrame(179,79,-40,"AbilitySlot1a");
		theImage[11].GetComponent<BasicAnimation>().SetLocationFrame(179,52,-40,"AbilitySlot1a");
		theImage[12].GetComponent<BasicAnimation>().SetLocationFrame(179,25,-40,"AbilitySlot1a");
		
		theImage[13].GetComponent<BasicAnimation>().SetLocationFrame(184,169,-60,string.Empty);
		theImage[14].GetComponent<BasicAnimation>().SetLocationFrame(184,142,-60,string.Empty);
		theImage[15].GetComponent<BasicAnimation>().SetLocationFrame(184,115,-60,string.Empty);
		theImage[16].GetComponent<BasicAnimation>().SetLocationFrame(184,88,-60,string.Empty);
		theImage[17].GetComponent<BasicAnimation>().SetLocationFrame(184,61,-60,string.Empty);
		theImage[18].GetComponent<BasicAnimation>().SetLocationFrame(184,34,-60,string.Empty);
		
		theMidIcon[0].transform.localPosition = new Vector3(195,163,-60);
		theMidIcon[1].transform.localPosition = new Vector3(195,136,-60);
		theMidIcon[2].transform.localPosition = new Vector3(195,109,-60);
		theMidIcon[3].transform.localPosition = new Vector3(195,82,-60);
		theMidIcon[4].transform.localPosition = new Vector3(195,55,-60);
		theMidIcon[5].transform.localPosition = new Vector3(195,28,-60);
		
		// Only the title text is centred. Rows 1–6 and 7–12 are left-anchored in two passes, so
		// theText must hold at least 13 entries.
		theText[0].GetComponent<DisplayData>().ChangeAnchor("UpperCenter");
		
		for(int i=1; i<7; i++){
			theText[i].GetComponent<DisplayData>().ChangeAnchor("UpperLeft");
		}
		
		theUpArrow.GetComponent<BasicAnimation>().SetLocationFrame(293,181,-30,"Up Arrow");
		theDownArrow.GetComponent<BasicAnimation>().SetLocationFrame(293,16,-30,"Down Arrow");
		
		theText[0].transform.localPosition = new Vector3(92,212,-60);
		// The left-column texts below the name header are spaced 17 apart (87, 70, 53, 36),
		// tighter than the 27-unit slot rows.
		theText[1].transform.localPosition = new Vector3(27,194,-60);
		theText[2].transform.localPosition = new Vector3(27,104,-60);
		theText[3].transform.localPosition = new Vector3(25,87,-60);
		theText[4].transform.localPosition = new Vector3(25,70,-60);
		theText[5].transform.localPosition = new Vector3(25,53,-60);
		theText[6].transform.localPosition = new Vector3(25,36,-60);
		
		for(int i=7; i<13; i++){
			theText[i].GetComponent<DisplayData>().ChangeAnchor("UpperLeft");
		}
		
		theText[7].transform.localPosition = new Vector3(225,177,-60);
		theText[8].transform.localPosition = new Vector3(225,150,-60);
		theText[9].transform.localPosition = new Vector3(225,123,-60);
		theText[10].transform.localPosition = new Vector3(225,96,-60);
		theText[11].transform.localPosition = new Vector3(225,69,-60);
		theText[12].transform.localPosition = new Vector3(225,42,-60);
		
		// ystart and yvariance are set to the first slot row's y (157) and the 27-unit row step,
		// so the scrolling menu lines up with the slot images placed above.
		theLowerMenu.transform.localPosition = new Vector3(176,157,-11);
		theLowerMenu.GetComponent<MidscrollMenu>().ystart = 157;
		theLowerMenu.GetComponent<MidscrollMenu>().yvariance = 27;
		theHighlight[0].GetComponent<BasicAnimation>().SetLocationFrame(0,102,0,"Horizontal Select");
		theClipImage[0].GetComponent<BasicAnimation>().SetLocationFrame(16,191,-1,string.Empty);
		
		// The scroll menu's type and animation are assigned last, after its position and row
		// metrics are set.
		theLowerMenu.GetComponent<MidscrollMenu>().type=0;
		theLowerMenu.GetComponent<BasicAnimation>().StartAnimation("Horizontal Select");
	}
	
	/// <summary>
	/// Sets the accumulator advanced in Update back to zero.
	/// </summary>
	public void ResetGameTimer(){
		gametimer=0;
	}
	
	public void SetTopMenuPositions(){
		theSmallText[0].transform.localPosition = new Vector3(390,-89,-20);
		theSmallText[1].transform.localPosition = new Vector3(18,-35,-20);
		theSmallText[2].transform.localPosition = new Vector3(155,-89,-20);
		// Refreshes the location label every time the top menu is laid out, not just once.
		theSmallText[2].GetComponent<DisplayData>().SetText(DetermineLocationName(),new Color(1,1,1,1));
		
		theLayer.GetComponent<BasicAnimation>().SetLocationFrame(16,111,-20,"MainMenu_select_slots");
		
		GetComponent<BasicAnimation>().StartAnimation("CSC_MainMenu_background3_548x360");
		theImage[0].GetComponent<BasicAnimation>().SetLocationFrame(1,-90,0,"MainMenu_laser");
		theImage[1].GetComponent<BasicAnimation>().SetLocationFrame(1,-92,0,"MainMenu_bottomdatabar");
		
		theImage[2].GetComponent<BasicAnimation>().SetLocationFrame(74,138,-10,"MainMenu_title1");
		
		theImage[3].GetComponent<BasicAnimation>().SetLocationFrame(16,103,-20,"Abilities");
		theImage[4].GetComponent<BasicAnimation>().SetLocationFrame(16,86,-20,"Equip");
		// Only a quantity of exactly 1 shows the active Items frame. Both 0 and any larger count
		// fall through to the grey frame.
		if(theMain.itemquantity[0]==1){
			theImage[5].GetComponent<BasicAnimation>().SetLocationFrame(16,69,-20,"Items");
		}
		else{
			theImage[5].GetComponent<BasicAnimation>().SetLocationFrame(16,69,-20,"Items Gray");
		}
		
		if(CanParty()){
			theImage[6].GetComponent<BasicAnimation>().SetLocationFrame(16,52,-20,"Party");
		}
		else{
			theImage[6].GetComponent<BasicAnimation>().SetLocationFrame(16,52,-20,"Party Gray");
		}
		// A result of -1 from DetermineVRBattle marks Battle as unavailable. Any other value shows
		// the active frame.
		if(DetermineVRBattle()!=-1){
			theImage[7].GetComponent<BasicAnimation>().SetLocationFrame(16,35,-20,"Battle");
		}
		else{
			theImage[7].GetComponent<BasicAnimation>().SetLocationFrame(16,35,-20,"Battle Gray");
		}
		
			// Unlike the entries above, this one has no greyed variant and is always shown active.
			theImage[8].GetComponent<BasicAnimation>().SetLocationFrame(16,18,-20,"64x16_MainMenuSelections1_insight");
		
		theImage[9].GetComponent<BasicAnimation>().SetLocationFrame(16,-16,-20,"System");
		
		// Index 22 is placed between the System and insight rows, so this layout needs theImage to
		// hold at least 23 entries.
		theImage[22].GetComponent<BasicAnimation>().SetLocationFrame(16,1,-20,"Tutorials");
		
		// Four party columns step 74 units right (187, 261, 335, 409). Every per-column row below
		// (bar holders, XP labels, small texts, clip bars) uses the same 74-unit step from its own
		// start x.
		theImage[10].GetComponent<BasicAnimation>().SetLocationFrame(187,128,-20,string.Empty);
		theImage[11].GetComponent<BasicAnimation>().SetLocationFrame(261,128,-20,string.Empty);
		theImage[12].GetComponent<BasicAnimation>().SetLocationFrame(335,128,-20,string.Empty);
		theImage[13].GetComponent<BasicAnimation>().SetLocationFrame(409,128,-20,string.Empty);
		
		theImage[14].GetComponent<BasicAnimation>().SetLocationFrame(152,-63,-10,"CSC_NextXP_bar_holder");
		theImage[15].GetComponent<BasicAnimation>().SetLocationFrame(226,-63,-10,"CSC_NextXP_bar_holder");
		theImage[16].GetComponent<BasicAnimation>().SetLocationFrame(300,-63,-10,"CSC_NextXP_bar_holder");
		theImage[17].GetComponent<BasicAnimation>().SetLocationFrame(374,-63,-10,"CSC_NextXP_bar_holder");
		
		theImage[18].GetComponent<BasicAnimation>().SetLocationFrame(155,-46,-20,"NextXP");
		theImage[19].GetComponent<BasicAnimation>().SetLocationFrame(229,-46,-20,"NextXP");
		theImage[20].GetComponent<BasicAnimation>().SetLocationFrame(303,-46,-20,"NextXP");
		theImage[21].GetComponent<BasicAnimation>().SetLocationFrame(377,-46,-20,"NextXP");
		
		theSmallText[3].transform.localPosition = new Vector3(220,-61,-30);
		theSmallText[4].transform.localPosition = new Vector3(294,-61,-30);
		theSmallText[5].transform.localPosition = new Vector3(368,-61,-30);
		theSmallText[6].transform.localPosition = new Vector3(442,-61,-30);
		
		theSmallText[7].transform.localPosition = new Vector3(155,-38,-30);
		theSmallText[8].transform.localPosition = new Vector3(229,-38,-20);
		theSmallText[9].transform.localPosition = new Vector3(303,-38,-20);
		theSmallText[10].transform.localPosition = new Vector3(377,-38,-20);
		
		// The clip bars sit at the holders' x and y with z -12, between the holders at -10 and the
		// labels at -20.
		theClipImage[0].GetComponent<BasicAnimation>().SetLocationFrame(152,-63,-12,"MainMenuNextXPbar");
		theClipImage[1].GetComponent<BasicAnimation>().SetLocationFrame(226,-63,-12,"MainMenuNextXPbar");
		theClipImage[2].GetComponent<BasicAnimation>().SetLocationFrame(300,-63,-12,"MainMenuNextXPbar");
		theClipImage[3].GetComponent<BasicAnimation>().SetLocationFrame(374,-63,-12,"MainMenuNextXPbar");
		
		theHighlight[0].GetComponent<BasicAnimation>().SetLocationFrame(0,102,1,"Horizontal Select Top");
		theHighlight[1].GetComponent<BasicAnimation>().SetLocationFrame(150,-70,-20,"Vertical Select");
	}
	
	void Update () {
		// Adds each frame's Time.deltaTime, so the timer counts scaled seconds and stops advancing
		// while the time scale is 0.
		gametimer+=Time.deltaTime;
	}
}
