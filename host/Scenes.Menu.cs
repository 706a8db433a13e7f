// The scenes' objects for the main menu's scene, LSMainMenu, and the objects that its screens look up, in the table form of Scenes.cs.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static readonly Dictionary<string, string[]> MenuTable = new Dictionary<string, string[]>
	{
	};
}
