/*
 * Chooses, starts, pauses and fades background music, with one AudioSource per track on this
 * GameObject, each reached by an index that FindSong looks up from the track's name. Every frame
 * Update, unless a movie track is playing, checks the event system; while its currentevent is -1
 * it ends any event track and calls PlayStage or the no-argument PlayBattleSong, both of which
 * leave things alone when the wanted track is already the one in mapsong or battlesong. Event and
 * movie tracks pause whichever map or battle track the type field points at, and their stop
 * methods bring it back through ResumeForMovie. Volume fades are flags plus per-track timers that
 * the second half of Update advances. Start must run before any other method, because it fills the
 * source array and the parallel arrays that everything else indexes.
 */
using UnityEngine;

public class NewMusicManager : MonoBehaviour {
	/// <summary>
	/// Name of the current map track, as used by FindSong; an empty string means no map track is
	/// recorded, and PlayStage compares its table result against this to decide whether to switch.
	/// </summary>
	public string mapsong;
	/// <summary>
	/// Name of the current battle track. While it is non-empty the no-argument PlayBattleSong does
	/// nothing, so Update's per-frame call cannot restart the battle music.
	/// </summary>
	public string battlesong;
	public string moviesong;
	/// <summary>
	/// Name of the track started by PlayEventSong; StopEventSong only acts while this is non-empty.
	/// </summary>
	public string eventsong;
	/// <summary>
	/// Which kind of music is meant to be on: "Map", "Battle" or empty. PauseForMovie,
	/// ResumeForMovie, FadeOutMusic and Update choose their track by this value, and any other
	/// value makes them do nothing.
	/// </summary>
	public string type;

	/// <summary>
	/// While true, Update skips its event and stage checks entirely, so a movie track is not
	/// replaced by map or battle music; fades keep running.
	/// </summary>
	public bool playingmovie;
	/// <summary>
	/// Set while an event track plays; Update and StopMovieSong check it to decide what comes back
	/// afterwards.
	/// </summary>
	public bool playingevent;

	/// <summary>
	/// All AudioSource components on this object, in the order GetComponents returns them; that
	/// order must match the indices in FindSong.
	/// </summary>
	public AudioSource[] mysongs;

	/// <summary>
	/// Per-track fade flags, parallel to mysongs. GetLouder and GetQuieter set one and clear the
	/// other; Update checks louder first.
	/// </summary>
	public bool[] isgettinglouder;
	public bool[] isgettingquieter;
	/// <summary>
	/// Per-track target or fading volume that Update steps and copies into the source; GetLouder
	/// starts it at 0.1 and PlayStage sets it to 0.7.
	/// </summary>
	public float[] myvolume;
	/// <summary>
	/// Per-track time accumulated since the last fade step, in seconds; Update subtracts 0.01 per
	/// step.
	/// </summary>
	public float[] timer;

	/// <summary>
	/// Volume ceiling for new plays and fade-ins; PlayTheSong sets sources straight to it and
	/// ChangeMaxVolume changes it at run time.
	/// </summary>
	public float maxvolume;

	/// <summary>
	/// One-shot switch: when set, the next Map-type ResumeForMovie leaves the map track paused and
	/// then clears the flag.
	/// </summary>
	public bool dontresumeformovie;
	
	/// <summary>
	/// Looked up in Start; supplies scenename and the story flags used to choose map tracks, and
	/// the ambient fade calls used around battles.
	/// </summary>
	private GameController theMain;
	private StoryEvents theEvents;
	
	public int test;
	
	// Use this for initialization
	void Start () {
		// Clearing mapsong and battlesong here means the first PlayStage call always sees a change
		// and starts a track, and the first no-argument PlayBattleSong call passes its empty
		// check.
		test = 0;
		mapsong = "";
		battlesong = "";
		type = "";

		playingmovie = false;

		// Both lookups need objects named exactly "GameControl" and "MyEvents" with those
		// components in the scene; Update and PlayStage read from them on every frame.
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theEvents = GameObject.Find("MyEvents").GetComponent<StoryEvents>();

		// Every track is a separate AudioSource on this same object, so the number of components
		// sets the length of every per-track array.
		mysongs = GetComponents<AudioSource>();

		// The fade arrays are sized from mysongs so one index addresses the same track everywhere;
		// they start all false and zero, meaning no fades are running.
		isgettinglouder = new bool[mysongs.Length];
		isgettingquieter = new bool[mysongs.Length];
		myvolume = new float[mysongs.Length];
		timer = new float[mysongs.Length];

		// Default ceiling of 0.7, the same value the fade-in stops at in Update.
		maxvolume = .7f;
	}

	/// <summary>
	/// Turns a track name into its index in mysongs with a fixed table running from 0 to 103, so at
	/// least 104 AudioSources must be attached or higher indices throw. Any name not listed, and
	/// the empty string, returns 0, the same index as "Alyssa Theme", and every string overload
	/// below passes its name through here.
	/// </summary>
	public int FindSong(string whichsong) {
		// This starting value is what unlisted names get back, since no default case assigns
		// anything else.
		int whichnum = 0;

		switch (whichsong) {
		case "Alyssa Theme":
			whichnum = 0;
			break;
		case "Ancient Ruins":
			whichnum = 1;
			break;
		case "Ancient Ruins Nightmare":
			whichnum = 2;
			break;
		case "Arete Evil Theme":
			whichnum = 3;
			break;
		case "Arete Good Theme":
			whichnum = 4;
			break;
		case "Asteroid Caverns":
			whichnum = 5;
			break;
		case "Battle Theme":
			whichnum = 6;
			break;
		case "Battle Theme Alt":
			whichnum = 7;
			break;
		case "Battleship":
			whichnum = 8;
			break;
		case "Boss Battle":
			whichnum = 9;
			break;
		case "Chahn's Theme":
			whichnum = 10;
			break;
		case "Clarke Theme":
			whichnum = 11;
			break;
		case "Conspiracy Theme":
			whichnum = 12;
			break;
		case "Cyberpunk City":
			whichnum = 13;
			break;
		case "Danger":
			whichnum = 14;
			break;
		case "Dark Forces Theme":
			whichnum = 15;
			break;
		case "Dave Theme":
			whichnum = 16;
			break;
		case "Defeat Theme":
			whichnum = 17;
			break;
		case "Disenfranchised Slums":
			whichnum = 18;
			break;
		case "Dominic Steele Battle":
			whichnum = 19;
			break;
		case "Dominic Steele Character":
			whichnum = 20;
			break;
		case "Dominic Steele Monster":
			whichnum = 21;
			break;
		case "End Credits":
			whichnum = 22;
			break;
		case "Final Boss":
			whichnum = 23;
			break;
		case "Finn Theme":
			whichnum = 24;
			break;
		case "Gamers Paradise":
			whichnum = 25;
			break;
		case "Hacking Battle":
			whichnum = 26;
			break;
		case "Hacking Theme":
			whichnum = 27;
			break;
		case "Hi-Tech Enemy Base":
			whichnum = 28;
			break;
		case "Lauren's Song":
			whichnum = 29;
			break;
		case "Lauren's Song Part Vox":
			whichnum = 30;
			break;
		case "Nuluup City":
			whichnum = 31;
			break;
		case "Nuluup City Investigation":
			whichnum = 32;
			break;
		case "Nuluup Cliffs":
			whichnum = 33;
			break;
		case "Orson Theme":
			whichnum = 34;
			break;
		case "Parade":
			whichnum = 35;
			break;
		case "Parade Chaos":
			whichnum = 36;
			break;
		case "Planet Araenu":
			whichnum = 37;
			break;
		case "Planet Nuluup":
			whichnum = 38;
			break;
		case "Planet Rhomu":
			whichnum = 39;
			break;
		case "Planet Rhomu Interior":
			whichnum = 40;
			break;
		case "Psybe Theme":
			whichnum = 41;
			break;
		case "Resistance":
			whichnum = 42;
			break;
		case "Robot March":
			whichnum = 43;
			break;
		case "Spy Theme":
			whichnum = 44;
			break;
		case "Sue Theme":
			whichnum = 45;
			break;
		case "Swamp and Sewers":
			whichnum = 46;
			break;
		case "Tender Theme":
			whichnum = 47;
			break;
		case "Title Theme":
			whichnum = 48;
			break;
		case "Victory Theme":
			whichnum = 49;
			break;
		case "Z'xorv Theme":
			whichnum = 50;
			break;
		case "Foreboding Theme":
			whichnum = 51;
			break;
			
		// From here on the table covers cutscene and one-off tracks; they share the same
		// numbering, so adding a track means appending an index and an AudioSource in the same
		// position.
		case "FMV Start":
			whichnum = 52;
			break;
		case "FMV Chahn Intro":
			whichnum = 53;
			break;
		case "FMV Factory Reveal":
			whichnum = 54;
			break;
		case "FMV Steele Reveal":
			whichnum = 55;
			break;
		case "FMV Steele Summon 1":
			whichnum = 56;
			break;
		case "Nightmare Boss Reveal":
			whichnum = 57;
			break;
		case "Nightmare Escape":
			whichnum = 58;
			break;
		case "Alyssa Nightmare":
			whichnum = 59;
			break;
		case "Rhomu Landing":
			whichnum = 60;
			break;
		case "Sue Intro":
			whichnum = 61;
			break;
		case "FMV Festival 1":
			whichnum = 62;
			break;
		case "FMV Festival 2":
			whichnum = 63;
			break;
		case "FMV Festival 3":
			whichnum = 64;
			break;
		case "FMV Mecha Arrives":
			whichnum = 65;
			break;
		case "FMV Mecha Fight":
			whichnum = 66;
			break;
		case "FMV Mech Win":
			whichnum = 67;
			break;
		case "FMV Arete Arrives":
			whichnum = 68;
			break;
		case "FMV Orson Arrives":
			whichnum = 69;
			break;
		case "FMV Clarke Arrives":
			whichnum = 70;
			break;
		case "FMV Arete Possessed Full":
			whichnum = 71;
			break;
		case "FMV Arete Possessed Reveal":
			whichnum = 72;
			break;
		case "FMV Room Entrance":
			whichnum = 73;
			break;
		case "FMV Submarine Descend":
			whichnum = 74;
			break;
		case "FMV Death Report":
			whichnum = 75;
			break;
		case "FMV Leave Araenu":
			whichnum = 76;
			break;
		case "FMV Nuluup Arrive":
			whichnum = 77;
			break;
		case "FMV Rhomu Enter":
			whichnum = 78;
			break;
		case "Final Dungeon Enter":
			whichnum = 79;
			break;
		case "FMV Nuluup Leave":
			whichnum = 80;
			break;
		case "FMV Crystal Chip":
			whichnum = 81;
			break;
		case "FMV Mindshield1":
			whichnum = 82;
			break;
		case "FMV Mindshield2":
			whichnum = 83;
			break;
		case "FMV Prison":
			whichnum = 84;
			break;
		case "FMV Force Gate Down":
			whichnum = 85;
			break;
		case "FMV Rebel Base Explosion":
			whichnum = 86;
			break;
		case "FMV Rhomu Leave":
			whichnum = 87;
			break;
		case "FMV Psybe Arrival":
			whichnum = 88;
			break;
		case "FMV Asteroid Land":
			whichnum = 89;
			break;
		case "FMV Asteroid End1":
			whichnum = 90;
			break;
		case "FMV Asteroid End2":
			whichnum = 91;
			break;
		case "FMV Asteroid End3":
			whichnum = 92;
			break;
		case "FMV Hive Approach":
			whichnum = 93;
			break;
		case "FMV Final Boss 1":
			whichnum = 94;
			break;
		case "FMV Final Boss 2":
			whichnum = 95;
			break;
		case "FMV Final Boss 3":
			whichnum = 96;
			break;
		case "FMV Finale 1":
			whichnum = 97;
			break;
		case "FMV Finale 2":
			whichnum = 98;
			break;
		case "FMV Finale 3":
			whichnum = 99;
			break;
		case "Epic Space":
			whichnum = 100;
			break;
		case "FMV Finale Vita 1":
			whichnum = 101;
			break;
		case "FMV Finale Vita 2":
			whichnum = 102;
			break;
		case "FMV Finale Vita 3":
			whichnum = 103;
			break;
		}

		return whichnum;
	}

	/// <summary>
	/// Every play resets the source to the full maxvolume, which overrides any volume a fade has
	/// left on it; a fade started by GetLouder takes over again on Update's next fade step.
	/// </summary>
	public void PlayTheSong(int whichsong) {
		mysongs[whichsong].volume = maxvolume;

		mysongs[whichsong].Play();
	}

	/// <summary>
	/// Looks the name up and hands the index to the integer overload, so an unknown name plays
	/// track 0.
	/// </summary>
	public void PlayTheSong(string whichsong) {
		mysongs[FindSong(whichsong)].volume = maxvolume;
		PlayTheSong(FindSong(whichsong));
	}

	/// <summary>
	/// Pausing keeps the source's place and volume; the string overload below resolves the name the
	/// same way as PlayTheSong.
	/// </summary>
	public void PauseTheSong(int whichsong) {
		mysongs[whichsong].Pause();
	}

	public void PauseTheSong(string whichsong) {
		PauseTheSong(FindSong(whichsong));
	}

	/// <summary>
	/// Stopping by index works on any track, whether or not it is the one recorded in mapsong or
	/// battlesong, and changes none of those fields.
	/// </summary>
	public void StopTheSong(int whichsong) {
		mysongs[whichsong].Stop();
	}

	public void StopTheSong(string whichsong) {
		StopTheSong(FindSong(whichsong));
	}

	/// <summary>
	/// Starts a fade-in from 0.1 that Update raises in steps to 0.7, capped by maxvolume. It does
	/// not start playback itself, so callers follow it with PlayTheSong.
	/// </summary>
	public void GetLouder(int whichsong) {
		isgettinglouder[whichsong] = true;
		isgettingquieter[whichsong] = false;

		timer[whichsong] = 0;
		// The fade always begins at 0.1, whatever the source's current volume is.
		myvolume[whichsong] = .1f;

		// With the ceiling at zero the source is left silent rather than being set to the 0.1
		// starting level; Update's later steps still clamp to maxvolume, so it stays at zero.
		if (maxvolume != 0) {
			mysongs[whichsong].volume = myvolume[whichsong];
		}
	}

	public void GetLouder(string whichsong) {
		GetLouder(FindSong(whichsong));
	}

	/// <summary>
	/// Starts a fade-out that Update lowers by 0.01 per step until zero, then clears the flag. The
	/// source keeps playing silently, and it is not stopped here or in Update.
	/// </summary>
	public void GetQuieter(int whichsong) {
		isgettinglouder[whichsong] = false;
		isgettingquieter[whichsong] = true;

		timer[whichsong] = 0;
		// The fade starts from whatever the source is set to now, so a track already quieter than
		// maxvolume reaches zero sooner.
		myvolume[whichsong] = mysongs[whichsong].volume;
	}

	public void GetQuieter(string whichsong) {
		GetQuieter(FindSong(whichsong));
	}

	/// <summary>
	/// Clearing mapsong first makes PlayStage treat the current scene's track as a change, so it
	/// restarts even when it is the same track, and then fades it in from 0.1.
	/// </summary>
	public void ForcePlayStageFade(){
		mapsong = "";
		PlayStage ();
		GetLouder (mapsong);
	}

	/// <summary>
	/// Same forced restart as above, but at full maxvolume with no fade.
	/// </summary>
	public void ForcePlayStage(){
		mapsong = "";
		PlayStage ();
	}


	/// <summary>
	/// Uses the same scene-to-track table as PlayStage, but for any map name given, and returns
	/// true when that map's track differs from mapsong; nothing is played or changed. Both tables
	/// must be edited together or this check and the music that actually plays will disagree.
	/// </summary>
	public bool CompareMaps(string mapa) {
		bool different = false;

		string whichsong = "";

		switch (mapa) {
		case "BoD1":
			whichsong = "Cyberpunk City";
			break;
		case "BoD2":
			whichsong = "Cyberpunk City";
			break;

		case "Final1":
			whichsong = "Battleship";
			break;
		case "Final2":
			whichsong = "Battleship";
			break;
		case "Final3":
			whichsong = "Battleship";
			break;
		case "Final4":
			whichsong = "Battleship";
			break;
		case "Final5":
			whichsong = "Battleship";
			break;
		case "Final6":
			whichsong = "Battleship";
			break;
		case "Final7":
			whichsong = "Battleship";
			break;
		case "Final8":
			whichsong = "Tender Theme";
			break;
		case "Final9":
			whichsong = "Tender Theme";
			break;
		case "Final10":
			whichsong = "Tender Theme";
			break;
		case "Final11":
			whichsong = "Battleship";
			break;
		case "Final12":
			whichsong = "Title Theme";
			break;

		case "Ruins1":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins2":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins3":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins4":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins5":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins6":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins7":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins8":
			whichsong = "Asteroid Caverns";
			break;
		case "RuinsEntry":
			whichsong = "Asteroid Caverns";
			break;

		case "WaterfallInside1":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside2":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside3":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside4":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside5":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside6":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside7":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallOutside1":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallOutside2":
			whichsong = "Nuluup Cliffs";
			break;

		case "WorldAraenu1":
			whichsong = "Planet Araenu";
			break;
		case "AraenuBonusLobby":
			whichsong = "Planet Araenu";
			break;

		case "Start1":
			whichsong = "Spy Theme";
			break;
		case "Start2":
			whichsong = "Spy Theme";
			break;
		case "Start3":
			// The track for this map depends on story flag 84, so the same map can report a change
			// after that flag flips.
			if (theMain.story[84]) {
				whichsong = "Chahn's Theme";
			} else {
				whichsong = "Spy Theme";
			}
			break;
		case "Start4":
			whichsong = "Chahn's Theme";
			break;
		case "Start5":
			whichsong = "Chahn's Theme";
			break;
		case "Start6":
			whichsong = "Alyssa Theme";
			break;
		case "Start7":
			whichsong = "Alyssa Theme";
			break;
		case "Start8":
			whichsong = "Alyssa Theme";
			break;
		case "Agency1":
			whichsong = "Hacking Theme";
			break;
		case "Agency2":
			whichsong = "Conspiracy Theme";
			break;
		case "Agency1Return":
			whichsong = "Conspiracy Theme";
			break;
		case "Agency3":
			whichsong = "Danger";
			break;
		case "Agency4":
			whichsong = "Danger";
			break;
		case "Agency5":
			whichsong = "Danger";
			break;
		case "AgencyVault":
			whichsong = "Danger";
			break;
		case "AgencySecret":
			whichsong = "Danger";
			break;
		case "Elevator1":
			whichsong = "Hacking Theme";
			break;
		case "Factory1":
			whichsong = "Hacking Theme";
			break;
		case "Factory2":
			whichsong = "Robot March";
			break;
		case "Factory3":
			whichsong = "Danger";
			break;
		case "Factory4":
			whichsong = "Robot March";
			break;
		case "Factory5":
			whichsong = "Robot March";
			break;
		case "Scene0":
			whichsong = "Title Theme";
			break;
		case "Scene1":
			whichsong = "Spy Theme";
			break;
		case "Slums2":
			whichsong = "Spy Theme";
			break;
		case "Slums4":
			whichsong = "Spy Theme";
			break;
		case "Slums3":
			whichsong = "Disenfranchised Slums";
			break;
		case "LaurenLobby":
			whichsong = "Disenfranchised Slums";
			break;
		case "LaurenApartment":
			whichsong = "Disenfranchised Slums";
			break;

		case "Gehenna1":
			whichsong = "Cyberpunk City";
			break;
		case "Gehenna1-2":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaShelter":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaStore1":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaStore2":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaStore2-2":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaWarehouse":
			whichsong = "Cyberpunk City";
			break;
		case "Nightshade":
			whichsong = "Lauren's Song Part Vox";
			break;

		case "AraenuBonusTower1":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "AraenuBonusTower2":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "AraenuBonusTower3":
			whichsong = "Hi-Tech Enemy Base";
			break;

		case "Police1":
			whichsong = "Gamers Paradise";
			break;
		case "Police2":
			whichsong = "Gamers Paradise";
			break;
		case "Police3":
			whichsong = "Gamers Paradise";
			break;
		case "Police4":
			whichsong = "Gamers Paradise";
			break;
		case "Police5":
			whichsong = "Gamers Paradise";
			break;

		case "AraenuBonusWarehouse1":
			whichsong = "Disenfranchised Slums";
			break;
		case "AraenuBonusWarehouse2":
			whichsong = "Disenfranchised Slums";
			break;

		case "Festival1":
			whichsong = "Parade";
			break;
		case "Festival2":
			whichsong = "Parade";
			break;
		case "Festival3":
			whichsong = "Parade";
			break;
		case "Festival4":
			whichsong = "Parade";
			break;

		case "Mecha1Outside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha2Outside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha3Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha4Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha5Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha6Outside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha7Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha8Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha9Outside":
			whichsong = "Parade Chaos";
			break;
		case "MechaKaiju":
			whichsong = "Parade Chaos";
			break;


		case "Arcade1":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "Arcade2":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "Arcade3":
			whichsong = "Hi-Tech Enemy Base";
			break;

		case "Rebel1":
			whichsong = "Resistance";
			break;
		case "Rebel2":
			whichsong = "Danger";
			break;
		case "RebelBarrier1":
			whichsong = "Resistance";
			break;
		case "RebelBarrier2":
			whichsong = "Resistance";
			break;
		case "RebelBarrier3":
			whichsong = "Resistance";
			break;

		case "BaseDungeon1":
			whichsong = "Danger";
			break;
		case "BaseDungeon2":
			whichsong = "Danger";
			break;
		case "BaseDungeon3":
			whichsong = "Danger";
			break;
		case "BaseDungeon4":
			whichsong = "Danger";
			break;

		case "Base1":
			whichsong = "Epic Space";
			break;
		case "Base2":
			whichsong = "Epic Space";
			break;
		case "Base3":
			whichsong = "Epic Space";
			break;
		case "BasePilot":
			whichsong = "Epic Space";
			break;
		case "BaseStore":
			whichsong = "Epic Space";
			break;

		case "WorldRhomu":
			whichsong = "Planet Rhomu";
			break;

		case "NewRhomuSurface":
			whichsong = "Planet Rhomu";
			break;
		case "NewRhomuMain":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuMain2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuMain3":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuBadCasino":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuGeneralStore":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuHotel1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuHotel2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuLasRocas":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuLasRocasBefore":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuLasRocasSubway":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuMuseum":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuSaloon1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuSaloon2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuSheriffJail":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuSue":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuUntamedArmaments":
			whichsong = "Planet Rhomu Interior";
			break;
		
		case "Tunnel1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Tunnel2 Sue":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Tunnel2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Tunnel3":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Tunnel4":
			whichsong = "Planet Rhomu Interior";
			break;
		case "CthulhuEntry":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Lovecraft":
			whichsong = "Asteroid Caverns";
			break;
		case "Sue1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Sue2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Sue3":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Sue4":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Subway1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "LasRocasAboveGroundInside":
			whichsong = "Planet Rhomu";
			break;
		case "LasRocasUndergroundInside":
			whichsong = "Planet Rhomu Interior";
			break;
		case "LasRocasUndergroundOutside":
			whichsong = "Planet Rhomu Interior";
			break;

		case "Hive1":
			whichsong = "Ancient Ruins";
			break;
		case "Hive2":
			whichsong = "Ancient Ruins";
			break;
		case "Hive3":
			whichsong = "Ancient Ruins";
			break;
		case "Hive3East":
			whichsong = "Ancient Ruins";
			break;
		case "Hive3North":
			whichsong = "Ancient Ruins";
			break;
		case "Hive3West":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4A":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4A2":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4B":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4C":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4C2":
			whichsong = "Ancient Ruins";
			break;
		case "Hive5":
			whichsong = "Ancient Ruins";
			break;
		case "Hive6":
			whichsong = "Ancient Ruins";
			break;
		case "HiveNightmare":
			whichsong = "Ancient Ruins Nightmare";
			break;

		case "GhostTownEntry1":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownEntry2":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTown1":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside1":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside2":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside3":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside4":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside5":
			whichsong = "Gamers Paradise";
			break;
		case "GhostCave1":
			whichsong = "Gamers Paradise";
			break;
		case "GhostCave2":
			whichsong = "Gamers Paradise";
			break;
		case "GhostCave3":
			whichsong = "Gamers Paradise";
			break;
		case "GhostCave4":
			whichsong = "Gamers Paradise";
			break;

		case "Swamp1":
			whichsong = "Swamp and Sewers";
			break;
		case "Swamp2":
			whichsong = "Swamp and Sewers";
			break;
		case "Swamp3":
			whichsong = "Swamp and Sewers";
			break;
		case "Swamp4":
			whichsong = "Swamp and Sewers";
			break;
		case "SwampInterior":
			whichsong = "Swamp and Sewers";
			break;
		case "RhomuBonusSwampForest1":
			whichsong = "Swamp and Sewers";
			break;
		case "RhomuBonusSwampForest2":
			whichsong = "Swamp and Sewers";
			break;

		case "BasePlot":
			whichsong = "Conspiracy Theme";
			break;

		case "NuluupCity1":
			// Investigation music is chosen only while flag 265 is set and flag 266 is not; for
			// example, with 265 true and 266 false this gives "Nuluup City Investigation", and
			// once 266 is also set it goes back to "Nuluup City".
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupCity2":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupCity3":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupCity4":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupFastFood":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupGovt":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupHotel1":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupHotel2":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupLab":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupLibrary":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupOrsonOffice":
			whichsong = "Orson Theme";
			break;
		case "NuluupPolice":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupShop":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupShrine1":
			whichsong = "Chahn's Theme";
			break;
		case "NuluupShrine2":
			whichsong = "Chahn's Theme";
			break;
		case "NuluupWelcome":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;

		case "WorldNuluup":
			whichsong = "Planet Nuluup";
			break;

		case "NuluupBonusCave":
			whichsong = "Planet Nuluup";
			break;
		case "NuluupBonusFastFood":
			whichsong = "Planet Nuluup";
			break;
		case "NuluupBonusFacility1":
			whichsong = "Planet Nuluup";
			break;
		case "NuluupBase1":
			whichsong = "Foreboding Theme";
			break;
		case "NuluupBase2":
			whichsong = "Foreboding Theme";
			break;
		case "NuluupBase3":
			whichsong = "Dominic Steele Character";
			break;
		case "NuluupBonusBase1":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "NuluupBonusBase2":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "NuluupBonusForest1":
			whichsong = "Planet Nuluup";
			break;
		case "NuluupBonusForest2":
			whichsong = "Planet Nuluup";
			break;


		case "Lab1":
			whichsong = "Foreboding Theme";
			break;
		case "Lab2":
			whichsong = "Foreboding Theme";
			break;
		case "Lab3":
			whichsong = "Foreboding Theme";
			break;
		case "Lab4":
			whichsong = "Foreboding Theme";
			break;
		case "Lab5":
			whichsong = "Foreboding Theme";
			break;
		case "Lab5-2":
			whichsong = "Foreboding Theme";
			break;
		case "Lab6":
			whichsong = "Foreboding Theme";
			break;

		case "Title":
			whichsong = "Title Theme";
			break;


		case "MansionEntry":
			whichsong = "Resistance";
			break;
		case "MansionParlor":
			whichsong = "Resistance";
			break;
		case "MansionDining":
			whichsong = "Resistance";
			break;
		case "MansionGarden":
			whichsong = "Resistance";
			break;
		case "MansionLibrary":
			whichsong = "Resistance";
			break;
		case "MansionOffice":
			whichsong = "Conspiracy Theme";
			break;
		case "MansionSecret":
			whichsong = "Conspiracy Theme";
			break;
		case "MansionSecret2":
			whichsong = "Conspiracy Theme";
			break;
		case "MansionLair":
			whichsong = "Conspiracy Theme";
			break;

		case "Jail1":
			whichsong = "Clarke Theme";
			break;
		case "Jail2":
			whichsong = "Robot March";
			break;
		
		case "Casino1":
			whichsong = "Danger";
			break;
		case "Casino2":
			whichsong = "Danger";
			break;
			
		// Any map not listed, including an empty name, falls back to "Planet Rhomu".
		default:
			whichsong = "Planet Rhomu";
			break;
		}

		// Plain string comparison, so an empty mapsong counts as different from any track and
		// makes this return true.
		if (whichsong != mapsong) {
			different = true;
		}

		return different;
	}

	/// <summary>
	/// Chooses the track for theMain.scenename and switches to it only when it differs from
	/// mapsong. Update calls this every frame while no event or movie is running and type is "Map"
	/// or empty, so the equality check is what keeps the track from restarting each frame. A paused
	/// map track with an unchanged name is left paused.
	/// </summary>
	public void PlayStage() {
		string whichsong = "";

		// This table mirrors the one in CompareMaps entry for entry, including the story flag
		// conditions and the default.
		switch (theMain.scenename) {
		case "BoD1":
			whichsong = "Cyberpunk City";
			break;
		case "BoD2":
			whichsong = "Cyberpunk City";
			break;

		case "Final1":
			whichsong = "Battleship";
			break;
		case "Final2":
			whichsong = "Battleship";
			break;
		case "Final3":
			whichsong = "Battleship";
			break;
		case "Final4":
			whichsong = "Battleship";
			break;
		case "Final5":
			whichsong = "Battleship";
			break;
		case "Final6":
			whichsong = "Battleship";
			break;
		case "Final7":
			whichsong = "Battleship";
			break;
		case "Final8":
			whichsong = "Tender Theme";
			break;
		case "Final9":
			whichsong = "Tender Theme";
			break;
		case "Final10":
			whichsong = "Tender Theme";
			break;
		case "Final11":
			whichsong = "Battleship";
			break;
		case "Final12":
			whichsong = "Title Theme";
			break;

		case "Ruins1":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins2":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins3":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins4":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins5":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins6":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins7":
			whichsong = "Asteroid Caverns";
			break;
		case "Ruins8":
			whichsong = "Asteroid Caverns";
			break;
		case "RuinsEntry":
			whichsong = "Asteroid Caverns";
			break;

		case "WaterfallInside1":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside2":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside3":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside4":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside5":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside6":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallInside7":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallOutside1":
			whichsong = "Nuluup Cliffs";
			break;
		case "WaterfallOutside2":
			whichsong = "Nuluup Cliffs";
			break;

		case "WorldAraenu1":
			whichsong = "Planet Araenu";
			break;
		case "AraenuBonusLobby":
			whichsong = "Planet Araenu";
			break;

		case "Start1":
			whichsong = "Spy Theme";
			break;
		case "Start2":
			whichsong = "Spy Theme";
			break;
		case "Start3":
			if (theMain.story[84]) {
				whichsong = "Chahn's Theme";
			} else {
				whichsong = "Spy Theme";
			}
			break;
		case "Start4":
			whichsong = "Chahn's Theme";
			break;
		case "Start5":
			whichsong = "Chahn's Theme";
			break;
		case "Start6":
			whichsong = "Alyssa Theme";
			break;
		case "Start7":
			whichsong = "Alyssa Theme";
			break;
		case "Start8":
			whichsong = "Alyssa Theme";
			break;
		case "Agency1":
			whichsong = "Hacking Theme";
			break;
		case "Agency2":
			whichsong = "Conspiracy Theme";
			break;
		case "Agency1Return":
			whichsong = "Conspiracy Theme";
			break;
		case "Agency3":
			whichsong = "Danger";
			break;
		case "Agency4":
			whichsong = "Danger";
			break;
		case "Agency5":
			whichsong = "Danger";
			break;
		case "AgencyVault":
			whichsong = "Danger";
			break;
		case "AgencySecret":
			whichsong = "Danger";
			break;
		case "Elevator1":
			whichsong = "Hacking Theme";
			break;
		case "Factory1":
			whichsong = "Hacking Theme";
			break;
		case "Factory2":
			whichsong = "Robot March";
			break;
		case "Factory3":
			whichsong = "Danger";
			break;
		case "Factory4":
			whichsong = "Robot March";
			break;
		case "Factory5":
			whichsong = "Robot March";
			break;
		case "Scene0":
			whichsong = "Title Theme";
			break;
		case "Scene1":
			whichsong = "Spy Theme";
			break;
		case "Slums2":
			whichsong = "Spy Theme";
			break;
		case "Slums4":
			whichsong = "Spy Theme";
			break;
		case "Slums3":
			whichsong = "Disenfranchised Slums";
			break;
		case "LaurenLobby":
			whichsong = "Disenfranchised Slums";
			break;
		case "LaurenApartment":
			whichsong = "Disenfranchised Slums";
			break;

		case "Gehenna1":
			whichsong = "Cyberpunk City";
			break;
		case "Gehenna1-2":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaShelter":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaStore1":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaStore2":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaStore2-2":
			whichsong = "Cyberpunk City";
			break;
		case "GehennaWarehouse":
			whichsong = "Cyberpunk City";
			break;
		case "Nightshade":
			whichsong = "Lauren's Song Part Vox";
			break;

		case "AraenuBonusTower1":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "AraenuBonusTower2":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "AraenuBonusTower3":
			whichsong = "Hi-Tech Enemy Base";
			break;

		case "Police1":
			whichsong = "Gamers Paradise";
			break;
		case "Police2":
			whichsong = "Gamers Paradise";
			break;
		case "Police3":
			whichsong = "Gamers Paradise";
			break;
		case "Police4":
			whichsong = "Gamers Paradise";
			break;
		case "Police5":
			whichsong = "Gamers Paradise";
			break;

		case "AraenuBonusWarehouse1":
			whichsong = "Disenfranchised Slums";
			break;
		case "AraenuBonusWarehouse2":
			whichsong = "Disenfranchised Slums";
			break;

		case "Festival1":
			whichsong = "Parade";
			break;
		case "Festival2":
			whichsong = "Parade";
			break;
		case "Festival3":
			whichsong = "Parade";
			break;
		case "Festival4":
			whichsong = "Parade";
			break;

		case "Mecha1Outside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha2Outside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha3Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha4Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha5Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha6Outside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha7Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha8Inside":
			whichsong = "Parade Chaos";
			break;
		case "Mecha9Outside":
			whichsong = "Parade Chaos";
			break;
		case "MechaKaiju":
			whichsong = "Parade Chaos";
			break;


		case "Arcade1":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "Arcade2":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "Arcade3":
			whichsong = "Hi-Tech Enemy Base";
			break;

		case "Rebel1":
			whichsong = "Resistance";
			break;
		case "Rebel2":
			whichsong = "Danger";
			break;
		case "RebelBarrier1":
			whichsong = "Resistance";
			break;
		case "RebelBarrier2":
			whichsong = "Resistance";
			break;
		case "RebelBarrier3":
			whichsong = "Resistance";
			break;

		case "BaseDungeon1":
			whichsong = "Danger";
			break;
		case "BaseDungeon2":
			whichsong = "Danger";
			break;
		case "BaseDungeon3":
			whichsong = "Danger";
			break;
		case "BaseDungeon4":
			whichsong = "Danger";
			break;

		case "Base1":
			whichsong = "Epic Space";
			break;
		case "Base2":
			whichsong = "Epic Space";
			break;
		case "Base3":
			whichsong = "Epic Space";
			break;
		case "BasePilot":
			whichsong = "Epic Space";
			break;
		case "BaseStore":
			whichsong = "Epic Space";
			break;

		case "WorldRhomu":
			whichsong = "Planet Rhomu";
			break;

		case "NewRhomuSurface":
			whichsong = "Planet Rhomu";
			break;
		case "NewRhomuMain":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuMain2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuMain3":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuBadCasino":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuGeneralStore":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuHotel1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuHotel2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuLasRocas":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuLasRocasBefore":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuLasRocasSubway":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuMuseum":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuSaloon1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuSaloon2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuSheriffJail":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuSue":
			whichsong = "Planet Rhomu Interior";
			break;
		case "NewRhomuUntamedArmaments":
			whichsong = "Planet Rhomu Interior";
			break;
		
		case "Tunnel1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Tunnel2 Sue":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Tunnel2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Tunnel3":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Tunnel4":
			whichsong = "Planet Rhomu Interior";
			break;
		case "CthulhuEntry":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Lovecraft":
			whichsong = "Asteroid Caverns";
			break;
		case "Sue1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Sue2":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Sue3":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Sue4":
			whichsong = "Planet Rhomu Interior";
			break;
		case "Subway1":
			whichsong = "Planet Rhomu Interior";
			break;
		case "LasRocasAboveGroundInside":
			whichsong = "Planet Rhomu";
			break;
		case "LasRocasUndergroundInside":
			whichsong = "Planet Rhomu Interior";
			break;
		case "LasRocasUndergroundOutside":
			whichsong = "Planet Rhomu Interior";
			break;

		case "Hive1":
			whichsong = "Ancient Ruins";
			break;
		case "Hive2":
			whichsong = "Ancient Ruins";
			break;
		case "Hive3":
			whichsong = "Ancient Ruins";
			break;
		case "Hive3East":
			whichsong = "Ancient Ruins";
			break;
		case "Hive3North":
			whichsong = "Ancient Ruins";
			break;
		case "Hive3West":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4A":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4A2":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4B":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4C":
			whichsong = "Ancient Ruins";
			break;
		case "Hive4C2":
			whichsong = "Ancient Ruins";
			break;
		case "Hive5":
			whichsong = "Ancient Ruins";
			break;
		case "Hive6":
			whichsong = "Ancient Ruins";
			break;
		case "HiveNightmare":
			whichsong = "Ancient Ruins Nightmare";
			break;

		case "GhostTownEntry1":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownEntry2":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTown1":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside1":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside2":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside3":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside4":
			whichsong = "Gamers Paradise";
			break;
		case "GhostTownInside5":
			whichsong = "Gamers Paradise";
			break;
		case "GhostCave1":
			whichsong = "Gamers Paradise";
			break;
		case "GhostCave2":
			whichsong = "Gamers Paradise";
			break;
		case "GhostCave3":
			whichsong = "Gamers Paradise";
			break;
		case "GhostCave4":
			whichsong = "Gamers Paradise";
			break;

		case "Swamp1":
			whichsong = "Swamp and Sewers";
			break;
		case "Swamp2":
			whichsong = "Swamp and Sewers";
			break;
		case "Swamp3":
			whichsong = "Swamp and Sewers";
			break;
		case "Swamp4":
			whichsong = "Swamp and Sewers";
			break;
		case "SwampInterior":
			whichsong = "Swamp and Sewers";
			break;
		case "RhomuBonusSwampForest1":
			whichsong = "Swamp and Sewers";
			break;
		case "RhomuBonusSwampForest2":
			whichsong = "Swamp and Sewers";
			break;

		case "BasePlot":
			whichsong = "Conspiracy Theme";
			break;

		case "NuluupCity1":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupCity2":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupCity3":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupCity4":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupFastFood":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupGovt":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupHotel1":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupHotel2":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupLab":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupLibrary":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupOrsonOffice":
			whichsong = "Orson Theme";
			break;
		case "NuluupPolice":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupShop":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;
		case "NuluupShrine1":
			whichsong = "Chahn's Theme";
			break;
		case "NuluupShrine2":
			whichsong = "Chahn's Theme";
			break;
		case "NuluupWelcome":
			if (theMain.story[265] && !theMain.story[266]) {
				whichsong = "Nuluup City Investigation";
			} else {
				whichsong = "Nuluup City";
			}
			break;

		case "WorldNuluup":
			whichsong = "Planet Nuluup";
			break;

		case "NuluupBonusCave":
			whichsong = "Planet Nuluup";
			break;
		case "NuluupBonusFastFood":
			whichsong = "Planet Nuluup";
			break;
		case "NuluupBonusFacility1":
			whichsong = "Planet Nuluup";
			break;
		case "NuluupBase1":
			whichsong = "Foreboding Theme";
			break;
		case "NuluupBase2":
			whichsong = "Foreboding Theme";
			break;
		case "NuluupBase3":
			whichsong = "Dominic Steele Character";
			break;
		case "NuluupBonusBase1":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "NuluupBonusBase2":
			whichsong = "Hi-Tech Enemy Base";
			break;
		case "NuluupBonusForest1":
			whichsong = "Planet Nuluup";
			break;
		case "NuluupBonusForest2":
			whichsong = "Planet Nuluup";
			break;


		case "Lab1":
			whichsong = "Foreboding Theme";
			break;
		case "Lab2":
			whichsong = "Foreboding Theme";
			break;
		case "Lab3":
			whichsong = "Foreboding Theme";
			break;
		case "Lab4":
			whichsong = "Foreboding Theme";
			break;
		case "Lab5":
			whichsong = "Foreboding Theme";
			break;
		case "Lab5-2":
			whichsong = "Foreboding Theme";
			break;
		case "Lab6":
			whichsong = "Foreboding Theme";
			break;

		case "Title":
			whichsong = "Title Theme";
			break;


		case "MansionEntry":
			whichsong = "Resistance";
			break;
		case "MansionParlor":
			whichsong = "Resistance";
			break;
		case "MansionDining":
			whichsong = "Resistance";
			break;
		case "MansionGarden":
			whichsong = "Resistance";
			break;
		case "MansionLibrary":
			whichsong = "Resistance";
			break;
		case "MansionOffice":
			whichsong = "Conspiracy Theme";
			break;
		case "MansionSecret":
			whichsong = "Conspiracy Theme";
			break;
		case "MansionSecret2":
			whichsong = "Conspiracy Theme";
			break;
		case "MansionLair":
			whichsong = "Conspiracy Theme";
			break;

		case "Jail1":
			whichsong = "Clarke Theme";
			break;
		case "Jail2":
			whichsong = "Robot March";
			break;
		
		case "Casino1":
			whichsong = "Danger";
			break;
		case "Casino2":
			whichsong = "Danger";
			break;
			
		// Scenes with no entry here get "Planet Rhomu".
		default:
			whichsong = "Planet Rhomu";
			break;
		}

		if (whichsong != mapsong) {
			// An empty mapsong means nothing was recorded, so there is no previous track to stop.
			if (mapsong != "") {
				StopTheSong(mapsong);
			}

			// Setting the tracked volume to 0.7 keeps ChangeMaxVolume's comparisons in line with a
			// track that starts at full level instead of fading in.
			myvolume[FindSong(whichsong)] = .7f;
			mysongs[FindSong(whichsong)].volume = maxvolume;

			mapsong = whichsong;

			PlayTheSong(mapsong);

			// Marking the type as "Map" is what makes Update keep calling this method on later
			// frames.
			type = "Map";
		}
	}

	/// <summary>
	/// Plays any named track as the map music without consulting the scene table. While type is
	/// "Map" and no event or movie is running, Update's next PlayStage call compares the table's
	/// track with this name and switches back if they differ.
	/// </summary>
	public void PlayStageSong(string song) {
		if (mapsong != "") {
			StopTheSong(mapsong);
		}

		mapsong = song;

		PlayTheSong(song);

		type = "Map";
	}

	/// <summary>
	/// Starts the default battle track only when no battle track is recorded; Update calls this
	/// every frame while type is "Battle", and after the first call battlesong is set, so later
	/// calls only reassign type.
	/// </summary>
	public void PlayBattleSong() {
		string whichsong = "Battle Theme";

		// Checking for both empty and null covers a field that Start has cleared as well as one
		// that was never assigned.
		if (battlesong == "" || battlesong == null) {
			battlesong = whichsong;
			// The map track is paused, not stopped, so EndBattle or EndDefeat can bring it back
			// with a fade.
			PauseTheSong(mapsong);

			PlayTheSong(battlesong);

			// Ambient sound is faded out once, on the call that actually starts the battle track;
			// EndBattle fades it back in.
			theMain.AmbientFadeOut();
		}

		// Set on every call, including when nothing new was started.
		type = "Battle";
	}

	/// <summary>
	/// Plays a named track over the current map or battle music, which is paused according to type.
	/// The event track stays until StopEventSong runs or Update sees currentevent at -1 with no
	/// movie playing.
	/// </summary>
	public void PlayEventSong(string song) {
		eventsong = song;

		// Pausing first means the map or battle track keeps its place for ResumeForMovie; with
		// type empty nothing is paused.
		PauseForMovie();
		PlayTheSong(song);

		playingevent = true;
	}

	/// <summary>
	/// Ends the event track and returns to the stage or battle music. ResumeForMovie runs only
	/// after playingevent is cleared, because it does nothing while that flag is set.
	/// </summary>
	public void StopEventSong() {
		if (eventsong != "") {
			StopTheSong(eventsong);
			eventsong = "";
			playingevent = false;
			ResumeForMovie();
			
			// After ResumeForMovie, the matching stage or battle method is also called; with an
			// unchanged track name both leave it alone, so the resumed track is not restarted.
			if (type == "") {
				PlayStage ();
			} else {
				switch (type) {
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
	/// Replaces the event track with the given one without resuming the paused map or battle music
	/// and without changing mapsong, battlesong or type.
	/// </summary>
	public void StopEventSong(string song) {
		if (eventsong != "") {
			StopTheSong(eventsong);
			eventsong = "";
			playingevent = false;

			PlayTheSong(song);
		}
	}

	/// <summary>
	/// Plays the movie track on top of everything else. Setting playingmovie first stops Update
	/// from replacing it; StopMovieSong clears it again.
	/// </summary>
	public void PlayMovieSong(int which) {
		playingmovie = true;

		string whichsong = "";

		// Every value of the argument, including ones not listed, selects the same track name, and
		// the name is resolved through FindSong like any other.
		switch (which) {
		case 0:
			whichsong = "Planet Landing Cutscene";
			break;
		case 1:
			whichsong = "Planet Landing Cutscene";
			break;
		default:
			whichsong = "Planet Landing Cutscene";
			break;
		}

		moviesong = whichsong;

		PauseForMovie();
		// An event track, if one is playing, is paused as well, so StopMovieSong can play it again
		// when the movie track ends.
		if (playingevent) {
			PauseTheSong(eventsong);
		}

		PlayTheSong(moviesong);
	}

	/// <summary>
	/// Must follow PlayMovieSong; the event or map or battle track that was paused for the movie is
	/// the one brought back.
	/// </summary>
	public void StopMovieSong() {
		// Clearing playingmovie lets Update take over again from the next frame. If no event is
		// running, the paused map or battle track is resumed here.
		StopTheSong(moviesong);
		playingmovie = false;

		if (playingevent) {
			PlayTheSong(eventsong);
		} else {
			ResumeForMovie();
		}
	}

	/// <summary>
	/// Fades the current map or battle track, chosen by type, down to zero; with type empty nothing
	/// happens, and an event or movie track is never faded here.
	/// </summary>
	public void FadeOutMusic() {
		switch (type) {
		case "Battle":
			GetQuieter(battlesong);
			break;
		case "Map":
			GetQuieter(mapsong);
			break;
		}
	}

	/// <summary>
	/// Pauses the map or battle track named by type and leaves all fields unchanged, so
	/// ResumeForMovie can find the same track later.
	/// </summary>
	public void PauseForMovie() {
		switch (type) {
		case "Battle":
			PauseTheSong(battlesong);
			break;
		case "Map":
			PauseTheSong(mapsong);
			break;
		}
	}

	/// <summary>
	/// The parameter hides the type field, so this resumes the named category without reading or
	/// changing the field, and it plays the track at full maxvolume without a fade.
	/// </summary>
	public void Resume(string type) {
		switch (type) {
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
	
	/// <summary>
	/// Same category names as Resume; each branch skips the pause when that category's track name
	/// is empty.
	/// </summary>
	public void Pause(string type) {
		switch (type) {
		case "Event":
			if (eventsong != "") {
				PauseTheSong(eventsong);
			}
			break;
		case "Battle":
			if (battlesong != "") {
				PauseTheSong(battlesong);
			}
			break;
		case "Map":
			if (mapsong != "") {
				PauseTheSong(mapsong);
			}
			break;
		}
	}
	
	/// <summary>
	/// Brings back the track that PauseForMovie paused, fading it in from 0.1. It does nothing
	/// while playingevent is set, so event tracks are not overlapped by map or battle music.
	/// </summary>
	public void ResumeForMovie() {
		if (!playingevent) {
			switch (type) {
			case "Battle":
				GetLouder(battlesong);
				// GetLouder only sets up the fade; PlayTheSong is what starts the source again.
				PlayTheSong(battlesong);
				break;
			case "Map":
				// When the one-shot switch is set, the map track stays paused and Update's
				// PlayStage call will not restart it as long as the track name has not changed.
				if(!dontresumeformovie) {
					GetLouder(mapsong);
					PlayTheSong(mapsong);
				}
				// Cleared on every Map resume, whether or not the switch was used, so it affects
				// only one resume.
				dontresumeformovie = false;
				break;
			}
		}
	}

	/// <summary>
	/// Starts a specific battle track at once, with no empty check. Because battlesong is now
	/// non-empty, Update's per-frame no-argument call leaves this track alone.
	/// </summary>
	public void PlayBattleSong(string song) {
		battlesong = song;
		PauseTheSong(mapsong);

		theMain.AmbientFadeOut();

		PlayTheSong(battlesong);

		type = "Battle";
	}

	/// <summary>
	/// Ends the victory track and returns to the map; a recorded map track is faded in from 0.1 and
	/// ambient sound is faded back in.
	/// </summary>
	public void EndBattle() {
		StopTheSong("Victory Theme");
		// Without a recorded map track, nothing is resumed here; Update's next PlayStage call then
		// starts the scene's track at full volume.
		if (mapsong != "") {
			GetLouder(mapsong);
			PlayTheSong(mapsong);
		}

		// Clearing battlesong is what lets the next battle's no-argument PlayBattleSong start a
		// track again.
		battlesong = "";

		theMain.AmbientFadeIn();

		type = "Map";
	}

	/// <summary>
	/// Type stays "Battle" and battlesong stays set, so Update's per-frame PlayBattleSong call does
	/// nothing and does not bring back the stopped battle track.
	/// </summary>
	public void PlayVictory() {
		StopTheSong(battlesong);
		PlayTheSong("Victory Theme");
	}

	/// <summary>
	/// As with victory, the battle name is kept so EndDefeatRetry can restart the same track.
	/// </summary>
	public void PlayDefeat() {
		StopTheSong(battlesong);
		PlayTheSong("Defeat Theme");
	}

	/// <summary>
	/// Restarts the battle track with a fade-in; battlesong and type are unchanged.
	/// </summary>
	public void EndDefeatRetry() {
		StopTheSong("Defeat Theme");
		GetLouder(battlesong);
		PlayTheSong(battlesong);
	}

	/// <summary>
	/// Like EndBattle, but it resumes mapsong without checking for an empty name and does not fade
	/// ambient sound back in.
	/// </summary>
	public void EndDefeat() {
		StopTheSong ("Defeat Theme");
		GetLouder (mapsong);
		PlayTheSong(mapsong);
		battlesong = "";
		type = "Map";
	}

	/// <summary>
	/// Clearing mapsong means that, while type is "Map" and no event or movie is running, Update's
	/// next PlayStage call sees a change and starts the scene's track again.
	/// </summary>
	public void StopMapMusic() {
		StopTheSong (mapsong);
		mapsong = "";
	}

	/// <summary>
	/// Applies a new ceiling to every source, playing or not. For example, with tracked volume 0.7
	/// and source volume 0.7, lowering the ceiling to 0.5 clamps the source to 0.5, and raising it
	/// to 0.9 leaves it at 0.7.
	/// </summary>
	public void ChangeMaxVolume(float newvolume) {
		maxvolume = newvolume;

		for (int i = 0; i < mysongs.Length; i++) {
			// Sources whose tracked level is above the new ceiling are pulled down to it.
			if(myvolume[i] > maxvolume) {
				mysongs[i].volume = maxvolume;
			}
			// A source quieter than both its tracked level and the new ceiling is raised to the
			// ceiling; for example, a source at 0.5 with tracked level 0.7 becomes 0.9 when the
			// ceiling is raised to 0.9.
			if(mysongs[i].volume < myvolume[i]) {
				if(mysongs[i].volume < maxvolume) {
					mysongs[i].volume = maxvolume;
				}
			}
		}
	}

	// Update is called once per frame
	void Update () {
		// While a movie track is playing, the event and stage checks are skipped entirely, but the
		// fade loop below still runs.
		if (!playingmovie) {
			// While currentevent is -1, this whole block runs on every frame, so the calls inside
			// must do nothing when nothing has changed.
			if(theEvents.currentevent == -1)
			{
				// An event track left playing when the events reach -1 is stopped here. Unlike
				// StopEventSong, eventsong itself is not cleared.
				if(playingevent) {
					StopTheSong(eventsong);
					playingevent = false;
				
					ResumeForMovie();
				}
			
				// An empty type is treated like "Map", which is how the first frame starts the
				// scene's track.
				if (type == "") {
					PlayStage ();
				} else {
					switch (type) {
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

		// Fades one step at a time: each frame adds the frame time to the track's timer and takes
		// at most one 0.01-second step. When frames last longer than 0.01 s, the length of a fade
		// is counted in frames rather than seconds.
		for (int i = 0; i < mysongs.Length; i++) {
			if (isgettinglouder [i]) {
				timer [i] += Time.deltaTime;

				// For example, at about 0.0167 s per frame, one step is taken each frame, so a
				// fade-in from 0.1 to 0.7 in 0.005 steps takes 120 frames, about 2 seconds.
				if (timer [i] >= 0.01f) {
					timer [i] -= 0.01f;
					
					myvolume [i] += 0.005f;
					
					// The fade-in stops at a fixed 0.7 whatever maxvolume is, so a ceiling above
					// 0.7 is only reached through PlayTheSong or ChangeMaxVolume.
					if (myvolume [i] >= 0.7f) {
						myvolume [i] = 0.7f;
						isgettinglouder [i] = false;
					}
					
					// The source never goes above the current ceiling, although the tracked level
					// keeps rising toward 0.7.
					if (myvolume [i] > maxvolume) {
						mysongs [i].volume = maxvolume;
					} else {
						mysongs [i].volume = myvolume [i];
					}
				}
			} else if (isgettingquieter [i]) {
				timer [i] += Time.deltaTime;
				
				// A fade-out drops 0.01 per step, so from 0.7 it reaches zero after 70 steps, 70
				// frames at 60 frames per second.
				if (timer [i] >= 0.01f) {
					timer [i] -= 0.01f;
					myvolume [i] -= 0.01f;
					
					// Clamping at zero ends the fade; the source is not stopped and keeps playing
					// silently until something stops it or plays it again at maxvolume.
					if (myvolume [i] <= 0) {
						myvolume [i] = 0;
						isgettingquieter [i] = false;
					}
					
					mysongs [i].volume = myvolume [i];
				}
			}
		}
	}
}
