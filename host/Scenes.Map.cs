// The maps' part of the scenes: a map that a test registers with content of its own, and the
// story events' choice box, which no code hands on.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Registers a map as its scene files would hold it: the three layers of art and its "Stuff"
	/// scene with the given objects (MapData, Obstruction, chests...), the map's own lines when
	/// none are given. For content that no scene of the files holds, such as a chest.
	/// </summary>
	public static void AddMap(string map, params string[] stuff)
	{
		string[] art = Map(map);
		string[] lines = stuff.Length > 0 ? stuff : MapStuff;
		Engine.RegisterScene(map, delegate { Build(art); });
		Engine.RegisterScene(map + "Stuff", delegate { Build(lines); });
	}

	/// <summary>The story events' choice box, an inspector reference that no code sets.</summary>
	static partial void WireMap()
	{
		GameObject events = GameObject.Find("MyEvents");
		if (events != null && events.GetComponent<RxEvents>().theChoiceBox == null)
		{
			events.GetComponent<RxEvents>().theChoiceBox = GameObject.Find("MyTextBoxChoiceBox").GetComponent<TextBoxChoice>();
			events.GetComponent<RxEvents>().theChoiceResult = GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>();
		}
	}
}
