/*
 * Runs scripted story events in a Unity scene by finding scene objects by name and telling them
 * what to do: movies, battles, camera moves, dialogue, music, fades, sprite movement and map
 * changes. Start caches the main controllers, twenty party sprites and a hundred NPCs. The methods
 * that use those cached fields rely on Start having run first. Activate and Next step through an
 * event. Most action methods also pass the acting object's name to SetCheck. SetCheck stores the
 * name in a free checkforcomplete slot and activates that object's StoryCheck, so completion can
 * be tracked per slot.
 */
using UnityEngine;
#pragma warning disable 168
#pragma warning disable 219

public partial class StoryEvents : MonoBehaviour
{
	public int test;
	/// <summary>
	/// Start sets -1 and DummyEvent sets -2; Activate stores the caller's number, and Next scripts
	/// only event 1.
	/// </summary>
	public int currentevent;
	/// <summary>
	/// Index of the current step; Activate sets -1 so that Next's increment makes the first step 0.
	/// </summary>
	public int whichstep;
	/// <summary>
	/// Twenty names of objects being waited on, parallel to checkobject by index; string.Empty
	/// marks a free slot, and SetCheck fills the lowest free one.
	/// </summary>
	public string[] checkforcomplete;
	public bool ispause;
	/// <summary>
	/// Pause writes pauselength and resets storytimer to 0, so a second call restarts the count.
	/// </summary>
	public float pauselength;
	public float storytimer;
	/// <summary>
	/// Start sizes storydata and storytext to ten entries, with zeros and empty strings.
	/// </summary>
	public int[] storydata;
	public string[] storytext;
	public bool waitforconfirm;
	/// <summary>
	/// Stays -1 until DummyEvent(type, whichnpc) records the NPC it paused.
	/// </summary>
	public int pausednpc;
	public int howfarstory;
	
	private GameObject MyMainObj;
	private GateData theGateData;
	private GameController theMain;
	private GameObject[] theSprite;
	private GameObject[] theNPC;
	private TextManager theText;
	private StoryCheck[] checkobject;
	public int viewmultiplefmv;
	/// <summary>
	/// GameObject.Find returns null when no object has the name, so a missing SpriteN or NPCN
	/// leaves null in that slot; methods indexing theSprite or theNPC need the slot filled.
	/// </summary>
	void Start () 
	{
		viewmultiplefmv = 28;
		pausednpc = -1;
		waitforconfirm = false;
		MyMainObj = GameObject.Find("GameControl");
		theGateData = GameObject.Find("MyGateData").GetComponent<GateData>();
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theText = GameObject.Find("MyTextManager").GetComponent<TextManager>();
		theSprite = new GameObject[20];
		theNPC = new GameObject[100];
		currentevent = -1;
		checkforcomplete = new string[20];
		checkobject = new StoryCheck[20];	
		// One loop fills both twenty-entry arrays, since checkforcomplete and theSprite share the
		// same size.
		for(int i = 0; i < 20; i++)
		{
			checkforcomplete[i] = string.Empty;
			theSprite[i] = GameObject.Find("Sprite" + i.ToString());
		}
		for(int i = 0; i < 100; i++)
		{
			theNPC[i] = GameObject.Find("NPC" + i.ToString());
		}
		storydata = new int[10];
		storytext = new string[10];
		for(int i = 0; i < 10; i++)
		{
			storydata[i] = 0;
			storytext[i] = string.Empty;
		}
	}
	
	/// <summary>
	/// Sets whichstep to -1 before calling Next, so the first step Next reaches is step 0, as
	/// Next increments first. The event counts as running before its first step, so an event
	/// that ends at once leaves it cleared.
	/// </summary>
	public void Activate(int whichevent)
	{		
		currentevent = whichevent;
		whichstep = -1;
		GameObject.Find("GameControl").GetComponent<GameController>().iseventrunning = true;
		Next();
	}
	
	/// <summary>
	/// Moves on to the next step of the running event and runs it; when the event has no further
	/// step it ends with Finish. A talk (-2) has its text as its one step, which DummyEvent has
	/// already started, so it ends once the text is done. Event 1 starts a new game: it covers
	/// the screen, then ends the title screen and starts the opening scene, whose first fade
	/// reveals it. No other event has a script here.
	/// </summary>
	public void Next()
	{
		whichstep++;
		if (currentevent == 1 && whichstep == 0)
		{
			GameObject.Find("FadeOut").GetComponent<FadeScreen>().BlackOut();
			EndTitle();
			GameObject.Find("MyEvents").GetComponent<RxEvents>().StartGame();
		}
		else
		{
			Finish();
		}
	}
	
	// Load Battles
	public void LetsBattle(int whichnpc)
	{
		// Registers the GameControl check before any battle setup, in the first free slot.
		SetCheck("GameControl");
		MyMainObj.GetComponent<GameController>().ActivateDeactivateNonBattle(true);
		GameObject.Find("MyBattle").GetComponent<Battle>().Reset();
		// The enemy tag goes in slot 0 only, and the battle number is read from that NPC's
		// CharSprite.
		GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[0] = "NPC" + whichnpc.ToString();
		GameObject.Find("MyBattle").GetComponent<Battle>().whichbattle = GameObject.Find("NPC" + whichnpc.ToString()).GetComponent<CharSprite>().battle;
		GameObject.Find("Obstruction").GetComponent<Obstruction>().DetermineVisibleBattleSpots((int)GameObject.Find("tk2dCamera").transform.position.x, (int)GameObject.Find("tk2dCamera").transform.position.y);
		// partytag is indexed by teamposition, so each member's position must be a valid index;
		// for example, Sprite3 at position 2 sets partytag[2] to "Sprite3". Sprites at -1 are
		// skipped.
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition != -1)
			{
				GameObject.Find("MyBattle").GetComponent<Battle>().partytag[GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition] = "Sprite" + i.ToString();
			}
		}
		// Only the first four party tags are read, and an empty tag means no member in that slot.
		for(int i = 0; i < 4; i++)
		{
			if(GameObject.Find("MyBattle").GetComponent<Battle>().partytag[i] != string.Empty)
			{
				GameObject.Find(GameObject.Find("MyBattle").GetComponent<Battle>().partytag[i]).GetComponent<MyCharacter>().StartBattleReset();
			}
		}
		GameObject.Find("GameControl").GetComponent<GameController>().mode = "Battle";
		// Detaching the camera keeps it in place during battle; LetsRunToLeader reparents it
		// afterwards.
		GameObject.Find("tk2dCamera").GetComponent<CameraControl>().transform.parent = null;
		string leader = string.Empty;
		// If several sprites hold position 0, the highest index wins; the casts below truncate, so
		// an x of 12.7 becomes 12.
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				leader = "Sprite" + i.ToString();	
			}
		}
		int xvalue = (int)(GameObject.Find(leader).transform.position.x);
		int yvalue = (int)(GameObject.Find(leader).transform.position.y);
		
		GameObject.Find("GameControl").GetComponent<GameController>().ResetBattlePortraitPosition();
		string tempscene = MyMainObj.GetComponent<GameController>().scenename;
		GameObject.Find("MyBattlePosition").GetComponent<BattlePosition>().SetUpPositions(tempscene,xvalue , yvalue);
	}
	
	public void LetsDialogue(int dialogue)
	{
		// The check is registered before ControlDialogue starts, so the slot is set when the
		// dialogue begins.
		SetCheck("MyTextManager");
		theText.ControlDialogue(dialogue);
	}
	
	public void LetsMovie(int movie)
	{
		SetCheck("Movies");
	}
	
	public void LetsLoadFMV(string whichFMV)
	{
		// Same as the two-argument overload with load level 0.
		theMain.StartCoroutine(theMain.LoadFMV(whichFMV,0));
		SetCheck("GameControl");
	}
	
	public void LetsLoadFMV(string whichFMV, int loadlevel)
	{
		theMain.StartCoroutine(theMain.LoadFMV(whichFMV,loadlevel));
		SetCheck("GameControl");
	}
	
	public void LetsUnloadFMV()
	{
		// NPCs are reactivated before the unload coroutine starts, and subtitles on both FMV text
		// objects are finished. The closing Pause(1.5f) restarts storytimer.
		theMain.ActivateNPCs();
		theMain.StartCoroutine(theMain.UnloadFMV(0));
		SetCheck("GameControl");
		GameObject.Find("FMVText0").GetComponent<ReceiveTextFMV>().FinishSubtitles();
		GameObject.Find("FMVText1").GetComponent<ReceiveTextFMV>().FinishSubtitles();
		Pause(1.5f);
	}
	
	public void LetsUnloadFMV(int loadlevel)
	{
		theMain.ActivateNPCs();
		theMain.StartCoroutine(theMain.UnloadFMV(loadlevel));
		SetCheck("GameControl");
		GameObject.Find("FMVText0").GetComponent<ReceiveTextFMV>().FinishSubtitles();
		GameObject.Find("FMVText1").GetComponent<ReceiveTextFMV>().FinishSubtitles();
		Pause(1.5f);
	}
	
	/// <summary>
	/// When FMVData exists, NPCs are disabled and FMVUnload gets this movie's FMVnumber as both
	/// current and end; the check sits on the played movie and canfadeoutfmv is set true.
	/// </summary>
	public void LetsFMV(int movie)
	{
		
		if(GameObject.Find ("FMVData") != null)
		{
			theMain.DisableNPCs();
		}
		
		SetCheck("Movie" + movie.ToString());
		if(GameObject.Find ("FMVData") != null)
		{
			GameObject.Find ("FMVData").GetComponent<FMVUnload>().SetEndFMV(GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().FMVnumber);
			GameObject.Find ("FMVData").GetComponent<FMVUnload>().SetCurrentFMV(GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().FMVnumber);	
		}
		GameObject.Find("FadeOut").GetComponent<FadeScreen>().canfadeoutfmv = true;
		GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().Begin();
		MyMainObj.GetComponent<GameController>().isplayingmovie = true;
		theMain.AmbientPause();
	}
	/// <summary>
	/// Plays movie but registers the check on endmovie, so completion is tracked on endmovie's
	/// object. FMVUnload gets movie as current and endmovie as end, and canfadeoutfmv is set false,
	/// unlike LetsFMV.
	/// </summary>
	public void LetsFMVFade(int movie, int endmovie)
	{
		if(GameObject.Find ("FMVData") != null)
		{
			theMain.DisableNPCs();
		}
		SetCheck("Movie" + endmovie.ToString());
		if(GameObject.Find ("FMVData") != null)
		{
			GameObject.Find ("FMVData").GetComponent<FMVUnload>().SetEndFMV(GameObject.Find("Movie" + endmovie.ToString()).GetComponent<FMVManager>().FMVnumber);
			GameObject.Find ("FMVData").GetComponent<FMVUnload>().SetCurrentFMV(GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().FMVnumber);	
		}
		GameObject.Find("FadeOut").GetComponent<FadeScreen>().canfadeoutfmv = false;
		GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().Begin();
		MyMainObj.GetComponent<GameController>().isplayingmovie = true;
		theMain.AmbientPause();
	}
	
	/// <summary>
	/// Same as the two-argument LetsFMVFade with endmovie equal to movie.
	/// </summary>
	public void LetsFMVFade(int movie)
	{
		if(GameObject.Find ("FMVData") != null)
		{
			theMain.DisableNPCs();
		}
		SetCheck("Movie" + movie.ToString());
		if(GameObject.Find ("FMVData") != null)
		{
			GameObject.Find ("FMVData").GetComponent<FMVUnload>().SetEndFMV(GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().FMVnumber);
			GameObject.Find ("FMVData").GetComponent<FMVUnload>().SetCurrentFMV(GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().FMVnumber);	
		}
		GameObject.Find("FadeOut").GetComponent<FadeScreen>().canfadeoutfmv = false;
		GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().Begin();
		MyMainObj.GetComponent<GameController>().isplayingmovie = true;
		theMain.AmbientPause();
	}
	
	/// <summary>
	/// Same as the two-argument LetsFMVFade except that canfadeoutfmv is set true.
	/// </summary>
	public void LetsFMV(int movie, int endmovie)
	{
		if(GameObject.Find ("FMVData") != null)
		{
			theMain.DisableNPCs();
		}
		SetCheck("Movie" + endmovie.ToString());
		if(GameObject.Find ("FMVData") != null)
		{
			GameObject.Find ("FMVData").GetComponent<FMVUnload>().SetEndFMV(GameObject.Find("Movie" + endmovie.ToString()).GetComponent<FMVManager>().FMVnumber);
			GameObject.Find ("FMVData").GetComponent<FMVUnload>().SetCurrentFMV(GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().FMVnumber);	
		}
		GameObject.Find("FadeOut").GetComponent<FadeScreen>().canfadeoutfmv = true;
		
		GameObject.Find("Movie" + movie.ToString()).GetComponent<FMVManager>().Begin();
		MyMainObj.GetComponent<GameController>().isplayingmovie = true;
		theMain.AmbientPause();
	}
	
	public void PauseAmbient()
	{
		theMain.AmbientPause();
	}
	
	public void ResumeAmbient()
	{
		theMain.AmbientResume();
	}
	
	public void ResumeMapMusic()
	{
		GameObject.Find ("MyNewMusic").GetComponent<NewMusicManager>().ForcePlayStage();
	}
	
	public void FadeOutAmbient()
	{
		theMain.AmbientFadeOut();
	}
	
	public void LetsMusic(string song)
	{
		GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().PlayEventSong(song);
	}
	
	/// <summary>
	/// Starts the event song, then calls GetLouder on the same song name.
	/// </summary>
	public void LetsMusicFade(string song)
	{
		GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().PlayEventSong(song);
		GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().GetLouder(song);
	}
	public void StopTheMapMusic()
	{
		GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().StopMapMusic();
	}
	public void EndMusic()
	{
		GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().StopEventSong();
	}
	
	/// <summary>
	/// Only sets the flag and registers no check.
	/// </summary>
	public void SetFadeOutForce(bool which)
	{
		GameObject.Find("FadeOut").GetComponent<FadeScreen>().forceloaded = which;
	}
	/// <summary>
	/// The FadeOut check is registered before the fade starts; LetsFadeIn below does the same.
	/// </summary>
	public void LetsFadeOut()
	{
		SetCheck("FadeOut");
		GameObject.Find("FadeOut").GetComponent<FadeScreen>().FadeOutEvent();
	}
	
	public void LetsFadeIn()
	{
		SetCheck("FadeOut");
		GameObject.Find("FadeOut").GetComponent<FadeScreen>().FadeInEvent();
	}
	
	/// <summary>
	/// Overwrites any running pause; nothing in this method advances storytimer or clears ispause.
	/// </summary>
	public void Pause(float howlong)
	{
		storytimer = 0.0f;
		pauselength = howlong;
		ispause = true;
	}
	
	/// <summary>
	/// Picks the highest-index sprite at team position 0, registers its check, then runs it to the
	/// target.
	/// </summary>
	public void LetsFollowLeader(int targetx, int targety)
	{
		int whsprite = -1;
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				whsprite = i;
			}
		}
		SetCheck("Sprite" + whsprite.ToString());
		GameObject.Find ("Sprite" + whsprite.ToString()).GetComponent<CharSprite>().RunToTargetEndTransition(new Vector2(targetx, targety));
	}
	
	/// <summary>
	/// Only positions 1 to 3 are changed, so the leader at 0 and non-members at -1 are untouched.
	/// </summary>
	public void LetsAttach()
	{
		for(int i = 0; i < 20; i++)
		{
			if(theSprite[i].GetComponent<CharSprite>().teamposition >=1 && theSprite[i].GetComponent<CharSprite>().teamposition <= 3)
			{
				theSprite[i].GetComponent<CharSprite>().dontfollow = false;
				theSprite[i].GetComponent<CharSprite>().isfollowingnow = true;
			}
		}
	}
	
	/// <summary>
	/// Unlike LetsAttach, this covers all twenty sprites, the leader and non-members included.
	/// </summary>
	public void LetsDetach()
	{
		for(int i = 0; i < 20; i++)
		{
			
			GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().dontfollow = true;
			GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().isfollowingnow = false;
		}
			
	}
	
	/// <summary>
	/// Neither LetsMoveNPC overload registers a check, so no slot tracks the NPC's arrival.
	/// </summary>
	public void LetsMoveNPC(string thenpc , int targetx, int targety)
	{
			GameObject.Find( thenpc).GetComponent<CharSprite>().RunToTargetEndTransition(new Vector2(targetx, targety));
	}
	
	/// <summary>
	/// thenpc indexes the cached array, 0 to 99.
	/// </summary>
	public void LetsMoveNPC(int thenpc , int targetx, int targety)
	{
			theNPC[thenpc].GetComponent<CharSprite>().RunToTargetEndTransition(new Vector2(targetx, targety));
	}
	
	/// <summary>
	/// Does nothing when no sprite holds whichpos; when several hold it, the highest index wins.
	/// </summary>
	public void LetsMove(int whichpos, int targetx, int targety)
	{
		int whichsprite =  -1;
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == whichpos)
			{
				whichsprite = i;
			}
		}
		if(whichsprite != -1)
		{
			SetCheck("Sprite" + whichsprite.ToString());
			GameObject.Find ("Sprite" + whichsprite.ToString()).GetComponent<CharSprite>().RunToTargetEndTransition(new Vector2(targetx, targety));
		}
	}
	
	public void LetsRunToLeader()
	{
		// Resets all 400 follow-record entries (leaderpos to -1s, recordfacing to 2, walktype to
		// 0) and whichfollowslot to 0, so followers start from an empty trail.
		for(int i = 0; i < 400; i++)
		{
			MyMainObj.GetComponent<GameController>().leaderpos[i] = new Vector3(-1.0f,-1.0f,-1.0f);
			MyMainObj.GetComponent<GameController>().recordfacing[i] = 2;
			MyMainObj.GetComponent<GameController>().walktype[i] = 0;
		}
		MyMainObj.GetComponent<GameController>().whichfollowslot = 0;
		int whsprite = -1;
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				whsprite = i;
			}
		}
		// Each follower at positions 1 to 3 runs to the leader's position as it is at this moment.
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition >=1 && GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition <= 3)
			{
				GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().RunToEndBattle(GameObject.Find ("Sprite" + whsprite.ToString()).transform.position);
			}
		}
		// The camera is parented to Sprite0 by name, not to the leader found above, then reset.
		GameObject.Find("tk2dCamera").GetComponent<CameraControl>().transform.parent = GameObject.Find ("Sprite0").transform;
		GameObject.Find("tk2dCamera").GetComponent<CameraControl>().ResetPosition();	
		// One check per follower, so up to three slots are taken.
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition >=1 && GameObject.Find ("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition <= 3)
			{
				SetCheck("Sprite" + i.ToString());
			}
		}
	}
	
	/// <summary>
	/// A negative amount subtracts, and no bound is applied here.
	/// </summary>
	public void GainMoney(int howmuch)
	{
		GameObject.Find ("GameControl").GetComponent<GameController>().money += howmuch;
	}
	
	public void LetsGlideCamera(int x, int y, int speed)
	{
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().SetTarget(x, y, speed);
		SetCheck("tk2dCamera");
	}
	
	public void LetsGlideCamera(int x, int y)
	{
		// The two-argument overload uses a speed of 150.
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().SetTarget(x, y, 150.0f);
		SetCheck("tk2dCamera");
	}
	
	public void LetsReturnCamera(int xpos, int ypos, float howlong)
	{
		SetCheck("tk2dCamera");
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().ReturnToLeader(xpos, ypos, howlong);	
	}
	
	public void LetsReturnCamera()
	{
		SetCheck("tk2dCamera");
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().ReturnToLeader();	
	}
	
	/// <summary>
	/// This overload calls ResetPositionEvent rather than ReturnToLeader.
	/// </summary>
	public void LetsReturnCamera(float speed)
	{
		SetCheck("tk2dCamera");
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().ResetPositionEvent(speed);	
	}
	
	/// <summary>
	/// LetsResetCamera and LetsSetCamera register no check.
	/// </summary>
	public void LetsResetCamera()
	{
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().ResetToLeader();	
	}
	
	public void LetsGlideCameraAbsolute(int x, int y, float speed)
	{
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().SetTargetAbsolute(x, y, speed);
		SetCheck("tk2dCamera");
	}
	
	/// <summary>
	/// With integer literal arguments, the int-speed overload is chosen; both overloads call
	/// SetTarget.
	/// </summary>
	public void LetsGlideCamera(int x, int y, float speed)
	{
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().SetTarget(x, y, speed);
		SetCheck("tk2dCamera");
	}
	
	public void LetsSetCamera(int x, int y)
	{
		GameObject.Find ("tk2dCamera").GetComponent<CameraControl>().SetCamera(x, y);
	}
	
	/// <summary>
	/// Stops at the first empty slot, stores the name there, finds that object's StoryCheck and
	/// activates it with thecheck. If all twenty slots are taken, nothing is stored and no
	/// StoryCheck is activated. The named object must carry a StoryCheck.
	/// </summary>
	public void SetCheck(string nameofobject, string thecheck)
	{
		bool found = false;
		for(int i = 0; i < 20 && !found; i++)
		{
			if(!found && checkforcomplete[i] == string.Empty)
			{
				checkforcomplete[i] = nameofobject;
				checkobject[i] = GameObject.Find(nameofobject).GetComponent<StoryCheck>();
				checkobject[i].Activate(thecheck);
				found = true;
			}
		}
	}
	/// <summary>
	/// Same slot search as the overload above, but calls Activate with no argument.
	/// </summary>
	public void SetCheck(string nameofobject)
	{
		bool found = false;
		for(int i = 0; i < 20 && !found; i++)
		{
			if(!found && checkforcomplete[i] == string.Empty)
			{
				checkforcomplete[i] = nameofobject;
				checkobject[i] = GameObject.Find(nameofobject).GetComponent<StoryCheck>();
				checkobject[i].Activate();
				found = true;
			}
		}
	}
	
	public void PlaySoundEffect(string which, float volume)
	{
		GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(which, volume);
	}
	
	public void PlaySoundEffect(string which)
	{
		GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(which);
	}
	
	public void PlaySoundEffect(int which, float volume)
	{
		GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(which, volume);
	}
	
	public void PlaySoundEffect(int which)
	{
		GameObject.Find("SoundEffects").GetComponent<MySoundEffects>().PlaySoundEffect(which);
	}
	
	
	/// <summary>
	/// WaitForIt runs before the check is registered, and the animation starts last.
	/// GetComponentInChildren also searches the object itself.
	/// </summary>
	public void LetsAnimateSprite(string which, string animname)
	{
		GameObject.Find (which).GetComponent<CharSprite>().WaitForIt();
		SetCheck(which);
		GameObject.Find (which).GetComponentInChildren<SpriteVisual>().StartAnimationEvent(animname);
	}
	
	/// <summary>
	/// Picks the highest-index sprite whose team position equals slot.
	/// </summary>
	public void LetsAnimationParty(int slot, string animname)
	{
		string whichone = string.Empty;
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == slot)
			{
				whichone = "Sprite" + i.ToString();
				
			}
		}
		GameObject.Find (whichone).GetComponent<CharSprite>().WaitForIt();
		SetCheck(whichone);
		GameObject.Find (whichone).GetComponentInChildren<SpriteVisual>().StartAnimationEvent(animname);
	}
	
	/// <summary>
	/// Uses the cached sprite array and keeps the current z; does nothing when no sprite holds
	/// whichteam.
	/// </summary>
	public void SetTeamPosition(int whichteam, int xpos, int ypos)
	{
		int whsprite = -1;
		for(int i = 0; i < 20; i++)
		{
			if(theSprite[i].GetComponent<CharSprite>().teamposition == whichteam)
			{
				whsprite = i;
			}
		}
		if(whsprite != -1)
		{
			theSprite[whsprite].transform.position = new Vector3(xpos, ypos, theSprite[whsprite].transform.position.z);	
			
		}
	}
	
	public void SetSpritePosition(string whichsprite, int xpos, int ypos)
	{
		GameObject.Find(whichsprite).transform.position = new Vector3(xpos, ypos, GameObject.Find(whichsprite).transform.position.z);	
	}
	
	/// <summary>
	/// Up maps to 8, Down to 2, Left to 4 and Right to 6. Any other string leaves facing unchanged,
	/// and nothing happens if no sprite holds the position.
	/// </summary>
	public void SetSpriteFacing(int whichteamposition, string direction)
	{
		string found = string.Empty;
		for(int i = 0; i < 20; i++)
		{
			if(GameObject.Find("Sprite" + i.ToString()).GetComponent<CharSprite>().teamposition == whichteamposition)
			{
				found = "Sprite" + i.ToString();	
			}
		}
		if(found != string.Empty)
		{
			switch(direction)
			{
			case "Up":
				GameObject.Find (found).GetComponent<CharSprite>().facing = 8;
				break;
			case "Down":
				GameObject.Find (found).GetComponent<CharSprite>().facing = 2;
				break;
			case "Left":
				GameObject.Find (found).GetComponent<CharSprite>().facing = 4;
				break;
			case "Right":
				GameObject.Find (found).GetComponent<CharSprite>().facing = 6;
				break;
			}
		}
	}
	/// <summary>
	/// whichnpc indexes the cached NPC array, with the same direction values as above.
	/// </summary>
	public void SetNPCFacing(int whichnpc, string direction)
	{
		switch(direction)
		{
		case "Up":
			theNPC[whichnpc].GetComponent<CharSprite>().facing = 8;
			break;
		case "Down":
			theNPC[whichnpc].GetComponent<CharSprite>().facing = 2;
			break;
		case "Left":
			theNPC[whichnpc].GetComponent<CharSprite>().facing = 4;
			break;
		case "Right":
			theNPC[whichnpc].GetComponent<CharSprite>().facing = 6;
			break;
		}
	}
	public void SetSpriteFacing(string whichsprite, string direction)
	{
		switch(direction)
		{
		case "Up":
			GameObject.Find (whichsprite).GetComponent<CharSprite>().facing = 8;
			break;
		case "Down":
			GameObject.Find (whichsprite).GetComponent<CharSprite>().facing = 2;
			break;
		case "Left":
			GameObject.Find (whichsprite).GetComponent<CharSprite>().facing = 4;
			break;
		case "Right":
			GameObject.Find (whichsprite).GetComponent<CharSprite>().facing = 6;
			break;
		}
	}
	/// <summary>
	/// Moves first, keeping z, then applies the same facing values.
	/// </summary>
	public void SetSpritePosition(string whichsprite, int xpos, int ypos, string direction)
	{
		GameObject.Find(whichsprite).transform.position = new Vector3(xpos, ypos, GameObject.Find(whichsprite).transform.position.z);
		switch(direction)
		{
		case "Up":
			GameObject.Find (whichsprite).GetComponent<CharSprite>().facing = 8;
			break;
		case "Down":
			GameObject.Find (whichsprite).GetComponent<CharSprite>().facing = 2;
			break;
		case "Left":
			GameObject.Find (whichsprite).GetComponent<CharSprite>().facing = 4;
			break;
		case "Right":
			GameObject.Find (whichsprite).GetComponent<CharSprite>().facing = 6;
			break;
		}
	}
	/// <summary>
	/// whichgate indexes targetgate, and the gate found there drives both TargetStart and the
	/// scene; for example, targetgate[3] = 7 loads whichscene[7]. The gate data and map control are
	/// marked busy, and the check sits on MyMapControl.
	/// </summary>
	public void LetsGateLoad(int whichgate)
	{
		theGateData.isbusy = true;
	GameObject.Find(	"GameControl").GetComponent<GameController>().fadecondition = 1;
		GameObject.Find ("FadeOut").GetComponent<FadeScreen>().FeadeIn();	
		theGateData.TargetStart(theGateData.targetgate[whichgate]);
		GameObject.Find("GameControl").GetComponent<GameController>().nextscene = theGateData.whichscene[theGateData.targetgate[whichgate]];
		// startx and starty are read only after TargetStart has run for the chosen gate.
		GameObject.Find ("MyMapControl").GetComponent<MapControl>().SetTarget(theGateData.startx, theGateData.starty);
		GameObject.Find ("MyMapControl").GetComponent<MapControl>().isbusy = true;
		SetCheck("MyMapControl");
	}
	
	/// <summary>
	/// Unlike LetsGateLoad, whichgate is used directly as the gate index.
	/// </summary>
	public void LetsGate(int whichgate)
	{
		theGateData.isbusy = true;
	GameObject.Find(	"GameControl").GetComponent<GameController>().fadecondition = 1;
		GameObject.Find ("FadeOut").GetComponent<FadeScreen>().FeadeIn();	
		theGateData.TargetStart(whichgate);
		GameObject.Find("GameControl").GetComponent<GameController>().nextscene = theGateData.whichscene[whichgate];
		GameObject.Find ("MyMapControl").GetComponent<MapControl>().SetTarget(theGateData.startx, theGateData.starty);
		GameObject.Find ("MyMapControl").GetComponent<MapControl>().isbusy = true;
		SetCheck("MyMapControl");
	}
	
	public void LetsSwitchMap(string whichmap)
	{
		GameObject.Find ("MyGateData").GetComponent<GateData>().isbusy = true;
		GameObject.Find("MyGateData").GetComponent<GateData>().SwitchToMap(whichmap);
		// The check on MapLoadCheck is given the map name.
		SetCheck("MapLoadCheck", whichmap);
	}
	
	/// <summary>
	/// Pauses the NPC, records it in pausednpc and marks the event -2. For "Talk", it activates the
	/// text manager's StoryCheck and writes slot 0 directly, replacing any name there and leaving
	/// checkobject[0] as it was. Other types set only these fields.
	/// </summary>
	public void DummyEvent(string type, int whichnpc)
	{
		GameObject.Find ("NPC" + whichnpc.ToString()).GetComponent<CharSprite>().ispaused = true;
		pausednpc = whichnpc;
		currentevent = -2;
		switch(type)
		{
		case "Talk":
			GameObject.Find("MyTextManager").GetComponent<StoryCheck>().Activate();
			checkforcomplete[0] = "MyTextManager";
			break;
		}
	}
	
	public void StartShop(int whichshop)
	{
		// The menu check is registered before the shop opens.
		SetCheck("MyNewMainMenu");
		theMain.StartShop(whichshop);				
	}
	
	/// <summary>
	/// Same as the NPC overload but pauses no NPC and leaves pausednpc unchanged.
	/// </summary>
	public void DummyEvent(string type)
	{
		currentevent = -2;
		switch(type)
		{
		case "Talk":
			GameObject.Find("MyTextManager").GetComponent<StoryCheck>().Activate();
			checkforcomplete[0] = "MyTextManager";
			break;
		}
	}
	
	/// <summary>
	/// Clears istitle on the three title objects and ends the title menu; Next calls this for event
	/// 1.
	/// </summary>
	public void EndTitle()
	{
		GameObject.Find ("TitleScreen").GetComponent<MyTitle>().istitle = false;
		GameObject.Find ("TitleScreenBackground").GetComponent<MyTitle>().istitle = false;
		GameObject.Find ("TitleScreenBackground1").GetComponent<MyTitle>().istitle = false;
		GameObject.Find ("MyTitleMenu").GetComponent<Destroy>().EndObject();
	}
}
