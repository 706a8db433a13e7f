/*
 * Plays the game's one-shot sound effects by name through the AudioSource on this GameObject,
 * scaled by a sound setting read from the GameController that Start finds. A caller passes a clip
 * name to PlaySoundEffect(string, ...), which turns storyint[22] into a volume, matches the name
 * to one of the AudioClip fields assigned in the Inspector, and hands both to the private
 * PlayOneShot wrapper. That wrapper records a start time, and isPlaying compares it against a
 * clip's length. Update counts killtimer and hypertimer down to exactly zero each frame. KillEnemy
 * plays its sound, and PlayHyper arms its timer, only at zero, so repeat calls within a second are
 * ignored. theMain must be set before any volume lookup, and Start does that.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same GameObject, because every clip is played through
/// GetComponent&lt;AudioSource&gt;(). It also needs an active object named "GameControl" that
/// carries a GameController when Start runs.
/// </summary>
public class NewSoundEffects : MonoBehaviour {

	/// <summary>
	/// Time.time of the most recent PlayOneShot call, whichever clip that call played. isPlaying
	/// measures elapsed time from this value.
	/// </summary>
	private float startTime;
	private float hyperstarttime;
	/// <summary>
	/// Public, but Start overwrites it with the result of its Find, so a value assigned in the
	/// Inspector does not survive. Both PlaySoundEffect bodies read storyint[22] through it, so a
	/// call made before Start has run depends on the Inspector value.
	/// </summary>
	public GameController theMain;


	/// <summary>
	/// Seconds left before KillEnemy may play again, and 0 means ready. Update lowers it by
	/// Time.deltaTime, so it runs in scaled game time and stays still while Time.timeScale is 0.
	/// Being public, other code can change it; a negative value is clamped to 0 on the next frame.
	/// </summary>
	public float killtimer;
	/// <summary>
	/// Same countdown scheme as killtimer, used by PlayHyper. It is set to 1 second when armed and
	/// brought back to exactly 0 by Update.
	/// </summary>
	public float hypertimer;

	//Monster
	public AudioClip AlienBull;
	/// <summary>
	/// Like AlienBull above it, each clip in this group is played by the case label in
	/// PlaySoundEffect(string, float) that spells its field name exactly. Adding a clip needs both
	/// a field here and a matching case there.
	/// </summary>
	public AudioClip ApocalypseMage;
	public AudioClip ArcticBeast;
	public AudioClip BallBall;
	public AudioClip BeachGolem;
	public AudioClip Bel;
	public AudioClip BlazingAegis;
	public AudioClip BurningIdol;
	public AudioClip Cat;
	public AudioClip ChristmasFuture;
	public AudioClip CursedCaroler;
	public AudioClip CyberElf;
	public AudioClip Darke;
	public AudioClip DisarmingSmyl;
	public AudioClip DoorSlammer;
	public AudioClip EldritchSanta;
	public AudioClip Elemental;
	public AudioClip Essencia;
	public AudioClip FireSquirrel;
	public AudioClip FoulFairy;
	public AudioClip FrozenBrute;
	public AudioClip GeneralSpider1;
	public AudioClip GeneralSpider2;
	public AudioClip Gryla;
	public AudioClip Hopper;
	public AudioClip HotBrew;
	public AudioClip IceShark;
	public AudioClip JackFrost;
	public AudioClip Krampus;
	public AudioClip LabExperiment;
	public AudioClip LickerLad;
	public AudioClip LordGlubby1;
	public AudioClip LordGlubby2;
	public AudioClip MariLwyd;
	public AudioClip MeatThief;
	public AudioClip Medique;
	public AudioClip MouseKing;
	public AudioClip MwahahaMaw;
	public AudioClip Neutralizer;
	public AudioClip Nyarlathotep;
	public AudioClip Penanggalan;
	public AudioClip Pyrodactyl;
	public AudioClip QuakeBat;
	public AudioClip RoachMage1;
	public AudioClip RoachMage2;
	public AudioClip Scyther;
	public AudioClip SeaGull;
	public AudioClip SentientVomit;
	public AudioClip SirOoze;
	public AudioClip SkinnedReindeer;
	public AudioClip Sniffer;
	public AudioClip SoulSucker1;
	public AudioClip SoulSucker2;
	public AudioClip Soylent;
	public AudioClip Swordy;
	public AudioClip ToxicWaste;
	public AudioClip Warlock;
	public AudioClip YuleCat;


	// attack sounds
	public AudioClip ApplyLeeches;
	/// <summary>
	/// Clips for combat actions, starting with ApplyLeeches above. They follow the same rule: a
	/// field is reachable only through a case label with the identical string.
	/// </summary>
	public AudioClip Bagawk;
	public AudioClip Bash;
	public AudioClip Berserk;
	public AudioClip BitingWind;	
	public AudioClip Blizzard;
	public AudioClip Bootleg;
	public AudioClip Break;		
	public AudioClip BuffUp;		
	public AudioClip Burn;
	public AudioClip Bury;
	public AudioClip CallKraken;
	public AudioClip Candy;
	public AudioClip Celebrate;
	public AudioClip ChaosStrike;
	public AudioClip ChickenDance;
	public AudioClip ChickenFeed;
	public AudioClip Chickenize;
	public AudioClip Chicthulhu;
	public AudioClip Chill;
	public AudioClip ChristmasEve;
	public AudioClip Cleanse;
	public AudioClip Clockwork;	
	public AudioClip CoopedUp;
	public AudioClip DarkBlast;
	public AudioClip DarkChicken;
	public AudioClip Defend;
	public AudioClip Disarm;
	public AudioClip Earthquake;	
	public AudioClip Eggnog;	
	public AudioClip EnrageBlow;	
	public AudioClip Entomb;
	public AudioClip Erase;		
	public AudioClip FinalBlow;
	public AudioClip Finisher;	
	public AudioClip Fireball;
	public AudioClip Flurry;
	public AudioClip Freeze;	
	public AudioClip GatheringDarkness;	
	public AudioClip GentleRain;	
	public AudioClip GoodCheer;
	public AudioClip GrabBag;
	public AudioClip Heal;
	public AudioClip HotChocolate;
	public AudioClip Hurricane;	
	public AudioClip HyperStrike;	
	public AudioClip Icicle;	
	public AudioClip Immortality;	
	public AudioClip Inferno;	
	public AudioClip Inspire;		
	public AudioClip JollyLaugh;	
	public AudioClip Lightning;			
	public AudioClip Madness;		
	public AudioClip Manliness;			
	public AudioClip MightyPeck;	
	public AudioClip Mistletoe;	
	public AudioClip Mock;
	public AudioClip MortarCombat;
	public AudioClip Naughty;	
	public AudioClip NaughtyStrike;	
	public AudioClip Necronomicon;	
	public AudioClip Nice;			
	public AudioClip NiceStrike;			
	public AudioClip NyahNyah;	
	public AudioClip PeaceOnEarth;		
	public AudioClip PiercingStrike;		
	public AudioClip Plague;	
	public AudioClip PresentExchange;		
	public AudioClip Protect;	
	public AudioClip Punish;		
	public AudioClip Resolution;			
	public AudioClip Revive;			
	public AudioClip RoosterCry;		
	public AudioClip RottenEgg;		
	public AudioClip Sandstorm;		
	public AudioClip SecondChance;		
	public AudioClip SecretSanta;
	public AudioClip ShadowStrike;			
	public AudioClip ShatterStrike;		
	public AudioClip ShiningStar;	
	public AudioClip SilverFox;
	public AudioClip SlapSense;	
	public AudioClip Slash;				
	public AudioClip Smack;	
	public AudioClip SubZero;	
	public AudioClip SweetDreams;		
	public AudioClip Tag;	
	public AudioClip Taunt;	
	public AudioClip Tentacles;		
	public AudioClip Terrify;						
	public AudioClip ThrowGift;			
	public AudioClip ToilandTrouble;		
	public AudioClip Torment;	
	public AudioClip UneasyAlliance;
	public AudioClip Unstoppable;	
	public AudioClip Void;	
	public AudioClip WarmWishes;	
	public AudioClip WindArrow;		
	public AudioClip Wither;	
	public AudioClip Wrap;				

	//Items
	public AudioClip Aegis;
	/// <summary>
	/// Item clips, starting with Aegis above. They are looked up by name the same way as the
	/// monster and attack groups.
	/// </summary>
	public AudioClip Antidote;
	public AudioClip Bomb;
	public AudioClip Elixir;
	public AudioClip GoldenEgg;
	public AudioClip Hyperizer;
	public AudioClip Manga;
	public AudioClip Nihilator;
	public AudioClip PainPill;
	public AudioClip PoisonMist;
	public AudioClip Potion;
	public AudioClip ShieldBreaker;
	public AudioClip WarmSoup;


	//Misc
	public AudioClip CatEars;
	/// <summary>
	/// Interface and general event clips, starting with CatEars above. KillEnemy reaches EnemyDies
	/// through the name "EnemyDies", so renaming that case would silence it.
	/// </summary>
	public AudioClip CloseMenu;
	public AudioClip DialogBack;
	public AudioClip DialogConfirm;
	public AudioClip DialogMove;
	public AudioClip EnemyDies;
	public AudioClip EquipAbility;
	public AudioClip EquipItem;
	public AudioClip MenuBack;
	public AudioClip MenuConfirm;
	public AudioClip MenuMove;
	public AudioClip OpenMenu;

	/// <summary>
	/// Further event clips. Each one has its own case label near the end of the string switch.
	/// </summary>
	public AudioClip ChestOpen;
	public AudioClip FightStart;
	public AudioClip LevelUp;
	public AudioClip HyperStart;

	/// <summary>
	/// Further event clips, matched by exact name like the rest.
	/// </summary>
	public AudioClip RandomMark;
	public AudioClip SaveGame;
	public AudioClip LosePower;
	public AudioClip EggPlop;
	public AudioClip OpenDoor;

	/// <summary>
	/// The last two clips in the name switch.
	/// </summary>
	public AudioClip PresentFalls;
	public AudioClip ReindeerCrash;

	// Use this for initialization
	void Start () {

		// GameObject.Find only sees active objects and returns null when none has this name. In
		// that case the GetComponent call throws a NullReferenceException and theMain stays unset.
		// If the object exists but has no GameController, theMain becomes null and the first sound
		// request throws instead.
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
	
	}
	
	/// <summary>
	/// Forwards to PlaySoundEffect(int, float) with a default volume of 1.0.
	/// </summary>
	public void PlaySoundEffect(int which)
	{

		
		// That overload replaces the 1.0 with a value from storyint[22] whenever the setting is 0
		// to 3.
		PlaySoundEffect (which, 1.0f);
		
	}


	/// <summary>
	/// The single place that starts playback, so every clip shares one AudioSource and one recorded
	/// start time.
	/// </summary>
	void PlayOneShot(AudioClip clip,float volume)
	{
		// The volume passed here scales the AudioSource's own volume rather than replacing it. For
		// example, 0.6 on a source set to 0.5 plays at about 0.3. One-shots on the same source
		// overlap rather than cutting each other off. GetComponent runs on every call, and a
		// missing AudioSource makes this line throw.
		GetComponent<AudioSource>().PlayOneShot(clip,volume);
		
		// Overwritten on every play, so only the latest start is kept, whichever clip it belongs
		// to.
		startTime = Time.time;
	}

	/// <summary>
	/// Answers whether the clip passed in would still be sounding if it had started at the last
	/// recorded start time. It does not check which clip was really played. For example, with
	/// startTime 10.0 and a clip length of 1.5, it returns true at 11.0 (elapsed 1.0) and false at
	/// 11.6 (elapsed 1.6).
	/// </summary>
	public bool isPlaying(AudioClip clip)
	{
		
		
		// clip must be non-null, since its length is read here. An elapsed time exactly equal to
		// the length already counts as finished.
		if ((Time.time - startTime) >= clip.length)
		{
			return false; // if the song is done, return false plz
		}
		else
		{
			return true;
		}
	}
	
	/// <summary>
	/// Forwards with 1.0. Because the next overload overwrites the volume for settings 0 to 3, the
	/// 1.0 only survives when storyint[22] holds some other value.
	/// </summary>
	public void PlaySoundEffect(string which)
	{
		
		
		PlaySoundEffect (which, 1.0f);
		
	}

	//0 = all
	//1=60%
	//2-30%
	//3 = none
	public void PlaySoundEffect(string which, float thevolume)
	{
	   // The volume the caller passes is ignored whenever the setting is 0 to 3. For example, a
	   // call with 0.2 while storyint[22] is 1 still plays at 0.6. Only an out-of-range setting
	   // lets the caller's value through unchanged.
	   switch (theMain.storyint[22])
			{ //Sound controller
				case 0: 
					thevolume = 1.0f;
			break;
				
				
				
				case 1:
					thevolume = .6f;
			break;
				
				
				case 2:
					thevolume = .3f;
			break;
				
				
				
				case 3:
					thevolume = 0.0f;
			break;
			}

		// Names must match a case label exactly, including letter case. There is no default
		// branch, so an unknown name such as "enemydies", or a null string, matches nothing and
		// plays no sound without raising an error.
		switch(which){
											
		case "AlienBull":
			PlayOneShot(AlienBull, thevolume);
			break;
		case "ApocalypseMage":
			PlayOneShot(ApocalypseMage, thevolume);
			break;
		case "ArcticBeast":
			PlayOneShot(ArcticBeast, thevolume);
			break;
		case "BallBall":
			PlayOneShot(BallBall, thevolume);
			break;
		case "BeachGolem":
			PlayOneShot(BeachGolem, thevolume);
			break;
		case "Bel":
			PlayOneShot(Bel, thevolume);
			break;
		case "BlazingAegis":
			PlayOneShot(BlazingAegis, thevolume);
			break;
		case "BurningIdol":
			PlayOneShot(BurningIdol, thevolume);
			break;
		case "Cat":
			PlayOneShot(Cat, thevolume);
			break;
		case "ChristmasFuture":
			PlayOneShot(ChristmasFuture, thevolume);
			break;
		case "CursedCaroler":
			PlayOneShot(CursedCaroler, thevolume);
			break;
		case "CyberElf":
			PlayOneShot(CyberElf, thevolume);
			break;
		case "Darke":
			PlayOneShot(Darke, thevolume);
			break;
		case "DisarmingSmyl":
			PlayOneShot(DisarmingSmyl, thevolume);
			break;
		case "DoorSlammer":
			PlayOneShot(DoorSlammer, thevolume);
			break;
		case "EldritchSanta":
			PlayOneShot(EldritchSanta, thevolume);
			break;
		case "Elemental":
			PlayOneShot(Elemental, thevolume);
			break;
		case "Essencia":
			PlayOneShot(Essencia, thevolume);
			break;
		case "FireSquirrel":
			PlayOneShot(FireSquirrel, thevolume);
			break;
		case "FoulFairy":
			PlayOneShot(FoulFairy, thevolume);
			break;
		case "FrozenBrute":
			PlayOneShot(FrozenBrute, thevolume);
			break;
		case "GeneralSpider1":
			PlayOneShot(GeneralSpider1, thevolume);
			break;
		case "GeneralSpider2":
			PlayOneShot(GeneralSpider2, thevolume);
			break;
		case "Gryla":
			PlayOneShot(Gryla, thevolume);
			break;
		case "Hopper":
			PlayOneShot(Hopper, thevolume);
			break;
		case "HotBrew":
			PlayOneShot(HotBrew, thevolume);
			break;
		case "IceShark":
			PlayOneShot(IceShark, thevolume);
			break;
		case "JackFrost":
			PlayOneShot(JackFrost, thevolume);
			break;
		case "Krampus":
			PlayOneShot(Krampus, thevolume);
			break;
		case "LabExperiment":
			PlayOneShot(LabExperiment, thevolume);
			break;
		case "LickerLad":
			PlayOneShot(LickerLad, thevolume);
			break;
		case "LordGlubby1":
			PlayOneShot(LordGlubby1, thevolume);
			break;
		case "LordGlubby2":
			PlayOneShot(LordGlubby2, thevolume);
			break;
		case "MariLwyd":
			PlayOneShot(MariLwyd, thevolume);
			break;
		case "MeatThief":
			PlayOneShot(MeatThief, thevolume);
			break;
		case "Medique":
			PlayOneShot(Medique, thevolume);
			break;
		case "MouseKing":
			PlayOneShot(MouseKing, thevolume);
			break;
		case "MwahahaMaw":
			PlayOneShot(MwahahaMaw, thevolume);
			break;
		case "Neutralizer":
			PlayOneShot(Neutralizer, thevolume);
			break;
		case "Nyarlathotep":
			PlayOneShot(Nyarlathotep, thevolume);
			break;
		case "Penanggalan":
			PlayOneShot(Penanggalan, thevolume);
			break;
		case "Pyrodactyl":
			PlayOneShot(Pyrodactyl, thevolume);
			break;
		case "QuakeBat":
			PlayOneShot(QuakeBat, thevolume);
			break;
		case "RoachMage1":
			PlayOneShot(RoachMage1, thevolume);
			break;
		case "RoachMage2":
			PlayOneShot(RoachMage2, thevolume);
			break;
		case "Scyther":
			PlayOneShot(Scyther, thevolume);
			break;
		case "SeaGull":
			PlayOneShot(SeaGull, thevolume);
			break;
		case "SentientVomit":
			PlayOneShot(SentientVomit, thevolume);
			break;
		case "SirOoze":
			PlayOneShot(SirOoze, thevolume);
			break;
		case "SkinnedReindeer":
			PlayOneShot(SkinnedReindeer, thevolume);
			break;
		case "Sniffer":
			PlayOneShot(Sniffer, thevolume);
			break;
		case "SoulSucker1":
			PlayOneShot(SoulSucker1, thevolume);
			break;
		case "SoulSucker2":
			PlayOneShot(SoulSucker2, thevolume);
			break;
		case "Soylent":
			PlayOneShot(Soylent, thevolume);
			break;
		case "Swordy":
			PlayOneShot(Swordy, thevolume);
			break;
		case "ToxicWaste":
			PlayOneShot(ToxicWaste, thevolume);
			break;
		case "Warlock":
			PlayOneShot(Warlock, thevolume);
			break;
		case "YuleCat":
			PlayOneShot(YuleCat, thevolume);
			break;
		case "ApplyLeeches":
			PlayOneShot(ApplyLeeches, thevolume);
			break;
		case "Bagawk":
			PlayOneShot(Bagawk, thevolume);
			break;
		case "Bash":
			PlayOneShot(Bash, thevolume);
			break;
		case "Berserk":
			PlayOneShot(Berserk, thevolume);
			break;
		case "BitingWind":
			PlayOneShot(BitingWind, thevolume);
			break;
		case "Blizzard":
			PlayOneShot(Blizzard, thevolume);
			break;
		case "Bootleg":
			PlayOneShot(Bootleg, thevolume);
			break;
		case "Break":
			PlayOneShot(Break, thevolume);
			break;
		case "BuffUp":
			PlayOneShot(BuffUp, thevolume);
			break;
		case "Burn":
			PlayOneShot(Burn, thevolume);
			break;
		case "Bury":
			PlayOneShot(Bury, thevolume);
			break;
		case "CallKraken":
			PlayOneShot(CallKraken, thevolume);
			break;
		case "Candy":
			PlayOneShot(Candy, thevolume);
			break;
		case "Celebrate":
			PlayOneShot(Celebrate, thevolume);
			break;
		case "ChaosStrike":
			PlayOneShot(ChaosStrike, thevolume);
			break;
		case "ChickenDance":
			PlayOneShot(ChickenDance, thevolume);
			break;
		case "ChickenFeed":
			PlayOneShot(ChickenFeed, thevolume);
			break;
		case "Chickenize":
			PlayOneShot(Chickenize, thevolume);
			break;
		case "Chicthulhu":
			PlayOneShot(Chicthulhu, thevolume);
			break;
		case "Chill":
			PlayOneShot(Chill, thevolume);
			break;
		case "ChristmasEve":
			PlayOneShot(ChristmasEve, thevolume);
			break;
		case "Cleanse":
			PlayOneShot(Cleanse, thevolume);
			break;
		case "Clockwork":
			PlayOneShot(Clockwork, thevolume);
			break;
		case "CoopedUp":
			PlayOneShot(CoopedUp, thevolume);
			break;
		case "DarkBlast":
			PlayOneShot(DarkBlast, thevolume);
			break;
		case "DarkChicken":
			PlayOneShot(DarkChicken, thevolume);
			break;
		case "Defend":
			PlayOneShot(Defend, thevolume);
			break;
		case "Disarm":
			PlayOneShot(Disarm, thevolume);
			break;
		case "Earthquake":
			PlayOneShot(Earthquake, thevolume);
			break;
		case "Eggnog":
			PlayOneShot(Eggnog, thevolume);
			break;
		case "EnrageBlow":
			PlayOneShot(EnrageBlow, thevolume);
			break;
		case "Entomb":
			PlayOneShot(Entomb, thevolume);
			break;
		case "Erase":
			PlayOneShot(Erase, thevolume);
			break;
		case "FinalBlow":
			PlayOneShot(FinalBlow, thevolume);
			break;
		case "Finisher":
			PlayOneShot(Finisher, thevolume);
			break;
		case "Fireball":
			PlayOneShot(Fireball, thevolume);
			break;
		case "Flurry":
			PlayOneShot(Flurry, thevolume);
			break;
		case "Freeze":
			PlayOneShot(Freeze, thevolume);
			break;
		case "GatheringDarkness":
			PlayOneShot(GatheringDarkness, thevolume);
			break;
		case "GentleRain":
			PlayOneShot(GentleRain, thevolume);
			break;
		case "GoodCheer":
			PlayOneShot(GoodCheer, thevolume);
			break;
		case "GrabBag":
			PlayOneShot(GrabBag, thevolume);
			break;
		case "Heal":
			PlayOneShot(Heal, thevolume);
			break;
		case "HotChocolate":
			PlayOneShot(HotChocolate, thevolume);
			break;
		case "Hurricane":
			PlayOneShot(Hurricane, thevolume);
			break;
		case "HyperStrike":
			PlayOneShot(HyperStrike, thevolume);
			break;
		case "Icicle":
			PlayOneShot(Icicle, thevolume);
			break;
		case "Immortality":
			PlayOneShot(Immortality, thevolume);
			break;
		case "Inferno":
			PlayOneShot(Inferno, thevolume);
			break;
		case "Inspire":
			PlayOneShot(Inspire, thevolume);
			break;
		case "JollyLaugh":
			PlayOneShot(JollyLaugh, thevolume);
			break;
		case "Lightning":
			PlayOneShot(Lightning, thevolume);
			break;
		case "Madness":
			PlayOneShot(Madness, thevolume);
			break;
		case "Manliness":
			PlayOneShot(Manliness, thevolume);
			break;
		case "MightyPeck":
			PlayOneShot(MightyPeck, thevolume);
			break;
		case "Mistletoe":
			PlayOneShot(Mistletoe, thevolume);
			break;
		case "MortarCombat":
			PlayOneShot(MortarCombat, thevolume);
			break;
		case "Mock":
			PlayOneShot(Mock, thevolume);
			break;
		case "Naughty":
			PlayOneShot(Naughty, thevolume);
			break;
		case "NaughtyStrike":
			PlayOneShot(NaughtyStrike, thevolume);
			break;
		case "Necronomicon":
			PlayOneShot(Necronomicon, thevolume);
			break;
		case "Nice":
			PlayOneShot(Nice, thevolume);
			break;
		case "NiceStrike":
			PlayOneShot(NiceStrike, thevolume);
			break;
		case "NyahNyah":
			PlayOneShot(NyahNyah, thevolume);
			break;
		case "PeaceOnEarth":
			PlayOneShot(PeaceOnEarth, thevolume);
			break;
		case "PiercingStrike":
			PlayOneShot(PiercingStrike, thevolume);
			break;
		case "Plague":
			PlayOneShot(Plague, thevolume);
			break;
		case "PresentExchange":
			PlayOneShot(PresentExchange, thevolume);
			break;
		case "Protect":
			PlayOneShot(Protect, thevolume);
			break;
		case "Punish":
			PlayOneShot(Punish, thevolume);
			break;
		case "Resolution":
			PlayOneShot(Resolution, thevolume);
			break;
		case "Revive":
			PlayOneShot(Revive, thevolume);
			break;
		case "RoosterCry":
			PlayOneShot(RoosterCry, thevolume);
			break;
		case "RottenEgg":
			PlayOneShot(RottenEgg, thevolume);
			break;
		case "Sandstorm":
			PlayOneShot(Sandstorm, thevolume);
			break;
		case "SecondChance":
			PlayOneShot(SecondChance, thevolume);
			break;
		case "SecretSanta":
			PlayOneShot(SecretSanta, thevolume);
			break;
		case "ShadowStrike":
			PlayOneShot(ShadowStrike, thevolume);
			break;
		case "ShatterStrike":
			PlayOneShot(ShatterStrike, thevolume);
			break;
		case "ShiningStar":
			PlayOneShot(ShiningStar, thevolume);
			break;
		case "SilverFox":
			PlayOneShot(SilverFox, thevolume);
			break;
		case "SlapSense":
			PlayOneShot(SlapSense, thevolume);
			break;
		case "Slash":
			PlayOneShot(Slash, thevolume);
			break;
		case "Smack":
			PlayOneShot(Smack, thevolume);
			break;
		case "SubZero":
			PlayOneShot(SubZero, thevolume);
			break;
		case "SweetDreams":
			PlayOneShot(SweetDreams, thevolume);
			break;
		case "Tag":
			PlayOneShot(Tag, thevolume);
			break;
		case "Taunt":
			PlayOneShot(Taunt, thevolume);
			break;
		case "Tentacles":
			PlayOneShot(Tentacles, thevolume);
			break;
		case "Terrify":
			PlayOneShot(Terrify, thevolume);
			break;
		case "ThrowGift":
			PlayOneShot(ThrowGift, thevolume);
			break;
		case "ToilandTrouble":
			PlayOneShot(ToilandTrouble, thevolume);
			break;
		case "Torment":
			PlayOneShot(Torment, thevolume);
			break;
		case "UneasyAlliance":
			PlayOneShot(UneasyAlliance, thevolume);
			break;
		case "Unstoppable":
			PlayOneShot(Unstoppable, thevolume);
			break;
		case "Void":
			PlayOneShot(Void, thevolume);
			break;
		case "WarmWishes":
			PlayOneShot(WarmWishes, thevolume);
			break;
		case "WindArrow":
			PlayOneShot(WindArrow, thevolume);
			break;
		case "Wither":
			PlayOneShot(Wither, thevolume);
			break;
		case "Wrap":
			PlayOneShot(Wrap, thevolume);
			break;
		case "Aegis":
			PlayOneShot(Aegis, thevolume);
			break;
		case "Antidote":
			PlayOneShot(Antidote, thevolume);
			break;
		case "Bomb":
			PlayOneShot(Bomb, thevolume);
			break;
		case "Elixir":
			PlayOneShot(Elixir, thevolume);
			break;
		case "GoldenEgg":
			PlayOneShot(GoldenEgg, thevolume);
			break;
		case "Hyperizer":
			PlayOneShot(Hyperizer, thevolume);
			break;
		case "Manga":
			PlayOneShot(Manga, thevolume);
			break;
		case "Nihilator":
			PlayOneShot(Nihilator, thevolume);
			break;
		case "PainPill":
			PlayOneShot(PainPill, thevolume);
			break;
		case "PoisonMist":
			PlayOneShot(PoisonMist, thevolume);
			break;
		case "Potion":
			PlayOneShot(Potion, thevolume);
			break;
		case "ShieldBreaker":
			PlayOneShot(ShieldBreaker, thevolume);
			break;
		case "WarmSoup":
			PlayOneShot(WarmSoup, thevolume);
			break;
		case "CatEars":
			PlayOneShot(CatEars, thevolume);
			break;
		case "CloseMenu":
			PlayOneShot(CloseMenu, thevolume);
			break;
		case "DialogBack":
			PlayOneShot(DialogBack, thevolume);
			break;
		case "DialogConfirm":
			PlayOneShot(DialogConfirm, thevolume);
			break;
		case "DialogMove":
			PlayOneShot(DialogMove, thevolume);
			break;
		case "EnemyDies":
			PlayOneShot(EnemyDies, thevolume);
			break;
		case "EquipAbility":
			PlayOneShot(EquipAbility, thevolume);
			break;
		case "EquipItem":
			PlayOneShot(EquipItem, thevolume);
			break;
		case "MenuBack":
			PlayOneShot(MenuBack, thevolume);
			break;
		case "MenuConfirm":
			PlayOneShot(MenuConfirm, thevolume);
			break;
		case "MenuMove":
			PlayOneShot(MenuMove, thevolume);
			break;
		case "OpenMenu":
			PlayOneShot(OpenMenu, thevolume);
			break;
		case "ChestOpen":
			PlayOneShot(ChestOpen, thevolume);
			break;
		case "FightStart":
			PlayOneShot(FightStart, thevolume);
			break;
		case "LevelUp":
			PlayOneShot(LevelUp, thevolume);
			break;
		case "HyperStart":
			PlayOneShot(HyperStart, thevolume);
			break;
		case "RandomMark":
			PlayOneShot(RandomMark, thevolume);
			break;
		case "SaveGame":
			PlayOneShot(SaveGame, thevolume);
			break;
		case "LosePower":
			PlayOneShot(LosePower, thevolume);
			break;
		case "EggPlop":
			PlayOneShot(EggPlop, thevolume);
			break;
		case "OpenDoor":
			PlayOneShot(OpenDoor, thevolume);
			break;
		case "PresentFalls":
			PlayOneShot(PresentFalls, thevolume);
			break;
		case "ReindeerCrash":
			PlayOneShot(ReindeerCrash, thevolume);
			break;
		}
	}

	/// <summary>
	/// Arms the one-second hypertimer only when it has fully run out. A call while it is still
	/// counting down leaves the remaining time unchanged instead of restarting it.
	/// </summary>
	public void PlayHyper()
	{
		if (hypertimer == 0)
		{
			hypertimer=1.0f;
		}
		
	}
	public void KillEnemy()
	{
		// Only plays while the cooldown is at exactly 0. Update counts it down and clamps it back
		// to 0, so repeat calls within about 1 second are ignored. The volume follows the player's
		// sound setting, as in PlaySoundEffect(string, float).
		if (killtimer == 0)
		{
			// The 1.0f here is replaced by the setting-based volume inside PlaySoundEffect
			// whenever storyint[22] is 0 to 3. With setting 3 the call still runs, but at volume
			// 0.
			PlaySoundEffect("EnemyDies", 1.0f);

			// Armed only after the play call. A second KillEnemy in the same frame sees 1.0 and is
			// skipped, so several enemies dying together produce one sound.
			killtimer=1.0f;


		}
		
	}

	
	/// <summary>
	/// Maps storyint[22] to thevolume with the same table as the string overload, leaving any other
	/// setting value as passed in.
	/// </summary>
	public void PlaySoundEffect(int which, float thevolume)
	{
	   switch (theMain.storyint[22])
			{ //Sound controller
				case 0: 
					thevolume = 1.0f;
			break;
				
				
				
				case 1:
					thevolume = .6f;
			break;
				
				
				case 2:
					thevolume = .3f;
			break;
				
				
				
				case 3:
					thevolume = 0.0f;
			break;
			}
	}



	/// <summary>
	/// Calls StopSoundEffect once for each index from 0 through 3, in order.
	/// </summary>
	public void StopAll()
	{
		for (int i = 0; i < 4; i++)
		{
			StopSoundEffect(i);
		}
		
	}
	
	
	public void StopSoundEffect(int which)
	{
		
		bool shouldstop = false;
		
		
		if (shouldstop)
		{
			GetComponent<AudioSource>().Stop();
		}
	}

	// Update is called once per frame
	void Update () {
		
		
		
		//Timers
		if (killtimer != 0)
		{
			// Subtracts the frame's scaled duration. For example, with frames of 0.4 s a fresh 1.0
			// becomes 0.6, then 0.2, then -0.2, which the clamp below turns into 0 on the third
			// frame.
			killtimer = killtimer - Time.deltaTime;
			// The clamp is needed because KillEnemy tests for exactly 0. A timer left negative
			// would pass the != 0 check above forever, keep falling, and never let the sound play
			// again.
			if (killtimer < 0)
			{
				killtimer=0;
				
			}
		}


		// Same countdown as killtimer, kept separate so the two cooldowns run independently in the
		// same frame.
		if (hypertimer != 0)
		{
			hypertimer = hypertimer - Time.deltaTime;
			if (hypertimer < 0)
			{
				// Brings the timer back to exactly 0 so PlayHyper's == 0 test can succeed again; a
				// negative leftover would keep it from ever re-arming.
				hypertimer=0;
				
			}
		}

	}
}
