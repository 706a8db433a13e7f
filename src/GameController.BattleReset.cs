/*
 * Resets and restarts the battle side of the scene. It finds the portrait, menu icon, party and
 * enemy objects by name and stores them in the controller's arrays, each with an exists flag. It
 * also lays out the battle menu grid, starts the pre-battle shadows, restarts a lost battle, and
 * picks the background animation for the current scene. The Battle component's partytag and
 * enemytag arrays decide which slots are live, and an empty string marks an unused slot.
 * RetryBattle restarts portraits using the existsbattleportrait flags that
 * ResetBattlePortraitPosition last wrote, so that method must run first for those flags to reflect
 * the current party.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour 
{
		/// <summary>
		/// Works in two passes over the four party slots. The first pass sets each slot's flag and
		/// looks up its portrait by name, so slot 2 becomes "MyBattlePortrait2". The second pass
		/// calls StartBattle with the slot index only on slots flagged present. It then rebuilds
		/// the battle menu layout.
		/// </summary>
		public void ResetBattlePortraitPosition()
		{
				for (int i = 0; i < 4; i++) 
				{
						// An empty tag clears the flag, and theBattlePortrait keeps whatever
						// object it held before, so every later use of that array must check the
						// flag first.
						if (theBattle.GetComponent<Battle>().partytag[i] != "")
						{
								theBattlePortrait[i] = GameObject.Find("MyBattlePortrait" + i);
								existsbattleportrait[i] = true;
						}
						else
						{
								existsbattleportrait[i] = false;
						}

				}
				for (int i = 0; i < 4; i++) 
				{
						if (existsbattleportrait[i])
						{
								theBattlePortrait[i].GetComponent<NewBattlePortrait>().StartBattle(i);
						}
				}
				ResetBattleMenuPositions();
		}

		/// <summary>
		/// If isLoadShadowEffect is set, the shadow effect is parented under the camera so it
		/// follows camera movement. Next, the two battle shadow objects fade in and autoplay is
		/// removed from the Battle. Finally hasprebattlestart is set, after those calls have been
		/// issued.
		/// </summary>
		public void UpdateStartPreBattle()
		{
				if (isLoadShadowEffect)
				{
						theShadowEffect.transform.parent = theCamera.transform;
				}
				
				for (int i = 0; i < 2; i ++)
				{		
						theBattleShadow[i].GetComponent<FadeScreen>().FeadeIn();
				}
				theBattle.GetComponent<Battle>().RemoveAutoPlay();
				hasprebattlestart = true;
		}
		
		/// <summary>
		/// Looks up eight menu icons and their X overlays by name, so index 3 becomes
		/// "MyBattleMenuIcon3" and "MyBattleMenuIcon3X". It moves them all to layer 8, resets the
		/// cursor, and then places everything on a fixed grid.
		/// </summary>
		public void ResetBattleMenuPositions()
		{
				for (int i = 0; i < 8; i++ )
				{
						// The name lookups fill the arrays before the second loop touches any
						// element, so a missing object only fails once the layer is set.
						theBattleMenuIcon[i] = GameObject.Find("MyBattleMenuIcon" + i);
						theBattleMenuIconX[i] = GameObject.Find("MyBattleMenuIcon" + i + "X");
				}
				for (int i = 0; i < 8; i++ )
				{
						theBattleMenuIcon[i].layer = 8;
						theBattleMenuIconX[i].layer = 8;
						// The cursor steps sit inside the loop and run eight times with the same
						// values. Each run moves the cursor to layer 8, row 1, choice 0 and then
						// repositions it, so the result matches a single run.
						GameObject.Find("MyBattleMenuCursor").layer = 8;
						GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().row = 1;
						GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().choicecursor = 0;
						GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>().AdjustCursorPosition();
				}
				// The icons form a grid of four columns and two rows. Columns are at x = 11, 31,
				// 51 and 71, 20 units apart. Icons 0 to 3 go on the top row at y = 28, and icons 4
				// to 7 on the bottom row at y = 7.
				theBattleMenuIcon[0].transform.localPosition = new Vector3(11.0f,28.0f,-2.0f);
				theBattleMenuIcon[1].transform.localPosition = new Vector3(31.0f,28.0f,-2.0f);
				theBattleMenuIcon[2].transform.localPosition = new Vector3(51.0f,28.0f,-2.0f);
				theBattleMenuIcon[3].transform.localPosition = new Vector3(71.0f,28.0f,-2.0f);
				theBattleMenuIcon[4].transform.localPosition = new Vector3(11.0f,7.0f,-2.0f);
				theBattleMenuIcon[5].transform.localPosition = new Vector3(31.0f,7.0f,-2.0f);
				theBattleMenuIcon[6].transform.localPosition = new Vector3(51.0f,7.0f,-2.0f);
				theBattleMenuIcon[7].transform.localPosition = new Vector3(71.0f,7.0f,-2.0f);
				// Each X overlay shares its icon's x and y but uses z = -3 instead of -2, so
				// overlay and icon sit at the same spot on different depths.
				theBattleMenuIconX[0].transform.localPosition = new Vector3(11.0f,28.0f,-3.0f);
				theBattleMenuIconX[1].transform.localPosition = new Vector3(31.0f,28.0f,-3.0f);
				theBattleMenuIconX[2].transform.localPosition = new Vector3(51.0f,28.0f,-3.0f);
				theBattleMenuIconX[3].transform.localPosition = new Vector3(71.0f,28.0f,-3.0f);
				theBattleMenuIconX[4].transform.localPosition = new Vector3(11.0f,7.0f,-3.0f);
				theBattleMenuIconX[5].transform.localPosition = new Vector3(31.0f,7.0f,-3.0f);
				theBattleMenuIconX[6].transform.localPosition = new Vector3(51.0f,7.0f,-3.0f);
				theBattleMenuIconX[7].transform.localPosition = new Vector3(71.0f,7.0f,-3.0f);
		}
		
		/// <summary>
		/// Caches the GameObject for each non-empty tag, looking it up with the tag string as the
		/// object name. Party slots cover indices 0 to 3 and enemy slots 0 to 9. The exists flags
		/// record which entries are valid, and an empty tag leaves the old array entry in place.
		/// </summary>
		public void ResetBattlePointers()
		{
				for (int i = 0; i < 4; i++) 
				{
						if (theBattle.GetComponent<Battle>().partytag[i] != "")
						{
								thePartyTag[i] = GameObject.Find(theBattle.GetComponent<Battle>().partytag[i]);
								existsPartyTag[i] = true;
						}
						else
						{
								existsPartyTag[i] = false;
						}
				}
			
				for (int i = 0; i < 10; i++) 
				{
						if (theBattle.GetComponent<Battle>().enemytag[i] != "")
						{
								theEnemyTag[i] = GameObject.Find(theBattle.GetComponent<Battle>().enemytag[i]);

								existsEnemyTag[i] = true;
						}
						else
						{
								existsEnemyTag[i] = false;
						}
				}
		}
	
		/// <summary>
		/// Calls Battle.Retry first, then resets the satchel and re-caches the party and enemy
		/// objects. Next it clears attack names, ends the grappling hook death in the "Start2"
		/// scene, restarts the flagged portraits and sets submode to "ATB". Last, it ends the
		/// defeat-retry music and starts a battle song.
		/// </summary>
		public void RetryBattle()
		{
				theBattle.GetComponent<Battle>().Retry();
			
				ResetSatchel();
				ResetBattlePointers();
				
				// Only the first 79 theNPC entries are checked, and attackname is cleared only
				// where the CharSprite has NPCHasCharacter set.
				for (int i = 0; i < 79; i++)
				{
						if (theNPC[i].GetComponent<CharSprite>().NPCHasCharacter)	
						{
								theNPC[i].GetComponent<MyCharacter>().attackname = ""; 
				
						}
				}
				
				
				if (scenename == "Start2")	
				{
						GameObject.Find("MyGrapplingHook").GetComponent<GrappleHook>().EndDie();
				}
				

				for (int i = 0; i < 4; i++) 
				{
						// These flags are not refreshed here; they come from the most recent
						// ResetBattlePortraitPosition call.
						if (existsbattleportrait[i])
						{
								theBattlePortrait[i].GetComponent<NewBattlePortrait>().Restart();

						}
				}
				string whichenemy = "";
				string enemysong = "";
				submode = "ATB";
				
				GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().EndDefeatRetry();
				
				// Scans up to 20 enemytag entries, and once enemysong is non-empty the remaining
				// iterations do nothing. For example, if slot 0 is empty and slot 1's object has a
				// song, slot 1's song is used. If slot 1's song is empty, the scan moves on to
				// slot 2.
				for (int i = 0; i < 20; i++)
				{
						if (enemysong == "")
						{
								whichenemy = theBattle.GetComponent<Battle>().enemytag[i];
								if (whichenemy != "")
								{
										enemysong = GameObject.Find(whichenemy).GetComponent<CharSprite>().song;
		
								}
			
						}
				}

				// Copies battlesong into startbattlesong before either PlayBattleSong overload is
				// called.
				GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().startbattlesong = GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().battlesong;
				
		
				// If no enemy supplies a song, the parameterless PlayBattleSong is used instead.
				if (enemysong != "")
				{
		
						GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayBattleSong(enemysong);
		
				}
				else
				{
		
						GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().PlayBattleSong();
		
				}

		}

		/// <summary>
		/// Calls Reset on the RepeatEffect of each of the eight theRepeatEffect entries.
		/// </summary>
		void ResetRepeat()
		{		
				for (int i = 0; i < 8; i ++)	
				{
						theRepeatEffect[i].GetComponent<RepeatEffect>().Reset();
				}
		}		
		
		/// <summary>
		/// Maps scenename to an animation name and starts it on the object named "BeachEnemyBG". A
		/// scene name not listed starts nothing and leaves the background as it was. Within most
		/// areas the normal scenes share one background, while the highest-numbered scene gets its
		/// own, for example Camp5, CandyDungeon4, Cave5, Street5, Workshop5, Tree9 and Future7.
		/// </summary>
		public void DetermineBattleBackground() 
		{                	//assign backgrounds
				switch (scenename)	
				{ 	
						// Each of the four Beach scenes uses a different animation.
						case "Beach1":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("IceCaveBG1a_FirstMap_534x300");
						break;
						case "Beach2":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("IceCaveBG1a_CaveEntry_534x300");
						break;
						case "Beach3":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("010_IceCaveBG1a_534x300");
						break;
						case "Beach4":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("011_IceCaveBG1a_534x300");
						break;
						case "Camp1":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("040_ReindeerCampDungeon_BattleBG1a_534x300");
						break;
						case "Camp2":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("040_ReindeerCampDungeon_BattleBG1a_534x300");
						break;
						case "Camp3":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("040_ReindeerCampDungeon_BattleBG1a_534x300");
						break;
						case "Camp4":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("040_ReindeerCampDungeon_BattleBG1a_534x300");
						break;
						case "Camp5":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("ReindeerCampDungeon_Battle_BOSS_BG1a_534x300");
						break;
						case "CandyDungeon1":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("030_CandyDungeon_BattleBG1a_534x300");
						break;
						case "CandyDungeon2":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("030_CandyDungeon_BattleBG1a_534x300");
						break;
						case "CandyDungeon3":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("030_CandyDungeon_BattleBG1a_534x300");
						break;
						case "CandyDungeon4":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("CandyDungeon_BattleBG_BOSS1a_534x300");
						break;
						case "Cave0":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("BattleBG_CaveEntry_534x300");
						break;
						case "Cave1":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("060_GrylaBattleBG1a_534x300");
						break;
						case "Cave2":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("060_GrylaBattleBG1a_534x300");
						break;
						case "Cave3":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("060_GrylaBattleBG1a_534x300");
						break;
						case "Cave4":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("060_GrylaBattleBG1a_534x300");
						break;
						case "Cave5":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("GrylaBattleBG1a_BOSS_534x300");
						break;
						// The Future scenes switch background across 1, 2 to 4, 5 to 6, and 7.
						case "Future1":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("080_CSC_FutureBattleBG1a_534x300");
						break;
						case "Future2":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("081_CSC_FutureBattle_Second_BG1a_534x300");
						break;
						case "Future3":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("081_CSC_FutureBattle_Second_BG1a_534x300");
						break;
						case "Future4":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("081_CSC_FutureBattle_Second_BG1a_534x300");
						break;
						case "Future5":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("082_CSC_FutureBattle_Third_BG1b_534x300");
						break;
						case "Future6":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("082_CSC_FutureBattle_Third_BG1b_534x300");
						break;
						case "Future7":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("083_CSC_FutureBattle_Final_BG1b_534x300");
						break;
						case "Street1":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("050_CityStreetsBattleBG1a_534x300");
						break;
						case "Street2":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("050_CityStreetsBattleBG1a_534x300");
						break;
						case "Street3":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("050_CityStreetsBattleBG1a_534x300");
						break;
						case "Street4":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("050_CityStreetsBattleBG1a_534x300");
						break;
						case "Street5":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("CityStreetsBattleBG1a_BOSS_534x300");
						break;
						// StreetSecret reuses the regular street background rather than the
						// Street5 one.
						case "StreetSecret":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("050_CityStreetsBattleBG1a_534x300");
						break;
						// The Tree scenes do not follow number order: Tree2, 5, 7 and 8 share one
						// background, Tree3, 4 and 6 share another, and Tree1 and Tree9 each have
						// their own.
						case "Tree1":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("WorldTreeBattleBG1a_ENTRY_534x300");
						break;
						case "Tree2":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("070_WorldTreeBattleBG1a_534x300");
						break;
						case "Tree3":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("WorldTreeBattleBG1a_Exterior1_534x300");
						break;
						case "Tree4":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("WorldTreeBattleBG1a_Exterior1_534x300");
						break;
						case "Tree5":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("070_WorldTreeBattleBG1a_534x300");
						break;
						case "Tree6":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("WorldTreeBattleBG1a_Exterior1_534x300");
						break;
						case "Tree7":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("070_WorldTreeBattleBG1a_534x300");
						break;
						case "Tree8":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("070_WorldTreeBattleBG1a_534x300");
						break;
						case "Tree9":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("WorldTreeBattleBG1b_Boss1_534x300");
						break;
						case "Workshop1":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("020_SantaWorkshopBattleBG1a_534x300");
						break;
						case "Workshop2":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("020_SantaWorkshopBattleBG1a_534x300");
						break;
						case "Workshop3":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("020_SantaWorkshopBattleBG1a_534x300");
						break;
						case "Workshop4":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("020_SantaWorkshopBattleBG1a_534x300");
						break;
						case "Workshop5":
								GameObject.Find("BeachEnemyBG").GetComponent<BasicAnimation>().StartAnimation("SantaWorkshopBattleBG_BOSS1a_534x300");
						break;
				}
		}
}
