// The scenes' objects for the objects that a battle looks up, in the table form of Scenes.cs.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static readonly Dictionary<string, string[]> BattleTable = new Dictionary<string, string[]>
	{
	};
}
