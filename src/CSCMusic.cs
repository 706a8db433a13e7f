/*
 * Drives all background music from one GameObject whose AudioSource components are used as
 * numbered song slots. FindSong turns a song name into a slot, and WhichSong turns a scene name
 * into a map song name. Each frame Update keeps the right track going. In the VNMap scene it picks
 * a sim song when none is set. Elsewhere, once no movie or story event is active, it re-asserts
 * map music through PlayStage or battle music through PlayBattleSong, according to the type field.
 * Events, movies, battles, victory and defeat pause or stop the current track and later restore it
 * through the shared fields type, mapsong, battlesong and eventsong. Songs with an intro use two
 * sources scheduled back to back on the audio DSP clock, and volume fades are stepped per slot in
 * Update and capped by maxvolume.
 */
using UnityEngine;

public class CSCMusic : MonoBehaviour {
	public string mapintrosong, mapsong;
	public string startbattlesong, battlesong, battleintrosong;
	public string moviesong;
	public string eventsong;
	public string simsong;
	double startTime;
	double duration;
	/// <summary>
	/// Current music context: "Map", "Battle" or empty. Update, StopEventSong, FadeOutMusic,
	/// PauseForMovie and ResumeForMovie switch on it to decide which track to pause or restore.
	/// </summary>
	public string type;
	/// <summary>
	/// While true, Update does not re-assert map or battle music, so a movie track can play alone.
	/// </summary>
	public bool playingmovie;
	public bool playingevent;
	/// <summary>
	/// One source per song slot; the numbers FindSong returns index this array, so the order of
	/// AudioSource components on this object must match that table.
	/// </summary>
	public AudioSource[] mysongs;
	/// <summary>
	/// Per-slot fade flags stepped in Update; GetLouder and GetQuieter each set one and clear the
	/// other, and Update checks louder first.
	/// </summary>
	public bool[] isgettinglouder, isgettingquieter;
	/// <summary>
	/// myvolume is the fade level tracked for each slot, kept apart from the source's actual
	/// volume; timer gathers frame time toward the next 0.01 s fade step.
	/// </summary>
	public float[] myvolume, timer;
	public float maxvolume;
	/// <summary>
	/// When set, the next Map-context resume in ResumeForMovie is skipped; that call clears the
	/// flag either way.
	/// </summary>
	public bool dontresumeformovie;
	GameController theMain;
	StoryEvents theEvents;
	public int test;
	// Use this for initialization
	void Start () {
		// The four fade arrays are sized from the AudioSource count, so every slot index valid for
		// mysongs is valid in them too.
		test = 0;
		mapsong = string.Empty;
		battlesong = string.Empty;
		mapintrosong = string.Empty;
		battleintrosong = string.Empty;
		simsong = string.Empty;
		type = string.Empty;
		playingmovie = false;
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theEvents = GameObject.Find("MyEvents").GetComponent<StoryEvents>();
		mysongs = GetComponents<AudioSource>();
		isgettinglouder = new bool[mysongs.Length];
		isgettingquieter = new bool[mysongs.Length];
		myvolume = new float[mysongs.Length];
		timer = new float[mysongs.Length];
		maxvolume = 0.7f;
	}

	/// <summary>
	/// Any name not listed, including names only WhichSong or PlayMovieSong use, returns 0, the
	/// same slot as "Battle Theme".
	/// </summary>
	public int FindSong(string whichsong)
	{
		int theSong = 0;
		switch(whichsong){
		case "Battle Theme":
			theSong = 0;
			break;
		case "Snow Dungeon":
			theSong = 1;
			break;
		case "Workshop":
			theSong = 1; //Same as Snow Dungeon
			break;
		case "Evil Dungeon":
			theSong = 2;
			break;
		case "Snow Dungeon Intro":
			theSong = 3;
			break;
		case "Carol of the Bels":
			theSong = 4;
			break;
		case "Mysterious Sim":
			theSong = 5;
			break;
		case "Title Screen":
			theSong = 6;
			break;
		case "Upbeat Sim":
			theSong = 7;
			break;
		case "Evil Dungeon Intro":
			theSong = 8;
			break;
		case "Boss Battle":
			theSong = 9;
			break;
		case "Boss Battle Intro":
			theSong = 10;
			break;
		case "Carol of the Bels Battle":
			theSong = 11;
			break;
		case "Carol of the Bels Battle Intro":
			theSong = 12;
			break;
		case "City Sim":
			theSong = 13;
			break;
		case "City Sim Intro":
			theSong = 14;
			break;
		case "Final Boss":
			theSong = 15;
			break;
		case "Unbreaking Bonds":
			theSong = 16;
			break;
		case "Victory":
			theSong = 17;
			break;
		case "Victory Intro":
			theSong = 18;
			break;
		case "Defeat":
			theSong = 19;
			break;
		}
		return theSong;
	}

	/// <summary>
	/// Stops map music, then plays slot 3 and queues slot 1 to start 0.063 s before slot 3's
	/// computed end; playingmovie keeps Update from restarting the map track meanwhile.
	/// </summary>
	public void TestLoop()
	{
		playingmovie = true;
		
		StopMapMusic();
		mysongs[1].Stop();
		mysongs[3].Stop();
		// Starting 0.1 s past the current DSP time gives both PlayScheduled calls a shared future
		// start on the audio clock.
		startTime = AudioSettings.dspTime + 0.1;
		mysongs[3].PlayScheduled(startTime);
		// Clip length in seconds is samples over frequency: 441000 samples at 44100 Hz gives 10.0,
		// so the second source is queued 10 s after the first starts.
		duration = (double)mysongs[3].clip.samples/(double)mysongs[3].clip.frequency;
		mysongs[1].PlayScheduled(startTime + duration - 0.047-0.016);
	}
	public void TestPauseLoop()
	{
		mysongs[3].Pause();
		mysongs[1].Pause();
	}
	public void TestResumeLoop()
	{
		mysongs[1].UnPause();
		mysongs[3].UnPause();
	}
	
	/// <summary>
	/// Restarts the slot at maxvolume; if a fade flag is still set for the slot, Update keeps
	/// adjusting it afterwards.
	/// </summary>
	public void PlayTheSong(int whichsong)
	{
		mysongs[whichsong].volume = maxvolume;
		mysongs[whichsong].Play();
	}
	
	public void PlayTheSong(string whichsong)
	{
		mysongs[FindSong(whichsong)].volume = maxvolume;
		PlayTheSong(FindSong(whichsong));
	}
	
	public void PauseTheSong(int whichsong)
	{
		mysongs[whichsong].Pause();
	}
	
	public void PauseTheSong(string whichsong)
	{
		PauseTheSong(FindSong(whichsong));
	}
	
	public void StopTheSong(int whichsong)
	{
		mysongs[whichsong].Stop();
	}
	
	public void StopTheSong(string whichsong)
	{
		StopTheSong(FindSong(whichsong));
	}
	
	/// <summary>
	/// Stops all six intro slots in FindSong's table; PlayStage calls this when the scene's song
	/// has no intro.
	/// </summary>
	public void StopIntros()
	{
		StopTheSong("Snow Dungeon Intro");
		StopTheSong("Evil Dungeon Intro");
		StopTheSong("Boss Battle Intro");
		StopTheSong("Carol of the Bels Battle Intro");
		StopTheSong("City Sim Intro");
		StopTheSong("Victory Intro");
	}
	
	/// <summary>
	/// Starts a fade-in at 0.1 toward 0.7. Update adds 0.005 per 0.01 s step, so the ramp takes 120
	/// steps, about 1.2 s.
	/// </summary>
	public void GetLouder(int whichsong)
	{
		isgettinglouder[whichsong] = true;
		isgettingquieter[whichsong] = false;
		timer[whichsong] = 0;
		myvolume[whichsong] = 0.1f;
		// With maxvolume at 0 the source stays silent rather than jumping to 0.1.
		if(maxvolume != 0)
		{
			mysongs[whichsong].volume = myvolume[whichsong];
		}
	}
	
	public void GetLouder(string whichsong)
	{
		GetLouder(FindSong(whichsong));
	}
	
	/// <summary>
	/// Starts a fade-out from the source's current volume. Update subtracts 0.01 per step, so 0.7
	/// reaches 0 after 70 steps, about 0.7 s; the source is not stopped.
	/// </summary>
	public void GetQuieter(int whichsong)
	{
		isgettinglouder[whichsong] = false;
		isgettingquieter[whichsong] = true;
		timer[whichsong] = 0;
		myvolume[whichsong] = mysongs[whichsong].volume;
	}
	
	public void GetQuieter(string whichsong)
	{
		GetQuieter(FindSong(whichsong));
	}
	
	/// <summary>
	/// Clearing mapsong makes PlayStage treat the scene's song as new and start it even if it is
	/// the same track, and PlayStage then skips stopping an old song. GetLouder restarts its volume
	/// at 0.1 and fades it in.
	/// </summary>
	public void ForcePlayStageFade()
	{
		mapsong = string.Empty;
		PlayStage();
		GetLouder(mapsong);
	}
	
	public void ForcePlayStage()
	{
		mapsong = string.Empty;
		PlayStage();
	}

	/// <summary>
	/// True when the given scene's song differs from the current map song, so entering that scene
	/// would change the map music.
	/// </summary>
	public bool CompareMaps(string mapa)
	{
		bool returnee = false;
		string songtoplay = string.Empty;
		songtoplay = WhichSong(mapa);
		if(songtoplay != mapsong)
		{
					returnee = true;
		}
		return returnee;
	}

	/// <summary>
	/// Only "VNMap" gives an empty result; any unlisted scene gives "Title Screen".
	/// </summary>
	public string WhichSong(string location)
	{
		string songtoplay = string.Empty;
		switch(location){
		case "Beach1":
			songtoplay = "Snow Dungeon";
			break;
		case "Beach2":
			songtoplay = "Snow Dungeon";
			break;
		case "Beach3":
			songtoplay = "Snow Dungeon";
			break;
		case "Beach4":
			songtoplay = "Snow Dungeon";
			break;
		case "Workshop1":
			songtoplay = "Evil Dungeon";
			break;
		case "Workshop2":
			songtoplay = "Evil Dungeon";
			break;
		case "Workshop3":
			songtoplay = "Evil Dungeon";
			break;
		case "Workshop4":
			songtoplay = "Evil Dungeon";
			break;
		case "Workshop5":
			songtoplay = "Evil Dungeon";
			break;
		case "CandyDungeon1":
			songtoplay = "Snow Dungeon";
			break;
		case "CandyDungeon2":
			songtoplay = "Snow Dungeon";
			break;
		case "CandyDungeon3":
			songtoplay = "Snow Dungeon";
			break;
		case "CandyDungeon4":
			songtoplay = "Snow Dungeon";
			break;
		case "Camp1":
			songtoplay = "Evil Dungeon";
			break;
		case "Camp2":
			songtoplay = "Evil Dungeon";
			break;
		case "Camp3":
			songtoplay = "Evil Dungeon";
			break;
		case "Camp4":
			songtoplay = "Evil Dungeon";
			break;
		case "Camp5":
			songtoplay = "Evil Dungeon";
			break;
		case "Street1":
			songtoplay = "Carol of the Bels";
			break;
		case "Street2":
			songtoplay = "Carol of the Bels";
			break;
		case "Street3":
			songtoplay = "Carol of the Bels";
			break;
		case "Street4":
			songtoplay = "Carol of the Bels";
			break;
		case "Street5":
			songtoplay = "Carol of the Bels";
			break;
		case "StreetSecret":
			songtoplay = "Carol of the Bels";
			break;
		case "Cave0":
			songtoplay = "Evil Dungeon";
			break;
		case "Cave1":
			songtoplay = "Evil Dungeon";
			break;
		case "Cave2":
			songtoplay = "Evil Dungeon";
			break;
		case "Cave3":
			songtoplay = "Evil Dungeon";
			break;
		case "Cave4":
			songtoplay = "Evil Dungeon";
			break;
		case "Cave5":
			songtoplay = "Evil Dungeon";
			break;
		case "Tree1":
			songtoplay = "Snow Dungeon";
			break;
		case "Tree2":
			songtoplay = "Snow Dungeon";
			break;
		case "Tree3":
			songtoplay = "Snow Dungeon";
			break;
		case "Tree4":
			songtoplay = "Snow Dungeon";
			break;
		case "Tree5":
			songtoplay = "Snow Dungeon";
			break;
		case "Tree6":
			songtoplay = "Snow Dungeon";
			break;
		case "Tree7":
			songtoplay = "Snow Dungeon";
			break;
		case "Tree8":
			songtoplay = "Snow Dungeon";
			break;
		case "Tree9":
			songtoplay = "Snow Dungeon";
			break;
		case "Future1":
			songtoplay = "Carol of the Bels";
			break;
		case "Future2":
			songtoplay = "Carol of the Bels";
			break;
		case "Future3":
			songtoplay = "Carol of the Bels";
			break;
		case "Future4":
			songtoplay = "Carol of the Bels";
			break;
		case "Future5":
			songtoplay = "Carol of the Bels";
			break;
		case "Future6":
			songtoplay = "Carol of the Bels";
			break;
		case "Future7":
			songtoplay = "Carol of the Bels";
			break;
		case "VNMap":
			break;
		default:
			songtoplay = "Title Screen";
			break;
		}
		return songtoplay;
	}

	/// <summary>
	/// Starts the current scene's map music if it differs from mapsong. Once mapsong matches,
	/// repeated calls from Update do nothing more than StopIntros for songs without an intro.
	/// </summary>
	public void PlayStage() {
		string songtoplay = string.Empty;
		songtoplay = WhichSong(theMain.scenename);
		switch(songtoplay){
		case "Snow Dungeon":
			mapintrosong = "Snow Dungeon Intro";
			break;
		case "Evil Dungeon":
			mapintrosong = "Evil Dungeon Intro";
			break;
		default:
			mapintrosong = string.Empty;
			break;
		}
		if(mapintrosong == string.Empty)
		{
			StopIntros();
		}
		if (songtoplay != mapsong) {
			// mapsong is empty before the first map song and after StopMapMusic or ForcePlayStage,
			// so nothing is stopped then.
			if (mapsong != string.Empty) {
				StopTheSong (mapsong);
			}
			if (mapintrosong == string.Empty) {
				myvolume[FindSong(songtoplay)] = 0.7f;
				mysongs[FindSong(songtoplay)].volume = maxvolume;
				mapsong = songtoplay;
				PlayTheSong (mapsong);
			} else {
				myvolume[FindSong(songtoplay)] = 0.7f;
				mysongs[FindSong(songtoplay)].volume = maxvolume;
				myvolume[FindSong(mapintrosong)] = 0.7f;
				mysongs[FindSong(mapintrosong)].volume = maxvolume;
				// The intro starts 0.1 s ahead and the loop is queued at intro start plus intro
				// length, so the loop starts on the audio clock when the intro ends rather than on
				// a frame.
				startTime = AudioSettings.dspTime + 0.1;
				mysongs[FindSong(mapintrosong)].PlayScheduled(startTime);
				duration = (double)mysongs[FindSong(mapintrosong)].clip.samples/(double)mysongs[FindSong(mapintrosong)].clip.frequency;
				mysongs[FindSong(songtoplay)].PlayScheduled(startTime + duration);
				mapsong = songtoplay;
			}
			type = "Map";
		}
	}

	/// <summary>
	/// Sets a named map song without scene lookup or intro. If the name differs from the scene's
	/// song, a later PlayStage from Update switches it back.
	/// </summary>
	public void PlayStageSong(string song)
	{
		if (mapsong != string.Empty) {
			StopTheSong(mapsong);
		}
		mapsong = song;
		PlayTheSong (song);
		type = "Map";
	}

	/// <summary>
	/// A repeated name does nothing. "City Sim" is played with its intro queued ahead, and that
	/// intro is also stopped when switching away from it.
	/// </summary>
	public void PlaySimSong(string song)
	{
		if (song != simsong) {
			StopTheSong(simsong);
			if(simsong == "City Sim")
			{
				StopTheSong("City Sim Intro");
			}
			simsong = song;
			if(simsong == "City Sim")
			{
				myvolume[FindSong("City Sim Intro")] = 0.7f;
				mysongs[FindSong("City Sim Intro")].volume = maxvolume;
				myvolume[FindSong(simsong)] = 0.7f;
				mysongs[FindSong(simsong)].volume = maxvolume;
				startTime = AudioSettings.dspTime + 0.1;
				mysongs[FindSong("City Sim Intro")].PlayScheduled(startTime);
				duration = (double)mysongs[FindSong("City Sim Intro")].clip.samples/(double)mysongs[FindSong("City Sim Intro")].clip.frequency;
				mysongs[FindSong(simsong)].PlayScheduled(startTime + duration);
			}
			else
			{
				PlayTheSong(simsong);
			}
		}
	}

	/// <summary>
	/// Starts battle music once per battle, using startbattlesong if one was set and "Battle Theme"
	/// otherwise. While battlesong holds a name, later calls, including those from Update, only set
	/// type.
	/// </summary>
	public void PlayBattleSong()
	{
		string battletoplay;
		battletoplay = "Battle Theme";
		// startbattlesong is a one-shot override, cleared as soon as it is read.
		if(startbattlesong != string.Empty)
		{
			battletoplay = startbattlesong;
			startbattlesong = string.Empty;
		}
		if (battlesong == string.Empty || battlesong == null) {
			battlesong = battletoplay;
			PauseTheSong (mapsong);
			if(mapintrosong != string.Empty)
			{
				// While the map intro plays, the map loop is only scheduled; stopping it, playing
				// it and pausing it cancels that schedule and leaves the loop paused for a later
				// resume.
				if(mysongs[FindSong(mapintrosong)].isPlaying)
				{
					StopTheSong(mapsong);
					PlayTheSong(mapsong);
					PauseTheSong(mapsong);
				}
				StopTheSong(mapintrosong);

			}
			battleintrosong = string.Empty;
			switch(battlesong)
			{
			case "Boss Battle":
				battleintrosong = "Boss Battle Intro";
				break;
			case "Carol of the Bels Battle":
				battleintrosong = "Carol of the Bels Battle Intro";
				break;

			}
			if(battleintrosong != string.Empty)
			{
				myvolume[FindSong(battleintrosong)] = 0.7f;
				mysongs[FindSong(battleintrosong)].volume = maxvolume;
				myvolume[FindSong(battletoplay)] = 0.7f;
				mysongs[FindSong(battletoplay)].volume = maxvolume;
				startTime = AudioSettings.dspTime + 0.1;
				mysongs[FindSong(battleintrosong)].PlayScheduled(startTime);
				duration = (double)mysongs[FindSong(battleintrosong)].clip.samples/(double)mysongs[FindSong(battleintrosong)].clip.frequency;
				mysongs[FindSong(battletoplay)].PlayScheduled(startTime + duration);
			}
			else{
				PlayTheSong(battletoplay);
			}
			theMain.AmbientFadeOut();
		}
		type = "Battle";
	}

	/// <summary>
	/// Stops slots 0 to 19 except the requested one, and also keeps slot 14 for "City Sim", then
	/// starts the song only if it is not already playing. mysongs must hold at least 20 sources.
	/// </summary>
	public void PlayVNSong(string song)
	{
		int mysong = -1;
		mysong = FindSong(song);
		for(int i = 0; i < 20; i++)
		{
			if(i!= mysong)
			{
				if(song == "City Sim" && i == 14)
				{
						continue;	
				}
				else
				{
					StopTheSong(i);
				}
			}
		}
		if(!mysongs[mysong].isPlaying)
		{
			if(song == "City Sim")
			{
				startTime = AudioSettings.dspTime + 0.1;
				mysongs[14].PlayScheduled(startTime);
				duration = (double)mysongs[14].clip.samples/(double)mysongs[14].clip.frequency;
				mysongs[13].PlayScheduled(startTime + duration);
			}
			else
			{
				PlayTheSong(mysong);
			}
		}
	}
	
	/// <summary>
	/// Pauses the map or battle track and plays the event song over it; playingevent holds off
	/// ResumeForMovie until the event ends.
	/// </summary>
	public void PlayEventSong(string song)
	{
		eventsong = song;
		PauseForMovie();
		PlayTheSong (song);
		playingevent = true;
	}
	
	/// <summary>
	/// Acts only when an event song is set. After resuming through ResumeForMovie, it re-runs
	/// PlayStage or PlayBattleSong for the current type.
	/// </summary>
	public void StopEventSong()
	{
		if (eventsong != string.Empty) {
			StopTheSong (eventsong);
			eventsong = string.Empty;
			playingevent = false;
			ResumeForMovie();
			if(type == string.Empty)
			{
				PlayStage();
			}
			else
			{
				switch(type){
				case "Map":
					PlayStage();
					break;
				case "Battle":
					PlayBattleSong();
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Plays the given song in place of resuming; type and the paused track are left as they were.
	/// </summary>
	public void StopEventSong(string song)
	{
		if (eventsong != string.Empty) {
			StopTheSong (eventsong);
			eventsong = string.Empty;
			playingevent = false;
			PlayTheSong (song);
		}
	}
	
	/// <summary>
	/// Every value of which selects the same name. The map or battle track is paused, and so is any
	/// active event song.
	/// </summary>
	public void PlayMovieSong(int which)
	{
		playingmovie = true;
		string songtoplay = string.Empty;
		switch(which){
		case 0:
			songtoplay = "Planet Landing Cutscene";
			break;
		case 1:
			songtoplay = "Planet Landing Cutscene";
			break;
		default:
			songtoplay = "Planet Landing Cutscene";
			break;
		}
		moviesong = songtoplay;
		PauseForMovie();
		if(playingevent)
		{
			PauseTheSong(eventsong);
		}
		PlayTheSong (moviesong);
	}
	


	/// <summary>
	/// Restarts the event song if an event was active; otherwise the map or battle track resumes
	/// with a fade-in.
	/// </summary>
	public void StopMovieSong()
	{
		StopTheSong(moviesong);
		playingmovie = false;
		if(playingevent)
		{
			PlayTheSong(eventsong);
		}
		else
		{
			ResumeForMovie();
		}
	}

	public void FadeOutMusic()
	{
		switch(type){
		case "Battle":
			GetQuieter(battlesong);
			break;
		case "Map":
			GetQuieter(mapsong);
			break;
		}
	}


	public void PauseForMovie()
	{
		switch(type){
		case "Battle":
			PauseTheSong(battlesong);
			break;
		case "Map":
			PauseTheSong(mapsong);
			break;
		}
	}

	/// <summary>
	/// The parameter hides the type field, so the named context is restarted at maxvolume without
	/// changing the current context.
	/// </summary>
	public void Resume(string type)
	{
		switch(type){
		case "Event":
			PlayTheSong(eventsong);
			break;
		case "Battle":
			PlayTheSong(battlesong);
			break;
		case "Map":
			PlayTheSong(mapsong);
			break;
		}
	}

	public void Pause(string type)
	{
		switch(type){
		case "Event":
			if(eventsong != string.Empty)
			{
				PauseTheSong(eventsong);
			}
			break;
		case "Battle":
			if(battlesong != string.Empty)
			{
				PauseTheSong(battlesong);
			}
			break;
		case "Map":
			if(mapsong != string.Empty)
			{
				PauseTheSong(mapsong);
			}
			break;
		}
	}

	/// <summary>
	/// Restores the map or battle track with a fade from 0.1, but not while an event song is
	/// playing.
	/// </summary>
	public void ResumeForMovie()
	{
		if(!playingevent){
		switch(type){
		case "Battle":
			GetLouder(battlesong);
			PlayTheSong(battlesong);
			break;
		case "Map":
			if(!dontresumeformovie)
			{
				GetLouder(mapsong);
				PlayTheSong(mapsong);
			}
			dontresumeformovie = false;
			break;
		}
		}
	}

	public void PlayBattleSong(string song)
	{
		PlayBattleSong ();
	}

	/// <summary>
	/// Stops every battle, victory and defeat slot and fades the map song back in. Clearing
	/// battlesong lets the next PlayBattleSong start a new battle, and type "Map" hands control
	/// back to PlayStage.
	/// </summary>
	public void EndBattle()
	{
		StopTheSong("Victory");
		StopTheSong("Victory Intro");
		StopTheSong("Defeat");
		StopTheSong("Battle Theme");
		StopTheSong("Boss Battle Intro");
		StopTheSong ("Boss Battle");
		StopTheSong("Carol of the Bels Battle Intro");
		StopTheSong("Carol of the Bels Battle");
		StopTheSong("Final Boss");
		if(mapsong != string.Empty)
		{
			GetLouder (mapsong);
			PlayTheSong(mapsong);
		}
		battlesong = string.Empty;
		theMain.AmbientFadeIn ();
		type = "Map";
	}

	/// <summary>
	/// Queues the victory intro and loop the same way as map intros. battlesong and type are left
	/// unchanged, so EndBattle performs the return to map music.
	/// </summary>
	public void PlayVictory()
	{
		StopTheSong(battlesong);
		if(mapintrosong != string.Empty)
		{
			StopTheSong(mapintrosong);
		}
		myvolume[FindSong("Victory Intro")] = 0.7f;
		mysongs[FindSong("Victory Intro")].volume = maxvolume;
		myvolume[FindSong("Victory")] = 0.7f;
		mysongs[FindSong("Victory")].volume = maxvolume;
		startTime = AudioSettings.dspTime + 0.1;
		mysongs[FindSong("Victory Intro")].PlayScheduled(startTime);
		duration = (double)mysongs[FindSong("Victory Intro")].clip.samples/(double)mysongs[FindSong("Victory Intro")].clip.frequency;
		mysongs[FindSong("Victory")].PlayScheduled(startTime + duration);
	}
	
	/// <summary>
	/// EndDefeatRetry returns from this track to the battle song, and EndDefeat returns to the map
	/// song.
	/// </summary>
	public void PlayDefeat()
	{
		StopTheSong(battlesong);
		if(mapintrosong != string.Empty)
		{
			StopTheSong(mapintrosong);
		}
		myvolume[FindSong("Defeat")] = 0.7f;
		mysongs[FindSong("Defeat")].volume = maxvolume;
		PlayTheSong ("Defeat");
	}

	public void EndDefeatRetry()
	{
		StopTheSong ("Defeat");
		GetLouder (battlesong);
		PlayTheSong(battlesong);
	}
	
	public void EndDefeat()
	{
		StopTheSong ("Defeat");
		GetLouder (mapsong);
		PlayTheSong(mapsong);
		battlesong = string.Empty;
		type = "Map";
	}

	/// <summary>
	/// Clearing mapsong makes the next PlayStage start the scene's map music again.
	/// </summary>
	public void StopMapMusic()
	{
		StopTheSong (mapsong);
		if(mapintrosong != string.Empty)
		{
			StopTheSong(mapintrosong);
		}
		mapsong = string.Empty;
	}

	/// <summary>
	/// Lowering the cap from 0.7 to 0.3 sets a slot with myvolume 0.7 to 0.3. Raising it back to
	/// 0.7 finds volume 0.3 below both myvolume and the cap, so the second check restores 0.7.
	/// </summary>
	public void ChangeMaxVolume(float newvolume)
	{
		maxvolume = newvolume;
		for (int i = 0; i < mysongs.Length; i++)
		{
			if(myvolume[i] > maxvolume)
			{
				mysongs[i].volume = maxvolume;
			}
			//fade in
			if(mysongs[i].volume < myvolume[i] && mysongs[i].volume < maxvolume)
			{
				mysongs[i].volume = maxvolume;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		// The sim song is chosen only while simsong is empty: all 20 slots are stopped, and story
		// flag 76 selects "City Sim" over "Mysterious Sim".
		if(theMain.scenename == "VNMap")
		{
			if(simsong == string.Empty)
			{
				for(int i = 0; i < 20; i++)
				{
					StopTheSong(i);
				}
				if(!theMain.story[76])
				{
					PlaySimSong("Mysterious Sim");
				}
				else{
					PlaySimSong("City Sim");
				}
			}
		}
		else{
			if(simsong != string.Empty)
			{
				StopTheSong(simsong);
				StopTheSong("City Sim Intro");
				simsong = string.Empty;
			}
			// With no movie and currentevent at -1, a leftover event song is ended and map or
			// battle music is re-asserted every frame.
			if (playingmovie == false && theEvents.currentevent == -1) {
				if (playingevent)
				{
					StopTheSong(eventsong);
					playingevent=false;
					ResumeForMovie();
				}
				if(type == string.Empty)
				{
					PlayStage();
				}
				else{
				switch(type){
				case "Map":
					PlayStage();
					break;
				case "Battle":
					PlayBattleSong();
					break;
					}
				}
			}
		}
		// Each 0.01 s of accumulated frame time moves a fading slot one step, but at most one step
		// per frame, so frames longer than 0.01 s pace the fade by frame rate.
		for (int i = 0; i < mysongs.Length; i++) {
			if (isgettinglouder[i]) {
				timer [i] += Time.deltaTime;
				if (timer [i] >= 0.01) {
					timer [i] -= 0.01f;
					myvolume [i] += 0.005f;
					// The fade-in stops at 0.7 whatever the cap is; only the volume written below
					// is limited to maxvolume.
					if (myvolume [i] >= 0.7) {
						myvolume [i] = 0.7f;
						isgettinglouder [i] = false;
					}
					if (myvolume [i] > maxvolume) {
						mysongs [i].volume = maxvolume;
					} else {
						mysongs [i].volume = myvolume [i];
					}
				}
			} else if (isgettingquieter [i]) {
				timer [i] += Time.deltaTime;
				if (timer [i] >= 0.01) {
					timer [i] -= 0.01f;
					myvolume [i] -= 0.01f;
					if (myvolume [i] <= 0f) {
						myvolume [i] = 0;
						isgettingquieter [i] = false;
					}
					mysongs [i].volume = myvolume [i];
				}
			}
		}
	}
}
