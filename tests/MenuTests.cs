/*
 * Drives the main menu, saves and Continue through Play's typed words, then reads the results back
 * from GameController, NewTopMenu, the characters and the shown text meshes. Each test starts from
 * Play.NewGame or Play.Boot, which gives it a new save folder, so cursor moves are counted from
 * the state OpenMenu leaves. The save tests write a slot, reboot with keepsaves so the same folder
 * is read again, then load and compare values. Every test ends by checking that Engine.errors
 * stayed empty.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The main menu from the map (GameController.UpdateModeNewMainMenu on NewTopMenu), saves, Continue, and the save rules they rest on.</summary>
public class MenuTests
{
	/// <summary>
	/// These helpers look their object up by name on each call, so after Play.Boot they find the
	/// new objects rather than ones left over from before the restart.
	/// </summary>
	static NewTopMenu Menu { get { return GameObject.Find("MyNewMainMenu").GetComponent<NewTopMenu>(); } }
	static MyCharacter Cthulhu { get { return GameObject.Find("Sprite0").GetComponent<MyCharacter>(); } }
	static NewEquipData Equips { get { return GameObject.Find("MyEquipDB").GetComponent<NewEquipData>(); } }
	static string Shows(string name) { return Program.Shows(GameObject.Find(name)); }

	/// <summary>A new game on its first map, with the main menu open on its top layer (cursor on Save, entry 4).</summary>
	static void OpenMenu()
	{
		// A new game boots with a fresh save folder, so no slot exists yet.
		Play.NewGame();
		Play.Send("menu");
		Assert.Equal("Main Menu", Play.Main.mode);
	}

	/// <summary>Runs the frames until the condition holds (at most 900).</summary>
	static void WaitFor(System.Func<bool> done)
	{
		// It returns quietly when the frames run out; the caller's own assertion is what fails.
		for (int i = 0; i < 30 && !done(); i++) Play.Send("wait 30");
	}

	[Fact]
	public void MenuOpensMovesBetweenEntriesAndCancelReturnsToTheMap()
	{
		// The asserts below show that left moves the cursor from 4 to 1 and that two rights move
		// it from 1 to 7, so each step sideways moves it by three entries.
		OpenMenu();
		Assert.Equal("Top Layer", Play.Main.submode);
		Assert.True(Menu.GetComponent<MeshRenderer>().enabled);
		string screen = Program.Screen();
		Assert.Contains("NMSmallText1: Save", screen);
		Assert.Contains("NMSmallText2: Cliffs of Insanity", screen);
		Assert.Contains("NMSmallText7: LV " + Cthulhu.LV, screen);
		Play.Send("left");
		Assert.Equal(1, Menu.toplayercursor);
		Assert.Equal("Equip equipment", Shows("NMSmallText1"));
		Play.Send("right", "right");
		Assert.Equal(7, Menu.toplayercursor);
		Assert.Equal("Audio Settings", Shows("NMSmallText1"));
		// Cancel both returns to the map and hides the menu's renderer; reopening it checks that a
		// second open works.
		Play.Send("cancel");
		Assert.Equal("Map", Play.Main.mode);
		Assert.False(Menu.GetComponent<MeshRenderer>().enabled);
		Play.Send("menu");
		Assert.Equal("Main Menu", Play.Main.mode);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AbilityPutsALearnedAbilityIntoASlot()
	{
		OpenMenu();
		// Left and up reach the Ability entry; the first confirm opens it and the second picks the
		// first member, as the portrait check confirms.
		Play.Send("left", "up", "confirm", "confirm");
		Assert.Equal("Ability", Play.Main.submode);
		Assert.Equal("Cthulhu", Shows("NMClipPortrait"));
		// The learnable list (NewLVData's upgrades up to the member's level) beside the eight slots.
		Assert.Equal("Slash", Shows("NMText7"));
		Assert.Equal("Tentacles", Shows("NMText8"));
		// The first ability slot starts empty, so the Slash seen later can only come from this
		// menu.
		Assert.Equal(string.Empty, Cthulhu.AbilityName[0]);
		// Confirm enters the learnable list and down moves onto Tentacles, whose nickname and a
		// non-empty description then fill NMText0 and NMText1.
		Play.Send("confirm", "down");
		AbilityData abilities = GameObject.Find("MyAbilities").GetComponent<AbilityData>();
		Assert.Equal(abilities.nickname[abilities.FindAbility("Tentacles")], Shows("NMText0"));
		Assert.NotEqual(string.Empty, Shows("NMText1"));
		// Back up on Slash, confirm puts it into slot 0, and battle menu icon 0 shows the change.
		Play.Send("up", "confirm");
		Assert.Equal("Slash", Cthulhu.AbilityName[0]);
		Assert.Equal("Slash", Shows("MyBattleMenuIcon0"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EquipSwapsToAHandedOutPieceWithItsOwnTextAndTheOldOneIsFreeAgain()
	{
		Play.NewGame();
		// As the story's "Equipment" step hands a piece out (RxEvents.Steps.cs).
		Play.Main.AddEquipmentOnlyOne("Blazing Sword");
		// Indexes into the equipment table, used below to read the owned counts in accessequip.
		int rusty = Equips.FindEquip("Rusty Sword"), blazing = Equips.FindEquip("Blazing Sword");
		// Left lands on the Equip entry (1, as in the first test); the second confirm picks
		// Cthulhu.
		Play.Send("menu", "left", "confirm", "confirm");
		Assert.Equal("Equip", Play.Main.submode);
		Assert.Equal("Rusty Sword", Shows("NMText12"));
		Assert.Equal("Cthulhu Weapon", Equips.EquipCategory[rusty]);
		// The weapon slot lists the worn piece, then the owned ones in the table's order.
		Play.Send("confirm");
		Assert.Equal("Sub-Equip", Play.Main.submode);
		// With the cursor on the worn piece the description line is blank; it fills only once the
		// cursor reaches another piece.
		Assert.Equal(string.Empty, Shows("NMSmallText1"));
		Play.Send("down");
		Assert.Equal("Blazing Sword", Shows("NMText14"));
		Assert.Equal("This weapon for Cthulhu boosts his fire damage.", Shows("NMSmallText1"));
		Play.Send("confirm");
		Assert.Equal("Blazing Sword", Cthulhu.EquipmentSlotted[0]);
		Assert.Equal("Blazing Sword", Shows("NMText12"));
		// Confirming again reopens the weapon slot's list, which now shows the Rusty Sword among
		// the free pieces.
		Play.Send("confirm");
		// The weapon taken off is back among the owned pieces that are free to equip.
		Assert.Equal(1, Play.Main.accessequip[rusty]);
		Assert.Equal(0, Play.Main.accessequip[blazing]);
		Assert.Equal("Rusty Sword", Shows("NMText14"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AHandedOutPieceIsListedForItsOwnMemberAndSlotOnly()
	{
		Play.NewGame();
		RxEvents events = GameObject.Find("MyEvents").GetComponent<RxEvents>();
		// After these two steps the loop below expects members 0, 1 and 2 to be selectable.
		events.DoMapStuff(0);
		events.DoMapStuff(2);
		// Dresses both: "This armor for Crystal …" and "This armor for Baba …".
		Play.Main.AddEquipmentOnlyOne("Necro Dress");
		Play.Main.AddEquipmentOnlyOne("Swift Dress");
		Play.Send("menu");
		for (int who = 0; who < 3; who++)
		{
			Play.Send("left", "confirm");
			// Each right moves the member cursor once, so member who takes who presses.
			for (int i = 0; i < who; i++) Play.Send("right");
			Play.Send("confirm");
			Assert.Equal(who, Menu.who);
			for (int slot = 0; slot < 3; slot++)
			{
				// There is no down before slot 0 and one down before each later slot, so this
				// relies on the slot cursor staying where it was after the cancel.
				if (slot > 0) Play.Send("down");
				Play.Send("confirm");
				MidscrollMenu list = Menu.theLowerMenu.GetComponent<MidscrollMenu>();
				// Only the first currentstring entries are taken as the shown list; entries past
				// that count are ignored.
				string[] listed = list.choicestring.Take(list.currentstring).ToArray();
				// Each dress must appear only in slot 1 of the member it was made for, and in no
				// other member's or slot's list.
				Assert.Equal(who == 1 && slot == 1, listed.Contains("Necro Dress"));
				Assert.Equal(who == 2 && slot == 1, listed.Contains("Swift Dress"));
				Play.Send("cancel");
			}
			Play.Send("cancel");
		}
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ItemStaysClosedUntilTheSatchelIsUnlockedThenFillsIt()
	{
		OpenMenu();
		// Left and down reach the Item entry; with no items owned, confirm leaves the menu on the
		// top layer.
		Play.Send("left", "down", "confirm");
		Assert.Equal("Top Layer", Play.Main.submode);
		// A chest holding item 0 unlocks the satchel (Chest.cs: itemquantity[contentvalue] += 1).
		Play.Main.itemquantity[0] = 1;
		Play.Send("confirm");
		Assert.Equal("Item", Play.Main.submode);
		Assert.Equal("Potion", Shows("NMText7"));
		// The first confirm picks the Potion and the second puts it into satchel slot 0.
		Play.Send("confirm", "confirm");
		Assert.Equal("Potion", Play.Main.satchel[0]);
		Assert.Equal("Potion", Shows("MyBattleMenuIcon0"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SaveWritesTheSlotAndTheSlotShowsDayLevelAndTime()
	{
		OpenMenu();
		Play.Send("confirm");
		Assert.Equal("Save", Play.Main.submode);
		// The save keys carry the slot number as a prefix ("0Version", "0SceneName"); in the fresh
		// folder slot 0's key is absent until this confirm.
		Assert.False(PreviewLabs.PlayerPrefs.HasKey("0Version"));
		Play.Send("confirm");
		Assert.True(PreviewLabs.PlayerPrefs.HasKey("0Version"));
		Assert.Equal("Beach1", PreviewLabs.PlayerPrefs.GetString("0SceneName"));
		// The file is written under PLAYERPREFS_DIR, the folder Play.Boot set for this test.
		Assert.True(System.IO.File.Exists(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("PLAYERPREFS_DIR"), "playerprefs.txt")));
		Assert.Equal("Day 0", Shows("NMSmallText3"));
		Assert.Equal("Sane LV" + Cthulhu.LV, Shows("NMSmallText7"));
		// A new game has run for only a short time, so the timer must read under ten minutes,
		// formatted as hh:mm:ss.
		Assert.Matches(new Regex("^00:0[0-9]:[0-5][0-9]$"), Shows("NMSmallText11"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TutorialPagesShowAndTurn()
	{
		OpenMenu();
		// Right and up reach the Tutorials entry.
		Play.Send("right", "up", "confirm");
		Assert.Equal("Tutorials", Play.Main.submode);
		Assert.Equal("Recharge", Shows("NMText0"));
		string first = Shows("NMTutorialText1");
		Assert.StartsWith("Use a defend command", first);
		// Down turns to the next page, and up must bring back exactly the first page's text.
		Play.Send("down");
		Assert.StartsWith("In Hyper Mode", Shows("NMTutorialText1"));
		Play.Send("up");
		Assert.Equal(first, Shows("NMTutorialText1"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void MusicAndSoundLevelsChangeAndTheMusicFollows()
	{
		OpenMenu();
		CSCMusic music = GameObject.Find("MyNewMusic").GetComponent<CSCMusic>();
		// The song set for Beach1 starts at volume 0.7.
		AudioSource stage = music.mysongs[music.FindSong(music.WhichSong("Beach1"))];
		Assert.Equal(0.7f, stage.volume);
		// Setting the music option to 2 lowers maxvolume to 0.3, and the song that is playing
		// follows at once.
		Play.Send("right", "confirm", "confirm", "down", "down", "confirm");
		Assert.Equal(2, Play.Main.storyint[21]);
		Assert.Equal(0.3f, music.maxvolume);
		Assert.Equal(0.3f, stage.volume);
		// The sound option changes storyint[22] while the menu stays in Music System.
		Play.Send("down", "confirm", "down", "confirm");
		Assert.Equal(1, Play.Main.storyint[22]);
		Assert.Equal("Music System", Play.Main.submode);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DifficultyAndMovementChangeAndStay()
	{
		OpenMenu();
		Play.Send("right", "down", "confirm");
		Assert.Equal("Difficulty System", Play.Main.submode);
		Assert.Equal("Sane", Shows("NMText6"));
		Play.Send("confirm", "down", "confirm");
		Assert.Equal(1, Play.Main.difficulty);
		// Setting the movement option to 1 turns on defaultisrun.
		Play.Send("down", "confirm", "down", "confirm");
		Assert.Equal(1, Play.Main.storyint[20]);
		Assert.True(Play.Main.defaultisrun);
		// Closing both layers and reopening Difficulty must show the same two values kept.
		Play.Send("cancel", "cancel", "menu", "right", "down", "confirm");
		Assert.Equal(1, Play.Main.difficulty);
		Assert.Equal(1, Play.Main.storyint[20]);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ContinueAfterARestartListsTheSaveAndLoadsTheGameWhereItWasSaved()
	{
		Play.NewGame();
		Play.Main.money = 250;
		Play.Main.story[150] = true;
		Play.Main.storyint[21] = 2;
		Cthulhu.AbilityName[0] = "Slash";
		// The menu opens with its cursor on Save, so two confirms write slot 0.
		Play.Send("menu", "confirm", "confirm");
		float saved = Menu.gametimer;
		// keepsaves reuses the folder that holds the slot just written, so the title's Continue
		// can list it.
		Play.Boot(keepsaves: true);
		Play.Send("down", "confirm");
		Assert.Equal("Day 0", Shows("TSSmallText0"));
		// Slot 0's level appears in TSSmallText4, after its day in TSSmallText0.
		Assert.Equal("Sane LV70", Shows("TSSmallText4"));
		Play.Send("confirm");
		WaitFor(() => Play.Main.scenename == "Beach1" && Play.Main.mode == "Map" && !Play.Main.theFadeScreen.isfadeout);
		Assert.Equal("Beach1", Play.Main.scenename);
		Assert.Equal(250, Play.Main.money);
		Assert.True(Play.Main.story[150]);
		Assert.Equal(0, Cthulhu.GetComponent<CharSprite>().teamposition);
		Assert.Equal(70, Cthulhu.LV);
		Assert.Equal("Rusty Sword", Cthulhu.EquipmentSlotted[0]);
		Assert.Equal("Slash", Cthulhu.AbilityName[0]);
		// The music option is applied on load (GameController.LoadSaveFile).
		Assert.Equal(0.3f, GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().maxvolume);
		// The timer resumes from the saved value rather than starting again from zero.
		Assert.True(Menu.gametimer >= saved);
		Play.Send("menu");
		Assert.Equal("Main Menu", Play.Main.mode);
		Assert.Equal("Cliffs of Insanity", Shows("NMSmallText2"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EveryKindOfKeyThatASaveWritesComesBackOnLoad()
	{
		Play.NewGame();
		GameController main = Play.Main;
		Encounter meter = GameObject.Find("EncounterMeter").GetComponent<Encounter>();
		MyCharacter crystal = GameObject.Find("Sprite1").GetComponent<MyCharacter>();
		// One key of each kind is set, several of them at high indexes of their arrays, so the
		// save must write each array through to those entries.
		main.version = 7; main.difficulty = 2; main.newgameplus = true; main.money = 4321; main.lastgate = 17;
		main.storyint[99] = 5; main.itemquantity[3] = 2; main.chest[499] = true; main.story[999] = true; main.winbattle[7] = true;
		main.equip[12] = 3; main.sellequip[12] = true; main.satchel[7] = "Potion"; Menu.gametimer = 3725.5f;
		crystal.GetComponent<CharSprite>().teamposition = 1;
		crystal.LV = 12; crystal.NextXP = 300; crystal.xp = 250; crystal.Power = 31; crystal.Healing = 32; crystal.Speed = 33; crystal.Ailment = 34;
		crystal.EquipmentSlotted[9] = "Stun Baton"; crystal.AbilityName[7] = "Slash";
		main.chapter = 3; main.day = 9; meter.recentdodgesuccess = 4; meter.areabattlecount[19] = 6;
		main.GetComponent<MySaveLoad>().SaveMyData(3);
		// Boot replaces the objects, so the locals are fetched again; Menu and Cthulhu look
		// themselves up on each use.
		Play.Boot(keepsaves: true);
		main = Play.Main;
		meter = GameObject.Find("EncounterMeter").GetComponent<Encounter>();
		crystal = GameObject.Find("Sprite1").GetComponent<MyCharacter>();
		// LoadMyData returns true when slot 3 exists.
		Assert.True(main.GetComponent<MySaveLoad>().LoadMyData(3));
		Assert.Equal(new object[] { 7, 2, true, 4321, 17 }, new object[] { main.version, main.difficulty, main.newgameplus, main.money, main.lastgate });
		Assert.Equal(new object[] { 5, 2, true, true, true }, new object[] { main.storyint[99], main.itemquantity[3], main.chest[499], main.story[999], main.winbattle[7] });
		Assert.Equal(new object[] { 3, true, "Potion", 3725.5f }, new object[] { main.equip[12], main.sellequip[12], main.satchel[7], Menu.gametimer });
		Assert.Equal(new object[] { "Crystal", 1, 12, 300, 250, 31, 32, 33, 34 }, new object[] { crystal.myname, crystal.GetComponent<CharSprite>().teamposition, crystal.LV, crystal.NextXP, crystal.xp, crystal.Power, crystal.Healing, crystal.Speed, crystal.Ailment });
		Assert.Equal(new object[] { "Stun Baton", "Slash", "Rusty Sword" }, new object[] { crystal.EquipmentSlotted[9], crystal.AbilityName[7], Cthulhu.EquipmentSlotted[0] });
		// A load counts one more recent dodge than was saved (MySaveLoad.LoadMyData).
		Assert.Equal(new object[] { 3, 9, 5, 6 }, new object[] { main.chapter, main.day, meter.recentdodgesuccess, meter.areabattlecount[19] });
		Assert.Equal("Beach1", PreviewLabs.PlayerPrefs.GetString("3SceneName"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheTitlesSlotSummaryShowsDayDifficultyLevelTimeAndParty()
	{
		Play.NewGame();
		Play.Main.day = 9;
		Play.Main.difficulty = 1;
		Cthulhu.LV = 12;
		Menu.gametimer = 3725.5f;
		GameObject.Find("Sprite1").GetComponent<CharSprite>().teamposition = 1;
		Play.Main.GetComponent<MySaveLoad>().SaveMyData(2);
		Play.Boot(keepsaves: true);
		Play.Send("down", "confirm");
		// Only slot 2 was written in this fresh folder, so slot 0's day line is blank.
		Assert.Equal(string.Empty, Shows("TSSmallText0"));
		// In these asserts slot 2's day, level and time sit two places on from slot 0's lines.
		Assert.Equal("Day 9", Shows("TSSmallText2"));
		// Difficulty 1 reads "Insane", where a new game's difficulty reads "Sane".
		Assert.Equal("Insane LV12", Shows("TSSmallText6"));
		// 3725.5 seconds are 1 hour, 2 minutes and 5.5 seconds; the half second is dropped, giving
		// "01:02:05".
		Assert.Equal("01:02:05", Shows("TSSmallText10"));
		// Slot 2's party: one front-facing sprite per member, in team order.
		Assert.Equal("CSC_4frontFacing_Sprites24x32/0", Shows("TSImage17"));
		Assert.Equal("CSC_4frontFacing_Sprites24x32/1", Shows("TSImage18"));
		// With only two members in the party, the third image's renderer is turned off.
		Assert.False(GameObject.Find("TSImage19").GetComponent<MeshRenderer>().enabled);
		Assert.Empty(Engine.errors);
	}
}
