/*
 * Runs the controller's per-frame loop along with helpers that load party members' visuals as
 * additive scenes, pick up map objects and ambient or enemy-effect scenes when a map appears, and
 * route input to the choice box, title and menus. Update recomputes the leader from each slot's
 * teamposition and calls UpdateMapObjects while theMapData is null or after a load. It then
 * dispatches on the string fields mode and submode, and in battle steps through a small fade state
 * machine. The load methods only start AsyncOperations into mycharasync and set
 * isloadingmycharasync; they do not wait for the loads to finish. In map mode, leader movement is
 * sampled into a 400-slot ring buffer of positions, facings and walk states.
 */
using UnityEngine;
using System.Collections;

public partial class GameController : MonoBehaviour {

    /// <summary>
    /// Maps an index from 0 to 11 to a scene name, turns theBattle on, and starts an additive load
    /// only when that slot's visual isn't loaded yet. It returns true only if a load was started.
    /// Indices 0–3 name different scenes from LoadAllyCharacter, while 4–11 match. Unlike that
    /// method, it also sets loadallypause and calls StoryCheck.Activate on this object, whether or
    /// not a load started.
    /// </summary>
    public bool LoadAllyCharacterPause(int whichone)
    {
        bool isloading = false;
        string whichone2 = string.Empty;

        switch (whichone)
        {
            case (0): whichone2 = "LSAlyssa"; break;
            case (1): whichone2 = "LSLauren"; break;
            case (2): whichone2 = "LSOrson"; break;
            case (3): whichone2 = "LSClarke"; break;
            case (4): whichone2 = "LSChahn"; break;
            case (5): whichone2 = "LSDave"; break;
            case (6): whichone2 = "LSSue"; break;
            case (7): whichone2 = "LSPsybe"; break;
            case (8): whichone2 = "LSZxorv"; break;
            case (9): whichone2 = "LSArete"; break;
            case (10): whichone2 = "LSFinn"; break;
            case (11): whichone2 = "LSMecha"; break;

        }
        theBattle.SetActive(true);

        // A false result therefore means the visual is already present and there is nothing to
        // wait for.
        if (!mysprites[whichone].GetComponent<MyCharacter>().isvisualloaded)
        {
            // The scene is loaded additively, so the current scene stays, and the operation is
            // kept per slot index in mycharasync.
            mycharasync[whichone] = Application.LoadLevelAdditiveAsync(whichone2);
            isloadingmycharasync[whichone] = true;
            isloading = true;
        }
        loadallypause = true;
        GetComponent<StoryCheck>().Activate();

        return isloading;

    }
    /// <summary>
    /// Same flow as LoadAllyCharacterPause but with no pause flag or StoryCheck call; for example,
    /// index 4 with its visual unloaded starts loading "LSChahn" and returns true.
    /// </summary>
    public bool LoadAllyCharacter(int whichone)
    {
        bool isloading = false;
        string whichone2=string.Empty;

        switch(whichone)
        {
            case(0) :whichone2 = "LSCthulhu";break;
            case (1): whichone2 = "LSCrystal"; break;
            case (2): whichone2 = "LSBaba"; break;
            case (3): whichone2 = "LSBelsnickel"; break;
            case (4): whichone2 = "LSChahn"; break;
            case (5): whichone2 = "LSDave"; break;
            case (6): whichone2 = "LSSue"; break;
            case (7): whichone2 = "LSPsybe"; break;
            case (8): whichone2 = "LSZxorv"; break;
            case (9): whichone2 = "LSArete"; break;
            case (10): whichone2 = "LSFinn"; break;
            case (11): whichone2 = "LSMecha"; break;

        }
        theBattle.SetActive(true);

        if (!mysprites[whichone].GetComponent<MyCharacter>().isvisualloaded)
        {
            mycharasync[whichone] = Application.LoadLevelAdditiveAsync(whichone2);
            isloadingmycharasync[whichone] = true;
            isloading = true;
        }
       
        return isloading;

    }
    /// <summary>
    /// Only hands off to MyCharacter.Finish and leaves mycharasync and isloadingmycharasync
    /// untouched.
    /// </summary>
    public void UnloadAllyCharacter(int whichone)
    {
        mysprites[whichone].GetComponent<MyCharacter>().Finish();
    }


    /// <summary>
    /// Checks all 20 sprite slots and, for those whose teamposition is 0 to 3, resets battle state
    /// before passing the object name "Sprite"+index to ViewAbilityPowers; this depends on each
    /// slot's GameObject being named by its index.
    /// </summary>
    public void ViewAbilityPower()
    {
        for (int i = 0; i < 20; i++)
        {
            if(mysprites[i].GetComponent<CharSprite>().teamposition >=0 && mysprites[i].GetComponent<CharSprite>().teamposition<=3)
            {
                mysprites[i].GetComponent<MyCharacter>().StartBattleReset();
                theAbilities.ViewAbilityPowers("Sprite"+i.ToString());
            }
        }
    }


   
    /// <summary>
    /// leader is a sprite slot index used to build the object name, not a team position; z is fixed
    /// at 80 whatever x and y are.
    /// </summary>
    public void HackTeleport(int leader, int x, int y)
    {


       GameObject.Find("Sprite"+leader.ToString()).transform.position = new Vector3(x, y,80);
        GameObject.Find("Sprite" + leader.ToString()).GetComponentInChildren<SpriteVisual>().StartAnimationEvent("Start Down");
    }

  

    /// <summary>
    /// When no "MapData" object exists, nothing is set, so theMapData stays null and Update calls
    /// this again next frame until the map is present.
    /// </summary>
    void UpdateMapObjects()
    {
        theMapData = GameObject.Find("MapData");
        if (theMapData != null)
        {

            
            howmanyNPCs = theMapData.GetComponent<MapInfo>().NPCTotal;
            howmanyChests = theMapData.GetComponent<MapInfo>().treasuretotal;
            if (howmanyChests > 0)
            {
                // Chests are found by the names "Treasure0" up to "Treasure"+(treasuretotal-1), so
                // theChest must hold at least treasuretotal entries.
                for (int i=0; i < howmanyChests; i++)
                {
                    theChest[i] = GameObject.Find("Treasure" + i.ToString());
                }
            }
            theObstruct = GameObject.Find("Obstruction");

            bool unloadambient = false;

            teststring = loadedenemyFX;

            // An enemy FX load starts only for a non-empty name that differs from loadedenemyFX
            // while no such load is running; setting isloadingenemyFX before StartCoroutine keeps
            // a second call from starting a duplicate.
            if (theMapData.GetComponent<MapInfo>().enemyFX != string.Empty && theMapData.GetComponent<MapInfo>().enemyFX != null && theMapData.GetComponent<MapInfo>().enemyFX != loadedenemyFX && !isloadingenemyFX)
            {
     
                    isloadingenemyFX = true;
            

                    StartCoroutine(LoadEnemyFX(theMapData.GetComponent<MapInfo>().enemyFX));
               

            }
            // The new ambient is loaded from the scene "LS"+name, but the old one is destroyed by
            // its bare name. For example, going from ambient "A" to "B" starts loading "LSB",
            // destroys the object "A" and records "B".
            if (theMapData.GetComponent<MapInfo>().ambient != string.Empty && theMapData.GetComponent<MapInfo>().ambient != null && theMapData.GetComponent<MapInfo>().ambient != loadedambient)
            {
                StartCoroutine(LoadAmbient("LS"+theMapData.GetComponent<MapInfo>().ambient));
                if (loadedambient != null && loadedambient != string.Empty)
                {
                   Destroy(GameObject.Find(loadedambient));
                    unloadambient = true;
                }
                loadedambient = theMapData.GetComponent<MapInfo>().ambient;
            }


            // Unused assets are freed only when an earlier ambient object was actually destroyed
            // here.
            if (unloadambient)
            {
                StartCoroutine(FreeTheMemory());
            }
           
         
        }
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so the short wait lets the destroyed ambient
    /// be gone before UnloadUnusedAssets scans for unreferenced assets.
    /// </summary>
    public IEnumerator FreeTheMemory()
    {


        yield return new WaitForSeconds(0.05f);
        Resources.UnloadUnusedAssets();
    }


    public void SetAmbient()
    {
        // Looks up the object by the bare loadedambient name, so it must run after the ambient
        // scene has placed an object with that name.
        theAmbient = GameObject.Find(loadedambient).GetComponent<NewAmbientAudio>();
    }

    /// <summary>
    /// This and the fade, pause and resume wrappers below do nothing until SetAmbient has cached
    /// theAmbient.
    /// </summary>
    public void AmbientFadeOut()
    {
        if(theAmbient !=null)
        {
            theAmbient.FadeOut();
        }
    }

    public void AmbientFadeIn()
    {
        if (theAmbient != null)
        {
            theAmbient.FadeIn();
        }
    }
    public void AmbientPause()
    {
        if (theAmbient != null)
        {
            theAmbient.Pause();
        }
    }

    public void AmbientResume()
    {
        if (theAmbient != null)
        {
            theAmbient.Resume();
        }
    }
  
    /// <summary>
    /// Cancel writes canceloption straight into the menu's resultint, and Up and Down move the
    /// highlight. When ignoreconfirm is set, the first Confirm only clears it and the next Confirm
    /// selects.
    /// </summary>
    void UpdateChoiceBox()
    {
        // Cancel and Confirm read Input directly, but Up and Down use currentinput, which Update
        // sets later via GetInput, so here it still holds the previous frame's value.
        if(Input.GetButtonDown("Cancel"))
        {
            GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>().resultint = theChoiceBox.canceloption;
        }

        if (currentinput == "Up")
        {
          
            GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>().MenuControl("Up");
        }
        if (currentinput == "Down")
        {
         
                GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>().MenuControl("Down");
           
        }
        if (Input.GetButtonDown("Confirm"))
        {
            if (GameObject.Find("MyTextBoxChoiceBox").GetComponent<TextBoxChoice>().ignoreconfirm)
            {
                GameObject.Find("MyTextBoxChoiceBox").GetComponent<TextBoxChoice>().ignoreconfirm = false;
            }
            else
            {
                GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>().MenuControl("Confirm");
            }
        }
      
    }


    /// <summary>
    /// The order of steps matters: the leader and map refresh come first, input is read after the
    /// choice box and scene switch, and menus and modes use that fresh input.
    /// </summary>
    void Update ()
    {
        // insight is a one-shot request, cleared as soon as it has been handled.
        if (insight)
        {
            DetermineInsight();
            insight = false;
        }


        // Debug readouts overwrite "TestText", and when more than one flag is on the last one
        // wins; positions are truncated to ints.
        if(isdisplaylocation && mysprites[0] !=null)
        {
            GameObject.Find("TestText").GetComponent<ReceiveText>().SetTextPlusShadow(((int)mysprites[0].transform.position.x).ToString() + ", " + ((int)mysprites[0].transform.position.y).ToString());
        }
        if(isdisplaypressa && GameObject.Find("PressABox") !=null)
        {
            GameObject.Find("TestText").GetComponent<ReceiveText>().SetTextPlusShadow(((int)GameObject.Find("PressABox").GetComponent<PressA>().currentcheckx).ToString() + ", " + ((int)GameObject.Find("PressABox").GetComponent<PressA>().currentchecky).ToString());
        }
        if (isdisplaypressanpc && GameObject.Find("PressABox") != null)
        {
            GameObject.Find("TestText").GetComponent<ReceiveText>().SetTextPlusShadow(GameObject.Find("PressABox").GetComponent<PressA>().mostrecentnpc.ToString());
        }
        // startload is -1 when idle; resetting it right after StartCoroutine makes each request
        // start exactly one LoadSaveFile.
        if (startload != -1)
        {
            StartCoroutine(LoadSaveFile(startload));
            startload = -1;
          
        }


        // If several slots have teamposition 0, the highest index wins; theleader stays -1 when
        // none do.
        theleader = -1;
        for (int i = 0; i < 20; i++)
        {
            if (mysprites[i].GetComponent<CharSprite>().teamposition == 0)
            {
                theleader = i;
            }
        }
         if (theMapData == null)
        {
            UpdateMapObjects();
        }

        if (theChoiceBox.isactive)
        {
            UpdateChoiceBox();
        }

        // The switch only goes ahead once the fade alpha is exactly 1. Going to "Title" forces the
        // alpha to 1, so that switch happens this same frame, and it also clears dontchangeanim on
        // all 20 sprites.
        if (switchthescene)
        {
            if(scenename == "Scene0" && nextscene == "Title")
            {
                theFadeScreen.fadeColor.a = 1;
            }

            if(nextscene =="Title")
            {
                for(int i=0; i < 20; i++)
                {
                    mysprites[i].GetComponent<CharSprite>().dontchangeanim = false;
                }
                theFadeScreen.fadeColor.a = 1;
            }
            if (theFadeScreen.fadeColor.a == 1)
            {
                switchthescene = false;
                // dontresetsprites skips the follow reset for a single switch and is cleared
                // either way.
                if(!dontresetsprites)
                {
                    ResetFollowSpotMoveSprites();
                }
                dontresetsprites = false;
                theCamera.GetComponent<CameraControl>().mode = "Alyssa";
                 theCamera.GetComponent<StoryCheck>().Finish();

                StartCoroutine(SwitchScene(nextscene));
            }
        }


        // Clearing afterload here, before the map check further down, means map-mode logic already
        // runs in this frame.
        if (afterload)
        {
            afterload = false;
            UpdateMapObjects();
        }

        // After newscenetimer runs out, the 20 CharSprite components and story events are turned
        // back on and the screen fades out, once only because the flag is then cleared.
        if (waitingtoappearnewscene)
        {

            newscenetimer -= Time.deltaTime;
            if (newscenetimer <= 0)
            {
                for(int i=0; i < 20; i++)
                {
                    mysprites[i].GetComponent<CharSprite>().enabled = true;
                }
                theStoryEvents.enabled = true;
                theFadeScreen.FadeOut();
                waitingtoappearnewscene = false;
            }
        }



        GetInput();

        // betamessage is set again every frame the title menu exists, and the title menu gets this
        // frame's input.
        if(scenename == "Title" && GameObject.Find("MyTitleMenu")!=null)
        {
           GameObject.Find("MyTitleMenu").GetComponent<TitleMenu>().betamessage = true;
          
                GameObject.Find("MyTitleMenu").GetComponent<TitleMenu>().UpdateTitle(currentinput);
            
            
        }


        if (ismenuactive )
        {
			if (mode == "Battle" && submode =="Menu")
			{
				UpdateModeMenuBattle ();
			} else 
			{
				UpdateModeMenu ();  
			}
        }
        // VN mode keeps the main-menu camera on and pauses and hides the encounter meter every
        // frame it is active.
        if (mode == "VN")
        {
            if (!theMainMenuCamera.active)
            {
                theMainMenuCamera.active = true;
            }
            theEncounterMeter.ispause = true;
            theEncounterMeter.MakeInvisible();
            UpdateModeVN();
        }

        if (mode == "Battle" )
        {



            // The fade submodes form a state machine. StartBattle StartFade goes to PreBattle when
            // fade-in ends, and StartBattle EndFade goes to ATB when fade-out ends. EndBattle
            // StartFade either goes back to the event's saved mode or starts a fade-out into
            // EndBattle EndFade, which returns to Map. Any other submode runs the battle update.
            if (submode=="StartBattle StartFade" || submode=="StartBattle EndFade" || submode=="EndBattle StartFade" || submode=="EndBattle EndFade")
            {
                switch(submode)
                {
                    case ("StartBattle StartFade"):
                        if (!GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadein)
                        {
                            submode = "PreBattle";
                        }
                        break;
                    case ("StartBattle EndFade"):
                        if (!GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadeout)
                        {
                            submode = "ATB";
                        }
                            break;
                    case ("EndBattle StartFade"):
                        if (!GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadein)
                        {
                            GameObject.Find("PostBattle").GetComponent<PostBattleUI>().MakeInvisible();
                            // When an event is waiting on the battle, the saved mode and submode
                            // are restored and the event is advanced at once, with no fade-out.
                            if(GameObject.Find("MyEvents").GetComponent<RxEvents>().waitingtocontinue)
                            {

                                GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().EndBattle();
                                theBattle.GetComponent<Battle>().EndBattle();
                                ActivateDeactivateNonBattle(false);
                                ismenuactive = false;
                                mode = GameObject.Find("MyEvents").GetComponent<RxEvents>().savebattlemode;
                                submode = GameObject.Find("MyEvents").GetComponent<RxEvents>().savebattlesubmode;
                                GameObject.Find("MyEvents").GetComponent<RxEvents>().NextEvent();
                            }
                            else
                            {
                               
                                GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().EndBattle();
                                theBattle.GetComponent<Battle>().EndBattle();

                                GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadeout = true;

                                ismenuactive = false;
                                submode = "EndBattle EndFade";
                                ActivateDeactivateNonBattle(false);
                            }
                        }
                        break;
                    case ("EndBattle EndFade"):
                        if (!GameObject.Find("FadeOut").GetComponent<FadeScreen>().isfadeout)
                        {
                          
                                mode = "Map";
                                submode = "";
                                ResumeRandomEncounters();
                                ismenuactive = false;
                               
                        }
                        break;
                }

            } else
            {
                UpdateModeNewBattle();
            }
        }
        else
        {
            // Outside battle, the battle menu is hidden every frame; the time bar is hidden too
            // unless istestram is set.
            theBattleMenu.GetComponent<BattleMenu>().MakeInvisible();
           if(!istestram)
           { 
                theTimeBar.GetComponent<NewTimeBar>().MakeInvisible();
            }
        }
        if (mode == "Map" && !waitingtoload && !afterload && scenename != "Title")
        {
            Vector3 currentleaderpos = new Vector3(0,0,0);

            
            currentleaderpos = mysprites[theleader].GetComponent<CharSprite>().transform.position;
            followtimer += Time.deltaTime;
     
            // A sample is recorded only when the leader has moved from the newest stored position
            // and at least 0.017 s has built up. The modulo keeps the remainder, so 0.040 becomes
            // 0.006, and at most one sample is taken per frame.
            if (currentleaderpos != leaderpos[whichfollowslot] && followtimer >= 0.017f)
            {
                followtimer = followtimer % 0.017f;
                // The index moves forward before writing, so whichfollowslot always points at the
                // newest sample and wraps from 399 to 0, keeping the last 400.
                whichfollowslot++;
                if (whichfollowslot == 400)
                {
                    whichfollowslot = 0;
                }
                leaderpos[whichfollowslot] = currentleaderpos;
                recordfacing[whichfollowslot] = mysprites[theleader].GetComponent<CharSprite>().facing;
                walktype[whichfollowslot] = mysprites[theleader].GetComponent<CharSprite>().walkstatus;
             
            }
            // Encounter checks run only when nobody is talking and no story event is running
            // (currentevent is -1).
            if (!currentlytalking)
            {
                if(theStoryEvents.currentevent == -1)
                { 
                    CheckForBattle();
                }
            }

        
        }

        if(mode == "Hack Battle")
        {
            UpdateModeHackBattle();
        }

        if (mode =="Main Menu")
        {
            if(!theMainMenuCamera.active)
            {
                theMainMenuCamera.active = true;
            }
            if (GameObject.Find("MyNewMainMenu")!=null)
            {

                // While the main menu object exists, personal effects on slots 0–3 are cleared,
                // the menu is turned on and non-menu objects are turned off every frame, and
                // pausesprites records that this happened.
                for (int i = 0; i < 4; i++)
                {
                    mysprites[i].GetComponent<MyCharacter>().ClearAllPersonalEffect();
                }

                GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(true);
                ActivateDeactivateNonMainMenu(false);
                UpdateModeNewMainMenu();
                pausesprites = true;
               
            }

        }
        else
        {
            // Any mode other than Main Menu or VN turns the menu camera off; the pausesprites flag
            // makes the menu shutdown and reactivation of non-menu objects happen only once after
            // leaving the menu.
            if (mode != "VN")
            {
                if (theMainMenuCamera.active)
                {
                    theMainMenuCamera.active = false;
                }

                if (pausesprites)
                {
                    if (GameObject.Find("MyNewMainMenu") != null)
                    {
                        GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>().SetActivate(false);
                    }
                    pausesprites = false;
                    ActivateDeactivateNonMainMenu(true);
                }
            }
        }
    }
}
