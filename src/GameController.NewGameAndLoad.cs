/*
 * Resets and rebuilds the game state when a new game starts, a demo restarts, or a save is loaded,
 * and it hides and restores the title objects around the credits. Most paths follow the same
 * order: clear the flag and count arrays, mark all 20 sprites as out of the party (teamposition
 * -1), and rebuild the characters at team positions 0–3 with LoadAllyCharacter. They then reset
 * the 400-entry leader trail and call CheckMapSize. The coroutines yield once per frame until
 * every flagged character async load reports isDone, and only then enter a gate or start a story
 * event. The clearing methods must run before their matching rebuild step, because the rebuild
 * reads story, storyint and teamposition, which the clear resets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameController : MonoBehaviour {
	
	/// <summary>
	/// Puts all per-save state back to defaults. The loop bounds assume story, equip, accessequip
	/// and winbattle hold at least 1000 entries, chest 500, storyint, itemquantity and recruit 100,
	/// lvupabilitynames 200, support 50, satchel and satchelready 8, and party 4. whichslot is not
	/// read here.
	/// </summary>
	public void LoadSaveFileVitaA(int whichslot){ 
		for(int i=0;i<1000;i++){
			story[i] = false;	
			equip[i] = 0;
			accessequip[i] = 0;
			winbattle[i] = false;
		}
		for(int i=0;i<500;i++){
			chest[i] = false;	
		}
		for(int i=0;i<100;i++){
			storyint[i] = 0;
			itemquantity[i] = 0;	
			recruit[i] = 0;
		}
		for(int i =0;i<200;i++){
			lvupabilitynames[i] = string.Empty;
		}
		for(int i=0;i<50;i++){
			support[i] = 0;	
		}
		for(int i=0;i< 8;i++){
			satchel[i] = string.Empty;
			satchelready[i] = false;
		}
		for(int i=0;i<4;i++){
			party[i] = -1;	
		}
		// Runs once with i = 0, so only "Menu0" is touched: depth becomes 200 and its name is set
		// to "Menu0". Find throws if Menu0 is inactive or missing.
		for (int i=0;i<1;i++){
			GameObject.Find("Menu" + i.ToString()).GetComponent<Menu>().depth = 200-(i*10);
			GameObject.Find("Menu" + i.ToString()).GetComponent<Menu>().name = "Menu" + i.ToString();
		}
		for(int i=0;i<20;i++){
			// -1 means not in the party. Later code treats only team positions 0 through 3 as
			// active party slots.
			mysprites[i].GetComponent<CharSprite>().teamposition = -1;
		}
	}
	
	/// <summary>
	/// Holds the four title objects that DisableTitleForCredits hides, so that
	/// EnableTitleForCredits can turn them on again.
	/// </summary>
	private GameObject[] titlecreditsobjects = new GameObject[4];
	
	public void DisableTitleForCredits(){
		
		// References are captured before deactivation. If any of the four objects is already
		// inactive when this runs, Find returns null and the SetActive call below throws.
		titlecreditsobjects[0] = GameObject.Find("TitleScreen");
		titlecreditsobjects[1] = GameObject.Find("MyTitleMenu");
		titlecreditsobjects[2] = GameObject.Find("TitleScreenBackground");
		titlecreditsobjects[3] = GameObject.Find("TitleScreenBackground1");
		GameObject.Find("TitleScreen").gameObject.SetActive(false);
		GameObject.Find("MyTitleMenu").gameObject.SetActive(false);
		GameObject.Find("TitleScreenBackground").gameObject.SetActive(false);
		GameObject.Find("TitleScreenBackground1").gameObject.SetActive(false);
		
	}
	
	public void EnableTitleForCredits(){
		
		// GameObject.Find only returns active objects, so the references kept by
		// DisableTitleForCredits are used to reactivate the title objects.
		if(titlecreditsobjects[0]!=null){
			// Only element 0 is null-checked. All four entries are filled together by
			// DisableTitleForCredits, so a non-null first entry is taken to mean all four are set.
			titlecreditsobjects[0].SetActive(true);
			titlecreditsobjects[1].SetActive(true);
			titlecreditsobjects[2].SetActive(true);
			titlecreditsobjects[3].SetActive(true);
		}
		GameObject.Find("CreditsBackground").GetComponent<Destroy>().EndObject();
		GameObject.Find("CreditsBackground1").GetComponent<Destroy>().EndObject();
	}
	
	/// <summary>
	/// Second half of a Vita load. It rebuilds the party, resets the trail and satchel size, waits
	/// for the character loads to finish, and then enters the saved gate.
	/// </summary>
	public IEnumerator LoadSaveFileVitaB(){ 
		
		for(int i = 0;i<20;i++){
			mysprites[i].GetComponent<MyCharacter>().LoadStartGame();
			// Only sprites whose loaded teamposition falls in 0..3 get LoadAllyCharacter. Sprites
			// outside the party keep only the LoadStartGame call.
			if(mysprites[i].GetComponent<CharSprite>().teamposition>=0 && mysprites[i].GetComponent<CharSprite>().teamposition<=3){
				LoadAllyCharacter(i);
			}
		}
		DisableEnableMainSprites();
		// The menu is switched off and then on again, in that order.
		ActivateDeactivateNonMainMenu(false);
		ActivateDeactivateNonMainMenu(true);
		// Clears the leader trail. Each of the 400 entries gets position (-1,-1,80), facing 2 and
		// walktype 0.
		for(int i=0;i<400;i++){
			leaderpos[i] = new Vector3(-1,-1,80);
			recordfacing[i] = 2;
			walktype[i] = 0;
		}
		
		// The satchel holds 4 slots when story flag 158 is set and 3 otherwise. LoadSaveFile
		// always uses 4.
		if(story[158]){
			satchelsize = 4;	
		}
		else{
			satchelsize = 3;
		}
		
		// LoadAllItems runs as its own coroutine. This method does not wait for it before polling
		// the character loads.
		StartCoroutine(LoadAllItems());
		
		CheckMapSize();
		
		// Each pass starts by assuming everything is done. A flagged slot whose operation has
		// finished gets its flag cleared so it is not checked again, while any unfinished slot
		// forces another frame. Example: slots 0 and 3 are flagged and only 3 is done, so flag 3
		// is cleared and the loop yields. If no slot is flagged, the loop ends on the first pass
		// without yielding.
		bool isdone = false;
		while(isdone==false){
			bool temp = true;
			for(int i=0;i<20;i++){
				if(isloadingmycharasync[i]==true){
					if(mycharasync[i].isDone==true){
						isloadingmycharasync[i] = false;	
					}
					else{
						temp = false;	
					}
				}
			}
			isdone = temp;
			if(isdone==false){
				yield return null;	
			}
		}
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<CharSprite>().currentmove = 0;
			mysprites[i].GetComponent<MyCharacter>().SetMaxHP();
			iseventrunning = false;
		}
		// The gate used is lastgate as it stands after the load, with no day-based override as in
		// LoadSaveFile.
		theGateData.EnterGateLoad(lastgate);
	}
	
	
	/// <summary>
	/// Makes theleader the index of the sprite at team position 0; if more than one qualifies, the
	/// highest index wins. If none is at position 0, theleader keeps its previous value, and that
	/// sprite gets CloneInit.
	/// </summary>
	public void InitCharClone(){
		for(int i=0;i<20;i++){
			if(mysprites[i].GetComponent<CharSprite>().teamposition==0){
				theleader = i;	
			}
		}
		mysprites[theleader].GetComponent<CharSprite>().CloneInit();	
	}
	
	/// <summary>
	/// Finishes a Vita load. It follows the same rebuild as LoadSaveFileVitaB, then also restores
	/// the run default and music volume from storyint, resets vitaloadsuccess and enters lastgate.
	/// </summary>
	public IEnumerator NewVitaSaveIsLoaded(){ 
		
		GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect("Load Game");
		
		mode = "Map";
		// Setting menulayer to -1 takes the title menu out of its active layers once the game
		// switches to Map mode.
		GameObject.Find("MyTitleMenu").GetComponent<TitleMenu>().menulayer = -1;
		
		for(int i = 0;i<20;i++){
			mysprites[i].GetComponent<MyCharacter>().LoadStartGame();
			if(mysprites[i].GetComponent<CharSprite>().teamposition>=0 && mysprites[i].GetComponent<CharSprite>().teamposition<=3){
				LoadAllyCharacter(i);
			}
		}
		if(story[158]){
			satchelsize = 4;	
		}
		else{
			satchelsize = 3;
		}
		DisableEnableMainSprites();
		ActivateDeactivateNonMainMenu(false);
		ActivateDeactivateNonMainMenu(true);
		for(int i=0;i<400;i++){
			leaderpos[i] = new Vector3(-1,-1,80);
			recordfacing[i] = 2;
			walktype[i] = 0;
		}
		
		StartCoroutine(LoadAllItems());
		
		CheckMapSize();
		
		bool isdone = false;
		while(isdone==false){
			bool temp = true;
			for(int i=0;i<20;i++){
				if(isloadingmycharasync[i]==true){
					if(mycharasync[i].isDone==true){
						isloadingmycharasync[i] = false;	
					}
					else{
						temp = false;	
					}
				}
			}
			isdone = temp;
			if(isdone==false){
				yield return null;	
			}
		}
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<CharSprite>().currentmove = 0;
			mysprites[i].GetComponent<MyCharacter>().SetMaxHP();
			iseventrunning = false;
		}
		LoadAllAllyPortraits();
		
		// storyint[20] stores the walk/run preference: 0 means walk and 1 means run. Any other
		// value leaves defaultisrun as it was, and ismovementrun copies it either way.
		switch(storyint[20]){
		case 0:
			defaultisrun = false;
			break;
		case 1:
			defaultisrun = true;
			break;
		}
		ismovementrun = defaultisrun;
		
		// storyint[21] picks the music volume level: 0 gives 0.7, 1 gives 0.5, 2 gives 0.3 and 3
		// mutes. Other values leave the volume unchanged.
		switch(storyint[21]){
		case 0:
			GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.7f);
			break;
		case 1:
			GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.5f);
			break;
		case 2:
			GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.3f);
			break;
		case 3:
			GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0f);
			break;
		}
		
		// Cleared before entering the gate, after every other restore step has finished.
		vitaloadsuccess = 0;
		
		theGateData.EnterGateLoad(lastgate);
	}
	
	public void StopSaveFade(){
		theFadeScreen.StopFadeSave();	
	}
	
	/// <summary>
	/// Clears the state the same way LoadSaveFileVitaA does, then sets isfadesave on the fade
	/// screen. StopSaveFade clears it again through StopFadeSave.
	/// </summary>
	public void LoadNewVitaSaveFile(){
		for(int i=0;i<1000;i++){
			story[i] = false;	
			equip[i] = 0;
			accessequip[i] = 0;
			winbattle[i] = false;
		}
		for(int i=0;i<500;i++){
			chest[i] = false;	
		}
		for(int i=0;i<100;i++){
			storyint[i] = 0;
			itemquantity[i] = 0;	
			recruit[i] = 0;
		}
		for(int i =0;i<200;i++){
			lvupabilitynames[i] = string.Empty;
		}
		for(int i=0;i<50;i++){
			support[i] = 0;	
		}
		for(int i=0;i< 8;i++){
			satchel[i] = string.Empty;
			satchelready[i] = false;
		}
		for(int i=0;i<4;i++){
			party[i] = -1;	
		}
		for (int i=0;i<1;i++){
			GameObject.Find("Menu" + i.ToString()).GetComponent<Menu>().depth = 200-(i*10);
			GameObject.Find("Menu" + i.ToString()).GetComponent<Menu>().name = "Menu" + i.ToString();
		}
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<CharSprite>().teamposition = -1;
		}
		theFadeScreen.isfadesave = true;
	}
	
	/// <summary>
	/// Loads save slot whichslot. It clears all state, fills it from MySaveLoad on the same
	/// GameObject, rebuilds the party and waits for character loads. It then restores settings and
	/// picks the entry gate from the in-game day.
	/// </summary>
	public IEnumerator LoadSaveFile(int whichslot){ 
		for(int i=0;i<1000;i++){
			story[i] = false;	
			equip[i] = 0;
			accessequip[i] = 0;
			winbattle[i] = false;
		}
		for(int i=0;i<500;i++){
			chest[i] = false;	
		}
		for(int i=0;i<100;i++){
			storyint[i] = 0;
			itemquantity[i] = 0;	
			recruit[i] = 0;
		}
		for(int i =0;i<200;i++){
			lvupabilitynames[i] = string.Empty;
		}
		for(int i=0;i<50;i++){
			support[i] = 0;	
		}
		for(int i=0;i< 8;i++){
			satchel[i] = string.Empty;
			satchelready[i] = false;
		}
		for(int i=0;i<4;i++){
			party[i] = -1;	
		}
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<CharSprite>().teamposition = -1;
		}
		// Must follow the clearing loops. Anything the save does not write stays at its cleared
		// default, and the teamposition values checked below come from the loaded data.
		GetComponent<MySaveLoad>().LoadMyData(whichslot);
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<MyCharacter>().LoadStartGame();
			if(mysprites[i].GetComponent<CharSprite>().teamposition>=0 && mysprites[i].GetComponent<CharSprite>().teamposition<=3){
				LoadAllyCharacter(i);
			}
		}
		
		satchelsize = 4;
		
		DisableEnableMainSprites();
		ActivateDeactivateNonMainMenu(false);
		ActivateDeactivateNonMainMenu(true);
		
		for(int i=0;i<400;i++){
			leaderpos[i] = new Vector3(-1,-1,80);
			recordfacing[i] = 2;
			walktype[i] = 0;
		}
		
		CheckMapSize();
		
		bool isdone = false;
		while(isdone==false){
			bool temp = true;
			for(int i=0;i<20;i++){
				if(isloadingmycharasync[i]==true){
					if(mycharasync[i].isDone==true){
						isloadingmycharasync[i] = false;	
					}
					else{
						temp = false;	
					}
				}
			}
			isdone = temp;
			if(isdone==false){
				yield return null;	
			}
		}
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<CharSprite>().currentmove = 0;
			mysprites[i].GetComponent<MyCharacter>().SetMaxHP();
			iseventrunning = false;
		}
		
		switch(storyint[20]){
		case 0:
			defaultisrun = false;
			break;
		case 1:
			defaultisrun = true;
			break;
		}
		ismovementrun = defaultisrun;
		switch(storyint[21]){
		case 0:
			GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.7f);
			break;
		case 1:
			GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.5f);
			break;
		case 2:
			GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.3f);
			break;
		case 3:
			GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0f);
			break;
		}
		
		startcstw2 = true;
		
		
		// vnday is true for runs of four consecutive days: 2–5, 9–12, 16–19, 23–26, 30–33, 37–40,
		// 44–47, 53–56, 60–63, 67–70, 74–77, 81–84, 88–91 and 95–98. On those days the load enters
		// gate 90 instead of lastgate. Example: day 10 goes to gate 90, while day 6 or 50 goes to
		// lastgate.
		bool vnday = false;
		switch(day){
		case 2:
			vnday = true;
			break;
		case 3:
			vnday = true;
			break;
		case 4:
			vnday = true;
			break;
		case 5:
			vnday = true;
			break;
		case 9:
			vnday = true;
			break;
		case 10:
			vnday = true;
			break;
		case 11:
			vnday = true;
			break;
		case 12:
			vnday = true;
			break;
		case 16:
			vnday = true;
			break;
		case 17:
			vnday = true;
			break;
		case 18:
			vnday = true;
			break;
		case 19:
			vnday = true;
			break;
		case 23:
			vnday = true;
			break;
		case 24:
			vnday = true;
			break;
		case 25:
			vnday = true;
			break;
		case 26:
			vnday = true;
			break;
		case 30:
			vnday = true;
			break;
		case 31:
			vnday = true;
			break;
		case 32:
			vnday = true;
			break;
		case 33:
			vnday = true;
			break;
		case 37:
			vnday = true;
			break;
		case 38:
			vnday = true;
			break;
		case 39:
			vnday = true;
			break;
		case 40:
			vnday = true;
			break;
		case 44:
			vnday = true;
			break;
		case 45:
			vnday = true;
			break;
		case 46:
			vnday = true;
			break;
		case 47:
			vnday = true;
			break;
		case 53:
			vnday = true;
			break;
		case 54:
			vnday = true;
			break;
		case 55:
			vnday = true;
			break;
		case 56:
			vnday = true;
			break;
		case 60:
			vnday = true;
			break;
		case 61:
			vnday = true;
			break;
		case 62:
			vnday = true;
			break;
		case 63:
			vnday = true;
			break;
		case 67:
			vnday = true;
			break;
		case 68:
			vnday = true;
			break;
		case 69:
			vnday = true;
			break;
		case 70:
			vnday = true;
			break;
		case 74:
			vnday = true;
			break;
		case 75:
			vnday = true;
			break;
		case 76:
			vnday = true;
			break;
		case 77:
			vnday = true;
			break;
		case 81:
			vnday = true;
			break;
		case 82:
			vnday = true;
			break;
		case 83:
			vnday = true;
			break;
		case 84:
			vnday = true;
			break;
		case 88:
			vnday = true;
			break;
		case 89:
			vnday = true;
			break;
		case 90:
			vnday = true;
			break;
		case 91:
			vnday = true;
			break;
		case 95:
			vnday = true;
			break;
		case 96:
			vnday = true;
			break;
		case 97:
			vnday = true;
			break;
		case 98:
			vnday = true;
			break;
		}
		
		if(vnday){
			theGateData.EnterGateLoad(90);	
		}
		else{
			theGateData.EnterGateLoad(lastgate);
		}
		
		
	}
	
	public void LoadAllAllyPortraits(){
	}
	
	/// <summary>
	/// Waits for all flagged character loads with the same per-frame poll, then calls Finish on the
	/// StoryCheck component.
	/// </summary>
	public IEnumerator CheckAllyLoadPause(){
		
		
		bool isdone = false;
		while(isdone==false){
			bool temp = true;
			for(int i=0;i<20;i++){
				if(isloadingmycharasync[i]==true){
					if(mycharasync[i].isDone==true){
						isloadingmycharasync[i] = false;	
					}
					else{
						temp = false;	
					}
				}
			}
			isdone = temp;
			if(isdone==false){
				yield return null;	
			}
		}
		
		GetComponent<StoryCheck>().Finish();
	}
	
	public void RecruitTrophy(){
		int howmany = 0;
		// Counts the story flags 212 through 235, which is 24 flags.
		for(int i=212;i<236;i++){
			if(story[i]){
				howmany+=1;
			}
		}
	}
	
	/// <summary>
	/// Starts a fresh game through StartGame and waits for the character loads. Without the cheat
	/// it begins story event 1. With the cheat it builds a level-38 four-member party and jumps
	/// straight to scene Future7 through gate 88.
	/// </summary>
	public IEnumerator RestartGame(){
		currentlyrestart = true;
		StartGame();
		bool isdone = false;
		while(isdone==false){
			bool temp = true;
			for(int i=0;i<20;i++){
				if(isloadingmycharasync[i]==true){
					if(mycharasync[i].isDone==true){
						isloadingmycharasync[i] = false;	
					}
					else{
						temp = false;	
					}
				}
			}
			isdone = temp;
			if(isdone==false){
				yield return null;	
			}
		}
		defaultisrun = false;
		ismovementrun = defaultisrun;
		if(ischeatcode){
			nextscene = "Future7";
			lastgate = 88;
			
			// Allies 1–3 are loaded first and placed in team positions 1–3 next to Sprite0, which
			// StartGame already put at position 0.
			LoadAllyCharacter(1);
			LoadAllyCharacter(2);
			LoadAllyCharacter(3);
			GameObject.Find("Sprite1").GetComponent<CharSprite>().teamposition = 1;
			GameObject.Find("Sprite2").GetComponent<CharSprite>().teamposition = 2;
			GameObject.Find("Sprite3").GetComponent<CharSprite>().teamposition = 3;
			GameObject.Find("Sprite0").GetComponent<MyCharacter>().RestartDemo();
			GameObject.Find("Sprite1").GetComponent<MyCharacter>().RestartDemo();
			GameObject.Find("Sprite2").GetComponent<MyCharacter>().RestartDemo();
			GameObject.Find("Sprite3").GetComponent<MyCharacter>().RestartDemo();
			GameObject.Find("Sprite0").GetComponent<MyCharacter>().SetLV(38);
			GameObject.Find("Sprite0").GetComponent<MyCharacter>().AutoFillAbilities();
			GameObject.Find("Sprite1").GetComponent<MyCharacter>().SetLV(38);
			GameObject.Find("Sprite1").GetComponent<MyCharacter>().AutoFillAbilities();
			GameObject.Find("Sprite2").GetComponent<MyCharacter>().SetLV(38);
			GameObject.Find("Sprite2").GetComponent<MyCharacter>().AutoFillAbilities();
			GameObject.Find("Sprite3").GetComponent<MyCharacter>().SetLV(38);
			GameObject.Find("Sprite3").GetComponent<MyCharacter>().AutoFillAbilities();
			// All four sprites are placed at the same point, (170,56,80).
			GameObject.Find("Sprite0").transform.position = new Vector3(170,56,80);
			GameObject.Find("Sprite1").transform.position = new Vector3(170,56,80);
			GameObject.Find("Sprite2").transform.position = new Vector3(170,56,80);
			GameObject.Find("Sprite3").transform.position = new Vector3(170,56,80);
			UnlockNGEquipment();
			// Sets story flags 75–106 and 200–209 to true and sets day to 49 before the scene
			// switch.
			for(int i=75;i<107;i++){
				story[i] = true;
			}
			for(int i=200;i<210;i++){
				story[i] = true;
			}
			day = 49;
			StartCoroutine(SwitchScene(nextscene));
		}
		else{
			theStoryEvents.Activate(1);
		}
	}
	
	/// <summary>
	/// Restarts the demo. With ispsx true, story event 35 is activated before RestartDemo. After
	/// the loads finish, it waits for that event to clear, sets money to 100 and starts event 9.
	/// Otherwise it enters gate 14 at its center.
	/// </summary>
	public IEnumerator RestartDemoWrapper(bool ispsx){
		currentlyrestart = true;
		if(ispsx){
			theStoryEvents.Activate(35);
		}
		RestartDemo();
		bool isdone = false;
		while(isdone==false){
			bool temp = true;
			for(int i=0;i<20;i++){
				if(isloadingmycharasync[i]==true){
					if(mycharasync[i].isDone==true){
						isloadingmycharasync[i] = false;	
					}
					else{
						temp = false;	
					}
				}
			}
			isdone = temp;
			if(isdone==false){
				yield return null;	
			}
		}
		SetUpDemoEquipment();
		if(ispsx){
			// currentevent equals -1 when no story event is running. The loop yields one frame per
			// check until then.
			while(theStoryEvents.currentevent!=-1){
				yield return null;	
			}
			money = 100;
			theStoryEvents.Activate(9);	
		}
		else{
			theGateData.EnterGateCenter(14);	
		}
	}
	
	/// <summary>
	/// Only the team-position-0 sprite is changed: its lastposition x and y become -100 while z is
	/// kept, and lastdirection becomes 5.
	/// </summary>
	public void DoorOpen(){
		for(int i=0;i<20;i++){
			if(mysprites[i].GetComponent<CharSprite>().teamposition == 0){
				mysprites[i].GetComponent<CharSprite>().lastposition = new Vector3(-100,-100,mysprites[i].GetComponent<CharSprite>().lastposition.z);
				mysprites[i].GetComponent<CharSprite>().lastdirection = 5;
			}
		}
	}
	
	public int HowManyEnemyDead(){
		int howmany = 0;
		howmany = theBattle.GetComponent<Battle>().HowManyEnemyDead();
		return howmany;
	}
	
	// Start a new game. (New Game)
	public void StartGame(){
		// Clears equipment slots 0–2 for sprites 1 through 19. Sprite 0's slots are not cleared
		// here.
		for(int i=1;i<20;i++){
			for(int j=0;j<3;j++){
				mysprites[i].GetComponent<MyCharacter>().EquipmentSlotted[j] = string.Empty;
			}
		}
		for(int i=0;i<1000;i++){
			story[i] = false;	
			equip[i] = 0;
			accessequip[i] = 0;
			winbattle[i] = false;
		}
		for(int i=0;i<500;i++){
			chest[i] = false;	
		}
		for(int i=0;i<100;i++){
			storyint[i] = 0;
			itemquantity[i] = 0;	
			recruit[i] = 0;
		}
		for(int i =0;i<200;i++){
			lvupabilitynames[i] = string.Empty;
		}
		for(int i=0;i<50;i++){
			support[i] = 0;	
		}
		for(int i=0;i< 8;i++){
			satchel[i] = string.Empty;
			satchelready[i] = false;
		}
		for(int i=0;i<4;i++){
			party[i] = -1;	
		}
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<CharSprite>().teamposition = -1;
		}
		
		// Sprite 0 is the only party member in a new game, and it is placed at team position 0.
		// Every member gets the level and equipment that it joins with later.
		LoadAllyCharacter(0);
		mysprites[0].GetComponent<CharSprite>().teamposition = 0;
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<MyCharacter>().RestartDemo();
		}
		// Zeroes all 1000 equipment counts again after the per-character RestartDemo calls.
		SetUpDemoEquipment();
		
		DisableEnableMainSprites();
		
		for(int i=0;i<400;i++){
			leaderpos[i] = new Vector3(-1,-1,80);
			recordfacing[i] = 2;
			walktype[i] = 0;
		}
		
		CheckMapSize();
		
		GameObject.Find("Sprite0").GetComponent<MyCharacter>().RestartGame();
	}
	
	// Restart the demo.
	public void RestartDemo(){
		for(int i=0;i<1000;i++){
			story[i] = false;	
			equip[i] = 0;
			accessequip[i] = 0;
			winbattle[i] = false;
		}
		for(int i=0;i<500;i++){
			chest[i] = false;	
		}
		for(int i=0;i<100;i++){
			storyint[i] = 0;
			itemquantity[i] = 0;	
			recruit[i] = 0;
		}
		for(int i =0;i<200;i++){
			lvupabilitynames[i] = string.Empty;
		}
		for(int i=0;i<50;i++){
			support[i] = 0;	
		}
		// Must come after the itemquantity clear above, which would otherwise reset these to 0.
		itemquantity[0] = 1;
		itemquantity[1] = 1;
		for(int i=0;i< 8;i++){
			satchel[i] = string.Empty;
			satchelready[i] = false;
		}
		// Placed after the satchel clear for the same reason. Slots 2–7 stay empty.
		satchel[0] = "Shield Breaker";
		satchel[1] = "Poison Mist";
		for(int i=0;i<4;i++){
			party[i] = -1;	
		}
		for (int i=0;i<1;i++){
			GameObject.Find("Menu" + i.ToString()).GetComponent<Menu>().depth = 200-(i*10);
			GameObject.Find("Menu" + i.ToString()).GetComponent<Menu>().name = "Menu" + i.ToString();
		}
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<CharSprite>().teamposition = -1;
		}
		
		// Every sprite is reset first. The three party sprites then get RestartDemo a second time,
		// after their xp has been set to 22.
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<MyCharacter>().RestartDemo();
		}
		LoadAllyCharacter(0);
		LoadAllyCharacter(4);
		LoadAllyCharacter(5);
		mysprites[0].GetComponent<CharSprite>().teamposition = 0;
		mysprites[4].GetComponent<CharSprite>().teamposition = 1;
		mysprites[5].GetComponent<CharSprite>().teamposition = 2;
		mysprites[0].GetComponent<MyCharacter>().xp = 22;
		mysprites[4].GetComponent<MyCharacter>().xp = 22;
		mysprites[5].GetComponent<MyCharacter>().xp = 22;
		mysprites[0].GetComponent<MyCharacter>().RestartDemo();
		mysprites[4].GetComponent<MyCharacter>().RestartDemo();	
		mysprites[5].GetComponent<MyCharacter>().RestartDemo();	
		SetUpDemoEquipment();
		
		DisableEnableMainSprites();
		
		for(int i=0;i<400;i++){
			leaderpos[i] = new Vector3(-1,-1,80);
			recordfacing[i] = 2;
			walktype[i] = 0;
		}
		
		CheckMapSize();
		
		GameObject.Find("Sprite0").GetComponent<MyCharacter>().RestartGame();
	}
	
	// Start the title.
	public void StartTitle(){
		GameObject.Find("TitleScreen").GetComponent<MyTitle>().istitle = true;
		GameObject.Find("TitleScreenBackground").GetComponent<MyTitle>().istitle = true;
		GameObject.Find("TitleScreenBackground1").GetComponent<MyTitle>().istitle = true;
		GameObject.Find("TitleScreenPSX").GetComponent<MyTitle>().istitle = true;
	}
	
	
	/// <summary>
	/// Looks up the equipment index by name and adds one to its owned count.
	/// </summary>
	public void AddEquipment(string whichequip){
		equip[theEquipDB.GetComponent<NewEquipData>().FindEquip(whichequip)]+=1;
	}
	
	/// <summary>
	/// Sets the count to exactly 1 whatever it was before. Example: a count of 3 becomes 1.
	/// </summary>
	public void AddEquipmentOnlyOne(string whichequip){
		equip[theEquipDB.GetComponent<NewEquipData>().FindEquip(whichequip)]=1;
	}
	
	public void SetUpDemoEquipment(){
		for(int i=0;i<1000;i++){
			equip[i] = 0;	
		}
	}	
	
	/// <summary>
	/// Counts party sprites (team position 0..3) whose HP is exactly 0.
	/// </summary>
	public int CheckForDefeatedPartyMembers(){
		int defeated = 0;
		for(int i=0;i<20;i++){
			if(mysprites[i].GetComponent<CharSprite>().teamposition>=0 && mysprites[i].GetComponent<CharSprite>().teamposition<=3 && mysprites[i].GetComponent<MyCharacter>().HP==0){
				defeated+=1;
			}
		}
		return defeated;
	}
	
	/// <summary>
	/// Returns the largest positive CheckForEquipPassive value among party members, or -1 if none
	/// is above 0. Example: values -1, 2 and 5 give 5, and all -1 gives -1. Because currenthowmany
	/// starts at 0, zero and negative results never count.
	/// </summary>
	public int CheckForEquipPassiveParty(string whichpassive){
		int howmany = -1;
		int currenthowmany = 0;
		for(int i=0;i<20;i++){
			if(mysprites[i].GetComponent<CharSprite>().teamposition>=0 && mysprites[i].GetComponent<CharSprite>().teamposition<=3 && mysprites[i].GetComponent<MyCharacter>().CheckForEquipPassive(whichpassive)!=-1 && mysprites[i].GetComponent<MyCharacter>().CheckForEquipPassive(whichpassive)>currenthowmany){
				currenthowmany = mysprites[i].GetComponent<MyCharacter>().CheckForEquipPassive(whichpassive);
			}
		}
		if(currenthowmany!=0){
			howmany = currenthowmany;	
		}
		return howmany;
	}
	
	public void DestroySpriteVisual(int whichsprite){
		mysprites[whichsprite].GetComponent<MyCharacter>().Finish();
	}
	
	/// <summary>
	/// Sets up a VR battle. It records the leader's position as VRCheckpoint, switches to PreBattle
	/// mode and resets the battle. It then fills party tags by team position and enemy tags from
	/// NPCs assigned to whichbattle, and prepares the time bar and positions. Finally it clears the
	/// win flag and stores the starting stats.
	/// </summary>
	public void VRBattle(int whichbattle){
		vrbattlevictory = false;
		isvrbattlemode = true;
		
		theBattle.GetComponent<Battle>().whichbattle = whichbattle;
		for(int i=0;i<20;i++){
			// mysprites is refilled by name each time, so every one of Sprite0 through Sprite19
			// must exist and be active.
			mysprites[i] = GameObject.Find("Sprite" + i.ToString());
			if(mysprites[i].GetComponent<CharSprite>().teamposition==0){
				VRCheckpoint = new Vector2(mysprites[i].transform.position.x,mysprites[i].transform.position.y);
			}
		}
		ActivateDeactivateNonMainMenu(true);
		ActivateDeactivateNonBattle(true);
		mode = "Battle";
		submode = "PreBattle";
		int j = 0;
		// In scene Agency3, the auto-play animation is cleared for NPCs 0 through 4.
		if(scenename=="Agency3"){
			for(int i=0;i<5;i++){
				theNPC[i].GetComponent<CharSprite>().autoplayanim = string.Empty;
			}
		}
		
		
		theBattle.GetComponent<Battle>().Reset();
		for(int i=0;i<20;i++){
			// Any teamposition other than -1 is used directly as a partytag index. Each sprite's
			// tag is stored under its own party slot.
			if(mysprites[i].GetComponent<CharSprite>().teamposition!=-1){
				theBattle.GetComponent<Battle>().partytag[mysprites[i].GetComponent<CharSprite>().teamposition] = "Sprite" + i.ToString();
			}
		}
		// Enemy tags are packed in NPC order from index 0. Example: if NPCs 2 and 5 share the
		// battle number, enemytag[0] is "NPC2" and enemytag[1] is "NPC5".
		for(int i=0;i<howmanyNPCs;i++){
			if(theNPC[i].GetComponent<CharSprite>().battle == whichbattle){
				theBattle.GetComponent<Battle>().enemytag[j] = "NPC" + i.ToString();
				j+=1;
			}
		}
		theCamera.GetComponent<CameraControl>().transform.parent = null;
		
		ResetBattlePortraitPosition();
		theTimeBar.GetComponent<NewTimeBar>().SetUpNames();
		theTimeBar.GetComponent<NewTimeBar>().SetVisible();
		theTimeBar.GetComponent<NewTimeBar>().MakeVisible();
		theBattlePosition.isvr = true;
		theBattlePosition.SetUpPositions(scenename,whichbattle);
		winbattle[theBattle.GetComponent<Battle>().whichbattle] = false;
		ResetBattlePointers();
		// Called last, so the recorded stats reflect the fully set-up battle.
		theBattle.GetComponent<Battle>().RecordStartStats();
		
	}
	
	/// <summary>
	/// Additively loads the LSShadowEffect scene in the listed Lab and Police scenes.
	/// isLoadShadowEffect only becomes true in LinkShadowAnimation, so the guard stops a second
	/// load only once linking has happened.
	/// </summary>
	public void LoadSceneStuff(){
		bool loadsomething = false;
		switch(scenename){
		case "Lab1":
			loadsomething = true;
			break;
		case "Lab2":
			loadsomething = true;
			break;
		case "Lab3":
			loadsomething = true;
			break;
		case "Lab4":
			loadsomething = true;
			break;
		case "Lab5":
			loadsomething = true;
			break;
		case "Lab5-2":
			loadsomething = true;
			break;
		case "Lab6":
			loadsomething = true;
			break;
		case "Police1":
			loadsomething = true;
			break;
		case "Police2":
			loadsomething = true;
			break;
		case "Police3":
			loadsomething = true;
			break;
		case "Police4":
			loadsomething = true;
			break;
		}
		if(loadsomething == true && isLoadShadowEffect == false){
			Application.LoadLevelAdditive("LSShadowEffect");	
		}
	}
	
	/// <summary>
	/// Links the loaded shadow effect to the sprite index in theleader and sets its position to
	/// (0,0). It also marks the effect as loaded, which stops LoadSceneStuff from loading it again.
	/// </summary>
	public void LinkShadowAnimation(){
		theShadowEffect = GameObject.Find("ShadowEffect").GetComponent<ShadowAnimation>();
		isLoadShadowEffect = true;
		theShadowEffect.ChangeParent(theleader);
		theShadowEffect.SetPosition(0,0);
	}
}
