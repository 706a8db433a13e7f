/*
 * Plays one cutscene segment on a frame timer. While activated and unpaused, Update shows up to
 * five top and five bottom subtitles through two text receivers at their scheduled times. When the
 * timer reaches fadeouttime, Update ends the segment, hands off to nextMovie with the leftover
 * time, or fades to opaque first and then hands off or finishes. Begin starts playback either at
 * once or after a fade-in wait. Cancel or Confirm opens a skip choice box, and Update reads its
 * result to Resume or to Skip, which deactivates each later segment in the nextMovie chain.
 */
using UnityEngine;
using System.Linq.Expressions;

public class FMVManager : MonoBehaviour 
{
	public int test;
	public int FMVnumber;
	/// <summary>
	/// Holds up to 30 cutscene elements; null slots are skipped on Activate and Deactivate.
	/// </summary>
	public GameObject[] theFMVObjects = new GameObject[30];
	public string[] subtitleTop = new string[5], subtitleBottom = new string[5];
	public float[] subtitleTopAppearTime = new float[5], subtitleTopDisappearTime = new float[5],
		subtitleBottomAppearTime = new float[5], subtitleBottomDisappearTime = new float[5];
	/// <summary>
	/// Per-subtitle state: 0 not yet shown, 1 on screen, 2 cleared. Start, Activate and Begin reset
	/// all of them to 0.
	/// </summary>
	public int[] subtitleTopSent = new int[5], subtitleBottomSent = new int[5];
	private bool songisplaying;
	public float timer;
	public bool isactivated, waitingtoend, isnoborders;
	private bool waitingtobegin, waitingtofinish;
	public float fadeouttime;
	private float pausetostarttimer;
	private GameObject myFader;
	public GameObject nextMovie, previousMovie; 
	public bool hasfadeoutbetweenscenes, playontopofscene;
	/// <summary>
	/// Index into the controller's story flags; 0 means no autoplay, and onlyplayonce later sets
	/// this same flag to true.
	/// </summary>
	public int autoplayifstoryfalse; //if the story bool is false, play the movie
	public bool onlyplayonce; //we only want this movie to play once
	public bool ispaused;
	private bool presscancel;
	public bool letsskip;
	private TextBoxChoice theChoiceBox;
	private HighlightMenu theChoiceResult;
	public GameController theMain;
	
	public ReceiveTextFMV[] theReceiveTextFMV;

	// Use this for initialization
	void Start () 
	{
		theReceiveTextFMV = new ReceiveTextFMV[2];
		theReceiveTextFMV[0] = GameObject.Find("FMVText0").GetComponent<ReceiveTextFMV>();
		theReceiveTextFMV[1] = GameObject.Find("FMVText1").GetComponent<ReceiveTextFMV>();
		
		myFader = GameObject.Find("FadeOut");

		// Autoplay starts here, before the choice box and controller references below are fetched,
		// so only the fader and text receivers are ready at this point.
		if(autoplayifstoryfalse != 0) //we've got an autoplay movie, yay
		{
			if(!GameObject.Find("GameControl").GetComponent<GameController>().story[autoplayifstoryfalse])
			{
				Begin();
			}
		}

		//set up subtitles
		for(int x = 0; x < 5; x++)
		{
			subtitleTopSent[x] = 0;
			subtitleBottomSent[x] = 0;
		}

		theChoiceBox = GameObject.Find("MyTextBoxChoiceBox").GetComponent<TextBoxChoice>();
		theChoiceResult = GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>();
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
	}
	
	public void Activate()
	{
		isactivated = true;
		timer = 0.001f;
		waitingtoend = false;
		waitingtobegin = false;
		for(int x = 0; x < 5; x++)
		{
			subtitleTopSent[x] = 0;
			subtitleBottomSent[x] = 0;
		}

		for(int x = 0; x < theFMVObjects.Length; x++)
		{
			if(theFMVObjects[x] != null)theFMVObjects[x].GetComponent<FMVElement>().Activate();
		}

		// A chained segment deactivates its predecessor as it starts; only a segment with no
		// previousMovie calls the fader's FadeOut.
		if(previousMovie != null)previousMovie.GetComponent<FMVManager>().Deactivate();
		else myFader.GetComponent<FadeScreen>().FadeOut();

		ispaused = false;
		letsskip = false;
		for(int x = 0; x < theReceiveTextFMV.Length; x++)
		{
			theReceiveTextFMV[x].ispaused = false;
		}

	}

	public void Pause()
	{
		ispaused = true;

		// Pauses the event music and shows the prompt; the option order matches Update's switch,
		// where result 0 resumes and 1 skips.
		GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().Pause("Event");

		theChoiceBox.SetUp("Skip cutscene?", "Cancel", "Skip", string.Empty, 0);

		for(int x = 0; x < theReceiveTextFMV.Length; x++)
		{
			theReceiveTextFMV[x].ispaused = true;
		}
		// bring up the choice box

	}

	public void StartSong(string thesong)
	{
		// songisplaying is only ever set true, so each manager starts its song at most once.
		if(!songisplaying)
		{
			test++;
			songisplaying = true;
			GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().PlayEventSong(thesong);
		}
	}

	public void Resume()
	{
		ispaused = false;

		GameObject.Find("MyNewMusic").GetComponent<NewMusicManager>().Resume("Event");

		for(int x = 0; x < theReceiveTextFMV.Length; x++)
		{
			theReceiveTextFMV[x].ispaused = false;
		}
		//unpause the dialogue
	}

	public void Begin(float thenewtime)
	{
		// Begin resets the timer to 0, so the overflow is applied afterwards: fadeouttime 10 and
		// timer 10.02 start the next segment at 0.02.
		Begin();
		timer = thenewtime;

	}
	public void Begin()
	{
		//unload the FMV file
		if(GameObject.Find("FMVData") != null)
		{
			// Lets FMVUnload keep only this segment and its neighbours active.
			GameObject.Find("FMVData").GetComponent<FMVUnload>().SetCurrentFMV(FMVnumber);
		}




		for(int x = 0; x < 5; x++)
		{
			subtitleTopSent[x] = 0;
			subtitleBottomSent[x] = 0;
		}

		timer = 0;
		if(previousMovie != null)
		{
			Activate();
		}
		else
		{
			// Full-screen segments wait for the fader to turn opaque; Update finishes the start
			// once its alpha reaches 1.
			if(!playontopofscene)
			{
				waitingtobegin = true;
				myFader.GetComponent<FadeScreen>().FeadeIn();
				pausetostarttimer = 0.15f;
			}
			else
			{
				Activate();
			}
		}
	}

	public void Deactivate()
	{
		isactivated = false;
		for(int x = 0; x < theFMVObjects.Length; x++)
		{
			if(theFMVObjects[x] != null)theFMVObjects[x].GetComponent<FMVElement>().Deactivate();
		}
		for(int x = 0; x < theReceiveTextFMV.Length; x++)
		{
			theReceiveTextFMV[x].Initialize("");
		}
		// Only while a story runs and the fader cannot do its own FMV fade-out does the story
		// system fade the scene back in.
		if(GetComponent<StoryCheck>().runningstory && !myFader.GetComponent<FadeScreen>().canfadeoutfmv)
		{
			GameObject.Find("MyEvents").GetComponent<StoryEvents>().LetsFadeIn();
		}
			
		GetComponent<StoryCheck>().Finish();
	}

	/// <summary>
	/// Called every running frame for full-screen segments, so isnoborders keeps the bars hidden
	/// continuously.
	/// </summary>
	public void LetsLetterbox()
	{
		if(!isnoborders)
		{
			GameObject.Find("LetterboxDown").GetComponent<Visible>().MakeVisible();
			GameObject.Find("LetterboxUp").GetComponent<Visible>().MakeVisible();
			GameObject.Find("LetterboxRight").GetComponent<Visible>().MakeVisible();
			GameObject.Find("LetterboxLeft").GetComponent<Visible>().MakeVisible();
		}
		else
		{
			DeactivateLetterbox();
		}
	}

	public void DeactivateLetterbox()
	{
		GameObject.Find("LetterboxDown").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("LetterboxUp").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("LetterboxRight").GetComponent<Visible>().MakeInvisible();
		GameObject.Find("LetterboxLeft").GetComponent<Visible>().MakeInvisible();
	}
	
	public void SkipCutscene()
	{
		// Jumping the timer to fadeouttime makes Update take the end-of-segment branch on the next
		// running frame.
		timer = fadeouttime;
		letsskip = true;
		ispaused = false;

	}

	public void Skip()
	{
		if(nextMovie != null)
		{
			// SkipBegin recurses down the chain, deactivating every later segment.
			nextMovie.GetComponent<FMVManager>().SkipBegin();
		}
		for(int x = 0; x < theReceiveTextFMV.Length; x++)
		{
			theReceiveTextFMV[x].RemoveTextPlusShadow();
		}
		// letsskip keeps Update running even while paused and steers the end branch to the
		// fade-and-finish path instead of starting nextMovie.
		letsskip = true;
		waitingtoend = false;
		timer = fadeouttime;
	}

	public void SkipBegin()
	{
		if(nextMovie != null)
		{
			//start this cutscene
			Deactivate();
			nextMovie.GetComponent<FMVManager>().SkipBegin();

		}
		else
		{
			Deactivate();
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if(waitingtobegin)
		{
			// isactivated is set during the wait; after 0.15 s of full opacity, Activate clears
			// waitingtobegin, so this start happens once.
			if(myFader.GetComponent<FadeScreen>().fadeColor.a == 1)
			{
				isactivated = true;
				if(pausetostarttimer > 0)
				{
					pausetostarttimer -= Time.deltaTime;
				}
				else
				{
					LetsLetterbox();
					Activate();
				}
			}
		}

		// Overlay segments ignore these buttons, so they cannot be paused.
		if(!playontopofscene)
		{
			if(Input.GetButtonDown("Cancel") || Input.GetButtonDown("Confirm"))
			{
				presscancel = true;
			}
			else
			{
				presscancel = false;
			}
		}
		else
		{
			presscancel = false;
		}

		// Parses as (isactivated && !ispaused) || letsskip.
		if(isactivated && !ispaused || letsskip)
		{
			if(!playontopofscene)LetsLetterbox();

			for(int x = 0; x < 5; x++)
			{
				// With appear 1.0 and disappear 3.5, the line shows once the timer passes 1.0 and
				// the top receiver is blanked at 3.5. A disappear time of 0 never blanks it.
				if(subtitleTop[x] != null && subtitleTop[x] != "")
				{
					if(timer >= subtitleTopAppearTime[x] && subtitleTopSent[x] == 0)
					{
						theReceiveTextFMV[0].InitializeOpenFMV(subtitleTop[x]);
						subtitleTopSent[x] = 1;
					}
					if(timer >= subtitleTopDisappearTime[x] && subtitleTopSent[x] == 1)
					{
						if(subtitleTopDisappearTime[x] != 0)
						{
							theReceiveTextFMV[0].InitializeOpenFMV("");
							subtitleTopSent[x] = 2;
						}
					}
				}
				if(subtitleBottom[x] != null && subtitleBottom[x] != "")
				{
					if(timer >= subtitleBottomAppearTime[x] && subtitleBottomSent[x] == 0)
					{
						theReceiveTextFMV[1].InitializeOpenFMV(subtitleBottom[x]);
						subtitleBottomSent[x] = 1;

					}
					if(timer >= subtitleBottomDisappearTime[x] && subtitleBottomSent[x] == 1)
					{
						if(subtitleBottomDisappearTime[x] != 0)
						{
							theReceiveTextFMV[1].InitializeOpenFMV("");
							subtitleBottomSent[x] = 2;
						}
					}
				}
			}
			// Presses in the first 0.15 s of the segment are ignored.
			if(presscancel && theMain.isplayingmovie && timer >= 0.15f)
			{
				//pause
				Pause();
				presscancel = false;
			}

			// Sets the autoplay story flag on the first running frame, so Start will not autoplay
			// this movie again.
			if(onlyplayonce)
			{
				GameObject.Find("GameControl").GetComponent<GameController>().story[autoplayifstoryfalse] = true;
				onlyplayonce = false;
			}

			timer += Time.deltaTime;
			if(timer >= fadeouttime)
			{
				if(playontopofscene)
				{
					Deactivate();
				}
				else if(nextMovie != null && !hasfadeoutbetweenscenes && !letsskip) //automatically just begin another cutscene
				{
					if(!letsskip)nextMovie.GetComponent<FMVManager>().Begin(timer - fadeouttime);
					else 
					{
						Skip();
					}
				}
				else
				{
					// The first frame past the end starts the fade to opaque; later frames wait
					// for alpha 1 before switching or finishing.
					if(!waitingtoend)
					{
						myFader.GetComponent<FadeScreen>().FeadeIn();
						waitingtoend = true;
					}
					else
					{
						if(myFader.GetComponent<FadeScreen>().fadeColor.a == 1)
						{
							if(nextMovie != null && !letsskip) //start the second scene
							{
								Deactivate();
								if(!letsskip)nextMovie.GetComponent<FMVManager>().Begin(timer - fadeouttime);
								else 
								{
									Skip();
								}
							}
							else
							{
								// Last segment or a skip: remove the bars, deactivate, clear the
								// skip flag and let the fader fade out from the movie.
								DeactivateLetterbox();
								Deactivate();

								letsskip = false;
								myFader.GetComponent<FadeScreen>().FadeOutFMV();
								waitingtoend = false;
							}
						}
					}
				}	
			}

		}
		// A resultint of -1 means no choice has been made yet.
		if(isactivated && ispaused && theChoiceResult.resultint != -1 && theMain.isplayingmovie)
		{
			switch(theChoiceResult.resultint)
			{
			case 0:
				//resume
				Resume();
				presscancel = false;
				theChoiceBox.End();
				break;
			case 1:
				//skip
				Skip();
				theChoiceBox.End();
				// Clearing isplayingmovie stops further presses from pausing, since the pause
				// check requires it.
				theMain.isplayingmovie = false;
				break;
			}
		}

	}
}
