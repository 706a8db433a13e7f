/*
 * Grants fixed sets of gear, party members and story flags to the current save state, switches
 * groups of scene objects on or off, and runs the hack battle as a string-keyed state machine. The
 * unlock methods feed hard-coded name lists through AddEquipmentOnlyOne; the character unlock also
 * writes storyint and story flags, restarts and levels the party, and sets the locked party slot.
 * The hack battle is stepped by UpdateModeHackBattle, which reads currentinput and submode and
 * delegates the work to the HackGeneral component on myhack. PreBattleSetup must run before a
 * battle so that the first step starts in "PreBattle". The "Victory" and "Defeat" states hand
 * control back by setting mode to "Map".
 */
using UnityEngine;

public partial class GameController : MonoBehaviour {

	/// <summary>
	/// Passes a fixed list of names to AddEquipmentOnlyOne, in order, with blank lines separating
	/// the groups. Unlike UnlockNGEquipment, it does not zero equip first, so whatever equip
	/// already holds is left in place.
	/// </summary>
	public void UnlockAllWeaponsFinal(){
		AddEquipmentOnlyOne("Aqua Basher");
		AddEquipmentOnlyOne("Shield Staff");
		AddEquipmentOnlyOne("Power Bo");
		AddEquipmentOnlyOne("Speed Stick");
		AddEquipmentOnlyOne("Aqua Bash DX");
		AddEquipmentOnlyOne("Titan Crush");
		AddEquipmentOnlyOne("Safety Bo");
		AddEquipmentOnlyOne("Support Stick");
		AddEquipmentOnlyOne("Shining Staff");
		AddEquipmentOnlyOne("Heroine Bo");
		
		AddEquipmentOnlyOne("Poistama");
		AddEquipmentOnlyOne("Protama");
		AddEquipmentOnlyOne("Sparktama");
		AddEquipmentOnlyOne("Healtama");
		AddEquipmentOnlyOne("Hacktama");
		AddEquipmentOnlyOne("Blazetama");
		AddEquipmentOnlyOne("Regentama");
		AddEquipmentOnlyOne("Legentama");
		
		AddEquipmentOnlyOne("Shockpad");
		AddEquipmentOnlyOne("Lovepad");
		AddEquipmentOnlyOne("Shieldpad");
		AddEquipmentOnlyOne("Stunpad");
		AddEquipmentOnlyOne("Robo Wrecker");
		AddEquipmentOnlyOne("Cheatpad");
		AddEquipmentOnlyOne("Pwnpad");
		
		AddEquipmentOnlyOne("Brass Knuckles");
		AddEquipmentOnlyOne("Gold Fists");
		AddEquipmentOnlyOne("Sonic Knuckles");
		AddEquipmentOnlyOne("Despair Fists");
		AddEquipmentOnlyOne("Agent Fists");
		AddEquipmentOnlyOne("Flow Fists");
		
		AddEquipmentOnlyOne("Fancy Cutlery");
		AddEquipmentOnlyOne("Venom Blades");
		AddEquipmentOnlyOne("Stylin' Slashers");
		AddEquipmentOnlyOne("Sonic Skewers");
		AddEquipmentOnlyOne("Huge Knives");
		AddEquipmentOnlyOne("Blood Shank");
		AddEquipmentOnlyOne("Siren's Edge");
		
		AddEquipmentOnlyOne("Solid Shot");
		AddEquipmentOnlyOne("Equalizer");
		AddEquipmentOnlyOne("Flog Cannon");
		AddEquipmentOnlyOne("Big Gun");
		AddEquipmentOnlyOne("Shield Shot");
		AddEquipmentOnlyOne("Last Resort");
		AddEquipmentOnlyOne("Flamethrower");
		AddEquipmentOnlyOne("Super Gun");
		
		AddEquipmentOnlyOne("Vial");
		AddEquipmentOnlyOne("Flask");
		AddEquipmentOnlyOne("Decanter");
		AddEquipmentOnlyOne("Carafe");
		AddEquipmentOnlyOne("Phial");
		
		AddEquipmentOnlyOne("Cowboy Boots");
		AddEquipmentOnlyOne("Space Boots");
		AddEquipmentOnlyOne("Bird Boots");
		AddEquipmentOnlyOne("Laser Boots");
		AddEquipmentOnlyOne("Dancing Boots");
		AddEquipmentOnlyOne("Star Boots");
		
		AddEquipmentOnlyOne("ZXDY-100");
		AddEquipmentOnlyOne("ZXDY-200");
		AddEquipmentOnlyOne("ZXDY-200NT");
		AddEquipmentOnlyOne("ZXDY-300");
		AddEquipmentOnlyOne("ZXDZ-1");
		
		AddEquipmentOnlyOne("Sleuth Pistol");
		AddEquipmentOnlyOne("Trusty Revolver");
		AddEquipmentOnlyOne("Ghastly Gun");
		AddEquipmentOnlyOne("Corpse Maker");
		AddEquipmentOnlyOne("Decimator");
		
		AddEquipmentOnlyOne("Razor Claw");
		AddEquipmentOnlyOne("Clawinator");
		AddEquipmentOnlyOne("Paw Claws");
		AddEquipmentOnlyOne("Tri-Slasher");
	}
	/// <summary>
	/// Rebuilds the equipment list for a new-game-plus start. It wipes equip, re-adds a fixed set
	/// of names, and resets the first 14 item counts. The order matters: the wipe must come before
	/// the adds, or the adds would be erased.
	/// </summary>
	public void UnlockNGEquipment(){
		//Each location is unique stop adding equipment twice
		for(int i = 0; i < 200; i++){
			// Covers slots 0 to 199, so equip must have at least 200 entries or this throws
			// IndexOutOfRangeException. Any slot past 199 is not cleared.
			equip[i] = 0;//0 means donothing
		}

		AddEquipmentOnlyOne("Rusty Sword");
		AddEquipmentOnlyOne("Shadow Sword");
		AddEquipmentOnlyOne("Fencing Sword");
		AddEquipmentOnlyOne("Big Sword");
		AddEquipmentOnlyOne("Dazing Sword");
		AddEquipmentOnlyOne("Sharp Sword");
		AddEquipmentOnlyOne("Occult Sword");
		AddEquipmentOnlyOne("Crystal Sword");
		AddEquipmentOnlyOne("Blazing Sword");
		AddEquipmentOnlyOne("Freaky Sword");
		AddEquipmentOnlyOne("Void Sword");
		AddEquipmentOnlyOne("Force Sword");
		AddEquipmentOnlyOne("Eldritch Sword");
		
		AddEquipmentOnlyOne("Raggy Tunic");
		AddEquipmentOnlyOne("Fur Tunic");
		AddEquipmentOnlyOne("Enchanted Tunic");
		AddEquipmentOnlyOne("Blazing Tunic");
		AddEquipmentOnlyOne("Plague Tunic");
		AddEquipmentOnlyOne("Merry Tunic");
		AddEquipmentOnlyOne("Christmas Tunic");
		AddEquipmentOnlyOne("Eldritch Tunic");
		
		AddEquipmentOnlyOne("Bland Tentacle");
		AddEquipmentOnlyOne("Growing Tentacle");
		AddEquipmentOnlyOne("Sharp Tentacle");
		AddEquipmentOnlyOne("Insanity Tentacle");
		AddEquipmentOnlyOne("Fanatic Tentacle");
		AddEquipmentOnlyOne("Life Tentacle");
		
		AddEquipmentOnlyOne("Basic Wand");
		AddEquipmentOnlyOne("Strong Wand");
		AddEquipmentOnlyOne("Shield Wand");
		AddEquipmentOnlyOne("Clean Wand");
		AddEquipmentOnlyOne("Festive Wand");
		AddEquipmentOnlyOne("Present Wand");
		AddEquipmentOnlyOne("Cursed Wand");
		AddEquipmentOnlyOne("Hyper Wand");
		AddEquipmentOnlyOne("Frozen Wand");
		AddEquipmentOnlyOne("Caduceus Wand");
		
		AddEquipmentOnlyOne("Simple Robe");
		AddEquipmentOnlyOne("Fur Robe");
		AddEquipmentOnlyOne("Snow Robe");
		AddEquipmentOnlyOne("Magic Robe");
		AddEquipmentOnlyOne("Death Robe");
		AddEquipmentOnlyOne("Medic Robe");
		AddEquipmentOnlyOne("Blizzard Robe");
		AddEquipmentOnlyOne("Christmas Robe");
		AddEquipmentOnlyOne("Caduceus Robe");
		
		AddEquipmentOnlyOne("Plain Cloak");
		AddEquipmentOnlyOne("Mystic Cloak");
		AddEquipmentOnlyOne("Aqua Cloak");
		AddEquipmentOnlyOne("Skating Cloak");
		AddEquipmentOnlyOne("Glamorous Cloak");
		AddEquipmentOnlyOne("Christmas Cloak");
		AddEquipmentOnlyOne("Apocalypse Cloak");
		
		AddEquipmentOnlyOne("Plain Pestle");
		AddEquipmentOnlyOne("Stone Pestle");
		AddEquipmentOnlyOne("Feather Pestle");
		AddEquipmentOnlyOne("Broken Pestle");
		AddEquipmentOnlyOne("Shield Pestle");
		AddEquipmentOnlyOne("Pure Pestle");
		AddEquipmentOnlyOne("Plague Pestle");
		AddEquipmentOnlyOne("Tornado Pestle");
		
		AddEquipmentOnlyOne("Plain Dress");
		AddEquipmentOnlyOne("Tinker Dress");
		AddEquipmentOnlyOne("Eggy Dress");
		AddEquipmentOnlyOne("Swift Dress");
		AddEquipmentOnlyOne("Stealth Dress");
		AddEquipmentOnlyOne("Swamp Dress");
		AddEquipmentOnlyOne("Mist Dress");
		AddEquipmentOnlyOne("Cosmic Dress");
		
		AddEquipmentOnlyOne("Plain Egg");
		AddEquipmentOnlyOne("Brown Egg");
		AddEquipmentOnlyOne("Rotten Egg");
		AddEquipmentOnlyOne("Faberge Egg");
		AddEquipmentOnlyOne("Eldritch Egg");
		AddEquipmentOnlyOne("Rebirth Egg");
		AddEquipmentOnlyOne("True Egg");
		
		AddEquipmentOnlyOne("Basic Whip");
		AddEquipmentOnlyOne("Extra Whip");
		AddEquipmentOnlyOne("Stone Whip");
		AddEquipmentOnlyOne("Candy Whip");
		AddEquipmentOnlyOne("Shadow Whip");
		AddEquipmentOnlyOne("Taunting Whip");
		AddEquipmentOnlyOne("Metal Whip");
		
		AddEquipmentOnlyOne("Simple Coat");
		AddEquipmentOnlyOne("Ratty Coat");
		AddEquipmentOnlyOne("Spiffy Coat");
		AddEquipmentOnlyOne("Rainbow Coat");
		AddEquipmentOnlyOne("Patchwork Coat");
		AddEquipmentOnlyOne("Christmas Coat");
		AddEquipmentOnlyOne("Gold Coat");

		AddEquipmentOnlyOne("Old Candy");
		AddEquipmentOnlyOne("Sweet Candy");
		AddEquipmentOnlyOne("Chocolate Candy");
		AddEquipmentOnlyOne("Odd Candy");
		AddEquipmentOnlyOne("Overpriced Candy");
		AddEquipmentOnlyOne("Ribbon Candy");
		AddEquipmentOnlyOne("Peppermint Candy");

		AddEquipmentOnlyOne("Space Tentacle");
		AddEquipmentOnlyOne("Cat Tunic");
		AddEquipmentOnlyOne("Ultharian Sword");

		// Assigns rather than adds, so a count of 5 drops to 1 and a count of 0 rises to 1. Slots
		// from 14 upward are not touched.
		for(int i = 0; i < 14; i++){
			itemquantity[i] = 1;
		}
	}
	/// <summary>
	/// Same name lists as UnlockNGEquipment plus extra names in several groups, for example
	/// Insanity Sword, Excalibur, Time Tunic, Devil Tentacle and Candy Cane. Because equip is not
	/// zeroed first, the existing entries stay and these names are added on top.
	/// </summary>
	public void UnlockAllEquipment(){
		//Each location is unique stop adding equipment twice
		
		AddEquipmentOnlyOne("Rusty Sword");
		AddEquipmentOnlyOne("Shadow Sword");
		AddEquipmentOnlyOne("Fencing Sword");
		AddEquipmentOnlyOne("Big Sword");
		AddEquipmentOnlyOne("Dazing Sword");
		AddEquipmentOnlyOne("Sharp Sword");
		AddEquipmentOnlyOne("Occult Sword");
		AddEquipmentOnlyOne("Crystal Sword");
		AddEquipmentOnlyOne("Blazing Sword");
		AddEquipmentOnlyOne("Freaky Sword");
		AddEquipmentOnlyOne("Void Sword");
		AddEquipmentOnlyOne("Force Sword");
		AddEquipmentOnlyOne("Eldritch Sword");
		AddEquipmentOnlyOne("Insanity Sword");
		AddEquipmentOnlyOne("Excalibur");
		
		AddEquipmentOnlyOne("Raggy Tunic");
		AddEquipmentOnlyOne("Fur Tunic");
		AddEquipmentOnlyOne("Enchanted Tunic");
		AddEquipmentOnlyOne("Blazing Tunic");
		AddEquipmentOnlyOne("Plague Tunic");
		AddEquipmentOnlyOne("Merry Tunic");
		AddEquipmentOnlyOne("Christmas Tunic");
		AddEquipmentOnlyOne("Eldritch Tunic");
		AddEquipmentOnlyOne("Cthulhu Tunic");
		AddEquipmentOnlyOne("Time Tunic");
		
		AddEquipmentOnlyOne("Bland Tentacle");
		AddEquipmentOnlyOne("Growing Tentacle");
		AddEquipmentOnlyOne("Sharp Tentacle");
		AddEquipmentOnlyOne("Insanity Tentacle");
		AddEquipmentOnlyOne("Fanatic Tentacle");
		AddEquipmentOnlyOne("Life Tentacle");
		AddEquipmentOnlyOne("Forbidden Tentacle");
		AddEquipmentOnlyOne("Devil Tentacle");
		
		AddEquipmentOnlyOne("Basic Wand");
		AddEquipmentOnlyOne("Strong Wand");
		AddEquipmentOnlyOne("Shield Wand");
		AddEquipmentOnlyOne("Clean Wand");
		AddEquipmentOnlyOne("Festive Wand");
		AddEquipmentOnlyOne("Present Wand");
		AddEquipmentOnlyOne("Cursed Wand");
		AddEquipmentOnlyOne("Hyper Wand");
		AddEquipmentOnlyOne("Frozen Wand");
		AddEquipmentOnlyOne("Caduceus Wand");
		AddEquipmentOnlyOne("Power Wand");
		AddEquipmentOnlyOne("Candy Cane");
		
		AddEquipmentOnlyOne("Simple Robe");
		AddEquipmentOnlyOne("Fur Robe");
		AddEquipmentOnlyOne("Snow Robe");
		AddEquipmentOnlyOne("Magic Robe");
		AddEquipmentOnlyOne("Death Robe");
		AddEquipmentOnlyOne("Medic Robe");
		AddEquipmentOnlyOne("Blizzard Robe");
		AddEquipmentOnlyOne("Christmas Robe");
		AddEquipmentOnlyOne("Caduceus Robe");
		AddEquipmentOnlyOne("Maiden Robe");
		AddEquipmentOnlyOne("Frozen Robe");
		
		AddEquipmentOnlyOne("Plain Cloak");
		AddEquipmentOnlyOne("Mystic Cloak");
		AddEquipmentOnlyOne("Aqua Cloak");
		AddEquipmentOnlyOne("Skating Cloak");
		AddEquipmentOnlyOne("Glamorous Cloak");
		AddEquipmentOnlyOne("Christmas Cloak");
		AddEquipmentOnlyOne("Apocalypse Cloak");
		
		AddEquipmentOnlyOne("Plain Pestle");
		AddEquipmentOnlyOne("Stone Pestle");
		AddEquipmentOnlyOne("Feather Pestle");
		AddEquipmentOnlyOne("Broken Pestle");
		AddEquipmentOnlyOne("Shield Pestle");
		AddEquipmentOnlyOne("Pure Pestle");
		AddEquipmentOnlyOne("Plague Pestle");
		AddEquipmentOnlyOne("Tornado Pestle");
		AddEquipmentOnlyOne("Frozen Pestle");
		AddEquipmentOnlyOne("Chicken Pestle");
		
		AddEquipmentOnlyOne("Plain Dress");
		AddEquipmentOnlyOne("Tinker Dress");
		AddEquipmentOnlyOne("Eggy Dress");
		AddEquipmentOnlyOne("Swift Dress");
		AddEquipmentOnlyOne("Stealth Dress");
		AddEquipmentOnlyOne("Swamp Dress");
		AddEquipmentOnlyOne("Mist Dress");
		AddEquipmentOnlyOne("Cosmic Dress");
		AddEquipmentOnlyOne("Necro Dress");
		AddEquipmentOnlyOne("Chicken Dress");
		
		AddEquipmentOnlyOne("Plain Egg");
		AddEquipmentOnlyOne("Brown Egg");
		AddEquipmentOnlyOne("Rotten Egg");
		AddEquipmentOnlyOne("Faberge Egg");
		AddEquipmentOnlyOne("Eldritch Egg");
		AddEquipmentOnlyOne("Rebirth Egg");
		AddEquipmentOnlyOne("True Egg");
		
		AddEquipmentOnlyOne("Basic Whip");
		AddEquipmentOnlyOne("Extra Whip");
		AddEquipmentOnlyOne("Stone Whip");
		AddEquipmentOnlyOne("Candy Whip");
		AddEquipmentOnlyOne("Shadow Whip");
		AddEquipmentOnlyOne("Taunting Whip");
		AddEquipmentOnlyOne("Metal Whip");
		AddEquipmentOnlyOne("Nine Tail Whip");
		AddEquipmentOnlyOne("Martyr Whip");
		
		AddEquipmentOnlyOne("Simple Coat");
		AddEquipmentOnlyOne("Ratty Coat");
		AddEquipmentOnlyOne("Spiffy Coat");
		AddEquipmentOnlyOne("Rainbow Coat");
		AddEquipmentOnlyOne("Patchwork Coat");
		AddEquipmentOnlyOne("Christmas Coat");
		AddEquipmentOnlyOne("Gold Coat");
		AddEquipmentOnlyOne("Stone Coat");
		AddEquipmentOnlyOne("Abyss Coat");
		
		AddEquipmentOnlyOne("Old Candy");
		AddEquipmentOnlyOne("Sweet Candy");
		AddEquipmentOnlyOne("Chocolate Candy");
		AddEquipmentOnlyOne("Odd Candy");
		AddEquipmentOnlyOne("Overpriced Candy");
		AddEquipmentOnlyOne("Ribbon Candy");
		AddEquipmentOnlyOne("Peppermint Candy");
		
		AddEquipmentOnlyOne("Space Tentacle");
		AddEquipmentOnlyOne("Cat Tunic");
		AddEquipmentOnlyOne("Ultharian Sword");

		// Same overwrite as in UnlockNGEquipment: each of the first 14 counts ends at exactly 1,
		// whatever it was before.
		for(int i = 0; i < 14; i++){
			itemquantity[i] = 1;
		}
	}

	/// <summary>
	/// Unlocks the full party at level 99 and grants every container and raid item. The steps run
	/// in this order: story values, party restart, level-up, locked slot, then the gear lists.
	/// </summary>
	public void UnlockAllCharactersMaxLevel(){
		// Sets these four story counters to fixed values, 0 for index 10 and -1 for 11 to 13.
		// Values already stored there are overwritten, not compared.
		storyint[10] = 0;
		storyint[11] = -1;
		storyint[12] = -1;
		storyint[13] = -1;

		//Add alice, lucy, emm, and raysa
		for(int i = 200; i <= 210; i++){
			// The bound is inclusive, so eleven flags are set, indices 200 through 210.
			story[i] = true;
		}
		//Add ozz
		story[259] = true;

		//Reset EXP, Levels, and equipment
		for(int i = 1; i <= 10; i++){
			// Starts at 1, so mysprites[0] is not restarted. Each entry from 1 to 10 must carry a
			// MyCharacter component; otherwise Unity's GetComponent returns null and the call
			// throws NullReferenceException.
			mysprites[i].GetComponent<MyCharacter>().RestartGame();
		}
		//Level up characters
		for(int i = 0; i <= 10; i++){
			// Starts at 0, so index 0 is leveled without being restarted. This loop runs after the
			// restart loop, so SetLV(99) is the last call made on indices 1 to 10.
			mysprites[i].GetComponent<MyCharacter>().SetLV(99);
		}

		//Unlock Alyssa for slot 1
		SetLockedPartySlots ("Alyssa");

		//Add All Containers
		AddEquipmentOnlyOne("Adventurer");
		// These names take the same AddEquipmentOnlyOne path as the weapon names below, so a
		// container and a weapon sharing a name would meet in the same lookup.
		AddEquipmentOnlyOne("Absorb");
		AddEquipmentOnlyOne("Dark");
		AddEquipmentOnlyOne("Heroine");
		AddEquipmentOnlyOne("Chemist");
		AddEquipmentOnlyOne("Beast");
		AddEquipmentOnlyOne("Protector");
		AddEquipmentOnlyOne("TechnoMage");
		AddEquipmentOnlyOne("Song");
		AddEquipmentOnlyOne("Void");
		AddEquipmentOnlyOne("Mercenary");
		AddEquipmentOnlyOne("Steel");
		AddEquipmentOnlyOne("Rebel");
		AddEquipmentOnlyOne("Insight");
		AddEquipmentOnlyOne("Sea");
		AddEquipmentOnlyOne("Sheriff");
		AddEquipmentOnlyOne("Groove");
		AddEquipmentOnlyOne("Zombie");
		AddEquipmentOnlyOne("Luck");
		AddEquipmentOnlyOne("Ruin");
		AddEquipmentOnlyOne("Ghost");
		AddEquipmentOnlyOne("Life");
		AddEquipmentOnlyOne("Spark");
		
		AddEquipmentOnlyOne("Trickster");
		AddEquipmentOnlyOne("Titan");
		AddEquipmentOnlyOne("Gold");
		AddEquipmentOnlyOne("Gamer");
		AddEquipmentOnlyOne("Cosmo");
		AddEquipmentOnlyOne("Spellblade");
		AddEquipmentOnlyOne("Infinity");
		
		//Raid
		AddEquipmentOnlyOne("Aqua Basher");
		AddEquipmentOnlyOne("Shield Staff");
		AddEquipmentOnlyOne("Power Bo");
		AddEquipmentOnlyOne("Speed Stick");
		AddEquipmentOnlyOne("Aqua Bash DX");
		AddEquipmentOnlyOne("Titan Crush");
		AddEquipmentOnlyOne("Safety Bo");
		AddEquipmentOnlyOne("Support Stick");
		AddEquipmentOnlyOne("Shining Staff");
		AddEquipmentOnlyOne("Heroine Bo");
		AddEquipmentOnlyOne("Excalibo");
		
		AddEquipmentOnlyOne("Poistama");
		AddEquipmentOnlyOne("Protama");
		AddEquipmentOnlyOne("Sparktama");
		AddEquipmentOnlyOne("Healtama");
		AddEquipmentOnlyOne("Hacktama");
		AddEquipmentOnlyOne("Blazetama");
		AddEquipmentOnlyOne("Regentama");
		AddEquipmentOnlyOne("Legentama");
		
		AddEquipmentOnlyOne("Shockpad");
		AddEquipmentOnlyOne("Lovepad");
		AddEquipmentOnlyOne("Shieldpad");
		AddEquipmentOnlyOne("Stunpad");
		AddEquipmentOnlyOne("Robo Wrecker");
		AddEquipmentOnlyOne("Cheatpad");
		AddEquipmentOnlyOne("Pwnpad");
		
		AddEquipmentOnlyOne("Brass Knuckles");
		AddEquipmentOnlyOne("Gold Fists");
		AddEquipmentOnlyOne("Sonic Knuckles");
		AddEquipmentOnlyOne("Despair Fists");
		AddEquipmentOnlyOne("Agent Fists");
		AddEquipmentOnlyOne("Flow Fists");
		AddEquipmentOnlyOne("Platinum Fists");
		
		AddEquipmentOnlyOne("Fancy Cutlery");
		AddEquipmentOnlyOne("Venom Blades");
		AddEquipmentOnlyOne("Stylin' Slashers");
		AddEquipmentOnlyOne("Sonic Skewers");
		AddEquipmentOnlyOne("Huge Knives");
		AddEquipmentOnlyOne("Blood Shank");
		AddEquipmentOnlyOne("Siren's Edge");
		
		AddEquipmentOnlyOne("Solid Shot");
		AddEquipmentOnlyOne("Equalizer");
		AddEquipmentOnlyOne("Flog Cannon");
		AddEquipmentOnlyOne("Big Gun");
		AddEquipmentOnlyOne("Shield Shot");
		AddEquipmentOnlyOne("Last Resort");
		AddEquipmentOnlyOne("Flamethrower");
		AddEquipmentOnlyOne("Super Gun");
		
		AddEquipmentOnlyOne("Vial");
		AddEquipmentOnlyOne("Flask");
		AddEquipmentOnlyOne("Decanter");
		AddEquipmentOnlyOne("Carafe");
		AddEquipmentOnlyOne("Phial");
		
		AddEquipmentOnlyOne("Cowboy Boots");
		AddEquipmentOnlyOne("Space Boots");
		AddEquipmentOnlyOne("Bird Boots");
		AddEquipmentOnlyOne("Laser Boots");
		AddEquipmentOnlyOne("Dancing Boots");
		AddEquipmentOnlyOne("Star Boots");
		
		AddEquipmentOnlyOne("ZXDY-100");
		AddEquipmentOnlyOne("ZXDY-200");
		AddEquipmentOnlyOne("ZXDY-200NT");
		AddEquipmentOnlyOne("ZXDY-300");
		AddEquipmentOnlyOne("ZXDZ-1");
		
		AddEquipmentOnlyOne("Sleuth Pistol");
		AddEquipmentOnlyOne("Trusty Revolver");
		AddEquipmentOnlyOne("Ghastly Gun");
		AddEquipmentOnlyOne("Corpse Maker");
		AddEquipmentOnlyOne("Decimator");
		
		AddEquipmentOnlyOne("Razor Claw");
		AddEquipmentOnlyOne("Clawinator");
		AddEquipmentOnlyOne("Paw Claws");
		AddEquipmentOnlyOne("Tri-Slasher");
		AddEquipmentOnlyOne("Heart Ripper");
		
		// The groups from here to the end appear in none of the other unlock methods. These names
		// are only granted through this method.
		AddEquipmentOnlyOne("Friend Satchel");
		AddEquipmentOnlyOne("Leader Satchel");
		AddEquipmentOnlyOne("Lovecraft Satchel");
		
		AddEquipmentOnlyOne("Shield Headband");
		AddEquipmentOnlyOne("Ghost Headband");
		AddEquipmentOnlyOne("Gold Headband");
		
		AddEquipmentOnlyOne("Eco Specs");
		AddEquipmentOnlyOne("Supreme Specs");
		
		AddEquipmentOnlyOne("Flag Tie");
		AddEquipmentOnlyOne("Black Tie");
		AddEquipmentOnlyOne("Pro Tie");
		
		AddEquipmentOnlyOne("Cutesy Mic");
		AddEquipmentOnlyOne("Megaphone");
		AddEquipmentOnlyOne("Groovy Mic");
		
		AddEquipmentOnlyOne("Veteran Badge");
		AddEquipmentOnlyOne("Captain Badge");
		AddEquipmentOnlyOne("Sheriff Badge");
		
		AddEquipmentOnlyOne("Utility Belt");
		AddEquipmentOnlyOne("EMP Belt");
		AddEquipmentOnlyOne("Champion Belt");
		
		AddEquipmentOnlyOne("Bushy Stache");
		AddEquipmentOnlyOne("Crazy Stache");
		AddEquipmentOnlyOne("Maniac Stache");

		AddEquipmentOnlyOne("Book of Poems");
		AddEquipmentOnlyOne("Forbidden Lore");
		AddEquipmentOnlyOne("Ancient Lore");
		
		AddEquipmentOnlyOne("Rock Holster");
		AddEquipmentOnlyOne("Flexible Holster");
		AddEquipmentOnlyOne("Crystal Holster");
		
		AddEquipmentOnlyOne("Bloody Cape");
		AddEquipmentOnlyOne("Fur Cape");
		AddEquipmentOnlyOne("Superior Cape");
	}
	
	/// <summary>
	/// Shows or hides the map NPC objects. When map info is available, its NPC count decides how
	/// many are toggled; otherwise a fixed count of 79 is used.
	/// </summary>
	private void ActivateDeactivateNonMainMenu(bool shouldactivate){

		// With no map data, it falls back to the first 79 NPCs. theNPC must hold at least 79
		// entries for this to run without an exception.
		if(theMapData == null){
			for(int i = 0; i < 79; i++){
				theNPC[i].gameObject.SetActive(shouldactivate);
			}
		}else{
			// The same 79 fallback applies when the map object has no MapInfo component, so a
			// missing component is handled the same way as a missing map.
			if(theMapData.GetComponent<MapInfo>() == null){
				for(int i = 0; i < 79; i++){
					theNPC[i].gameObject.SetActive(shouldactivate);
				}
			}else{
				// The loop condition calls GetComponent on every pass. With an NPCTotal of 12,
				// indices 0 to 11 are toggled and every NPC from 12 upward keeps its current
				// active state.
				for(int i = 0; i < theMapData.GetComponent<MapInfo>().NPCTotal; i++){
					theNPC[i].gameObject.SetActive(shouldactivate);
				}
			}
		}
	}
	
	/// <summary>
	/// Toggles all six battle-related objects together with one flag, so one call shows or hides
	/// the whole set.
	/// </summary>
	public void ActivateDeactivateNonBattle(bool shouldactivate){
		theBattleCamera.SetActive(shouldactivate);
		theBattleEnemyDescription.SetActive(shouldactivate);
		thePostBattle.SetActive(shouldactivate);
		theBattle.SetActive(shouldactivate);
		theMenu100.gameObject.SetActive(shouldactivate);
		theTimeBar.SetActive(shouldactivate);
	}
	
	/// <summary>
	/// Rebuilds the ready flag for each of the 8 satchel slots from scratch. A slot holding any
	/// text is marked ready and the rest are marked not ready, which discards earlier flag values.
	/// </summary>
	private void ResetSatchel(){
		for(int i = 0; i < 8; i++){
			if(satchel[i] != string.Empty){
				satchelready[i] = true;
			}else{
				satchelready[i] = false;
			}
		}
	}

	/// <summary>
	/// Advances the hack battle by at most one state per call, based on submode and currentinput.
	/// Each branch that changes state also prepares the display for the next state, such as the
	/// menu text, the cursor or dialogue visibility, before the next call reads it.
	/// </summary>
	private void UpdateModeHackBattle(){
		// Needs no input, so the first call after PreBattleSetup resets the battle and moves
		// straight to the intro.
		if(submode == "PreBattle"){
			myhack.GetComponent<HackGeneral>().ResetBattle();
			submode = "Intro Text";
		}else if(submode == "Intro Text"){
			if(currentinput == "Cancel"){
				int tempint = 0;
				// Cycling skips by two and wraps by subtracting 55. For example, 52 becomes 54 and
				// stays, 53 becomes 55 and wraps to 0, and 54 becomes 56 and wraps to 1.
				tempint = myhack.GetComponent<HackGeneral>().enemyAI[0] + 2;
				if(tempint > 54){
					tempint -=55;
				}
				myhack.GetComponent<HackGeneral>().enemyAI[0] = tempint;
				tempint = myhack.GetComponent<HackGeneral>().enemyAI[2] + 2;
				if(tempint > 54){
					tempint -=55;
				}
				myhack.GetComponent<HackGeneral>().enemyAI[2] = tempint;
				// This slot steps by one and wraps by subtracting 20. For example, 118 becomes 119
				// and stays, while 119 becomes 120 and drops to 100, so a value starting between
				// 100 and 119 stays in that range.
				tempint = myhack.GetComponent<HackGeneral>().enemyAI[1] + 1;
				if(tempint > 119){
					tempint -=20;
				}
				myhack.GetComponent<HackGeneral>().enemyAI[1] = tempint;

				for(int i = 0; i < 3; i++){
					// Looks up the objects HackEnemy0 to HackEnemy2 by name and plays the
					// animation "Enemy" followed by each slot's number. For example, a value of 7
					// plays "Enemy7", so every reachable value needs a matching animation state.
					GameObject.Find("HackEnemy" + i).GetComponent<BasicAnimation>().StartAnimation("Enemy" + myhack.GetComponent<HackGeneral>().enemyAI[i]);
				}
			}
			if(currentinput == "Confirm"){
				// The menu text and options are set up before the dialogue is hidden, so the menu
				// is ready once the state switches to "Menu".
				myhack.GetComponent<HackGeneral>().SetUpperTextMenu();
				myhack.GetComponent<HackGeneral>().SetMenu();
				myhack.GetComponent<HackGeneral>().MakeInvisibleDialogue();
				submode = "Menu";
			}
		}else if(submode == "Menu"){
			if(currentinput == "Up"){
				myhack.GetComponent<HackGeneral>().MoveCursor("Up");
			}
			if(currentinput == "Down"){
				myhack.GetComponent<HackGeneral>().MoveCursor("Down");
			}
			if(currentinput == "Confirm"){
				myhack.GetComponent<HackGeneral>().MoveCursor("Confirm");
			}
			// This check runs in the same call as the input handling above, so a Confirm that
			// picks a choice starts Alyssa's action at once, without waiting for the next call.
			if(myhack.GetComponent<HackGeneral>().selectedchoice != -1){
				myhack.GetComponent<HackGeneral>().AlyssaAction();
				submode = "Alyssa Action Text";
				myhack.GetComponent<HackGeneral>().MakeVisibleDialogue();
			}
		}else if(submode == "Alyssa Action Text"){
			// This branch calls AIReaction but does not change submode itself.
			if(currentinput == "Confirm"){
				myhack.GetComponent<HackGeneral>().AIReaction();
			}
		}else if(submode == "AI Response"){
			if(currentinput == "Confirm"){
				myhack.GetComponent<HackGeneral>().AdjustHackAlert();
				submode = "HackAlert Modifications";
			}
		}else if(submode == "AI Question"){
			if(currentinput == "Confirm"){
				myhack.GetComponent<HackGeneral>().MakeInvisibleDialogue();
				myhack.GetComponent<HackGeneral>().menucursor = 0;
				submode = "Answer Menu";
			}
		}else if(submode == "Answer Menu"){
			if(currentinput == "Up"){
				myhack.GetComponent<HackGeneral>().MoveCursor("Up");
			}
			if(currentinput == "Down"){
				myhack.GetComponent<HackGeneral>().MoveCursor("Down");
			}
			if(currentinput == "Confirm"){
				myhack.GetComponent<HackGeneral>().MoveCursor("Confirm");
			}
			if(myhack.GetComponent<HackGeneral>().selectedchoice != -1){
				// submode is set to "AI Response" before AIAnswer and MakeVisibleDialogue run.
				submode = "AI Response";
				myhack.GetComponent<HackGeneral>().AIAnswer();
				myhack.GetComponent<HackGeneral>().MakeVisibleDialogue();
			}
		}else if(submode == "HackAlert Modifications"){
			if(currentinput == "Confirm"){
				// Victory is checked before damage, so a turn that meets both conditions ends in
				// "Victory" and no damage is taken.
				if(myhack.GetComponent<HackGeneral>().CheckVictory()){
					myhack.GetComponent<HackGeneral>().Victory();
					submode = "Victory";
				}else if(myhack.GetComponent<HackGeneral>().CheckDamage()){
					submode = "Take Damage";
					myhack.GetComponent<HackGeneral>().TakeDamage();
				}else{
					// On a turn with no victory and no damage, it moves to the next target and
					// rebuilds the menu with the cursor back at 0, so the new menu does not start
					// from the previous cursor position.
					myhack.GetComponent<HackGeneral>().NextTarget();
					myhack.GetComponent<HackGeneral>().SetMenu();
					myhack.GetComponent<HackGeneral>().menucursor = 0;
					myhack.GetComponent<HackGeneral>().MakeInvisibleDialogue();
					submode = "Menu";
				}
			}
		}else if(submode == "Victory"){
			if(currentinput == "Confirm"){
				myhack.GetComponent<HackGeneral>().MakeInvisibleAll();
				// Leaves the battle by switching mode back to "Map" and clearing submode. The
				// "Defeat" branch below exits the same way.
				mode = "Map";
				submode = string.Empty;
			}
		}else if(submode == "Defeat"){
			if(currentinput == "Confirm"){
				myhack.GetComponent<HackGeneral>().MakeInvisibleAll();
				mode = "Map";
				submode = string.Empty;
			}
		}else if(submode == "Take Damage"){
			if(currentinput == "Confirm"){
				// Defeat is checked only here, after damage has been taken. When the party
				// survives, the turn goes through the same next-target steps as the no-damage path
				// above.
				if(myhack.GetComponent<HackGeneral>().CheckDefeat()){
					submode = "Defeat";
					myhack.GetComponent<HackGeneral>().Defeat();
				}else{
					myhack.GetComponent<HackGeneral>().NextTarget();
					myhack.GetComponent<HackGeneral>().SetMenu();
					myhack.GetComponent<HackGeneral>().menucursor = 0;
					myhack.GetComponent<HackGeneral>().MakeInvisibleDialogue();
					submode = "Menu";
				}
			}
		}
	}
	
	/// <summary>
	/// Arms a new hack battle: submode is set to "PreBattle" so the next UpdateModeHackBattle call
	/// resets the battle, and hasprebattlestart is set to false.
	/// </summary>
	public void PreBattleSetup(){
		submode = "PreBattle";
		hasprebattlestart = false;
	}
}
