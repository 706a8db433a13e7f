// The scenes' objects for the objects of the maps: the party's surroundings, gates, examine spots, chests and the VN town, in the table form of Scenes.cs.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static readonly Dictionary<string, string[]> MapTable = new Dictionary<string, string[]>
	{
	};
}
