using UnityEngine;

public class MusicManager : MonoBehaviour {
    public string mapsong, battlesong, moviesong, eventsong, type;
    public bool playingmovie, playingevent;
    GameController theMain;
    StoryEvents theEvents;
	// Use this for initialization
	void Start () {
        mapsong = string.Empty;
        battlesong = string.Empty;
        type = string.Empty;
        playingmovie = false;
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();
        theEvents = GameObject.Find("MyEvents").GetComponent<StoryEvents>();
	}
    /// <summary>
    /// Play the music that is supposed to be playing for this stage.
    /// </summary>
    public void PlayStage(){
        string playsong = string.Empty;
        // Every song name is the name of a scene GameObject carrying a TheMusic component, looked
        // up with GameObject.Find. A name with no such object makes the GetComponent call fail.
        // Scenes not listed fall back to RhomuSurfaceTheme.
        switch(theMain.scenename){
            case "Scene0":
                playsong = "TitleTheme";
                break;
            case "Scene1":
                playsong = "SpyTheme";
                break;
            case "Slums2":
                playsong = "SpyTheme";
                break;
            case "NuluupCity1":
                playsong = "BattleTheme";
                break;
            case "NuluupCity2":
                playsong = "BattleTheme";
                break;
            case "NuluupCity3":
                playsong = "BattleTheme";
                break;
            case "NuluupCity4":
                playsong = "BattleTheme";
                break;
            case "Lab1":
                playsong = "ForebodingTheme";
                break;
            case "Lab2":
                playsong = "ForebodingTheme";
                break;
            case "Lab3":
                playsong = "ForebodingTheme";
                break;
            case "Lab4":
                playsong = "ForebodingTheme";
                break;
            case "Lab5":
                playsong = "ForebodingTheme";
                break;
            case "Lab5-2":
                playsong = "ForebodingTheme";
                break;
            case "Lab6":
                playsong = "ForebodingTheme";
                break;
            case "Hack1":
                playsong = "HackTheme";
                break;
            case "Title":
                playsong = "TitleTheme";
                break;
            default:
                playsong = "RhomuSurfaceTheme";
                break;
        }
        // Restarting is skipped when the theme is unchanged, so calling this every frame doesn't
        // restart the song each frame.
        if(playsong != mapsong){
            // On the first call after Start there is no previous map song to stop.
            if(mapsong != string.Empty){
                GameObject.Find(mapsong).GetComponent<TheMusic>().StopTheSong();
            }
            mapsong = playsong;
            PlaySong(mapsong);
            type = "Map";
        }
    }
    /// <summary>
    /// Plays a specific stage song.
    /// </summary>
    /// <param name="song">Song.</param>
    public void PlayStageSong(string song){
        if(mapsong != string.Empty){
            GameObject.Find(mapsong).GetComponent<TheMusic>().StopTheSong();
        }
        mapsong = song;
        PlaySong(song);
        type = "Map";
    }
    /// <summary>
    /// Plays a battle song.
    /// </summary>
    public void PlayBattleSong(){
        string battlesong = "BattleTheme";
        // Accepts either an empty or a null field. An already-set battle song is left alone, so
        // repeated calls from Update only keep type at "Battle".
        if(this.battlesong == string.Empty || this.battlesong == null){
            this.battlesong = battlesong;
            // mapsong must name an existing object here, because the map song is paused rather
            // than stopped so it can resume later.
            GameObject.Find(mapsong).GetComponent<TheMusic>().PauseTheSong();
            PlaySong(this.battlesong);
        }
        type = "Battle";
    }
    /// <summary>
    /// Plays the music for a story event.
    /// </summary>
    /// <param name="song">Song.</param>
    public void PlayEventSong(string song){
        eventsong = song;
        // type is left unchanged. When the event ends, StopEventSong and Update use it to bring
        // back the map, battle or hack music.
        PauseForMovie();
        PlaySong(song);
        playingevent = true;
    }
    /// <summary>
    /// Stops the event song.
    /// </summary>
    public void StopEventSong(){
        if(eventsong != string.Empty){
            GameObject.Find(eventsong).GetComponent<TheMusic>().StopTheSong();
            eventsong = string.Empty;
            playingevent = false;
            ResumeForMovie();
            // An empty type means nothing has played yet, so this is handled the same way as
            // "Map".
            if(type == string.Empty){
                PlayStage();
            } else {
                switch(type){
                    case "Map":
                    PlayStage();
                    break;
                 case "Battle":
                    PlayBattleSong();
                    break;
                    case "Hack":
                    PlaySong("HackTheme");
                    break;
                }
            }
            
        }
    }
    /// <summary>
    /// Stops the event song and plays another.
    /// </summary>
    /// <param name="song">Song.</param>
    public void StopEventSong(string song){
         // This overload plays the given song instead of restoring by type, and it leaves type
         // unchanged.
         if(eventsong != string.Empty){
            GameObject.Find(eventsong).GetComponent<TheMusic>().StopTheSong();
            eventsong = string.Empty;
            playingevent = false;
            PlaySong(song);
        }
    }
    /// <summary>
    /// Plays a movie song and pauses any other song currently playing.
    /// </summary>
    /// <param name="which">Which.</param>
    public void PlayMovieSong(int which){
        playingmovie = true;
        string playsong = string.Empty;
        // Every case currently picks the same song. Only the index is distinguished.
        switch(which){
            case 0:
                playsong = "OpeningMovieTheme";
                break;
            case 1:
                playsong = "OpeningMovieTheme";
                break;
            default:
                playsong = "OpeningMovieTheme";
                break;
        }
        moviesong = playsong;
        PauseForMovie();
        // Any event song is paused, not stopped, so StopMovieSong can resume it.
        if(playingevent){
            GameObject.Find(eventsong).GetComponent<TheMusic>().PauseTheSong();
        }
        PlaySong(moviesong);
    }
    /// <summary>
    /// Stops the music for a movie. If there is an event song, plays that instead.
    /// </summary>
    public void StopMovieSong(){
        // An event song is resumed if one is active. Otherwise map or battle music is brought
        // back through ResumeForMovie.
        GameObject.Find(moviesong).GetComponent<TheMusic>().StopTheSong();
        playingmovie = false;
        if(playingevent){
            PlaySong(eventsong);
        } else {
            ResumeForMovie();
        }
    }
    /// <summary>
    /// Sets the volume of music down.
    /// </summary>
    public void FadeOutMusic(){
        switch(type){
            case "Battle":
                GameObject.Find(battlesong).GetComponent<TheMusic>().GetQuieter();
                break;
            case "Map":
                GameObject.Find(mapsong).GetComponent<TheMusic>().GetQuieter();
                break;
        }
    }
    /// <summary>
    /// Pause any currently playing music.
    /// </summary>
    public void PauseForMovie(){
        switch(type){
            case "Battle":
                GameObject.Find(battlesong).GetComponent<TheMusic>().PauseTheSong();
                break;
            case "Map":
                GameObject.Find(mapsong).GetComponent<TheMusic>().PauseTheSong();
                break;
        }
    }
    /// <summary>
    /// Resume a song.
    /// </summary>
    /// <param name="type">Type.</param>
    public void Resume(string type){
        switch(type){
            case "Event":
                GameObject.Find(eventsong).GetComponent<TheMusic>().PlayTheSong();
                break;
            case "Battle":
                GameObject.Find(battlesong).GetComponent<TheMusic>().PlayTheSong();
                break;
            case "Map":
                GameObject.Find(mapsong).GetComponent<TheMusic>().PlayTheSong();
                break;
        }
    }
    /// <summary>
    /// Pause the song.
    /// </summary>
    /// <param name="type">Type.</param>
    public void Pause(string type){
        switch(type){
            case "Event":
                // Each branch is skipped when no song of that kind is set. Resume has no such
                // check.
                if(eventsong != string.Empty){
                    GameObject.Find(eventsong).GetComponent<TheMusic>().PauseTheSong();
                }
                break;
            case "Battle":
                if(battlesong != string.Empty){
                    GameObject.Find(battlesong).GetComponent<TheMusic>().PauseTheSong();
                }
                break;
            case "Map":
                if(mapsong != string.Empty){
                    GameObject.Find(mapsong).GetComponent<TheMusic>().PauseTheSong();
                }
                break;
        }
    }
    /// <summary>
    /// Resume any currently playing music.
    /// </summary>
    public void ResumeForMovie(){
        // While an event song owns the music, the map or battle song stays paused.
        if(!playingevent){
            switch(type){
                case "Battle":
                    // GetLouder undoes a volume drop from FadeOutMusic before playback resumes.
                    GameObject.Find(battlesong).GetComponent<TheMusic>().GetLouder();
                    GameObject.Find(battlesong).GetComponent<TheMusic>().PlayTheSong();
                    break;
                case "Map":
                    GameObject.Find(mapsong).GetComponent<TheMusic>().GetLouder();
                    GameObject.Find(mapsong).GetComponent<TheMusic>().PlayTheSong();
                    break;
            }
        }
    }
    /// <summary>
    /// Play a specific battle song. Pauses any currently playing stage song.
    /// </summary>
    /// <param name="song">Song.</param>
    public void PlayBattleSong(string song){
        battlesong = song;
        // Any battle song already playing is not stopped. The field is simply overwritten.
        GameObject.Find(mapsong).GetComponent<TheMusic>().PauseTheSong();
        PlaySong(battlesong);
        type = "Battle";
    }
    /// <summary>
    /// Ends the battle song. 
    /// </summary>
    public void EndBattle(){
        // Expects PlayVictory to have run first. Clearing battlesong afterwards lets the next
        // PlayBattleSong() start a new battle song.
        GameObject.Find("VictoryTheme").GetComponent<TheMusic>().StopTheSong();
        // The map song may have been faded out, so its volume is restored before it plays again.
        GameObject.Find(mapsong).GetComponent<TheMusic>().GetLouder();
        PlaySong(mapsong);
        battlesong = string.Empty;
        type = "Map";
    }
    /// <summary>
    /// Plays the victory song after a battle.
    /// </summary>
    public void PlayVictory(){
        // battlesong must still be set, so this has to be called before EndBattle or EndDefeat
        // clears it.
        GameObject.Find(battlesong).GetComponent<TheMusic>().StopTheSong();
        GameObject.Find("VictoryTheme").GetComponent<TheMusic>().PlayTheSong();
    }
    /// <summary>
    /// Plays the defeat song after a loss.
    /// </summary>
    public void PlayDefeat(){
        GameObject.Find(battlesong).GetComponent<TheMusic>().StopTheSong();
        GameObject.Find("DefeatTheme").GetComponent<TheMusic>().PlayTheSong();
    }
    /// <summary>
    /// Finishes the defeat song and returns to the previous stage song.
    /// </summary>
    public void EndDefeat(){
        GameObject.Find("DefeatTheme").GetComponent<TheMusic>().StopTheSong();
        GameObject.Find(mapsong).GetComponent<TheMusic>().GetLouder();
        PlaySong(mapsong);
        battlesong = string.Empty;
        type = "Map";
    }
    /// <summary>
    /// Stop any stage song.
    /// </summary>
    public void StopMapMusic(){
        // mapsong is cleared so the next PlayStage starts the stage theme fresh without trying to
        // stop a song.
        GameObject.Find(mapsong).GetComponent<TheMusic>().StopTheSong();
        mapsong = string.Empty;
    }
    /// <summary>
    /// Play a specific song.
    /// </summary>
    /// <param name="song">Song.</param>
    public void PlaySong(string song){
        GameObject.Find(song).GetComponent<TheMusic>().PlayTheSong();
    }
    // Update is called once per frame
	void Update () {
        // Runs every frame while no movie is playing and no story event is active (currentevent is
        // -1). Repeated calls are cheap: PlayStage only switches when the scene's theme differs
        // from mapsong, and PlayBattleSong() only starts when no battle song is set.
        if(!playingmovie && theEvents.currentevent == -1){
            if(playingevent){
                // An event song left over after the event ended is stopped here. The paused map or
                // battle song is then faded back in through ResumeForMovie.
                GameObject.Find(eventsong).GetComponent<TheMusic>().StopTheSong();
                playingevent = false;
                ResumeForMovie();
            }
            if(type==string.Empty){
                PlayStage();
            } else {
                switch(type){
                    case "Map":
                        PlayStage();
                        break;
                    case "Battle":
                        PlayBattleSong();
                        break;
                    case "Hack":
                        PlaySong("HackTheme");
                        break;
                }
            }
        }
	}
}
