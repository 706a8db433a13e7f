using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Battles (GameController.SetUpBattle, UpdateModeNewBattle): the main menu's Battle entry, turns,
/// the menu, victory and defeat, random encounters, and the rules they rest on.
/// </summary>
public class BattleTests
{
	static MyCharacter Cthulhu { get { return GameObject.Find("Sprite0").GetComponent<MyCharacter>(); } }
	static MyCharacter Enemy(int i) { return GameObject.Find("NPC" + i).GetComponent<MyCharacter>(); }
	static Battle TheBattle { get { return GameObject.Find("MyBattle").GetComponent<Battle>(); } }
	static BattleMenuCursor Cursor { get { return GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>(); } }
	static Encounter Meter { get { return GameObject.Find("EncounterMeter").GetComponent<Encounter>(); } }
	static AbilityData Abilities { get { return GameObject.Find("MyAbilities").GetComponent<AbilityData>(); } }
	static string Shows(string name) { return Program.Shows(GameObject.Find(name)); }
	static string Icon(string ability) { return Abilities.iconname[Abilities.FindAbility(ability)]; }

	/// <summary>
	/// A new game on Beach1, with Slash in the leader's first slot as the main menu's Ability
	/// screen puts it (a new game's slots are empty), then the main menu's Battle entry (entry 5,
	/// below Save where the cursor opens). setup runs before the menu opens.
	/// </summary>
	static void StartBattle(Action setup = null)
	{
		Play.NewGame();
		Cthulhu.AbilityName[0] = "Slash";
		if (setup != null) setup();
		UnityEngine.Random.InitState(1);
		Play.Send("menu", "down", "confirm");
		Assert.Equal("Battle", Play.Main.mode);
	}

	/// <summary>Runs the frames until the battle reaches one of the submodes (at most 1500 frames).</summary>
	static void Until(params string[] submodes)
	{
		for (int i = 0; i < 750 && !submodes.Contains(Play.Main.submode); i++) Play.Send("wait 2");
		Assert.Contains(Play.Main.submode, submodes);
	}

	/// <summary>The leader's turns: Slash (the cursor opens on it) on the first enemy standing, until the battle ends.</summary>
	static void Fight(params string[] end)
	{
		for (int i = 0; i < 20 && !end.Contains(Play.Main.submode); i++)
		{
			Until(end.Concat(new string[] { "Menu" }).ToArray());
			if (Play.Main.submode == "Menu") Play.Send("confirm", "confirm");
		}
		Until(end);
	}

	[Fact]
	public void TheBattleEntryStartsTheAreasBattleAndRecordsItsAchievement()
	{
		SteamEvents.unlocked.Clear();
		StartBattle();
		// Beach1's first group (Encounter.StartBattle), in the enemy slots NPC0-2.
		Assert.Equal(new string[] { "Sea Gull", "Beach Golem", "Sea Gull", "" }, Enumerable.Range(0, 4).Select(i => Enemy(i).myname));
		Assert.Single(SteamEvents.unlocked, "NEW_ACHIEVEMENT_1_11");
		// The entry's Confirm starts the fight; the meter does not also count it as a dodge.
		Assert.Equal(0, Meter.recentdodgesuccess);
		Assert.False(Meter.isactive);
		Until("Menu");
		Assert.Equal(new string[] { "NPC0", "NPC1", "NPC2" }, TheBattle.enemytag.Take(3));
		Assert.Equal("Sprite0", TheBattle.partytag[0]);
		Assert.Equal(45, Enemy(0).HP);
		string screen = Program.Screen();
		Assert.Contains("( 128, 125) MySpriteVisual", screen);
		Assert.Contains("MyBattleMenuIcon0: " + Icon("Slash"), screen);
		Assert.Contains("song: Battle Theme", screen);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheLowestATBTimerActsAndTheOthersTickDownByIt()
	{
		StartBattle();
		Until("StartBattle EndFade");
		// The leader's first timer is 40000 below its speed's (MyCharacter.StartBattleReset).
		Assert.Equal(new int[] { 50000, 96750, 98000, 96750 }, new int[] { Cthulhu.atbtimer, Enemy(0).atbtimer, Enemy(1).atbtimer, Enemy(2).atbtimer });
		Until("Menu");
		Assert.Equal("Sprite0", Play.Main.currentcharacter);
		Assert.Equal(new int[] { 46750, 48000, 46750 }, new int[] { Enemy(0).atbtimer, Enemy(1).atbtimer, Enemy(2).atbtimer });
		Play.Send("confirm", "confirm");
		// Slash fells the first gull; of the gull and the golem left, the gull's timer is lower.
		Until("AI");
		Assert.Equal(0, Enemy(0).HP);
		Assert.Equal("NPC2", TheBattle.currentchar);
		Assert.Equal(Cthulhu.TimeBarSpeed() - 46750, Cthulhu.atbtimer);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ThePlayersMenuSwitchesAbilitiesAndItemsWithTheTriggersAndAnItemServesOnce()
	{
		StartBattle(() => Play.Main.satchel[0] = "Poison Mist");
		Until("Menu");
		Assert.Equal(0, Cursor.tabcursor);
		Assert.Equal("ActionMenu_Skill_Item_ONLY", Shows("MyBattleMenu"));
		Assert.Equal(Icon("Slash"), Shows("MyBattleMenuIcon0"));
		Play.Send("rtrigger");
		Assert.Equal(1, Cursor.tabcursor);
		Assert.Equal("ActionMenu_Skill_Item_ONLY_ItemSelect", Shows("MyBattleMenu"));
		Assert.Equal(Icon("Poison Mist"), Shows("MyBattleMenuIcon0"));
		// With one member there is no program (GameController.SetUnites), so tab 2 is skipped.
		Play.Send("rtrigger");
		Assert.Equal(0, Cursor.tabcursor);
		Play.Send("ltrigger");
		Assert.Equal(1, Cursor.tabcursor);
		Play.Send("confirm", "confirm");
		Assert.True(Enemy(0).Poison > 0);
		Assert.False(Play.Main.satchelready[0]);
		Until("Menu");
		Play.Send("rtrigger");
		Assert.Equal(0, Cursor.tabcursor);
		Assert.Equal("ActionMenu_Skill_ONLY", Shows("MyBattleMenu"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AMemberBesideTheLeaderAddsTheProgramsTab()
	{
		// Crystal stands in the party as a load puts her there (GameController.LoadAllyCharacter;
		// the new game gave her her level), so SetUnites gives the leader her program.
		StartBattle(() =>
		{
			GameObject.Find("Sprite1").GetComponent<CharSprite>().teamposition = 1;
			Play.Main.LoadAllyCharacter(1);
			Play.Send("wait 10");
			MyCharacter crystal = GameObject.Find("Sprite1").GetComponent<MyCharacter>();
			crystal.HP = crystal.TrueMaxHP();
			Play.Main.DisableEnableMainSprites();
		});
		Until("Menu");
		Assert.Equal("Sprite0", Play.Main.currentcharacter);
		Play.Send("rtrigger");
		Assert.Equal(2, Cursor.tabcursor);
		Assert.Equal("ActionMenu_Skill__Prog_ONLY_progSelect", Shows("MyBattleMenu"));
		Assert.Equal("Call Kraken", Shows("NameText"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ANewGamesCrystalJoinsAtTheMeetingWithHerLevelAndPiecesAndFightsToTheResults()
	{
		Play.NewGame();
		Cthulhu.AbilityName[0] = "Slash";
		UnityEngine.Random.InitState(1);
		RxEvents events = GameObject.Find("MyEvents").GetComponent<RxEvents>();
		// As MapControl starts the meeting on Beach1; its tutorial battle comes first.
		Play.Main.story[200] = true;
		events.NoChoices(events.MeetCrystal);
		events.StartEvent();
		for (int i = 0; i < 40 && Play.Main.mode != "Battle"; i++) Play.Send("confirm");
		Fight("Victory");
		for (int i = 0; i < 80 && Play.Main.mode != "Map"; i++) Play.Send("confirm");
		MyCharacter crystal = GameObject.Find("Sprite1").GetComponent<MyCharacter>();
		Assert.Equal(1, crystal.GetComponent<CharSprite>().teamposition);
		Assert.Equal((70, 22), (crystal.LV, crystal.NextXP));
		Assert.Equal(new string[] { "Basic Wand", "Simple Robe", "Plain Cloak" }, crystal.EquipmentSlotted.Take(3));
		Play.Send("menu", "down", "confirm");
		Fight("Victory");
		Assert.Equal("Sprite1", TheBattle.partytag[1]);
		Assert.StartsWith("You gained", Shows("XPGainedText"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EnemiesActWithTheirOwnAbilitiesOnTheParty()
	{
		StartBattle();
		Until("Menu");
		Play.Send("confirm", "confirm");
		Until("AI");
		Until("Menu");
		Assert.Equal(Enemy(2).AbilityName[0], Enemy(2).attackname);
		Assert.Equal(Enemy(1).AbilityName[0], Enemy(1).attackname);
		Assert.True(Cthulhu.HP < Cthulhu.TrueMaxHP());
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void VictoryAddsTheSpoilsLevelsUpShowsTheNewAbilityAndReturnsToTheMap()
	{
		// Level 4, 2 XP short of level 5, where NewLVData teaches Plague.
		StartBattle(() => { Cthulhu.SetLV(4); Cthulhu.NextXP = 22; Cthulhu.xp = 20; });
		// The Beach enemies carry no money (EnemyData gives money to a few older enemies only),
		// so the first gull carries 5, as a Crab does.
		Enemy(0).money = 5;
		// The leader's pieces add no power, so at level 4 only weakened enemies fall to him.
		Until("Menu");
		for (int i = 0; i < 3; i++) Enemy(i).HP = 1;
		int money = Play.Main.money;
		Fight("Victory");
		// 5 doubled on the first difficulty; 15 XP (5 a gull, 5 the golem): 2 to level 5, 13 left.
		Assert.Equal(money + 10, Play.Main.money);
		Assert.Equal((5, 13, 37), (Cthulhu.LV, Cthulhu.xp, Cthulhu.NextXP));
		Assert.Equal(Cthulhu.TrueMaxHP(), Cthulhu.HP);
		Assert.Equal("You gained 15 XP!", Shows("XPGainedText"));
		Play.Send("confirm");
		Assert.Equal(("4", "5"), (Shows("StartLVValue"), Shows("NewLVValue")));
		Assert.Equal("Cthulhu LV-Up Right", Shows("LVUpPortrait"));
		Assert.Equal(Abilities.nickname[Abilities.FindAbility("Plague")], Shows("LVNewAbilityName"));
		Play.Send("confirm");
		Assert.Equal("EndBattle StartFade", Play.Main.submode);
		for (int i = 0; i < 30 && Play.Main.mode != "Map"; i++) Play.Send("wait 10");
		Assert.Equal("Map", Play.Main.mode);
		Assert.Equal(9, Meter.battlesremaining);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DefeatOffersRetryWhichRestartsTheBattleAndGameOverGoesToTheTitle()
	{
		StartBattle(() => Cthulhu.SetLV(1));
		Until("Menu");
		Cthulhu.HP = 1;
		Play.Send("confirm", "confirm");
		Until("Retry Menu");
		Assert.Contains("MyTextBoxChoiceText: Try again?", Program.Screen());
		Play.Send("confirm");
		Until("Menu");
		Assert.Equal(new int[] { 45, 105, 45 }, new int[] { Enemy(0).HP, Enemy(1).HP, Enemy(2).HP });
		Assert.Equal(Cthulhu.TrueMaxHP(), Cthulhu.HP);
		Cthulhu.HP = 1;
		Play.Send("confirm", "confirm");
		Until("Retry Menu");
		Play.Send("down", "confirm", "wait 60");
		Assert.Equal("Title", Play.Main.scenename);
		Assert.NotNull(GameObject.Find("MyTitleMenu"));
		Assert.Empty(Engine.errors);
	}

	/// <summary>Walks left and right on the spot in short typed walks until the encounter mark shows (at most 2000 frames).</summary>
	static void WalkToTheMark()
	{
		for (int i = 0; i < 500 && !Meter.ismarkactive; i++) Play.Send(i / 8 % 2 == 0 ? "left 4" : "right 4");
		Assert.True(Meter.ismarkactive);
	}

	[Fact]
	public void WalkingFillsTheMeterAConfirmOnTheMarkDodgesElseTheBattleStarts()
	{
		Play.NewGame();
		UnityEngine.Random.InitState(1);
		// The story's "Random Encounters" step starts the meter on the first map (RxEvents.Steps.cs).
		Meter.ispause = false;
		float trigger = Meter.randomtriggervalue;
		WalkToTheMark();
		Assert.True(Meter.randomwalk >= trigger);
		Play.Send("confirm");
		Assert.False(Meter.ismarkactive);
		Assert.Equal(1, Meter.recentdodgesuccess);
		Assert.Equal("Map", Play.Main.mode);
		WalkToTheMark();
		Play.Send("wait 30");
		Assert.Equal("Battle", Play.Main.mode);
		Assert.Equal("Sea Gull", Enemy(0).myname);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AnEnemysPoisonTickLowersItsHPWhenItIsStunnedOrTheTickIsLethal()
	{
		// At level 1 the mist's poison is less than a gull's HP.
		StartBattle(() => { Cthulhu.SetLV(1); Play.Main.satchel[0] = "Poison Mist"; });
		Until("Menu");
		Play.Send("rtrigger", "confirm", "confirm");
		int poison = Enemy(0).Poison;
		Assert.True(poison > 0);
		// A stunned gull takes its tick and loses the turn (GameController.NewBattleMode.cs: ATB).
		Enemy(0).Stun = true;
		Until("AI");
		Assert.Equal(45 - poison, Enemy(0).HP);
		Assert.False(Enemy(0).Stun);
		Until("Menu");
		// The gull, worn down to its poison, acts first after the leader's Slash on the golem,
		// and dies of the tick.
		Enemy(0).HP = poison;
		Play.Send("confirm", "right", "confirm");
		Assert.True(Enemy(1).HP < 105);
		for (int i = 0; i < 30 && Enemy(0).HP != 0; i++) Play.Send("wait 2");
		Assert.Equal(0, Enemy(0).HP);
		// Both of the gull's turns were the tick: it never chose an ability.
		Assert.Equal(string.Empty, Enemy(0).attackname);
		Assert.Empty(Engine.errors);
	}

	/// <summary>What a hit of 100 takes off a character with that element's flags (MyCharacter.TakeDamage).</summary>
	static int Hit(MyCharacter target, bool phys, bool dark, bool wind, bool earth)
	{
		target.HP = 1000;
		target.TakeDamage(100, phys, dark, false, false, wind, earth, "", -1, "", -1, "", -1, "", -1, "", -1, "", -1, "", -1, "", -1, "", -1, "", -1);
		return 1000 - target.HP;
	}

	/// <summary>An enemy of EnemyData in an enemy slot, at its battle start, with the screen on the title.</summary>
	static MyCharacter NewEnemy(string name, int slot)
	{
		GameObject.Find("EnemyDB").GetComponent<EnemyData>().InitializeEnemy(name, "NPC" + slot);
		return Enemy(slot);
	}

	[Fact]
	public void AHitIsTheUsersDamageTimesTheAbilityWithHyperAndTheTargetsWorstResistance()
	{
		StartBattle();
		Until("Menu");
		// Slash is 1.5 times the user's damage with a full hyper gauge; the golem takes 0.6 of a
		// physical hit.
		Cthulhu.HyperCurrent = Cthulhu.HyperTotal;
		int expected = (int)((int)(Cthulhu.TrueDamage() * 1.5f) * Enemy(1).TruePhysRes());
		Assert.Equal(0.6f, Enemy(1).TruePhysRes());
		Play.Send("confirm", "right");
		Engine.SetButton("Confirm", true, true);
		tk2dTextMesh damage = GameObject.Find("NPC1").transform.Find("Damage").GetComponent<tk2dTextMesh>();
		for (int i = 0; i < 60 && damage.shown == string.Empty; i++)
		{
			Program.Run(1);
			Engine.SetButton("Confirm", false, false);
		}
		Assert.Equal(expected.ToString(), damage.shown);
		// The gull: physical 1, dark 0.8, wind 0.5, earth 1.5; several flags take the worst.
		MyCharacter gull = Enemy(2);
		Assert.Equal((100, 80, 50, 150, 150, 100), (Hit(gull, true, false, false, false), Hit(gull, false, true, false, false), Hit(gull, false, false, true, false), Hit(gull, false, false, false, true), Hit(gull, false, false, true, true), Hit(gull, false, false, false, false)));
		// Vulnerable adds half to one hit; Defend 40 takes 40% off.
		gull.Vulnerable = true;
		Assert.Equal((150, 100), (Hit(gull, true, false, false, false), Hit(gull, true, false, false, false)));
		gull.AddPersonalEffect("Defend", 3, 40);
		Assert.Equal(60, Hit(gull, true, false, false, false));
		// A heal is the healing times the heal bonus, and never goes past the maximum.
		Abilities.AbilityCode("Sprite0", "Unstoppable", string.Empty, false);
		Assert.Equal(100f, Abilities.DetermineMyTotalHeal(100f));
		Play.Main.storyint[17] = 11;
		Assert.Equal(125f, Abilities.DetermineMyTotalHeal(100f));
		Cthulhu.HP = 10;
		Cthulhu.GainHP(99999);
		Assert.Equal(Cthulhu.TrueMaxHP(), Cthulhu.HP);
		// Below zero, a heal is scaled by the ability's multiplier for the fallen (1 as SetMyHeal sets it).
		Cthulhu.HP = -10;
		Cthulhu.GainHP(40, 1f);
		Assert.Equal(30, Cthulhu.HP);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TurnTimersFollowSpeedClockworkAndTheTickOfTheLivingOnly()
	{
		Play.Boot();
		MyCharacter gull = NewEnemy("Sea Gull", 0), golem = NewEnemy("Beach Golem", 1);
		// At battle start: 100000 less 50 a point of turn speed, 30 plus speed (a gull's 35, a
		// golem's 10).
		gull.StartBattleReset();
		golem.StartBattleReset();
		Assert.Equal((96750, 98000), (gull.atbtimer, golem.atbtimer));
		gull.AddPersonalEffect("Clockwork", 3, 0);
		Assert.Equal(67725, gull.TimeBarSpeed());
		gull.ProcessTurnTick(1000);
		golem.HP = 0;
		golem.ProcessTurnTick(1000);
		Assert.Equal((95750, 98000), (gull.atbtimer, golem.atbtimer));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SpoilsSumTheEnemiesAndMoneyScalesWithTheDifficulty()
	{
		Play.Boot();
		// A crab gives 50 XP and 5 money, a gull 5 XP and none.
		NewEnemy("Crab", 0);
		NewEnemy("Sea Gull", 1);
		Battle battle = TheBattle;
		for (int i = 0; i < 2; i++)
		{
			battle.enemytag[i] = "NPC" + i;
			battle.theEnemy[i] = GameObject.Find("NPC" + i);
		}
		battle.DetermineXP();
		Assert.Equal(55, battle.xp);
		int[] money = new int[4];
		for (int difficulty = 0; difficulty < 4; difficulty++)
		{
			Play.Main.difficulty = difficulty;
			battle.DetermineMoney();
			money[difficulty] = battle.money;
		}
		Assert.Equal(new int[] { 10, 5, 5, 2 }, money);
		Play.Main.difficulty = 1;
		Play.Main.storyint[17] = 13;
		battle.DetermineMoney();
		Assert.Equal(6, battle.money);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ALevelSumsNewLVDataRowsAndNextXPFollowsItsTable()
	{
		Play.Boot();
		MyCharacter cthulhu = Cthulhu;
		// Level 0 is 40 HP, 25 power, 15 healing, 30 speed, 20 ailment; levels 1 and 2 add 6, 3,
		// 1 and 2, 2, 2 and 3.
		cthulhu.xp = 5;
		cthulhu.SetLV(2);
		Assert.Equal((52, 31, 18, 34, 25), (cthulhu.MaxHP, cthulhu.Power, cthulhu.Healing, cthulhu.Speed, cthulhu.Ailment));
		Assert.Equal((52, 0), (cthulhu.HP, cthulhu.xp));
		int[] next = new int[5];
		int[] levels = { 1, 2, 4, 73, 74 };
		for (int i = 0; i < levels.Length; i++)
		{
			cthulhu.LV = levels[i];
			cthulhu.DetermineNextXP();
			next[i] = cthulhu.NextXP;
		}
		Assert.Equal(new int[] { 999999, 6, 22, 989963, 999999 }, next);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AilmentsFillTheirPoolsPoisonIsResistedAndLowDifficultiesHalveThePools()
	{
		Play.Boot();
		Play.Main.difficulty = 2;
		MyCharacter gull = NewEnemy("Sea Gull", 0);
		gull.StartBattleReset();
		Assert.Equal(44, gull.StunHP);
		Assert.Equal(string.Empty, gull.TakeAilment("Stun", 43));
		Assert.Equal((false, 1), (gull.Stun, gull.StunHP));
		Assert.Equal("Stunned!", gull.TakeAilment("Stun", 1));
		// The next stun needs three times the pool.
		Assert.Equal((true, 132), (gull.Stun, gull.StunHP));
		// A gull resists 20% of a poison (the float 0.8 is a hair under, so 50 gives 39); a weaker
		// poison does not replace it.
		Assert.Equal("Poisoned!", gull.TakeAilment("Poison", 50));
		Assert.Equal(string.Empty, gull.TakeAilment("Poison", 10));
		Assert.Equal(39, gull.Poison);
		// Vulnerable takes half the power unless the target is insane.
		gull.TakeAilment("Vulnerable", 20);
		Assert.Equal(5, gull.VulnerableHP);
		Play.Main.difficulty = 0;
		gull.StartBattleReset();
		Assert.Equal((22, 7), (gull.StunHP, gull.VulnerableHP));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheDodgeWindowAndTheNextFillShrinkWithTheDodgeStreak()
	{
		Play.NewGame();
		UnityEngine.Random.InitState(1);
		Meter.ispause = false;
		float[] window = new float[2];
		int[] streaks = { 0, 4 };
		for (int i = 0; i < 2; i++)
		{
			Meter.recentdodgesuccess = streaks[i];
			Meter.SetUpTrigger();
			// Beach draws 550 to 1699; four dodges halve it.
			float fill = Meter.randomtriggervalue * (i == 0 ? 1f : 2f);
			Assert.InRange(fill, 550f, 1699f);
			Meter.randomwalk = Meter.randomtriggervalue;
			Program.Run(1);
			Assert.True(Meter.ismarkactive);
			window[i] = Meter.dodgewindow;
		}
		Assert.InRange(window[0], 0.5f, 0.8f);
		Assert.InRange(window[1], 0.2f, 0.3f);
		// Once the window has run out, the battle starts and the streak ends.
		Program.Run((int)(window[1] / Program.FrameStep) + 2);
		Assert.Equal("Battle", Play.Main.mode);
		Assert.Equal(0, Meter.recentdodgesuccess);
		Assert.Empty(Engine.errors);
	}
}
