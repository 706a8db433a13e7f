/*
 * Boots the title screen, starts an event through StoryEvents, then drives input and frames
 * through Play and Program before checking currentevent, GameController.iseventrunning and the
 * text box.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules of StoryEvents.Next, on the objects of the title screen.</summary>
public class StoryEventsTests
{
	/// <summary>
	/// Both lookups run GameObject.Find on every access rather than caching, so each test reads the
	/// objects present after its own Play.Boot.
	/// </summary>
	static StoryEvents Events { get { return GameObject.Find("MyEvents").GetComponent<StoryEvents>(); } }
	static GameController Main { get { return GameObject.Find("GameControl").GetComponent<GameController>(); } }

	[Fact]
	public void AnEventWithNoScriptEndsAtOnce()
	{
		Play.Boot();
		Events.Activate(5);
		// No frames are run after Activate, so event 5 must finish inside that call.
		Assert.Equal(-1, Events.currentevent);
		Assert.False(Main.iseventrunning);
	}

	[Fact]
	public void ATalkEndsWhenItsTextIsDone()
	{
		Play.Boot();
		GameObject.Find("MyTextManager").GetComponent<TextManager>().ControlDialogue(1);
		Events.DummyEvent("Talk");
		Play.Send("wait 30");
		// -2 holds through the first confirm and turns to -1 only after the last one.
		Assert.Equal(-2, Events.currentevent);
		Assert.Contains("I'm Alyssa and I'm the star!", GameObject.Find("TextBoxText").GetComponent<tk2dTextMesh>().shown);
		// While the whole line is out, the confirm icon blinks.
		MeshRenderer icon = GameObject.Find("TextBoxConfirmIcon").GetComponent<MeshRenderer>();
		bool on = false, off = false;
		// Forty single frames must catch the icon both shown and hidden.
		for (int i = 0; i < 40; i++) { Program.Run(1); on |= icon.enabled; off |= !icon.enabled; }
		Assert.True(on && off);
		Play.Send("confirm");
		Assert.Equal(-2, Events.currentevent);
		Assert.Contains("Lauren's the name!", GameObject.Find("TextBoxText").GetComponent<tk2dTextMesh>().shown);
		Play.Send("confirm");
		Assert.Equal(-1, Events.currentevent);
	}
}
