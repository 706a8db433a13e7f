// The scenes of the game, which are not in the files: the objects that each scene holds, as the
// code looks them up by name, with the game's components that the code gets from them, and the
// inspector references that no code sets. The engine builds a scene when the game loads it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The scene the player opens at launch; its name is not in the code.</summary>
	public const string First = "Boot";

	// Each line: object name (a {a-b} range makes one object a number; Parent/Child makes a
	// child), then the components. Short words: sprite = tk2dSprite MeshRenderer,
	// anim = tk2dSprite tk2dSpriteAnimator MeshRenderer, text = tk2dTextMesh MeshRenderer,
	// clip = anim with a tk2dClippedSprite. A text that draws a shadow gets its ShadowText child.
	static readonly Dictionary<string, string[]> Table = new Dictionary<string, string[]>
	{
		{ First, new string[] {
			"StartLoadGame: StartLoadGame",
			"tk2dCamera: CameraControl StoryCheck",
		} },
		{ "Scene0", new string[] {
			"GameControl: GameController MySaveLoad StoryCheck",
			// The four party members of NewLVData, in the order of GameController.LoadAllyCharacter;
			// the other sprites have no name (MyCharacter.SetMaxHP looks every name up in NewLVData).
			"Sprite0: CharSprite MyCharacter StoryCheck IncomingEffects MyCharacter.isplayerchar=true MyCharacter.myname=Cthulhu",
			"Sprite1: CharSprite MyCharacter StoryCheck IncomingEffects MyCharacter.isplayerchar=true MyCharacter.myname=Crystal",
			"Sprite2: CharSprite MyCharacter StoryCheck IncomingEffects MyCharacter.isplayerchar=true MyCharacter.myname=Baba",
			"Sprite3: CharSprite MyCharacter StoryCheck IncomingEffects MyCharacter.isplayerchar=true MyCharacter.myname=Belsnickel",
			"Sprite{4-19}: CharSprite MyCharacter StoryCheck IncomingEffects MyCharacter.isplayerchar=true",
			"TextPortrait: NewTextPortrait anim",
			"tk2dCameraUI:", "tk2dCameraMainMenu:", "tk2dCameraBattle:",
			"Vita Border Up:", "Vita Border Down:", "Vita Border Left:", "Vita Border Right:",
			"MyTextBox: TextBox tk2dClippedSprite tk2dSpriteAnimator MeshRenderer",
			"MyTextBoxName: SpriteText text",
			"MyTextBoxEdge: Visible sprite",
			"TextBoxText: ReceiveText text",
			"TextBoxConfirmIcon: Blink sprite",
			"MyTextManager: TextManager StoryCheck tk2dTextMesh",
			"MyTextBoxChoiceBox: TextBoxChoice Visible tk2dClippedSprite MeshRenderer",
			"MyTextBoxChoiceText: ReceiveText text",
			"MyTextBoxAnswerText{0-2}: ReceiveText text",
			"MyTextBoxChoiceBoxBackground: TextBoxChoiceBackground Visible tk2dClippedSprite MeshRenderer",
			"MyTextBoxChoiceBoxEdge: Visible sprite",
			"MyTextBoxChoiceBoxEdgeBackground: Visible sprite",
			"MyTextBoxChoiceDark: Visible sprite",
			"MyTextBoxChoiceSelect: HighlightMenu Visible BasicAnimation anim",
			"MapLoadCheck: StoryCheck",
			"EncounterMeter: Encounter BasicAnimation Visible anim",
			"EncounterMark: StartMark Visible anim",
			"BattleCount: ReceiveText text",
			"MyNewTimeBar: NewTimeBar anim",
			"PressABox: PressA MeshRenderer",
			"PressABoxText: ReceiveText text",
			"MyEvents: RxEvents StoryEvents StoryCheck",
			"MyGateData: GateData",
			"MyMapControl: MapControl StoryCheck",
			"FadeOut: FadeScreen StoryCheck anim FadeScreen.speed=1",
			"MyNewMusic: CSCMusic NewMusicManager AudioSource*104",
			"SoundEffects: NewSoundEffects MySoundEffects AudioSource",
			"MyBattle: Battle",
			"BattleAoE: MyBattleAoE anim",
			"EnemyDB: EnemyData",
			"MyAbilities: AbilityData",
			"LVDB: NewLVData",
			"MyEquipDB: NewEquipData",
			"MyBattleMenuIcon{0-7}: BattleMenuIcon Visible anim",
			"MyBattleMenuIcon{0-7}X: BasicAnimation Visible anim",
		} },
		{ "Title", new string[] {
			"MapTitle: sprite",
			"MyTitleMenu: TitleMenu Destroy",
			"TitleScreen: MyTitle Visible BasicAnimation anim",
			"TitleScreenBackground: MyTitle Visible sprite",
			"TitleScreenBackground1: MyTitle Visible sprite",
			"TitleScreenPSX: MyTitle Visible sprite",
			"TitleScreenCredits: Visible sprite",
			"MyTitleMenu/ReverseArrow: BasicAnimation Visible anim",
			"MyTitleMenu/TSScrollMenu: MidscrollMenu Visible sprite",
			"MyTitleMenu/TSImage{0-24}: BasicAnimation Visible anim",
			"MyTitleMenu/TSHighlight{0-1}: HighlightMenu Visible BasicAnimation anim",
			"MyTitleMenu/TSText{0-10}: DisplayData text",
			"MyTitleMenu/TSSmallText{0-11}: DisplayData text",
		} },
	};

	static readonly Dictionary<string, string> Words = new Dictionary<string, string>
	{
		{ "sprite", "tk2dSprite MeshRenderer" },
		{ "anim", "tk2dSprite tk2dSpriteAnimator MeshRenderer" },
		{ "text", "tk2dTextMesh MeshRenderer" },
		{ "clip", "tk2dSprite tk2dClippedSprite tk2dSpriteAnimator MeshRenderer" },
	};

	/// <summary>Texts that draw a shadow copy of themselves through a ShadowText child.</summary>
	static readonly HashSet<string> Shadowed = new HashSet<string> { "SpriteText", "DisplayData", "ReceiveText", "ReceiveTextFMV", "StandardText", "VisibleText", "GameTime", "BattleHPDisplay", "BattleLVDisplay", "BattleNextDisplay", "BattleEnergyDisplay", "BattleChickenDisplay" };

	/// <summary>The party members' scenes, in the order of GameController.LoadAllyCharacter.</summary>
	static readonly string[] Allies = { "Cthulhu", "Crystal", "Baba", "Belsnickel", "Chahn", "Dave", "Sue", "Psybe", "Zxorv", "Arete", "Finn", "Mecha" };

	/// <summary>A party member's scene: the visual that attaches itself to its Sprite object.</summary>
	static string[] Ally(int which)
	{
		return new string[] {
			"MySpriteVisual: SpriteVisual Mirror anim SpriteVisual.isplayerchar=true SpriteVisual.targetload=Sprite" + which,
			"MySpriteVisual/Turn: CharacterTurn Visible anim",
			"MySpriteVisual/TopHyper: VisibleTopHyper anim",
			"MySpriteVisual/BottomHyper: VisibleBottomHyper anim",
			"MySpriteVisual/Ailment: VisibleAilment anim",
			"MySpriteVisual/Damage: SpriteText text",
		};
	}

	/// <summary>The maps of the game, as CSCMusic.WhichSong names them.</summary>
	static readonly string[] Maps = { "Beach1", "Beach2", "Beach3", "Beach4", "Workshop1", "Workshop2", "Workshop3", "Workshop4", "Workshop5", "CandyDungeon1", "CandyDungeon2", "CandyDungeon3", "CandyDungeon4", "Camp1", "Camp2", "Camp3", "Camp4", "Camp5", "Street1", "Street2", "Street3", "Street4", "Street5", "StreetSecret", "Cave0", "Cave1", "Cave2", "Cave3", "Cave4", "Cave5", "Tree1", "Tree2", "Tree3", "Tree4", "Tree5", "Tree6", "Tree7", "Tree8", "Tree9", "Future1", "Future2", "Future3", "Future4", "Future5", "Future6", "Future7", "VNMap" };

	/// <summary>
	/// A map's scene holds its three layers of art; its "Stuff" scene holds the map's data and
	/// its obstruction picture, a blank placeholder with no wall. The map's size is not in the
	/// files: it is the 1024 square that CameraControl takes for testing.
	/// </summary>
	static string[] Map(string map)
	{
		return new string[] { "Map" + map + ": sprite", "MapForeground" + map + ": sprite", "MapShadow" + map + ": sprite" };
	}

	static readonly string[] MapStuff = {
		// NPC0-4 stay active on every map: they are the battles' enemy slots (GameController.SetUpBattle).
		"MapData: MapInfo MapInfo.width=1024 MapInfo.height=1024 MapInfo.NPCTotal=5",
		"Obstruction: Obstruction",
	};

	/// <summary>The songs of CSCMusic.FindSong; each names the placeholder clip of its slot.</summary>
	public static readonly string[] Songs = { "Battle Theme", "Snow Dungeon", "Workshop", "Evil Dungeon", "Snow Dungeon Intro", "Carol of the Bels", "Mysterious Sim", "Title Screen", "Upbeat Sim", "Evil Dungeon Intro", "Boss Battle", "Boss Battle Intro", "Carol of the Bels Battle", "Carol of the Bels Battle Intro", "City Sim", "City Sim Intro", "Final Boss", "Unbreaking Bonds", "Victory", "Victory Intro", "Defeat" };

	public static void Register()
	{
		MainMenu.Clear();
		foreach (string map in Maps)
		{
			string[] lines = Map(map);
			Engine.RegisterScene(map, delegate { Build(lines); });
			Engine.RegisterScene(map + "Stuff", delegate { Build(MapStuff); });
		}
		for (int i = 0; i < Allies.Length; i++) Engine.RegisterScene("LS" + Allies[i], BuildAlly(i));
		Dictionary<string, List<string>> scenes = new Dictionary<string, List<string>>();
		foreach (Dictionary<string, string[]> part in new Dictionary<string, string[]>[] { Table, MenuTable, BattleTable })
		{
			foreach (KeyValuePair<string, string[]> scene in part)
			{
				if (!scenes.ContainsKey(scene.Key)) scenes[scene.Key] = new List<string>();
				scenes[scene.Key].AddRange(scene.Value);
			}
		}
		foreach (KeyValuePair<string, List<string>> scene in scenes)
		{
			string[] lines = scene.Value.ToArray();
			bool menu = scene.Key == "LSMainMenu";
			Engine.RegisterScene(scene.Key, delegate { foreach (Component c in Build(lines)) if (menu) MainMenu.Add(c.gameObject); });
		}
	}

	static Action BuildAlly(int which) { return delegate { Build(Ally(which)); }; }

	/// <summary>The main menu's objects, which only the main menu's camera draws.</summary>
	public static readonly HashSet<GameObject> MainMenu = new HashSet<GameObject>();

	static List<Component> Build(string[] lines)
	{
		List<Component> made = new List<Component>();
		List<KeyValuePair<GameObject, string>> settings = new List<KeyValuePair<GameObject, string>>();
		foreach (string line in lines)
		{
			int colon = line.LastIndexOf(':');
			List<string> components = new List<string>();
			List<string> values = new List<string>();
			foreach (string word in line.Substring(colon + 1).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string expanded;
				string[] repeat = word.Split('*');
				if (word.Contains("=")) values.Add(word);
				else for (int i = 0; i < (repeat.Length > 1 ? int.Parse(repeat[1]) : 1); i++)
				{
					components.AddRange((Words.TryGetValue(repeat[0], out expanded) ? expanded : repeat[0]).Split(' '));
				}
			}
			foreach (string each in Expand(line.Substring(0, colon)))
			{
				List<Component> parts = Make(each, components);
				made.AddRange(parts);
				foreach (string value in values) settings.Add(new KeyValuePair<GameObject, string>(parts[0].gameObject, value));
			}
		}
		foreach (Component c in made) Serialize(c);
		foreach (KeyValuePair<GameObject, string> setting in settings) Set(setting.Key, setting.Value);
		foreach (Component c in made)
		{
			// A piece of the interface starts hidden until the code shows it.
			if (c is Visible || c is NewTopMenu) c.GetComponent<MeshRenderer>().enabled = false;
		}
		Wire();
		return made;
	}

	/// <summary>An inspector value, written Component.field=value.</summary>
	static void Set(GameObject go, string setting)
	{
		string[] part = setting.Split('=');
		string[] target = part[0].Split('.');
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c.GetType().Name != target[0]) continue;
			FieldInfo f = c.GetType().GetField(target[1]);
			f.SetValue(c, Convert.ChangeType(part[1], f.FieldType, System.Globalization.CultureInfo.InvariantCulture));
			return;
		}
		throw new ArgumentException("no component for " + setting + " on " + go.name);
	}

	/// <summary>Names with a {a-b} range, one for each number.</summary>
	static IEnumerable<string> Expand(string name)
	{
		int open = name.IndexOf('{');
		if (open < 0) { yield return name; yield break; }
		int close = name.IndexOf('}');
		string[] range = name.Substring(open + 1, close - open - 1).Split('-');
		for (int i = int.Parse(range[0]); i <= int.Parse(range[1]); i++)
		{
			foreach (string rest in Expand(name.Substring(close + 1))) yield return name.Substring(0, open) + i + rest;
		}
	}

	static List<Component> Make(string path, List<string> components)
	{
		int slash = path.LastIndexOf('/');
		GameObject go = new GameObject(path.Substring(slash + 1));
		if (slash >= 0) go.transform.parent = FindLoaded(path.Substring(0, slash)).transform;
		List<Component> made = new List<Component>();
		made.Add(go.transform);
		foreach (string type in components)
		{
			Type t = typeof(GameController).Assembly.GetType(type) ?? typeof(GameObject).Assembly.GetType(type) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + type);
			if (t == null) throw new ArgumentException("no component " + type);
			MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t);
			made.Add((Component)add.Invoke(go, null));
			if (Shadowed.Contains(type)) made.AddRange(Make(path + "/Shadow", new List<string> { "ShadowText", "tk2dTextMesh", "MeshRenderer" }));
		}
		return made;
	}

	/// <summary>An object by its path from a root object, as Parent/Child.</summary>
	static GameObject FindLoaded(string path)
	{
		string[] names = path.Split('/');
		foreach (GameObject go in Engine.Objects)
		{
			if (go.name != names[0] || go.transform.parent != null) continue;
			Transform at = go.transform;
			for (int i = 1; i < names.Length && at != null; i++) at = at.Find(names[i]);
			if (at != null) return at.gameObject;
		}
		throw new ArgumentException("no object " + path);
	}

	/// <summary>
	/// What the engine's serializer gives a scene object's fields: a public string is empty, not
	/// null; a public array is empty; an audio clip or texture is a blank placeholder named after
	/// the field.
	/// </summary>
	static void Serialize(Component c)
	{
		AudioSource source = c as AudioSource;
		if (source != null && source.clip == null)
		{
			source.clip = new AudioClip();
			source.clip.name = c.name + " " + Array.IndexOf(c.GetComponents<AudioSource>(), source);
		}
		if (c.GetType().Assembly != typeof(GameController).Assembly) return;
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(c) != null || f.IsInitOnly) continue;
			Type t = f.FieldType;
			if (t == typeof(string)) f.SetValue(c, string.Empty);
			else if (t.IsArray && t.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
			else if (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly)
			{
				// The inspector points a script at its own object's sprite, animator or text.
				MethodInfo get = typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(t);
				f.SetValue(c, get.Invoke(c.gameObject, null));
			}
			else if (t == typeof(AudioClip) || t == typeof(Texture2D))
			{
				UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(t);
				blank.name = f.Name;
				f.SetValue(c, blank);
			}
		}
	}

	/// <summary>The inspector references between objects, which no code sets.</summary>
	static void Wire()
	{
		GameObject boot = GameObject.Find("StartLoadGame");
		if (boot != null && boot.GetComponent<StartLoadGame>().theCamera == null)
		{
			CameraControl camera = GameObject.Find("tk2dCamera").GetComponent<CameraControl>();
			boot.GetComponent<StartLoadGame>().theCamera = camera;
			camera.disabled = true;
		}
		GameObject control = GameObject.Find("GameControl");
		GameObject music = GameObject.Find("MyNewMusic");
		if (music != null)
		{
			AudioSource[] slots = music.GetComponents<AudioSource>();
			foreach (string song in Songs)
			{
				// Songs that share a slot print as the first of them.
				AudioClip clip = slots[music.GetComponent<CSCMusic>().FindSong(song)].clip;
				if (Array.IndexOf(Songs, clip.name) < 0) clip.name = song;
			}
		}
		if (control != null && control.GetComponent<GameController>().theFadeScreen == null)
		{
			GameController main = control.GetComponent<GameController>();
			main.theFadeScreen = GameObject.Find("FadeOut").GetComponent<FadeScreen>();
			main.theChoiceBox = GameObject.Find("MyTextBoxChoiceBox").GetComponent<TextBoxChoice>();
			main.theChoiceResult = GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>();
			main.theStoryEvents = GameObject.Find("MyEvents").GetComponent<StoryEvents>();
			main.theGateData = GameObject.Find("MyGateData").GetComponent<GateData>();
			main.theBattleMenu = GameObject.Find("MyBattleMenu");
			main.theBattle = GameObject.Find("MyBattle");
			main.theEquipDB = GameObject.Find("MyEquipDB");
		}
		WireMenu();
		WireBattle();
		WireMap();
	}

	// The inspector references of the main menu, the battle and the map (Scenes.*.cs).
	static partial void WireMenu();
	static partial void WireBattle();
	static partial void WireMap();
}
