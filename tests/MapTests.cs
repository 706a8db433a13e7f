using UnityEngine;
using Xunit;

/// <summary>The map: walking and running, gates, the quit prompt, examine spots and chests, the VN day menu, and the rules they rest on.</summary>
public class MapTests
{
	static GameObject Sprite(int i) { return GameObject.Find("Sprite" + i); }
	static CharSprite Char(int i) { return Sprite(i).GetComponent<CharSprite>(); }
	static Vector3 At(int i) { return Sprite(i).transform.position; }
	static RxEvents Events { get { return GameObject.Find("MyEvents").GetComponent<RxEvents>(); } }
	static HighlightMenu Choice { get { return GameObject.Find("MyTextBoxChoiceSelect").GetComponent<HighlightMenu>(); } }
	static string Text { get { return GameObject.Find("TextBoxText").GetComponent<tk2dTextMesh>().shown; } }

	/// <summary>Runs the frames until the condition holds (at most 900).</summary>
	static void WaitFor(System.Func<bool> done)
	{
		for (int i = 0; i < 30 && !done(); i++) Play.Send("wait 30");
	}

	/// <summary>After a new game, moves the party to a map as the story's "Switch Map" step does, and puts the leader at a spot.</summary>
	static void EnterMap(string map, int x, int y, string facing, params string[] stuff)
	{
		Play.NewGame();
		Scenes.AddMap(map, stuff);
		GameObject.Find("MyGateData").GetComponent<GateData>().SwitchToMap(map);
		WaitFor(() => Play.Main.scenename == map && !Play.Main.theFadeScreen.isfadeout);
		Assert.Equal(map, Play.Main.scenename);
		Events.SetSpritePosition("Sprite0", x, y, facing);
	}

	/// <summary>
	/// A new game where Crystal joins beside the leader as the meeting on Beach1 leaves it
	/// (DoMapStuff 0 and 1); the party's sprites are then enabled as a load enables them.
	/// </summary>
	static void NewGameWithCrystal()
	{
		Play.NewGame();
		Play.Main.story[200] = true;
		Events.DoMapStuff(0);
		Events.DoMapStuff(1);
		Play.Main.DisableEnableMainSprites();
		Play.Send("wait 30");
	}

	[Fact]
	public void WalkRunAndTheFollowerTrails()
	{
		NewGameWithCrystal();
		Vector3 camera = GameObject.Find("tk2dCamera").transform.position;
		Play.Send("left 30", "wait 45");
		Assert.Equal(536f - 75f, At(0).x, 1);
		Assert.Equal(4, Char(0).facing);
		Assert.Contains(string.Format("({0,4:0},{1,4:0}) MySpriteVisual", At(0).x, At(0).y), Program.Screen());
		Assert.Equal(camera.x - 75f, GameObject.Find("tk2dCamera").transform.position.x, 1);
		// The follower walks the leader's trail, 16 samples (40 units) behind.
		Assert.Equal((501f, 240f), (At(1).x, At(1).y));
		Play.Send("run left 30", "wait 45");
		Assert.Equal(461f - 130f, At(0).x, 1);
		Play.Main.defaultisrun = true;
		Play.Send("down 30", "wait 45", "run down 30", "wait 45");
		Assert.Equal(240f - 130f - 75f, At(0).y, 1);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheLeftEdgeOfBeach1LeadsToBeach2()
	{
		Play.NewGame();
		Play.Send("up 30", "run up 20");
		Assert.True(GameObject.Find("MyGateData").GetComponent<GateData>().isbusy);
		WaitFor(() => Play.Main.scenename == "Beach2" && !Play.Main.theFadeScreen.isfadeout);
		Assert.Equal("Beach2", Play.Main.scenename);
		Assert.Equal(0, Play.Main.lastgate);
		// Gate 1's box is x 480-512, y 93-188: the party stands 10 left of it, a tenth up its side.
		Assert.Equal((470f, 102f), (At(0).x, At(0).y));
		Assert.Equal(4, Char(0).facing);
		Assert.Equal(0f, GameObject.Find("FadeOut").GetComponent<FadeScreen>().fadeColor.a, 2);
		Assert.Equal("Snow Dungeon", GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().mapsong);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void StartAsksBeforeQuittingToTheTitle()
	{
		Play.NewGame();
		Play.Send("start");
		Assert.Equal("Quit", Play.Main.mode);
		Assert.Contains("MyTextBoxChoiceText: Warning! Make sure to save before quitting!", Program.Screen());
		Play.Send("down");
		Assert.Equal(1, Choice.cursor);
		Play.Send("up", "confirm");
		Assert.Equal("Map", Play.Main.mode);
		Assert.DoesNotContain("Warning!", Program.Screen());
		Play.Send("start", "down", "confirm", "wait 100");
		Assert.Equal("Title", Play.Main.scenename);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ConfirmAtASpotRunsItsTalk()
	{
		// Arcade1's first spot (x 200-238, y 326-360) is an "Examine" talk with dialogue 10202,
		// a number that TextManager holds no line for: the talk ends with that same press.
		EnterMap("Arcade1", 219, 320, "Up");
		Play.Send("wait 20");
		Assert.Contains("PressABoxText: Examine", Program.Screen());
		Play.Send("confirm");
		Assert.Equal(10202, GameObject.Find("MyTextManager").GetComponent<TextManager>().currentdialogue);
		Assert.False(Play.Main.currentlytalking);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AChestOpensOnceAndStaysOpenThroughASave()
	{
		EnterMap("Beach3", 300, 285, "Up", "MapData: MapInfo MapInfo.width=1024 MapInfo.height=1024 MapInfo.treasuretotal=1", "Obstruction: Obstruction",
			"Treasure0: Chest anim Chest.whichchest=7 Chest.visual=Chest Chest.contenttype=Money Chest.contentvalue=50");
		GameObject.Find("Treasure0").transform.position = new Vector3(295, 290, 0);
		Play.Send("wait 20");
		int money = Play.Main.money;
		Play.Send("confirm");
		Assert.Equal(money + 50, Play.Main.money);
		Assert.True(Play.Main.chest[7]);
		Assert.Equal("Chest Open", Program.Shows(GameObject.Find("Treasure0")));
		// Stepped away and back, the open chest offers nothing more.
		Play.Send("down 3", "up 3", "confirm");
		Assert.Equal(money + 50, Play.Main.money);
		GameObject.Find("GameControl").GetComponent<MySaveLoad>().SaveMyData(0);
		Play.Main.chest[7] = false;
		GameObject.Find("GameControl").GetComponent<MySaveLoad>().LoadMyData(0);
		Assert.True(Play.Main.chest[7]);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AVNDayPlaysAChosenSceneAndEndsIntoTheNext()
	{
		Play.NewGame();
		// A load on a VN day enters the town through gate 90 (GameController.LoadSaveFile).
		Play.Main.day = 2;
		Play.Main.theGateData.EnterGateLoad(90);
		WaitFor(() => Play.Main.submode == "Top Menu");
		Assert.Equal("VNMap", Play.Main.scenename);
		Assert.Equal("Top Menu", Play.Main.submode);
		Assert.Contains("NMText0: Crystal", Program.Screen());
		Play.Send("confirm");
		for (int i = 0; i < 30 && !Text.StartsWith("Cthulhu decides"); i++) Play.Send("confirm");
		Assert.True(Play.Main.story[0]);
		for (int i = 0; i < 30 && !Play.Main.theChoiceBox.isactive; i++) Play.Send("confirm");
		Assert.Contains("MyTextBoxChoiceText: What do you say?", Program.Screen());
		Play.Send("down");
		for (int i = 0; i < 3 && Play.Main.theChoiceBox.isactive; i++) Play.Send("confirm");
		Assert.StartsWith("Do I look like someone who celebrates Christmas?", Text);
		for (int i = 0; i < 40 && Play.Main.day == 2; i++) Play.Send("confirm");
		Assert.Equal(3, Play.Main.day);
		for (int i = 0; i < 20 && Play.Main.submode != "Top Menu"; i++) Play.Send("confirm");
		Assert.Equal("Top Menu", Play.Main.submode);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void NPCAndChestBoxesObstructTheLeaderAndABlankMapDoesNot()
	{
		EnterMap("Beach3", 300, 250, "Up", "MapData: MapInfo MapInfo.width=1024 MapInfo.height=1024 MapInfo.NPCTotal=1 MapInfo.treasuretotal=1", "Obstruction: Obstruction",
			"Treasure0: Chest anim Chest.visual=Chest");
		GameObject.Find("Treasure0").transform.position = new Vector3(295, 290, 0);
		// NPC0 as an NPCSetup leaves an obstructing NPC: its box is x -8..8, y 0..12 around it.
		CharSprite npc = GameObject.Find("NPC0").GetComponent<CharSprite>();
		npc.transform.position = new Vector3(600.7f, 400.2f, 0);
		npc.SetObstruction(new Vector2(-8, 8), new Vector2(0, 12));
		npc.isobstruction = true;
		npc.isvisualloaded = true;
		npc.enabled = false; // it stands still: the test gives it no visual to animate
		GameController main = Play.Main;
		Assert.True(main.CheckForObstructY(592, 400) && main.CheckForObstructY(608, 412));
		Assert.False(main.CheckForObstructY(591, 400) || main.CheckForObstructY(608, 413));
		// A chest's box is 16 by 16 from its position.
		Assert.True(main.CheckForObstructY(295, 290) && main.CheckForObstructY(310, 305));
		Assert.False(main.CheckForObstructY(311, 300) || main.CheckForObstructY(300, 306));
		Assert.False(main.CheckForObstructY(100, 100));
		// The leader walking up stops with its highest probe (3 above it) just under the chest.
		Play.Send("up 30");
		Assert.InRange(At(0).y, 280f, 286f);
		Assert.Equal(300f, At(0).x);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AGateFiresOnItsBoxEdgeAndPlacesThePartyOutsideTheLinkedGate()
	{
		Play.NewGame();
		GateData gates = GameObject.Find("MyGateData").GetComponent<GateData>();
		// Gate 0 is Beach1's x 0-42, y 155-235: one unit outside it nothing happens.
		Events.SetSpritePosition("Sprite0", 43, 235);
		Play.Send("wait 2");
		Assert.False(gates.isbusy);
		Events.SetSpritePosition("Sprite0", 42, 235);
		Play.Send("wait 2");
		Assert.True(gates.isbusy);
		// At the top end the place along the gate is held at 0.9 of Beach2's gate 1 (y 93-188).
		Assert.Equal(new object[] { "Beach2", 470, 93 + 85, "Left" }, new object[] { Play.Main.nextscene, gates.startx, gates.starty, gates.scenedirection });
		// The arrival is 10 units outside the target box, facing away from it.
		gates.TargetStart(2, 0.1f);
		Assert.Equal(new object[] { 218 + 5, 285 - 10, "Down" }, new object[] { gates.startx, gates.starty, gates.scenedirection });
		gates.TargetStart(3, 0.5f);
		Assert.Equal(new object[] { 574 + 29, 26 + 10, "Up" }, new object[] { gates.startx, gates.starty, gates.scenedirection });
		gates.TargetStart(0, 0.5f);
		Assert.Equal(new object[] { 42 + 10, 155 + 40, "Right" }, new object[] { gates.startx, gates.starty, gates.scenedirection });
		gates.TargetStart(47, 0.5f);
		Assert.Equal(new object[] { 804, 170, "Teleport" }, new object[] { gates.startx, gates.starty, gates.scenedirection });
	}

	[Fact]
	public void TheFollowerKeepsTrailingWhenTheTrailBufferWraps()
	{
		NewGameWithCrystal();
		// 450 frames of walking write 450 samples into the 400 of the ring; the follower still
		// walks 16 samples behind.
		int slot = Play.Main.whichfollowslot;
		Play.Send("up 150", "wait 45", "down 150", "wait 45", "up 150", "wait 45");
		Assert.Equal((slot + 450) % 400, Play.Main.whichfollowslot);
		Assert.Equal((536f, 240f + 375f), (At(0).x, At(0).y));
		Assert.Equal((536f, 240f + 375f - 40f), (At(1).x, At(1).y));
		Assert.Empty(Engine.errors);
	}
}
