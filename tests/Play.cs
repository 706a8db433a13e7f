using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Drives the host as a player does: a fresh start, typed words, a new game.</summary>
public static class Play
{
	/// <summary>Starts the host afresh; with a new save folder unless the last one is kept.</summary>
	public static void Boot(bool keepsaves = false)
	{
		if (!keepsaves) Environment.SetEnvironmentVariable("PLAYERPREFS_DIR", Path.Combine(Path.GetTempPath(), "saves-" + Guid.NewGuid().ToString("N")));
		Program.Boot();
	}

	public static void Send(params string[] words)
	{
		foreach (string word in words) Assert.True(Program.Send(word), word);
	}

	public static GameController Main { get { return GameObject.Find("GameControl").GetComponent<GameController>(); } }

	/// <summary>A fresh start, then a new game from its title.</summary>
	public static void NewGame()
	{
		Boot();
		NewGameFromTheTitle();
	}

	/// <summary>New Game on the first difficulty, then confirm through the opening until the party stands on its first map.</summary>
	public static void NewGameFromTheTitle()
	{
		Send("confirm", "confirm", "wait 60");
		for (int i = 0; i < 80 && (Main.scenename != "Beach1" || Main.mode != "Map"); i++) Send("confirm");
		Send("wait 60");
	}
}
