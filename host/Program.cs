// The start: does the engine's part for the game. It registers the scenes of Scenes.cs, loads
// the first one, runs the frame loop at a fixed step, turns typed words into the game's input
// and prints, after each word, what would be drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>The fixed frame step, in seconds.</summary>
	public const float FrameStep = 1f / 30f;
	/// <summary>The frames that follow each typed word, so that the game acts on it.</summary>
	public const int FramesPerWord = 45;

	static readonly Dictionary<string, string> Buttons = new Dictionary<string, string>
	{
		{ "confirm", "Confirm" }, { "cancel", "Cancel" }, { "menu", "Menu" }, { "start", "Start" }
	};

	static readonly string[] Directions = { "up", "down", "left", "right" };

	public static int Main(string[] args)
	{
		Boot();
		Console.WriteLine(Screen());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == string.Empty) continue;
			if (!Send(line)) Console.WriteLine("unknown word: " + line.Trim());
			else Console.WriteLine(Screen());
		}
		return 0;
	}

	/// <summary>Starts the game afresh: the first scene, then the frames of the start.</summary>
	public static void Boot()
	{
		Engine.Clear();
		Scenes.Register();
		Engine.LoadFirstScene(Scenes.First);
		Run(60);
	}

	public static void Run(int frames)
	{
		for (int i = 0; i < frames && !Engine.quit; i++) Engine.Step(FrameStep);
	}

	/// <summary>One typed word: a press and the frames after it, a held direction ("left N", "run left N"), or "wait N".</summary>
	public static bool Send(string line)
	{
		string[] word = line.Trim().ToLowerInvariant().Split(' ');
		int frames;
		if (word[0] == "wait" && word.Length == 2 && int.TryParse(word[1], out frames)) { Run(frames); return true; }
		string button;
		if (Buttons.TryGetValue(word[0], out button))
		{
			Engine.SetButton(button, true, true);
			Run(1);
			Engine.SetButton(button, false, false);
		}
		else if (word[0] == "ltrigger" || word[0] == "rtrigger")
		{
			// The triggers are axes that press at +1 (left) and -1 (right), as GameController.GetInput reads them.
			string trigger = word[0] == "ltrigger" ? "LTrigger2" : "RTrigger2";
			Engine.SetAxis(trigger, word[0] == "ltrigger" ? 1f : -1f);
			Run(1);
			Engine.SetAxis(trigger, 0f);
		}
		else
		{
			// A direction is held one frame (one menu step), or N frames with "left N" (a walk);
			// "run left N" holds Cancel with it, which runs on the map.
			bool run = word[0] == "run";
			if (run) word = word.Skip(1).ToArray();
			int hold = 1;
			if (word.Length == 0 || word.Length > 2 || !Directions.Contains(word[0])) return false;
			if (word.Length == 2 && (!int.TryParse(word[1], out hold) || hold < 1)) return false;
			string axis = word[0] == "up" || word[0] == "down" ? "Vertical" : "Horizontal";
			Engine.SetAxis(axis, word[0] == "up" || word[0] == "right" ? 1f : -1f);
			if (run) Engine.SetButton("Cancel", true, true);
			Run(hold);
			Engine.SetAxis(axis, 0f);
			if (run) Engine.SetButton("Cancel", false, false);
			// A walk has run its own frames, so a word can follow it at once (a dodge on the mark).
			if (word.Length == 2) return true;
		}
		Run(FramesPerWord);
		return true;
	}

	/// <summary>The screen as text: each visible object that shows text or a sprite, top to bottom, and the song.</summary>
	public static string Screen()
	{
		List<string> rows = new List<string>();
		foreach (GameObject go in Engine.Objects.Where(Shown).OrderByDescending(o => o.transform.position.y).ThenBy(o => o.transform.position.x))
		{
			Vector3 at = go.transform.position;
			rows.Add(string.Format("({0,4:0},{1,4:0}) {2}: {3}", at.x, at.y, go.name, Shows(go).Replace("\n", " / ")));
		}
		GameObject music = GameObject.Find("MyNewMusic");
		if (music != null)
		{
			foreach (AudioSource source in music.GetComponents<AudioSource>())
			{
				if (source.isPlaying && Scenes.Songs.Contains(source.clip.name)) rows.Add("song: " + source.clip.name);
			}
		}
		return "--- frame " + Engine.frame + " ---\n" + string.Join("\n", rows);
	}

	static bool Shown(GameObject go)
	{
		MeshRenderer renderer = go.GetComponent<MeshRenderer>();
		tk2dBaseSprite sprite = go.GetComponent<tk2dBaseSprite>();
		if (go.GetComponent<ShadowText>() != null) return false;
		if (Scenes.MainMenu.Contains(go) && GameObject.Find("tk2dCameraMainMenu") == null) return false;
		if (sprite != null && (sprite.scale.x == 0f || sprite.scale.y == 0f || sprite.color.a == 0f)) return false;
		return go.activeInHierarchy && renderer != null && renderer.enabled && Shows(go) != string.Empty;
	}

	/// <summary>What an object draws: its committed text, else its clip's or sprite's name; a sprite never named is a blank placeholder.</summary>
	public static string Shows(GameObject go)
	{
		tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
		if (text != null) return text.shown;
		tk2dSpriteAnimator animator = go.GetComponent<tk2dSpriteAnimator>();
		if (animator != null && animator.clipName != string.Empty) return animator.clipName;
		tk2dBaseSprite sprite = go.GetComponent<tk2dBaseSprite>();
		if (sprite == null) return string.Empty;
		return sprite.spriteName != string.Empty ? sprite.spriteName : "(blank)";
	}
}
