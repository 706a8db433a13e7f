/// <summary>
/// The equipment table that the new menus read. It is the EquipData table itself, with per-row
/// stat columns added. After the table is built, each column takes the value of the row's own
/// effect that names that stat, and stays 0 when the row names none.
/// </summary>
public class NewEquipData : EquipData
{
	/// <summary>
	/// Each column is indexed by the row number used for EffectName and EffectValue. Start reads
	/// and writes indices 0 to 999, so making these arrays shorter than 1000 would make that loop
	/// throw IndexOutOfRangeException.
	/// </summary>
	public int[] MaxHP = new int[1000];
	/// <summary>
	/// Filled in Start from a slot named "Weapon", not from one named "Power".
	/// </summary>
	public int[] Power = new int[1000];
	public int[] Healing = new int[1000];
	public int[] Speed = new int[1000];
	public int[] Ailment = new int[1000];
	/// <summary>
	/// Read by MyCharacter as percent damage reduction, like the element columns below.
	/// </summary>
	public int[] PhysDef = new int[1000];
	/// <summary>
	/// Filled in Start only from a slot whose name is exactly "Fire Resist".
	/// </summary>
	public int[] FireDef = new int[1000];
	/// <summary>
	/// Filled in Start only from a slot whose name is exactly "Ice Resist".
	/// </summary>
	public int[] IceDef = new int[1000];
	public int[] AirDef = new int[1000];
	public int[] EarthDef = new int[1000];
	public int[] DarkDef = new int[1000];
	/// <summary>
	/// Builds the table through EquipData.Start, appends the new party's rows, then fills the
	/// columns from the effect slots.
	/// "HP", "MDef" and the "... Up" passives are not copied into columns: callers already read
	/// them as passives, so a column would count them twice.
	/// </summary>
	protected override void Start()
	{
		// base.Start runs first so the table exists before new rows are appended. The scan below
		// runs after both calls so it also sees the appended rows. If the scan were moved above
		// InitializeNewEquip, any effect named on those rows would never reach the columns.
		base.Start();
		InitializeNewEquip();
		// The scan covers all 1000 row indices, filled or not. A row whose slots name none of the
		// handled effects keeps 0 in every column, since new int arrays start at 0. The loop
		// assumes EffectName and EffectValue span at least 1000 by 5; otherwise the indexing
		// throws and Start stops partway.
		for (int i = 0; i < 1000; i++)
		{
			// Slots are read in order 0 to 4, and each match overwrites the column rather than
			// adding to it. For example, "Weapon" 10 in slot 1 and "Weapon" 4 in slot 3 leave
			// Power at 4.
			for (int j = 0; j < 5; j++)
			{
				// String == is ordinal and case-sensitive, so "weapon" or "Weapon " with a
				// trailing space matches nothing. A null slot fails the test without throwing.
				if (EffectName[i, j] == "Weapon")
				{
					Power[i] = EffectValue[i, j];
				}
				else if (EffectName[i, j] == "Def" || EffectName[i, j] == "Ph.Def")
				{
					// Both spellings feed one column, so the later slot wins. For example, "Def" 5
					// in slot 0 and "Ph.Def" 8 in slot 2 give PhysDef 8.
					PhysDef[i] = EffectValue[i, j];
				}
				else if (EffectName[i, j] == "Fire Resist")
				{
					// The slot's value is copied as it is, with no clamp, so a value over 100 is
					// stored unchanged.
					FireDef[i] = EffectValue[i, j];
				}
				else if (EffectName[i, j] == "Ice Resist")
				{
					// This is the last branch of an else-if chain, so each slot writes at most one
					// column.
					IceDef[i] = EffectValue[i, j];
				}
			}
		}
	}
	/// <summary>
	/// Rows for the equipment of Cthulhu, Crystal, Baba and Belsnickel. They are appended after
	/// EquipData's own 174 rows (0-173), so they take rows 174-253, below the 300-row limit of
	/// FindEquip. Category is the member's name plus " Weapon", " Armor" or " Acc", as the menus
	/// look it up. Cost is 0 and no effects are named, so every stat column stays 0.
	/// </summary>
	private void InitializeNewEquip()
	{
		// Starting pieces from MyCharacter.RestartDemo: slot 0 weapon, 1 armor, 2 accessory.
		SetUpEquip("Rusty Sword", "Cthulhu Weapon", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// Each call adds one row, so the order of these calls fixes every piece's row number.
		// Inserting a call in the middle shifts every later piece down by one row.
		SetUpEquip("Raggy Tunic", "Cthulhu Armor", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Bland Tentacle", "Cthulhu Acc", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Basic Wand", "Crystal Weapon", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Simple Robe", "Crystal Armor", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Plain Cloak", "Crystal Acc", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Plain Pestle", "Baba Weapon", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Plain Dress", "Baba Armor", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Plain Egg", "Baba Acc", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Basic Whip", "Belsnickel Weapon", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Simple Coat", "Belsnickel Armor", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// The twelve starter calls go Cthulhu, Crystal, Baba, Belsnickel, each as weapon, armor,
		// then accessory. Each member's starter set therefore sits in three consecutive rows.
		SetUpEquip("Old Candy", "Belsnickel Acc", string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// Pieces granted by Equipment(...) in the RxEvents scenes, first grant first. The
		// description is the line's sentence about the piece.
		SetUpEquip("Shield Wand", "Crystal Weapon", "This weapon for Crystal boosts her defense.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// Mystic Cloak shares the "Crystal Acc" category with the starter Plain Cloak, so each
		// category string is used by several rows.
		SetUpEquip("Mystic Cloak", "Crystal Acc", "This accessory for Crystal boosts her stats.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Blazing Sword", "Cthulhu Weapon", "This weapon for Cthulhu boosts his fire damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Christmas Cloak", "Crystal Acc", "This accessory for Crystal guarantees certain insanity abilities at the start of battle.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Eggy Dress", "Baba Armor", "This armor for Baba gives her bonus chicken power at the start of combat.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Brown Egg", "Baba Acc", "This accessory for Baba generates chicken power each turn.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Freaky Sword", "Cthulhu Weapon", "This weapon for Cthulhu allows the Terrify ability to be reused.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("True Egg", "Baba Acc", "This accessory for Baba increases the maximum possible amount of chicken power she can have at one time.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Stone Whip", "Belsnickel Weapon", "This weapon for Belsnickel boosts earth damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Sweet Candy", "Belsnickel Acc", "This accessory for Belsnickel boosts his stats.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// Peppermint Candy passes exactly the same sentence as Sweet Candy, so only the name tells
		// these two rows apart.
		SetUpEquip("Peppermint Candy", "Belsnickel Acc", "This accessory for Belsnickel boosts his stats.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Fencing Sword", "Cthulhu Weapon", "This weapon for Cthulhu adds the Disarm ailment to his Slash ability.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Growing Tentacle", "Cthulhu Acc", "This accessory for Cthulhu regenerates HP.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Plague Tunic", "Cthulhu Armor", "This armor for Cthulhu boosts poison damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Glamorous Cloak", "Crystal Acc", "This accessory for Crystal boosts her Mistletoe ability when in hyper mode.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Enchanted Tunic", "Cthulhu Armor", "This armor for Cthulhu gives him the Unstoppable buff at the start of combat.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Festive Wand", "Crystal Weapon", "This weapon for Crystal allows her to reuse the Mistletoe ability.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Eldritch Egg", "Baba Acc", "This accessory for Baba boosts her damage against insane enemies.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Snow Robe", "Crystal Armor", "This armor for Crystal boosts her ice damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Sharp Tentacle", "Cthulhu Acc", "This accessory for Cthulhu boosts his stats and taunts enemies.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Swift Dress", "Baba Armor", "This armor for Baba boosts her speed.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Overpriced Candy", "Belsnickel Acc", "This accessory for Belsnickel boosts XP gains for the party.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Feather Pestle", "Baba Weapon", "This weapon for Baba gives her bonus chicken power at the start of combat.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// The category, not the name, decides the owner: this Crystal Sword is filed as "Cthulhu
		// Weapon".
		SetUpEquip("Crystal Sword", "Cthulhu Weapon", "This weapon for Cthulhu also boosts his defense.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Fanatic Tentacle", "Cthulhu Acc", "This accessory for Cthulhu removes the defense penalty on the Berserk ability.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Fur Tunic", "Cthulhu Armor", "This armor for Cthulhu defends against the cold.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Spiffy Coat", "Belsnickel Armor", "This armor for Belsnickel taunts enemies into attacking him.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Chocolate Candy", "Belsnickel Acc", "This accessory for Belsnickel boosts his healing capabilities.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Aqua Cloak", "Crystal Acc", "This accessory for Crystal boosts ice damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Odd Candy", "Belsnickel Acc", "This accessory for Belsnickel boosts his speed and ailment power.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Rotten Egg", "Baba Acc", "This accessory for Baba boosts her poison damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Present Wand", "Crystal Weapon", "This weapon for Crystal boosts the effectiveness of using items.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Faberge Egg", "Baba Acc", "This accessory for Baba boosts her stats.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Cat Tunic", "Cthulhu Armor", "This armor for Cthulhu gives him hyper mode at the start of combat.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Swamp Dress", "Baba Armor", "This armor for Baba boosts her poison damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Patchwork Coat", "Belsnickel Armor", "This armor for Belsnickel boosts his damage when at Max HP.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Hyper Wand", "Crystal Weapon", "This weapon for Crystal allows her to start in hyper mode at the beginning of combat.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Frozen Wand", "Crystal Weapon", "This weapon for Crystal boosts her ice damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Skating Cloak", "Crystal Acc", "This accessory for Crystal allows her Chill ability to target an entire row.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Ribbon Candy", "Belsnickel Acc", "This accessory for Belsnickel allows buffs gained from the Jolly Laugh ability to last an entire battle.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Rebirth Egg", "Baba Acc", "This accessory for Baba gives her the Unstoppable buff at the start of combat.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Life Tentacle", "Cthulhu Acc", "This accessory for Cthulhu gives him the Unstoppable buff.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Ultharian Sword", "Cthulhu Weapon", "This weapon for Cthulhu boosts the damage of insanity abilities.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// This sentence does not follow the "This weapon for ..." pattern. Nothing in this method
		// reads the text, which is passed on as given.
		SetUpEquip("Insanity Sword", "Cthulhu Weapon", "Cthulhu's indignation manifests itself as a new weapon - the Insanity Sword!", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Forbidden Tentacle", "Cthulhu Acc", "This accessory for Cthulhu makes the Necronomicon ability target the party.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Excalibur", "Cthulhu Weapon", "This weapon for Cthulhu boosts damage when hyper.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Time Tunic", "Cthulhu Armor", "This armor gives Cthulhu hyper at the start of battle.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Frozen Pestle", "Baba Weapon", "This weapon for Baba boosts her stun power.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Nine Tail Whip", "Belsnickel Weapon", "This weapon for Belsnickel gives the Unstoppable buff at the start of battle.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Candy Cane", "Crystal Weapon", "This weapon for Crystal boosts Revive's HP recovery.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// Necro Dress is filed under "Crystal Armor", while every other Dress piece here is "Baba
		// Armor".
		SetUpEquip("Necro Dress", "Crystal Armor", "This armor for Crystal adds the Dark element to attacks.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Abyss Coat", "Belsnickel Armor", "This armor for Belsnickel adds Enrage to physical attacks.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// Frozen Robe and Snow Robe are separate "Crystal Armor" rows whose sentences differ only
		// by the word "her".
		SetUpEquip("Frozen Robe", "Crystal Armor", "This armor for Crystal boosts ice damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Devil Tentacle", "Cthulhu Acc", "This accessory for Cthulhu boosts dark damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Big Sword", "Cthulhu Weapon", "This weapon for Cthulhu is very big and very sword.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Clean Wand", "Crystal Weapon", "This weapon for Crystal adds a healing effect to her Cleanse ability.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Sharp Sword", "Cthulhu Weapon", "This is a weapon for Cthulhu. The developers couldn't be bothered to come up with a better name.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Shield Pestle", "Baba Weapon", "This weapon for Baba also boosts her defenses.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Shadow Whip", "Belsnickel Weapon", "This weapon for Belsnickel does NOT give him the ability to use Twin Dragon Lash so don't even try.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// Force Sword is the eleventh and last "Cthulhu Weapon" row, the largest of the twelve
		// categories here; "Crystal Weapon" has nine.
		SetUpEquip("Force Sword", "Cthulhu Weapon", "This weapon for Cthulhu boosts his defenses.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Eldritch Tunic", "Cthulhu Armor", "This armor for Cthulhu grants him immunity to ailments.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Power Wand", "Crystal Weapon", "This weapon for Crystal is bursting with energy.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Cthulhu Tunic", "Cthulhu Armor", "This armor for Cthulhu is only for Cthulhu.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Stone Coat", "Belsnickel Armor", "This armor for Belsnickel boosts his earth damage.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Maiden Robe", "Crystal Armor", "This armor for Crystal boosts her defend ability.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		SetUpEquip("Martyr Whip", "Belsnickel Weapon", "This weapon for Belsnickel boosts power attack when Belsnickel is defeated.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// The sentences for Chicken Pestle and Chicken Dress name no owner; only their categories
		// tie them to Baba.
		SetUpEquip("Chicken Pestle", "Baba Weapon", "It's for Baba obviously.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
		// This is the 80th and last call: twelve starters plus sixty-eight granted pieces. No two
		// calls in this method pass the same name.
		SetUpEquip("Chicken Dress", "Baba Armor", "Do the chicken dance to celebrate.", 0, string.Empty, 0, string.Empty, 0, string.Empty, 0);
	}
}
