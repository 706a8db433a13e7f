// The scenes' objects that a battle looks up, in the table form of Scenes.cs.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The battle's lines for Scene0. Register appends them after Table's Scene0 lines and builds
	/// the merged list in one Build call, in order. So MyBattle and tk2dCameraBattle exist by the
	/// time a line here names them as a parent for FindLoaded. NPC{0-4} and NPC{5-78} together make
	/// NPC0 to NPC78. Each entry with SpriteText or DisplayData also gets a Shadow child from Make.
	/// </summary>
	static readonly Dictionary<string, string[]> BattleTable = new Dictionary<string, string[]>
	{
		{ "Scene0", new string[] {
			// NPC0-4 are the battle's enemy slots (GameController.SetUpBattle); enemy marks them as
			// enemies for MyCharacter (MapInfo clears it on the map's other NPCs). Each has the
			// visual its EnemySprite plays and the text its damage shows in.
			"NPC{0-4}: CharSprite MyCharacter StoryCheck IncomingEffects WanderData EnemySprite CharSprite.startwithvisual=true MyCharacter.enemy=1",
			"NPC{5-78}: CharSprite MyCharacter StoryCheck IncomingEffects WanderData",
			"NPC{0-4}/MySpriteVisual: SpriteVisual Mirror anim",
			"NPC{0-4}/Damage: SpriteText text",
			"NPC{0-4}/MySpriteVisual/Turn: CharacterTurn Visible anim",
			"NPC{0-4}/MySpriteVisual/TopHyper: VisibleTopHyper anim",
			"NPC{0-4}/MySpriteVisual/BottomHyper: VisibleBottomHyper anim",
			"NPC{0-4}/MySpriteVisual/Ailment: VisibleAilment anim",
			"MyBattle/EnemyAilment{0-9}: VisibleAilment anim",
			"MyBattlePosition: BattlePosition",
			"MyRepeatEffect{0-7}: RepeatEffect Visible anim",
			"Menu100: Menu anim Menu.ischaractermenu=true",
			"CharacterSelect{0-19}: MenuSelector Visible anim",
			// The battle menu shows its cursor and the chosen entry's description as its children.
			"MyBattleMenu: BattleMenu anim",
			"MyBattleMenu/MyBattleMenuCursor: BattleMenuCursor BasicAnimation anim",
			"MyBattleMenu/MyBattleMenuDescription: BattleDescription Visible clip",
			"MyBattleMenu/MyBattleMenuDescription/DescriptionText: SpriteText text",
			"MyBattleMenu/MyBattleMenuDescription/NameText: SpriteText text",
			"MyBattleMenu/MyBattleMenuDescription/DescriptionShadowText: ShadowText text",
			"MyBattleMenu/MyBattleMenuDescription/NameShadowText: ShadowText text",
			"MyBattleMenuDescriptionEdge: Visible sprite",
			"MyNewTimeBar/TimeSlot{0-9}: TimeBarIcon anim",
			"MyNewTimeBar/AllyHighlight: NewTimeAllyHighlight sprite",
			"MyNewTimeBar/EnemyHighlight: NewTimeEnemyHighlight sprite",
			// What the battle camera draws, off while no battle runs (ActivateDeactivateNonBattle).
			"tk2dCameraBattle/BeachEnemyBG: BasicAnimation anim",
			"tk2dCameraBattle/AllyBattleSprite{0-3}: AllySprite SpriteVisual anim",
			"tk2dCameraBattle/AllyBattleSprite{0-3}/TopHyper: VisibleTopHyper anim",
			"tk2dCameraBattle/AllyBattleSprite{0-3}/BottomHyper: VisibleBottomHyper anim",
			"tk2dCameraBattle/AllyBattleSprite{0-3}/Ailment: VisibleAilment anim",
			"tk2dCameraBattle/AllyBattleSprite{0-3}/Damage: SpriteText text SpriteText.isally=true",
			"tk2dCameraBattle/BattleEffect{0-4}: BattleEffectVisual SpriteVisual anim",
			"tk2dCameraBattle/BattleShadow{0-1}: FadeScreen anim",
			"tk2dCameraBattle/LVUpLeftShadow: FadeScreen anim",
			"tk2dCameraBattle/LVUpRightShadow: FadeScreen anim",
			"tk2dCameraBattle/MyBattlePortrait0: NewBattlePortrait anim NewBattlePortrait.whichslot=0",
			"tk2dCameraBattle/MyBattlePortrait1: NewBattlePortrait anim NewBattlePortrait.whichslot=1",
			"tk2dCameraBattle/MyBattlePortrait2: NewBattlePortrait anim NewBattlePortrait.whichslot=2",
			"tk2dCameraBattle/MyBattlePortrait3: NewBattlePortrait anim NewBattlePortrait.whichslot=3",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/HealthBar: HealthBar clip",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/XPBarStart: XPBarStart clip",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/XPBarNew: XPBarNew clip",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/LV: BattleLVDisplay ReceiveText text",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/Next: BattleNextDisplay ReceiveText text",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/HP: BattleHPDisplay text",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/Chicken: BattleChickenDisplay text",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/Heart: BattleHeart BasicAnimation anim",
			"tk2dCameraBattle/MyBattlePortrait{0-3}/Hyper{0-4}: Hyper Visible anim",
			"MyBattleEnemyDescription: EnemyInfo sprite",
			"MyBattleEnemyDescription/EnemyNameText: DisplayData text",
			"MyBattleEnemyDescription/EnemyFlavorText: DisplayData text",
			"MyBattleEnemyDescription/EnemyHPText: DisplayData text",
			"MyBattleEnemyDescription/EnemyHPValue: DisplayData text",
			"MyBattleEnemyDescription/MyBattleEnemyIcon: BasicAnimation Visible anim",
			"MyBattleEnemyDescription/MyBattleEnemyWeakness{0-6}: BasicAnimation Visible anim",
			"PostBattle: PostBattleUI",
			"PostBattle/ResultsBox: Visible sprite",
			"PostBattle/SpoilsBox: NewSpoilsBox Visible clip",
			"PostBattle/SpoilsBoxEdge: Visible sprite",
			"PostBattle/PostBattleConfirm: Visible sprite",
			"PostBattle/ResultsBoxText: ReceiveText text",
			"PostBattle/SpoilsBoxText: ReceiveText text",
			"PostBattle/XPGainedText: ReceiveText text",
			"PostBattle/CRGainedText: ReceiveText text",
			"PostBattle/ItemGainedText: ReceiveText text",
			"PostBattle/LVUpResolution: LVUpRightResolution",
			"PostBattle/LVUpTextTheSprite: Visible sprite",
			"PostBattle/LVUpArrow: Visible sprite",
			"PostBattle/LVUpPortrait: BasicAnimation Visible anim",
			"PostBattle/StartLVText: DisplayData text",
			"PostBattle/StartMaxHPText: DisplayData text",
			"PostBattle/StartPowerText: DisplayData text",
			"PostBattle/StartHealingText: DisplayData text",
			"PostBattle/StartSpeedText: DisplayData text",
			"PostBattle/StartAilmentText: DisplayData text",
			"PostBattle/StartLVValue: DisplayData text DisplayData.displaywhat=StartLV",
			"PostBattle/StartMaxHPValue: DisplayData text DisplayData.displaywhat=StartMaxHP",
			"PostBattle/StartPowerValue: DisplayData text DisplayData.displaywhat=StartPower",
			"PostBattle/StartHealingValue: DisplayData text DisplayData.displaywhat=StartHealing",
			"PostBattle/StartSpeedValue: DisplayData text DisplayData.displaywhat=StartSpeed",
			"PostBattle/StartAilmentValue: DisplayData text DisplayData.displaywhat=StartAilment",
			"PostBattle/NewLVValue: DisplayData text DisplayData.displaywhat=NewLV",
			"PostBattle/NewMaxHPValue: DisplayData text DisplayData.displaywhat=NewMaxHP",
			"PostBattle/NewPowerValue: DisplayData text DisplayData.displaywhat=NewPower",
			"PostBattle/NewHealingValue: DisplayData text DisplayData.displaywhat=NewHealing",
			"PostBattle/NewSpeedValue: DisplayData text DisplayData.displaywhat=NewSpeed",
			"PostBattle/NewAilmentValue: DisplayData text DisplayData.displaywhat=NewAilment",
			"PostBattle/LVAbilityBox: BasicAnimation LVAbilityBoxResolution Visible clip",
			"PostBattle/LVAbilityBoxEdge: Visible sprite",
			"PostBattle/LVAbilityIcon: BasicAnimation Visible anim",
			"PostBattle/LVNewAbilityType: DisplayData text",
			"PostBattle/LVNewAbilityName: DisplayData text",
			"PostBattle/LVNewAbilityDescription: DisplayData text",
		} },
	};

	/// <summary>
	/// The battle's inspector references: the controller's battle pieces, the enemies' ailment
	/// marks, each enemy slot's visual, the effects that fighters play on their targets, and the
	/// battle sprites of the four members that NewLVData knows (Sprite0-3), where their damage and
	/// heal numbers show.
	/// </summary>
	static partial void WireBattle()
	{
		// Build calls Wire after every scene it builds, map and ally scenes included. Without
		// Scene0's GameControl and this table's Menu100, there is nothing to wire, so it returns.
		GameObject control = GameObject.Find("GameControl");
		if (control == null || GameObject.Find("Menu100") == null) return;
		GameController main = control.GetComponent<GameController>();
		// A set theMenu100 marks that this wiring has already run. Later Builds call Wire again
		// and leave here, instead of reassigning every reference below.
		if (main.theMenu100 != null) return;
		main.theMenu100 = GameObject.Find("Menu100").GetComponent<Menu>();
		main.theBattleMenuCursor = GameObject.Find("MyBattleMenuCursor").GetComponent<BattleMenuCursor>();
		main.theAbilities = GameObject.Find("MyAbilities").GetComponent<AbilityData>();
		main.theCharacterSelect = GameObject.Find("CharacterSelect0");
		main.thePostBattle = GameObject.Find("PostBattle");
		main.theBattleEnemyDescription = GameObject.Find("MyBattleEnemyDescription");
		main.theBattlePosition = GameObject.Find("MyBattlePosition").GetComponent<BattlePosition>();
		// The loop writes indexes 0 to 9 into enemyAilment, so that array must already hold at
		// least ten entries. Serialize replaces only a null public array, and it replaces it with
		// an empty one. transform.Find looks only among MyBattle's children, which matches the
		// MyBattle/EnemyAilment{0-9} lines.
		Battle battle = GameObject.Find("MyBattle").GetComponent<Battle>();
		for (int i = 0; i < 10; i++) battle.enemyAilment[i] = battle.transform.Find("EnemyAilment" + i).gameObject;
		// Each of the five enemy slots gets its own MySpriteVisual child as the visual its
		// EnemySprite plays. Finding the child through the slot's transform keeps NPC0's visual
		// from being handed to NPC3.
		for (int i = 0; i < 5; i++)
		{
			GameObject npc = GameObject.Find("NPC" + i);
			npc.GetComponent<EnemySprite>().theVisual = npc.transform.Find("MySpriteVisual").gameObject;
		}
		// Twenty-five fighters: i from 0 to 19 gives Sprite0 to Sprite19, and i from 20 to 24
		// gives NPC0 to NPC4. For example, i = 22 gives "NPC" + (22 - 20) = NPC2. Every fighter,
		// ally or enemy, holds the same five BattleEffect objects. Each battleEffect array
		// therefore needs at least five entries beforehand.
		for (int i = 0; i < 25; i++)
		{
			MyCharacter fighter = GameObject.Find(i < 20 ? "Sprite" + i : "NPC" + (i - 20)).GetComponent<MyCharacter>();
			for (int j = 0; j < 5; j++) fighter.battleEffect[j] = GameObject.Find("BattleEffect" + j);
		}
		// Only Sprite0 to Sprite3, the named party members, are tied to AllyBattleSprite0 to
		// AllyBattleSprite3 by matching index. Sprite4 to Sprite19 get no ally sprite here.
		for (int i = 0; i < 4; i++)
		{
			GameObject member = GameObject.Find("Sprite" + i);
			GameObject ally = GameObject.Find("AllyBattleSprite" + i);
			member.GetComponent<MyCharacter>().theAllySprite = ally.GetComponent<AllySprite>();
			// The member is marked as an ally on its IncomingEffects, and it shows its damage in
			// the ally sprite's Damage text. That text is found under this ally's transform. A
			// name search alone could return an NPC's Damage child or a party visual's Damage
			// child, since several objects share that name.
			member.GetComponent<IncomingEffects>().isally = true;
			member.GetComponent<IncomingEffects>().thetext = ally.transform.Find("Damage").GetComponent<SpriteText>();
			// The link also runs back the other way. The Damage text learns which member it
			// reports for, so the text and the member's IncomingEffects point at each other. Both
			// sides must be set for damage and heal numbers to reach the right battle sprite.
			ally.transform.Find("Damage").GetComponent<SpriteText>().theAlly = member.GetComponent<IncomingEffects>();
		}
	}
}
