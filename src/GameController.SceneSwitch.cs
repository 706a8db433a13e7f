/*
 * Drives scene transitions and field-map rules for the game controller: loading a target map,
 * building battles from nearby NPCs, checking obstructions for movement, and filling and steering
 * numbered menus. SwitchScene is a coroutine that hides the previous map, swaps the additive
 * "<scene>Stuff" scene, waits for the map to report loaded, shows the new map's renderers and
 * places the party at the gate entry. The transition shares state with the obstruction checks:
 * waitingtoload is true for the whole load, and CheckForObstructY reports nothing while it is set.
 * CheckForBattle picks the triggering NPC and fills enemy slot 0, then EnemyBattleSpots fills the
 * remaining enemy slots. The SetUpTheMenu overloads queue all strings and then all ints on the
 * menu named "Menu"+index before activating it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour {

	/// <summary>
	/// Must run as a coroutine because it yields while scenes unload and load. If the target equals
	/// the current scenename, none of the additive work runs; the else branch at the end does a
	/// full, non-additive Application.LoadLevel of that scene instead.
	/// </summary>
	public IEnumerator SwitchScene(string scene){
		if(scene!=scenename){
		bool changemusic=false;
		if(GameObject.Find("MyNewMusic")!=null){
			changemusic=GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().CompareMaps(scene);
		}
		else{
			changemusic=true;
		}
		// Empty, Title and Scene0 targets, and VN mode, keep the top menu and non-battle objects
		// as they are; any other target hides them for the transition.
		if (scene != "" && scene !="Title" && scene != "Scene0" && mode!="VN"){
			if (GameObject.Find("MyNewMainMenu")!=null){
				GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(false);
			}
			ActivateDeactivateNonBattle(false);
		}
		// Loading priority is raised to Normal for the transition and lowered back to BelowNormal
		// once the new map is shown.
		Application.backgroundLoadingPriority = ThreadPriority.Normal;
		changemusic=false;
		if(changemusic){
			if(GameObject.Find("SoundEffects")!=null){
				Destroy(GameObject.Find("SoundEffects"));
				destroysound = SceneManager.UnloadSceneAsync("LSSoundEffects");
				while(!destroysound.isDone){
					yield return null;
				}
			}
			if(GameObject.Find("MyNewMusic")!=null){
				Destroy(GameObject.Find("MyNewMusic"));
				destroymusic = SceneManager.UnloadSceneAsync("LSMusic");
				while(!destroymusic.isDone){
					yield return null;
				}
			}
		}
		// The short wait lets the unloads settle before Resources.UnloadUnusedAssets frees what
		// they released.
		yield return new WaitForSeconds(0.05f);
		Resources.UnloadUnusedAssets();
		if(!audioison){
			audioison=true;
		}
		if(changemusic){
			Application.LoadLevelAdditive("LSMusic");
			bool isdone=false;
			while(!isdone){
				if(GameObject.Find("MyNewMusic")!=null){
					switch (storyint[21])
					{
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
						GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().ChangeMaxVolume(0.0f);
						break;
				}
					isdone=true;
				}
				else{
					yield return null;
				}
			}
			Application.LoadLevelAdditive("LSSoundEffects");
			isdone=false;
			while(!isdone){
				if(GameObject.Find("SoundEffects")!=null){
					isdone=true;
				}
				else{
					yield return null;
				}
			}
		}
		string oldscenename=scenename;
		bool isamap=true;
		// scenename must be updated before ResetSwitchScene, which reads it to decide whether the
		// shadow effect stays loaded.
		scenename=scene;
		// While this is true, CheckForObstructY returns false, so nothing counts as blocked until
		// the flag is cleared near the end of this coroutine.
		waitingtoload=true;
		ResetSwitchScene();
		// LoadedMap holds two preloaded map slots. A scene found in neither slot is loaded through
		// NotPreloadScene, which is started but not awaited here. Title always takes that path,
		// even when a slot already holds it.
		if(LoadedMap[0]!=scenename && LoadedMap[1]!=scenename){
			StartCoroutine(NotPreloadScene(scenename));
		}
		else{
			if(scenename=="Title"){
				StartCoroutine(NotPreloadScene(scenename));
			}
		}
		// A slot-0 match selects slot 0; any other case, including a scene found in neither slot,
		// selects slot 1.
		if(LoadedMap[0]==scenename){
			currentloadedmap=0;
		}
		else{
			currentloadedmap=1;
		}
		LoadSceneStuff();
		if(scenename=="Title" || scenename=="Scene0"){
			isamap=false;
		}
		// The previous map's additive "<scene>Stuff" scene is unloaded and awaited before the new
		// one loads, and the name is cleared so it is not unloaded twice.
		if(lastscenestuff!="" && lastscenestuff!=null){
			destroyscenestuff = SceneManager.UnloadSceneAsync(lastscenestuff);
			while(!destroyscenestuff.isDone){
				yield return null;
			}
			lastscenestuff="";
		}
		// Title and Scene0 are not maps, so they get no Stuff scene, no NPC setup and no encounter
		// trigger.
		if(isamap){
			// All 79 NPC objects are switched on before the Stuff scene loads, then those at or
			// beyond MapInfo.NPCTotal are switched off again. For example, NPCTotal 12 leaves
			// indices 0 to 11 active and 12 to 78 inactive.
			for(int i=0;i<79;i++){
				theNPC[i].SetActive(true);
			}
			lastscenestuff=scene+"Stuff";
			AsyncOperation async = Application.LoadLevelAdditiveAsync(scene + "Stuff");
			while(!async.isDone){
				yield return null;
			}
			int tempnpctotal=GameObject.Find("MapData").GetComponent<MapInfo>().NPCTotal;
			for(int i=tempnpctotal;i<79;i++){
				theNPC[i].SetActive(false);
			}
			theEncounterMeter.SetUpTrigger();
		}
		// isMapLoaded is not set by this coroutine. The transition stalls here until another part
		// of the controller sets it.
		while(!isMapLoaded){
			yield return null;
		}

		// notcurrentmap is the other of the two slots: 0 maps to 1 and 1 maps to 0.
		int notcurrentmap=-1;
		switch (currentloadedmap)
		{
			case 0:notcurrentmap=1;
			break;
		case 1:notcurrentmap=0;
			break;
		}
		// The other slot's map, foreground and shadow renderers are hidden, unless that slot is
		// empty or holds Title or Scene0, which have no such objects.
		if(LoadedMap[notcurrentmap]!="" && LoadedMap[notcurrentmap]!=null && LoadedMap[notcurrentmap]!="Title" && LoadedMap[notcurrentmap]!="Scene0"){
			GameObject.Find("Map"+LoadedMap[notcurrentmap]).GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("MapForeground"+LoadedMap[notcurrentmap]).GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("MapShadow"+LoadedMap[notcurrentmap]).GetComponent<MeshRenderer>().enabled=false;
		}
		
		// On the three world maps, every party sprite gets the "World " prefix in specialmapanim.
		// On any other map the prefix is cleared.
		if(scene=="WorldAraenu1" || scene =="WorldNuluup" || scene == "WorldRhomu"){
			for(int i=0;i<20;i++){
				mysprites[i].GetComponent<CharSprite>().specialmapanim="World ";
			}	
		}
		else{
			for(int i=0;i<20;i++){
				mysprites[i].GetComponent<CharSprite>().specialmapanim="";
			}
		}
		// The guard tests the current slot's name, but the renderers are looked up by the target
		// scene name.
		if(LoadedMap[currentloadedmap]!="" && LoadedMap[currentloadedmap]!=null && LoadedMap[currentloadedmap]!="Title" && LoadedMap[currentloadedmap]!="Scene0"){
			GameObject.Find("Map"+scene).GetComponent<MeshRenderer>().enabled=true;
			GameObject.Find("MapForeground"+scene).GetComponent<MeshRenderer>().enabled=true;
			GameObject.Find("MapShadow"+scene).GetComponent<MeshRenderer>().enabled=true;
		}
		waitingtoload=false;
		afterload=true;
		
		theLoadMapCheck.Finish();
		
		// If the event system paused to wait for this load, it is advanced now that the map is
		// ready.
		if(GameObject.Find("MyEvents").GetComponent<RxEvents>().waitingtocontinue){
			GameObject.Find("MyEvents").GetComponent<RxEvents>().NextEvent();
		}
		if(scenename=="Jungle1"){
			GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().StopAll();
		}
		Application.backgroundLoadingPriority = ThreadPriority.BelowNormal;
		// A scenedirection of "None" skips party placement entirely.
		if(theGateData.scenedirection=="None"){
		}
		else{
			bool didtele=false;
			int teletype=0;
			// didtele is never set to true in this method, so the inner block runs whenever the
			// gate is busy or the target is Scene0 or Title.
			if(theGateData.isbusy || scenename=="Scene0" || scenename=="Title"){
				if(!didtele){
					int tempx=theGateData.startx;
					int tempy=theGateData.starty;
					string tempdirection=theGateData.scenedirection;
					int tempxup=0;
					int tempyup=0;
					// The party starts offset from the gate's start point, against the direction
					// of travel, so the leader can walk in to the point. For example, "Left" with
					// startx 400 places the sprites at x 520. "Teleport" and any unmatched
					// direction place them exactly on the point.
					switch (tempdirection)
					{
					case "Up":
						tempyup=-80;
						break;
					case "Down":
						tempyup=80;
						break;
					case "Left":
						tempxup=120;
						break;
					case "Right":
						tempxup=-120;
						break;
					case "Teleport":
						break;												
					}
					for(int i=0;i<20;i++){
						mysprites[i].transform.position=new Vector3(tempx+tempxup, tempy+tempyup,80.0f);
					}
					
					theCamera.GetComponent<CameraControl>().ChangeParentX(theleader);
					if(isLoadShadowEffect){
						theShadowEffect.ChangeParent(theleader);
					}
					loadstartx=tempx;
					loadstarty=tempy;
					// Sprite scripts and story events are disabled while the leader runs to the
					// target; waitingtoappearnewscene and its 0.1 timer then take over the entry.
					for(int i=0;i<20;i++){
						mysprites[i].GetComponent<CharSprite>().enabled=false;
					}
					theStoryEvents.enabled=false;

					mysprites[theleader].GetComponent<CharSprite>().RunToTargetEndTransition(new Vector2(tempx,tempy));
				}
				waitingtoappearnewscene=true;
				newscenetimer=0.1f;
			}
		}
		if(scene=="VNMap"){
			SetUpVNTownMenu();
		}
		}
		else{
			Application.LoadLevel(scene);
		}
	}

	/// <summary>
	/// Covers all 79 NPC slots, regardless of how many the current map uses.
	/// </summary>
	public void DisableNPCs(){
		for(int i=0;i<79;i++){
			theNPC[i].SetActive(false);
		}
	}

	/// <summary>
	/// Only the first MapInfo.NPCTotal slots are switched on. If no MapData object is found,
	/// nothing changes.
	/// </summary>
	public void ActivateNPCs(){
		if(GameObject.Find("MapData")!=null){
			int howmany = GameObject.Find("MapData").GetComponent<MapInfo>().NPCTotal;
			for(int i=0;i<howmany;i++){
				theNPC[i].SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Resets mode, money, events, gate data, battle state and party sprites, then requests the
	/// Title scene through switchthescene and nextscene instead of calling SwitchScene directly.
	/// </summary>
	public void BackToTitle(){
		mode="";
		submode="";
		money=0;
		GameObject.Find("MyEvents").GetComponent<RxEvents>().ResetAction();
		GameObject.Find("MyGateData").GetComponent<GateData>().ResetForStart();
		
		// The Battle object is made active before its Reset is called.
		theBattle.SetActive(true);
		theBattle.GetComponent<Battle>().Reset();
		for(int i=0;i<4;i++){
			GameObject.Find("MyBattlePortrait"+i.ToString()).GetComponent<NewBattlePortrait>().ClearXPBarNew();
		}
		// An alpha of 1 makes the fade screen fully opaque while the switch to Title happens.
		theFadeScreen.fadeColor.a=1.0f;
		dontresetsprites=true;
		ResetFollowSpotMoveSprites();
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<MyCharacter>().Finish();
		}
		GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().StopMapMusic();
		GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().StopTheSong("Defeat");
		loadedenemydata="";
		Resources.UnloadUnusedAssets();
		switchthescene=true;
		nextscene="Title";
		currentlyrestart=false;
		ismenuactive=false;
		startcstw2=false;
		theStoryEvents.FinishClear();		
		for(int i=0;i<20;i++){
			mysprites[i].GetComponent<CharSprite>().EndBattle();
		}
		
	}
	
	
	/// <summary>
	/// Encounter state is closed out with WinBattle before the trigger is set up again.
	/// </summary>
	public void ResumeRandomEncounters(){
		theEncounterMeter.WinBattle();
		theEncounterMeter.SetUpTrigger();
	}

	/// <summary>
	/// Team positions 0 to 3 mark the active party. Every other sprite is disabled, its animators
	/// are stopped, and it is moved to (-1000, -1000) with its z kept.
	/// </summary>
	public void DisableEnableMainSprites(){
		for(int i=0;i<20;i++){
			if(mysprites[i].GetComponent<CharSprite>().teamposition>=0 && mysprites[i].GetComponent<CharSprite>().teamposition<=3){
				mysprites[i].GetComponent<CharSprite>().disabled=false;
			}
			else{
				mysprites[i].GetComponent<CharSprite>().disabled=true;
				mysprites[i].GetComponent<MyCharacter>().DisableSpriteAnimators();
				mysprites[i].transform.position=new Vector3(-1000f,-1000f,mysprites[i].transform.position.z);
			}
		}
	}
	
	
	
	
	/// <summary>
	/// Clears all 100 queued move slots and resets the move index, so the sprite has no pending
	/// moves when wandering is switched off.
	/// </summary>
	public void StopWander(string whichobj){
		for(int i=0;i<100;i++){
			GameObject.Find(whichobj).GetComponent<CharSprite>().whichmove[i]="";
		}
		GameObject.Find(whichobj).GetComponent<CharSprite>().currentmove=0;
		GameObject.Find(whichobj).GetComponent<CharSprite>().canwander=false;
	}
	
	/// <summary>
	/// The object is stored in the first empty of the 50 slots; if all 50 are taken, nothing is
	/// stored. CheckForObstructY reads these slots.
	/// </summary>
	public void AddObstructionObject(string which){
		bool foundaspot=false;
		for(int i=0;i<50;i++){
			if(!foundaspot){
				if(obstructionobjs[i]==null){
					obstructionobjs[i]=GameObject.Find(which);
					foundaspot=true;
				}
			}
		}
	}
	
	/// <summary>
	/// Lab1 to Lab6, Lab5-2 and Police1 to Police4 keep the shadow effect. On any other scene, a
	/// loaded shadow effect is finished and its LSShadowEffect scene is unloaded in the background.
	/// </summary>
	public void ResetSwitchScene(){
		GameObject.Find("PressABox").GetComponent<PressA>().ResetChest();
		bool noshadow=false;
		switch (scenename)
		{
		case "Lab1":
			noshadow=true;
			break;
		case "Lab2":
			noshadow=true;
			break;
			case "Lab3":
				noshadow=true;
				break;
			case "Lab4":
				noshadow=true;
				break;
			case "Lab5":
				noshadow=true;
				break;
			case "Lab5-2":
				noshadow=true;
				break;
			case "Lab6":
				noshadow=true;
				break;
			case "Police1":
				noshadow=true;
				break;
			case "Police2":
				noshadow=true;
				break;
			case "Police3":
				noshadow=true;
				break;
			case "Police4":
				noshadow=true;
				break;
		}
		// isLoadShadowEffect is cleared at once, so a second call cannot start a second unload
		// while the first is still running.
		if(!noshadow && isLoadShadowEffect){
			isLoadShadowEffect=false;
			theShadowEffect.Finish();
			StartCoroutine(UnloadShadowScene());
		}
		
	}
	
	/// <summary>
	/// Follows the same unload, short wait, then UnloadUnusedAssets order that SwitchScene uses.
	/// </summary>
	IEnumerator UnloadShadowScene(){
		destroyshadow = SceneManager.UnloadSceneAsync("LSShadowEffect");
		while(!destroyshadow.isDone){
			yield return null;
		}
		yield return new WaitForSeconds(0.05f);
		Resources.UnloadUnusedAssets();
	}
	
	
	/// <summary>
	/// Only map 0 sets a size, 1024 by 1024; other values leave mapwidth and mapheight as they
	/// were.
	/// </summary>
	void CheckMapSize(){
		switch(map){
		case 0:
			mapwidth=1024;
			mapheight=1024;
			break;
		}
	}
	
	/// <summary>
	/// Each overload queues values on the menu object named "Menu"+menu, then activates it. A
	/// menu's values must all be queued before ActivateMenu is called.
	/// </summary>
	void SetUpTheMenu(int menu, string texta){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}
	
	void SetUpTheMenu(int menu, string texta, string textb){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}
	
	/// <summary>
	/// The capture window is a fixed box relative to the camera position: x from camerax+125 to
	/// camerax+355, and y from cameray+30 to cameray+210. A camera at (100, 50) gives x 225 to 455
	/// and y 80 to 260.
	/// </summary>
	public void EnemyBattleSpots(int enemyleader, int camerax, int cameray)
	{
		//create model battle situation
		int cameraleft=camerax+125;
		int cameratop=cameray+30;
		int cameraright=camerax+355;
		int camerabottom=cameray+210;

		// Slot 0 already holds the leader, set by CheckForBattle, so other enemies fill from slot
		// 1 upward. The first pass adds NPCs marked joinbattle that stand inside the capture
		// window.
		int checktotal=howmanyNPCs;
		int currentenemyspot=1;
		for(int i=0;i<checktotal;i++){
			if(i!=enemyleader && theNPC[i].GetComponent<CharSprite>().joinbattle){
				int checkx=(int)theNPC[i].GetComponent<CharSprite>().transform.position.x;
				int checky=(int)theNPC[i].GetComponent<CharSprite>().transform.position.y;
				if(checkx>=cameraleft && checkx<=cameraright && checky>=cameratop && checky<=camerabottom){
					theBattle.GetComponent<Battle>().enemytag[currentenemyspot]="NPC" + i.ToString();
					currentenemyspot=currentenemyspot+1;
				}
			}
		}
		// The second pass adds every NPC whose battle number matches whichbattle and that is not
		// already in enemytag slots 0 to 9. The leader is excluded here because slot 0 already
		// names it.
		for(int i=0;i<checktotal;i++){
			bool alreadyused=false;
			for(int j=0;j<10;j++){
				if(!alreadyused){
					if(theBattle.GetComponent<Battle>().enemytag[j]=="NPC" + i.ToString()){
						alreadyused=true;
					}
				}
			}
			if(!alreadyused){
				if(theNPC[i].GetComponent<CharSprite>().battle==theBattle.GetComponent<Battle>().whichbattle){
					theBattle.GetComponent<Battle>().enemytag[currentenemyspot]="NPC" + i.ToString();
					currentenemyspot=currentenemyspot+1;
				}				
			}
		}
		// Runs after all enemy slots are filled, and the map music starts fading out.
		PreBattleSetup();
		GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().FadeOutMusic();
	}
	
	/// <summary>
	/// A theleader of -1 means no party leader, so no battle check is made.
	/// </summary>
	public void CheckForBattle(){
		//first run a check
		int tempx=0;
		int tempy=0;
		if(theleader!=-1){
			tempx=(int)mysprites[theleader].transform.position.x;
			tempy=(int)mysprites[theleader].transform.position.y;
			bool foundtocenter=false;
			// The lowest-index NPC that qualifies starts the battle; foundtocenter then stops the
			// search. NPCs with battle or battledistance of 0, or at x or y of 0 or less, are
			// skipped.
			if(howmanyNPCs>0){
				for(int i=0;i<howmanyNPCs;i++){
					if(!foundtocenter){
						if(theNPC[i]!=null){
							if(theNPC[i].GetComponent<CharSprite>().battle!=0){
							if(theNPC[i].GetComponent<CharSprite>().battledistance!=0){
									if(theNPC[i].transform.position.x>0){
										if(theNPC[i].transform.position.y>0){
											// The NPC's absolute bounds are widened by
											// battledistance on every side. For example, bounds x
											// 200 to 216 with distance 30 give a trigger range of
											// x 170 to 246, and y works the same way.
											int generaldistance=theNPC[i].GetComponent<CharSprite>().battledistance;
												int theXstart=theNPC[i].GetComponent<CharSprite>().GetXAbsoluteMin()-generaldistance;
											int theYstart=theNPC[i].GetComponent<CharSprite>().GetYAbsoluteMin()-generaldistance;
											int theXfinish=theNPC[i].GetComponent<CharSprite>().GetXAbsoluteMax()+generaldistance;
											int theYfinish=theNPC[i].GetComponent<CharSprite>().GetYAbsoluteMax()+generaldistance;
											if(tempx>=theXstart && tempx<=theXfinish && tempy>=theYstart && tempy<=theYfinish){
												ActivateDeactivateNonBattle(true);
												theBattle.GetComponent<Battle>().Reset();
												theBattle.GetComponent<Battle>().enemytag[0]="NPC" + i.ToString();
												theBattle.GetComponent<Battle>().whichbattle=theNPC[i].GetComponent<CharSprite>().battle;
												EnemyBattleSpots(i,(int)theCamera.transform.position.x,(int)theCamera.transform.position.y);
												// partytag is indexed by each sprite's teamposition,
												// so party order follows team order, not sprite
												// index.
												for(int j=0;j<20;j++){
													if(mysprites[j].GetComponent<CharSprite>().teamposition!=-1){
														theBattle.GetComponent<Battle>().partytag[mysprites[j].GetComponent<CharSprite>().teamposition]="Sprite" + j.ToString();
													}
												}
												ResetBattlePortraitPosition();
												theCamera.GetComponent<CameraControl>().transform.parent=null;
												theBattlePosition.isvr=false;

												mode="Battle";
												theBattlePosition.isvr=false;

												theBattlePosition.SetUpPositions(scenename,tempx,tempy);
												foundtocenter=true;
											}
										}
									}
								}
							}
						}
					}
				}
			}			
		}
	}
	
	
	
	/// <summary>
	/// Combines the map's static obstruction test, every obstructing NPC up to MapInfo.NPCTotal
	/// found by its "NPC"+i name, and a box for each treasure. Every source is checked even after
	/// one has matched. It returns false whenever cancheckobstruction is off.
	/// </summary>
	public bool CheckForObstruct(int checkx, int checky){
		bool foundobstruction=false;
		if(cancheckobstruction){
			if(GameObject.Find("Obstruction").GetComponent<Obstruction>().CheckForObstruction(checkx,checky)){
				foundobstruction=true;
			}
			int thex;
			int they;
			int thexmax;
			int theymax;
			int checktotal=GameObject.Find("MapData").GetComponent<MapInfo>().NPCTotal;
			for(int i=0;i<checktotal;i++){
				if(GameObject.Find("NPC" + i.ToString()).GetComponent<CharSprite>().isobstruction){
					thex=GameObject.Find("NPC" + i.ToString()).GetComponent<CharSprite>().GetXAbsoluteMin();
					they=GameObject.Find("NPC" + i.ToString()).GetComponent<CharSprite>().GetYAbsoluteMin();
					thexmax=GameObject.Find("NPC" + i.ToString()).GetComponent<CharSprite>().GetXAbsoluteMax();
					theymax=GameObject.Find("NPC" + i.ToString()).GetComponent<CharSprite>().GetYAbsoluteMax();
					if(checkx>=thex && checkx<=thexmax && checky>=they && checky<=theymax){
						foundobstruction=true;
					}
				}
			}
			int totaltreasure=GameObject.Find("MapData").GetComponent<MapInfo>().treasuretotal;
			if(totaltreasure!=0){
				for(int i=0;i<totaltreasure;i++){
					// Each treasure blocks an inclusive square from its integer position to 15
					// units right and up. A chest at (100, 40) blocks x 100 to 115 and y 40 to 55.
					thex=(int)GameObject.Find("Treasure" + i.ToString()).transform.position.x;
					thexmax=(int)GameObject.Find("Treasure" + i.ToString()).transform.position.x+15;
					they=(int)GameObject.Find("Treasure" + i.ToString()).transform.position.y;
					theymax=(int)GameObject.Find("Treasure" + i.ToString()).transform.position.y+15;
					if(checkx>=thex && checkx<=thexmax && checky>=they && checky<=theymax){
						foundobstruction=true;
					}
				}
			}
		}
		return foundobstruction;
	}
	
	/// <summary>
	/// Uses the cached theObstruct instead of looking up "Obstruction" each call. It reports
	/// nothing while a scene is loading. If theObstruct is null, it returns false.
	/// </summary>
	public bool CheckForObstructY(int myx, int myy){
		bool foundobstruction=false;
		if(theObstruct!=null){
			if(cancheckobstruction && !waitingtoload){
				if(theObstruct.GetComponent<Obstruction>().CheckForObstruction(myx,myy)){
					foundobstruction=true;
				}
				int thex;
				int they;
				int thexmax;
				int theymax;
				for(int i=0;i<50;i++){
					if(obstructionobjs[i]!=null){
						if(obstructionobjs[i].GetComponent<SpriteObstruct>().isactive){
							int tempx1=0;
							int tempx2=0;
							int tempy1=0;
							int tempy2=0;
							// Absolute boxes use x1 to x2 and y1 to y2 as world coordinates.
							// Relative boxes add them to the truncated object position: an object
							// at (300, 200) with x1 -8 and x2 8 blocks x 292 to 308.
							if(obstructionobjs[i].GetComponent<SpriteObstruct>().isabsoluteobstructpos){
								tempx1=obstructionobjs[i].GetComponent<SpriteObstruct>().x1;
								tempx2=obstructionobjs[i].GetComponent<SpriteObstruct>().x2;
								tempy1=obstructionobjs[i].GetComponent<SpriteObstruct>().y1;
								tempy2=obstructionobjs[i].GetComponent<SpriteObstruct>().y2;
							}
							else{
								tempx1=(int)obstructionobjs[i].transform.position.x+obstructionobjs[i].GetComponent<SpriteObstruct>().x1;
								tempx2=(int)obstructionobjs[i].transform.position.x+obstructionobjs[i].GetComponent<SpriteObstruct>().x2;
								tempy1=(int)obstructionobjs[i].transform.position.y+obstructionobjs[i].GetComponent<SpriteObstruct>().y1;
								tempy2=(int)obstructionobjs[i].transform.position.y+obstructionobjs[i].GetComponent<SpriteObstruct>().y2;
							}
							
							if(myx>=tempx1 && myx<=tempx2 && myy>=tempy1 && myy<=tempy2){
								foundobstruction=true;
							}
						}
					}
				}
				// Here NPCs come from the theNPC array. They block only when their visuals are
				// loaded, and the test is their own WithinXY check.
				if(howmanyNPCs>0){
					for(int i=0;i<howmanyNPCs;i++){
						if(theNPC[i].GetComponent<CharSprite>().isobstruction){
							if(theNPC[i].GetComponent<CharSprite>().isvisualloaded){
								if(theNPC[i].GetComponent<CharSprite>().WithinXY(myx,myy)){
									foundobstruction=true;
								}
							}
						}
					}
				}
				int totaltreasure=GameObject.Find("MapData").GetComponent<MapInfo>().treasuretotal;
				if(totaltreasure!=0){
					for(int i=0;i<totaltreasure;i++){
						thex=(int)GameObject.Find("Treasure" + i.ToString()).transform.position.x;
						thexmax=(int)GameObject.Find("Treasure" + i.ToString()).transform.position.x+15;
						they=(int)GameObject.Find("Treasure" + i.ToString()).transform.position.y;
						theymax=(int)GameObject.Find("Treasure" + i.ToString()).transform.position.y+15;
						if(myx>=thex && myx<=thexmax && myy>=they && myy<=theymax){
							foundobstruction=true;
						}
					}
				}
			}
			return foundobstruction;
		}
		else{
			return foundobstruction;			
		}
	}
	
	/// <summary>
	/// Strings are queued first, in order, before activation.
	/// </summary>
	void SetUpTheMenu(int menu, string texta, string textb, string textc){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}
	
	void SetUpTheMenu(int menu, string texta, string textb, string textc, string textd){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textd);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}
	
	void SetUpTheMenu(int menu, string texta, string textb, string textc, string textd, string texte){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textd);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texte);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}
	
	void SetUpTheMenu(int menu, string texta, int numbera){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numbera);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}
	
	/// <summary>
	/// In the mixed overloads, all strings are queued before any int, whatever the parameter order.
	/// Here that gives texta, textb, then numbera, numberb.
	/// </summary>
	void SetUpTheMenu(int menu, string texta, int numbera, string textb, int numberb){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numbera);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}

	void SetUpTheMenu(int menu, string texta, int numbera, string textb, int numberb, string textc, int numberc){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numbera);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}

	void SetUpTheMenu(int menu, string texta, int numbera, string textb, int numberb, string textc, int numberc, string textd, int numberd){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textd);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numbera);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberd);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}


	void SetUpTheMenu(int menu, string texta, int numbera, string textb, int numberb, string textc, int numberc, string textd, int numberd, string texte, int numbere){
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texta);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(textd);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextString(texte);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numbera);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberb);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberc);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numberd);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().NextInt(numbere);
		GameObject.Find("Menu" + menu.ToString()).GetComponent<Menu>().ActivateMenu();
	}


	/// <summary>
	/// A whichmenu of -1 means no menu is open. Directions come from currentinput, while Confirm
	/// and Cancel are read from button presses this frame; each match is forwarded to the open
	/// menu.
	/// </summary>
	void UpdateModeMenu(){
		if(whichmenu!=-1){
			if(GameObject.Find("Menu" + whichmenu.ToString())!=null){
				if(currentinput=="Up"){
					GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().MenuControl("Up");
				}
				if(currentinput=="Down"){
					GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().MenuControl("Down");
				}
				if(currentinput=="Left"){
					GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().MenuControl("Left");
				}
				if(currentinput=="Right"){
					GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().MenuControl("Right");
				}
				if(Input.GetButtonDown("Confirm")){
					GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().MenuControl("Confirm");
				}
				if(Input.GetButtonDown("Cancel")){
					GameObject.Find("Menu" + whichmenu.ToString()).GetComponent<Menu>().MenuControl("Cancel");
				}
			}
		}
	}
}
