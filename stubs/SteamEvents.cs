// Stand-in for the wrapper of the outside achievement service, which is not rebuilt: it keeps
// each unlocked achievement id once and writes one line when an id is first unlocked.
using System;
using System.Collections.Generic;

public static class SteamEvents
{
	/// <summary>The ids unlocked so far, in order.</summary>
	public static List<string> unlocked = new List<string>();

	public static void UnlockAchive(string id)
	{
		if (unlocked.Contains(id)) return;
		unlocked.Add(id);
		Console.WriteLine("Achievement unlocked: " + id);
	}
}
