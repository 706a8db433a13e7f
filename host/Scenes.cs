// The scenes of the game, which are not in the files: the objects that each scene holds, as the
// code looks them up by name, with the game's components that the code gets from them, and the
// inspector references that no code sets. The engine builds a scene when the game loads it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>The scene the player opens at launch; its name is not in the code.</summary>
	public const string First = "Boot";

	// Each line: object name (a {a-b} range makes one object a number; Parent/Child makes a
	// child), then the components. Short words: sprite = tk2dSprite MeshRenderer,
	// anim = tk2dSprite tk2dSpriteAnimator MeshRenderer, text = tk2dTextMesh MeshRenderer.
	static readonly Dictionary<string, string[]> Table = new Dictionary<string, string[]>
	{
		{ First, new string[] {
			"StartLoadGame: StartLoadGame",
			"tk2dCamera: CameraControl StoryCheck",
		} },
		{ "Scene0", new string[] {
			"GameControl: GameController MySaveLoad StoryCheck",
			"Sprite{0-19}: CharSprite MyCharacter",
			"Sprite{0-19}/MySpriteVisual: SpriteVisual anim",
			"tk2dCameraUI:", "tk2dCameraMainMenu:", "tk2dCameraBattle:",
			"Vita Border Up:", "Vita Border Down:", "Vita Border Left:", "Vita Border Right:",
			"MyTextBox: TextBox tk2dClippedSprite MeshRenderer",
			"MyTextBoxName: SpriteText text",
			"MyTextBoxEdge: sprite",
			"TextBoxText: ReceiveText text",
			"TextBoxConfirmIcon: Blink sprite",
			"MyTextManager: TextManager StoryCheck text",
			"MyTextBoxChoice: TextBoxChoice tk2dClippedSprite MeshRenderer",
			"MyTextBoxAnswerText{0-2}: SpriteText text",
			"MyTextBoxChoiceText: SpriteText text",
			"MyTextBoxChoiceBoxBackground: sprite", "MyTextBoxChoiceEdge: sprite", "MyTextBoxChoiceEdgeBackground: sprite",
			"MyTextBoxChoiceDark: sprite",
			"MyTextBoxChoiceSelect: HighlightMenu sprite",
			"MapLoadCheck: StoryCheck",
			"EncounterMeter: Encounter BasicAnimation Visible anim",
			"BattleCount: text",
			"MyNewTimeBar: NewTimeBar anim",
			"PressABox: PressA",
			"PressABoxText: ReceiveText text",
			"MyEvents: RxEvents StoryEvents StoryCheck",
			"MyGateData: GateData",
			"MyMapControl: MapControl StoryCheck",
			"FadeOut: FadeScreen StoryCheck sprite",
			"MyNewMusic: CSCMusic NewMusicManager AudioSource*104",
			"SoundEffects: NewSoundEffects MySoundEffects AudioSource",
			"MyBattle: Battle",
			"BattleAoE: MyBattleAoE",
			"EnemyDB: EnemyData",
			"MyAbilities: AbilityData",
			"LVDB: NewLVData",
			"MyEquipDB: NewEquipData",
			"MyBattleMenu: BattleMenu",
			"MyBattleMenuIcon{0-7}: BattleMenuIcon sprite",
			"ResultsBox: sprite",
		} },
		{ "LSMainMenu", new string[] {
			"MyNewMainMenu: NewTopMenu StoryCheck",
		} },
		{ "Title", new string[] {
			"MyTitleMenu: TitleMenu Destroy",
			"TitleScreen: MyTitle Visible BasicAnimation anim",
			"TitleScreenBackground: MyTitle Visible sprite",
			"TitleScreenBackground1: MyTitle Visible sprite",
			"TitleScreenPSX: MyTitle Visible sprite",
			"TitleScreenCredits: Visible sprite",
			"ReverseArrow: BasicAnimation Visible anim",
			"TSScrollMenu: MidscrollMenu Visible sprite",
			"TSImage{0-24}: BasicAnimation Visible anim",
			"TSHighlight{0-1}: HighlightMenu Visible BasicAnimation anim",
			"TSText{0-10}: DisplayData text",
			"TSSmallText{0-11}: DisplayData text",
		} },
	};

	static readonly Dictionary<string, string> Words = new Dictionary<string, string>
	{
		{ "sprite", "tk2dSprite MeshRenderer" },
		{ "anim", "tk2dSprite tk2dSpriteAnimator MeshRenderer" },
		{ "text", "tk2dTextMesh MeshRenderer" },
	};

	public static void Register()
	{
		foreach (KeyValuePair<string, string[]> scene in Table)
		{
			string[] lines = scene.Value;
			Engine.RegisterScene(scene.Key, delegate { Build(lines); });
		}
	}

	static void Build(string[] lines)
	{
		List<Component> made = new List<Component>();
		foreach (string line in lines)
		{
			int colon = line.LastIndexOf(':');
			string name = line.Substring(0, colon);
			List<string> components = new List<string>();
			foreach (string word in line.Substring(colon + 1).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string expanded;
				string[] repeat = word.Split('*');
				for (int i = 0; i < (repeat.Length > 1 ? int.Parse(repeat[1]) : 1); i++)
				{
					components.AddRange((Words.TryGetValue(repeat[0], out expanded) ? expanded : repeat[0]).Split(' '));
				}
			}
			foreach (string each in Expand(name)) made.AddRange(Make(each, components));
		}
		foreach (Component c in made) Serialize(c);
		Wire();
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
		foreach (string type in components)
		{
			Type t = typeof(GameController).Assembly.GetType(type) ?? typeof(GameObject).Assembly.GetType(type) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + type);
			if (t == null) throw new ArgumentException("no component " + type);
			MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t);
			made.Add((Component)add.Invoke(go, null));
		}
		return made;
	}

	static GameObject FindLoaded(string name)
	{
		foreach (GameObject go in Engine.Objects) if (go.name == name && go.transform.parent == null) return go;
		throw new ArgumentException("no object " + name);
	}

	/// <summary>
	/// What the engine's serializer gives a scene object's fields: a public string is empty, not
	/// null; a public array is empty; an audio clip or texture is a blank placeholder named after
	/// the field.
	/// </summary>
	static void Serialize(Component c)
	{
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
		if (control != null && control.GetComponent<GameController>().theFadeScreen == null)
		{
			GameController main = control.GetComponent<GameController>();
			main.theFadeScreen = GameObject.Find("FadeOut").GetComponent<FadeScreen>();
			main.theChoiceBox = GameObject.Find("MyTextBoxChoice").GetComponent<TextBoxChoice>();
			main.theChoiceResult = GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>();
			main.theStoryEvents = GameObject.Find("MyEvents").GetComponent<StoryEvents>();
			main.theGateData = GameObject.Find("MyGateData").GetComponent<GateData>();
			main.theBattleMenu = GameObject.Find("MyBattleMenu");
			main.theBattle = GameObject.Find("MyBattle");
			main.theEquipDB = GameObject.Find("MyEquipDB");
		}
	}
}
