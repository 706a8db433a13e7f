/*
 * Wraps up story events and battles and drives the per-frame stepping of the current event. Ship
 * dialogue is chosen in two steps: DetermineShipDialogue turns four story flags into a progress
 * stage in howfarstory, then LetsDialogueShip picks one of five dialogue ids for that stage.
 * Update advances an event only when three things hold: its pause has run out, every StoryCheck
 * named in checkforcomplete has reported completion, and any wait for the Confirm button is met;
 * it then calls Next. Finish and FinishClear reset this shared event state, while the two
 * battle-finish methods clear the follow trail and regroup the party around its leader sprite.
 */
using UnityEngine;

public partial class StoryEvents : MonoBehaviour 
{

/// <summary>
/// Reads howfarstory, so DetermineShipDialogue must set it first; a value outside 0 to 4 matches no
/// case and shows nothing.
/// </summary>
public void LetsDialogueShip (int texta, int textb, int textc, int textd, int texte)
{
		switch(howfarstory)
		{
		case 0:
			LetsDialogue(texta);
			break;
		case 1:
			LetsDialogue(textb);
			break;
		case 2:
			LetsDialogue(textc);
			break;
		case 3:
			LetsDialogue(textd);
			break;
		case 4:
			LetsDialogue(texte);
			break;
		}
}

public void DetermineShipDialogue(int shipnpc)
{
		// The checks run in order and later flags override earlier ones: with story[244] and
		// story[261] set but not 260 or 262, the stage ends at 3.
		howfarstory = 0;
		if (theMain.story[244]) { howfarstory = 1; }
		if (theMain.story[260]) { howfarstory = 2; }
		if (theMain.story[261]) { howfarstory = 3; }
		if (theMain.story[262]) { howfarstory = 4; }
	
		// Each case passes five dialogue ids, one per stage; an npc number outside 0 to 79 matches
		// no case and shows nothing.
		switch(shipnpc)
		{
		case 0:
			LetsDialogueShip(6011,6012,6013,6014,6016);
			break;
		case 1:
			LetsDialogueShip(6043,6044,6045,6046,6047);
			break;
		case 2:
			LetsDialogueShip(6028,6029,6030,6031,6032);
			break;
		case 3:
			LetsDialogueShip(6082,6083,6084,6085,6087);
			break;
		case 4:
			LetsDialogueShip(6018,6019,6020,6021,6022);
			break;
		case 5:
			LetsDialogueShip(6023,6024,6025,6026,6027);
			break;
		case 6:
			LetsDialogueShip(0,0,0,0,0);
			break;
		case 7:
			LetsDialogueShip(6088,6089,6090,6091,6092);
			break;
		case 8:
			LetsDialogueShip(6000,6001,6002,6003,6005);
			break;
		case 9:
			LetsDialogueShip(6059,6060,6061,6063,6065);
			break;
		case 10:
			LetsDialogueShip(6048,6049,6050,6051,6052);
			break;
		case 11:
			LetsDialogueShip(6072,6073,6074,6075,6076);
			break;
		case 12:
			LetsDialogueShip(6455,6456,6457,6458,6459);
			break;
		case 13:
			LetsDialogueShip(6066,6067,6068,6070,6071);
			break;
		case 14:
			LetsDialogueShip(6119,6120,6121,6122,6123);
			break;
		case 15:
			LetsDialogueShip(0,0,0,0,0);
			break;
		case 16:
			LetsDialogueShip(0,0,0,0,0);
			break;
		case 17:
			LetsDialogueShip(6200,6201,6202,6203,6204);
			break;
		case 18:
			LetsDialogueShip(6195,6196,6197,6198,6199);
			break;
		case 19:
			LetsDialogueShip(6452,6452,6452,6452,6453);
			break;
		case 20:
			LetsDialogueShip(6033,6034,6035,6036,6037);
			break;
		case 21:
			LetsDialogueShip(6006,6007,6008,6009,6010);
			break;
		case 22:
			LetsDialogueShip(6053,6054,6056,6057,6058);
			break;
		case 23:
			LetsDialogueShip(6093,6094,6095,6096,6097);
			break;
		case 24:
			LetsDialogueShip(6114,6115,6116,6117,6118);
			break;
		case 25:
			LetsDialogueShip(6109,6110,6111,6112,6113);
			break;
		case 26:
			LetsDialogueShip(6104,6105,6106,6107,6108);
			break;
		case 27:
			LetsDialogueShip(6147,6148,6149,6150,6151);
			break;
		case 28:
			LetsDialogueShip(6188,6189,6191,6193,6194);
			break;
		case 29:
			LetsDialogueShip(6098,6099,6100,6102,6103);
			break;
		case 30:
			LetsDialogueShip(6038,6039,6040,6041,6042);
			break;
		case 31:
			LetsDialogueShip(6135,6136,6137,6138,6140);
			break;
		case 32:
			LetsDialogueShip(6124,6125,6126,6127,6128);
			break;
		case 33:
			LetsDialogueShip(6226,6228,6229,6230,6231);
			break;
		case 34:
			LetsDialogueShip(6176,6177,6179,6181,6182);
			break;
		case 35:
			LetsDialogueShip(6142,6143,6144,6145,6146);
			break;
		case 36:
			LetsDialogueShip(6169,6171,6172,6174,6175);
			break;
		case 37:
			LetsDialogueShip(6152,6153,6154,6155,6156);
			break;
		case 38:
			LetsDialogueShip(6158,6159,6160,6161,6162);
			break;
		case 39:
			LetsDialogueShip(6183,6184,6185,6186,6187);
			break;
		case 40:
			LetsDialogueShip(6339,6342,6344,6346,6347);
			break;
		case 41:
			LetsDialogueShip(6434,6437,6440,6443,6445);
			break;
		case 42:
			LetsDialogueShip(6427,6427,6427,6428,6430);
			break;
		case 43:
			LetsDialogueShip(6363,6364,6365,6366,6367);
			break;
		case 44:
			LetsDialogueShip(6411,6411,6411,6411,6413);
			break;
		case 45:
			LetsDialogueShip(6397,6399,6402,6404,6405);
			break;
		case 46:
			LetsDialogueShip(6373,6373,6376,6380,6382);
			break;
		case 47:
			LetsDialogueShip(6415,6418,6419,6420,6421);
			break;
		case 48:
			LetsDialogueShip(6387,6387,6390,6393,6394);
			break;
		case 49:
			LetsDialogueShip(6350,6355,6357,6360,6360);
			break;
		case 50:
			LetsDialogueShip(6163,6164,6165,6166,6167);
			break;
		case 51:
			LetsDialogueShip(6266,6266,6267,6269,6271);
			break;
		case 52:
			LetsDialogueShip(6306,6306,6308,6309,6310);
			break;
		case 53:
			LetsDialogueShip(0,0,0,0,0);
			break;
		case 54:
			LetsDialogueShip(6293,6293,6294,6296,6297);
			break;
		case 55:
			LetsDialogueShip(6246,6249,6250,6251,6252);
			break;
		case 56:
			LetsDialogueShip(0,0,0,0,0);
			break;
		case 57:
			LetsDialogueShip(6298,6298,6301,6304,6305);
			break;
		case 58:
			LetsDialogueShip(6280,6280,6280,6280,6280);
			break;
		case 59:
			LetsDialogueShip(6241,6241,6241,6241,6244);
			break;
		case 60:
			LetsDialogueShip(6130,6131,6132,6133,6134);
			break;
		case 61:
			LetsDialogueShip(6323,6323,6323,6323,6325);
			break;
		case 62:
			LetsDialogueShip(6282,6282,6282,6282,6283);
			break;
		case 63:
			LetsDialogueShip(6312,6314,6316,6317,6318);
			break;
		case 64:
			LetsDialogueShip(6265,6265,6265,6265,6265);
			break;
		case 65:
			LetsDialogueShip(0,0,0,0,0);
			break;
		case 66:
			LetsDialogueShip(0,0,0,0,0);
			break;
		case 67:
			LetsDialogueShip(6285,6287,6288,6290,6291);
			break;
		case 68:
			LetsDialogueShip(6205,6207,6208,6210,6211);
			break;
		case 69:
			LetsDialogueShip(6253,6255,6256,6257,6258);
			break;
		case 70:
			LetsDialogueShip(0,0,0,0,0);
			break;
		case 71:
			LetsDialogueShip(6233,6235,6237,6238,6240);
			break;
		case 72:
			LetsDialogueShip(6215,6216,6217,6218,6219);
			break;
		case 73:
			LetsDialogueShip(6273,6273,6275,6277,6279);
			break;
		case 74:
			LetsDialogueShip(6259,6259,6261,6262,6263);
			break;
		case 75:
			LetsDialogueShip(6319,6319,6319,6319,6321);
			break;
		case 76:
			LetsDialogueShip(6212,6212,6212,6213,6214);
			break;
		case 77:
			LetsDialogueShip(6220,6222,6223,6451,6224);
			break;
		case 78:
			LetsDialogueShip(6077,6078,6079,6080,6081);
			break;
		case 79:
			LetsDialogueShip(6327,6330,6332,6335,6337);
			break;

		}
}

/// <summary>
/// Raises storyint[18] to whichvalue but never lowers it, except that 5 is always written: a stored
/// 7 with whichvalue 3 stays 7, but with whichvalue 5 it becomes 5.
/// </summary>
public void SetInsight(int whichvalue)
{
		if (theMain.storyint[18] < whichvalue)
		{
			theMain.storyint[18] = whichvalue; 
		}

		if (whichvalue == 5)
		{
			theMain.storyint[18]=5;
		}
}

/// <summary>
/// Scans Sprite0 to Sprite19 for a MyCharacter whose myname equals who, and expects all twenty
/// objects to exist. It returns -1 if none match, and the highest index if several do.
/// </summary>
public int FindAlly(string who)
{
	

		int target = -1;
		for (int i = 0; i < 20; i++)
		{
			if (GameObject.Find("Sprite"+i.ToString()).GetComponent<MyCharacter>().myname == who)
			{
				target = i;
			}
		}
		
		return(target);
}

/// <summary>
/// Ends a battle exactly as FinishBattle does, except that the camera is left where it is.
/// </summary>
public void FinishBattleNoCamera()
{
	GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().EndBattle();

	
		// Wipes the whole 400-entry follow trail and rewinds whichfollowslot to 0, so recording
		// starts again from the first slot after the battle.
		for (int i = 0; i < 400; i++)
		{
			MyMainObj.GetComponent<GameController>().leaderpos[i] = new Vector3(-1,-1,-1);
			MyMainObj.GetComponent<GameController>().recordfacing[i] = 2;
			MyMainObj.GetComponent<GameController>().walktype[i] = 0;
		}

		MyMainObj.GetComponent<GameController>().whichfollowslot = 0;
		
		
		// The leader is the sprite with teamposition 0; if several report 0, the last index wins.
		// Party positions 1 to 3 then run toward the leader's current position before the leader's
		// own EndBattle is called.
		int me = -1;
		for (int i = 0; i < 20; i++)
		{
			//if team position reported from CharSprite = 0
			
			if (GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				me = i;
			}
		}
		
		for (int i = 0; i < 20; i++)
		{
			//if team position reported from CharSprite = 1, 2 or 3
			if (GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().teamposition >= 1 && GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().teamposition <= 3)
			{
				GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().RunToEndBattle(GameObject.Find("Sprite"+me.ToString()).transform.position);
			}
		}
		GameObject.Find("Sprite"+me.ToString()).GetComponent<CharSprite>().EndBattle();
		
		string char1 = string.Empty;
		for (int i = 0; i < 20; i++)
		{
			//if team position reported from CharSprite = 0
			
			if (GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				char1 = "Sprite"+i.ToString();
			}
		}
		
	// Returns control to map mode with the menu closed.
	MyMainObj.GetComponent<GameController>().mode="Map";
	MyMainObj.GetComponent<GameController>().submode= string.Empty;
	
		MyMainObj.GetComponent<GameController>().ismenuactive=false;
}

/// <summary>
/// Ends the battle like FinishBattleNoCamera, then reparents the tk2dCamera under the leader sprite
/// and resets the camera's position.
/// </summary>
public void FinishBattle()
{
		GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().EndBattle();
	
	
		for (int i = 0; i < 400; i++)
		{
			MyMainObj.GetComponent<GameController>().leaderpos[i] = new Vector3(-1,-1,-1);
			MyMainObj.GetComponent<GameController>().recordfacing[i] = 2;
			MyMainObj.GetComponent<GameController>().walktype[i] = 0;
		}
		
		MyMainObj.GetComponent<GameController>().whichfollowslot = 0;
	
		int me = -1;
			for (int i = 0; i < 20; i++)
			{
				//if team position reported from CharSprite = 0
				
				if (GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().teamposition == 0)
				{
					me = i;
				}
			}
			
			for (int i = 0; i < 20; i++)
			{
				//if team position reported from CharSprite = 1, 2 or 3
				if (GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().teamposition >= 1 && GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().teamposition <= 3)
				{
					GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().RunToEndBattle(GameObject.Find("Sprite"+me.ToString()).transform.position);
				}
			}
			GameObject.Find("Sprite"+me.ToString()).GetComponent<CharSprite>().EndBattle();
		
		string char1 = string.Empty;
		for (int i = 0; i < 20; i++)
		{
			//if team position reported from CharSprite = 0
			
			if (GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				char1 = "Sprite"+i.ToString();
			}
		}
		// char1 holds the leader's object name, found by the same teamposition 0 rule used for me.
		GameObject.Find("tk2dCamera").GetComponent<CameraControl>().transform.parent = GameObject.Find(char1).transform;
		GameObject.Find("tk2dCamera").GetComponent<CameraControl>().ResetPosition();
		MyMainObj.GetComponent<GameController>().mode="Map";
	MyMainObj.GetComponent<GameController>().submode= string.Empty;
	
		MyMainObj.GetComponent<GameController>().ismenuactive=false;
}

/// <summary>
/// Forces completion of every pending check: each named StoryCheck gets Finish, and its slot is
/// emptied, so Update no longer waits on it.
/// </summary>
public void FinishClear()
{
	for (int i = 0; i < 20; i++)
	{
	if (checkforcomplete[i] != string.Empty)
	{
		GameObject.Find(checkforcomplete[i]).GetComponent<StoryCheck>().Finish();
		checkforcomplete[i]= string.Empty;
	}
	
	}
}

/// <summary>
/// currentevent -1 stops Update from stepping, and the game controller and gate data both have
/// their busy flags released.
/// </summary>
public void Finish()
{
	currentevent = -1;
	whichstep = -1;
	GameObject.Find("GameControl").GetComponent<GameController>().iseventrunning = false;
	GameObject.Find("MyGateData").GetComponent<GateData>().isbusy = false;
	
	// In battle mode the first ten party sprites keep dontchangeanim as it is; otherwise the flag
	// is cleared on Sprite0 to Sprite9.
	if (MyMainObj.GetComponent<GameController>().mode != "Battle")
	{
		for (int i = 0; i < 10; i++)
		{
			GameObject.Find("Sprite"+i.ToString()).GetComponent<CharSprite>().dontchangeanim = false;
		}
	}
	
	// Resumes the NPC paused for this event, if any, and sets pausednpc back to -1 so a second
	// Finish skips it.
	if (pausednpc != -1)
	{
		GameObject.Find("NPC"+pausednpc.ToString()).GetComponent<CharSprite>().ispaused = false;
		pausednpc = -1;
	}
	
	waitforconfirm = false;
}

	/// <summary>
	/// Runs every frame but acts only while an event is active.
	/// </summary>
	void Update () 
	{
		if (currentevent != -1)
		{
			bool iscompleted = true;
			
			// During a pause the step never completes on the frame the timer runs out: ispause is
			// cleared, and Next can only run on a later frame. storytimer is not reset here.
			if (ispause)
			{
				iscompleted = false;
				
				storytimer += Time.deltaTime;
				
				if (storytimer >= pauselength)
				{
					ispause = false;
					iscompleted = false;
				}
				
			}
			else
			{
					// Any non-empty slot keeps this frame incomplete, even if its check reports
					// done now. The slot is emptied, so a later frame with all slots empty can
					// complete. For example, a single pending check that finishes on frame N lets
					// Next run on frame N+1.
					for (int i = 0; i < 20; i++)
				{
					if (checkforcomplete[i] != string.Empty)
					{
						iscompleted = false;
						if (GameObject.Find(checkforcomplete[i]).GetComponent<StoryCheck>().CheckforComplete())
						{
							checkforcomplete[i] = string.Empty;
						}
					}
				}
			}
			
			
			// When waiting for confirm, the button alone decides: a press completes the step even
			// with checks pending or a pause running, and no press blocks completion.
			if (waitforconfirm)
			{
				if (Input.GetButtonDown("Confirm"))
				{
					waitforconfirm = false;
					iscompleted = true;
				}
				else
				{
					iscompleted = false;
				}
			}
			
			//Prepare For Next Step
			if (iscompleted)
			{
				// Reached only on a frame where nothing above held the step back.
				Next();
			}
		}
	}
}
