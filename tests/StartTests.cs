/*
 * Boots the host and drives the title screen with typed words, checking the TitleMenu layer, the
 * highlight cursor and which meshes are shown. Confirming New Game opens layer 4, Continue opens
 * layer 3 and Credits opens layer 6, and confirm or cancel returns to layer 0. The New Game tests
 * follow the opening up to the first map, Beach1.
 */
using UnityEngine;
using Xunit;

/// <summary>The start: the title screen and its four entries, through the host's objects.</summary>
public class StartTests
{
	static TitleMenu Title { get { return GameObject.Find("MyTitleMenu").GetComponent<TitleMenu>(); } }
	static HighlightMenu Highlight { get { return GameObject.Find("TSHighlight0").GetComponent<HighlightMenu>(); } }
	static bool Shown(string name) { return GameObject.Find(name).GetComponent<MeshRenderer>().enabled; }

	[Fact]
	public void TitleShowsFourEntriesAndTheHighlightMoves()
	{
		Play.Boot();
		Assert.Equal("Title", GameObject.Find("GameControl").GetComponent<GameController>().scenename);
		string screen = Program.Screen();
		foreach (string entry in new string[] { "TSImage0: TitleMenu_selections1_128x16/0", "TSImage1: TitleMenu_selections1_128x16/1", "TSImage2: TitleMenu_selections1_128x16/7", "TSImage3: TitleMenu_selections1_128x16/3" })
		{
			Assert.Contains(entry, screen);
		}
		Assert.Equal(0, Highlight.cursor);
		// From entry 1, down then two ups land back on entry 0.
		Play.Send("down");
		Assert.Equal(1, Highlight.cursor);
		Play.Send("down", "up", "up");
		Assert.Equal(0, Highlight.cursor);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void NewGamePlaysTheOpeningIntoTheFirstMap()
	{
		Play.Boot();
		Play.Send("confirm");
		// The first confirm opens the difficulty choice; down and confirm below pick the second
		// one, stored as difficulty 1.
		Assert.Equal(4, Title.menulayer);
		Assert.Contains("TSText0: For those who love story", Program.Screen());
		Play.Send("down", "confirm", "wait 200");
		GameController main = GameObject.Find("GameControl").GetComponent<GameController>();
		Assert.Equal(1, main.difficulty);
		// The title menu object is gone once the game starts.
		Assert.Null(GameObject.Find("MyTitleMenu"));
		tk2dTextMesh box = GameObject.Find("TextBoxText").GetComponent<tk2dTextMesh>();
		Assert.StartsWith("Twas the night before Christmas", box.shown);
		Play.Send("confirm");
		Assert.StartsWith("No stockings were hung", box.shown);
		for (int i = 0; i < 80 && (main.scenename != "Beach1" || main.mode != "Map"); i++) Play.Send("confirm");
		Play.Send("wait 60");
		// On failure, the message shows the scene, mode, current event and errors.
		Assert.True(main.scenename == "Beach1", main.scenename + " " + main.mode + " " + GameObject.Find("MyEvents").GetComponent<RxEvents>().currentevent + " " + string.Join(" / ", Engine.errors));
		Assert.Equal("Map", main.mode);
		Assert.False(main.iseventrunning);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void NewGameAfterTheTitleHasFadedInPlaysTheOpening()
	{
		Play.Boot();
		// Waiting 300 frames lets the title finish fading in before New Game is chosen.
		Play.Send("wait 300", "confirm", "confirm", "wait 200");
		tk2dTextMesh box = GameObject.Find("TextBoxText").GetComponent<tk2dTextMesh>();
		Assert.StartsWith("Twas the night before Christmas", box.shown);
		Play.Send("confirm");
		Assert.StartsWith("No stockings were hung", box.shown);
	}

	[Fact]
	public void NewGameAfterQuittingToTheTitlePlaysTheOpeningIntoTheFirstMap()
	{
		Play.NewGame();
		// Start opens the quit prompt; down and confirm answer it and return to the title.
		Play.Send("start", "down", "confirm", "wait 100");
		Assert.Equal("Title", Play.Main.scenename);
		Play.NewGameFromTheTitle();
		Assert.Equal("Beach1", Play.Main.scenename);
		Assert.Equal("Map", Play.Main.mode);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ContinueWithNoSaveShowsFourEmptySlotsAndCancelReturns()
	{
		Play.Boot();
		Play.Send("down", "confirm");
		Assert.Equal(3, Title.menulayer);
		// With no saves, all four slot images 5 to 8 show the empty box.
		for (int i = 5; i <= 8; i++) Assert.Equal("TitleMenu_SaveLoad_Box1", Program.Shows(GameObject.Find("TSImage" + i)));
		// Confirming an empty slot stays on the Continue layer.
		Play.Send("confirm");
		Assert.Equal(3, Title.menulayer);
		Play.Send("cancel");
		Assert.Equal(0, Title.menulayer);
		Assert.Contains("TSImage3: TitleMenu_selections1_128x16/3", Program.Screen());
	}

	[Fact]
	public void CreditsShowAndConfirmReturns()
	{
		Play.Boot();
		Play.Send("down", "down", "confirm");
		Assert.Equal(6, Title.menulayer);
		Assert.True(Shown("TitleScreenCredits"));
		Play.Send("confirm");
		Assert.Equal(0, Title.menulayer);
		Assert.False(Shown("TitleScreenCredits"));
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Play.Boot();
		Play.Send("down", "down", "down");
		// The program is still running until Quit is confirmed.
		Assert.False(Engine.quit);
		Play.Send("confirm");
		Assert.True(Engine.quit);
	}
}
