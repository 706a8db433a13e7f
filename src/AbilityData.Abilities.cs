using UnityEngine;

public partial class AbilityData : MonoBehaviour
{
    /// <summary>
    /// Fills the catalogue one entry at a time. Each entry opens with SameName, then its setters,
    /// and closes with Next. Setters placed after an entry's Next apply to the following entry
    /// instead, so keep each block whole when moving or deleting entries.
    /// </summary>
    public void InitializeAbilities()
    {
        // Regular attacks and abilities.

        SameName("Bash");
        // Entries use one of three patterns for the short text. Some call SetDescription and
        // SetHyperDescription. Others call SetBothDescription for a single text that covers normal
        // and hyper use. Long texts follow the same split.
        SetDescription("One: Phys damage.");
        SetHyperDescription("One: Phys damage.");
        // The long texts carry the numbers, and hyper scales them up. For Bash, the hyper long
        // text raises 100% to 250%, which is 2.5 times normal.
        SetLongDescription("One: 100% Physical damage.");
        SetHyperLongDescription("One: 250% Physical damage.");
        SetIcon("Bash");
        SetUserVisual("Attack");
        // Across this table the first SetFlash argument is true for entries aimed at enemies and
        // false for self, ally or party entries. The second argument differs between entries, with
        // values from 0.4 up to 1.54.
        SetFlash(true, 0.540f);
        // Most entries pass 0.5 as the second SetTargetVisual value. Bash uses 0.9 and Laser uses
        // 0.4.
        SetTargetVisual("Bash", 0.9f);
        // SetHeight takes true or false per entry with no shown rule. It is chosen together with
        // the target visual, so check both when changing one.
        SetHeight(true);
        SetSound("Bash");
        Next();

        // Laser is the only entry here that sets no hyper texts and no sound.
        SameName("Laser");
        SetDescription("Pierce damage (One).");
        SetLongDescription("Tech-based attack to one enemy that ignores defenses.");
        // SetVitalStats always takes four strings. Laser has only three stats, so the fourth slot
        // gets string.Empty to keep the argument count.
        SetVitalStats("Target: One Enemy", "Pierce: 180%", "Style: 25", string.Empty);
        SetIcon("Laser Blast");
        SetUserVisual("Attack");
        SetFlash(true, 0.400f);
        SetTargetVisual("Slash", 0.4f);
        Next();

        // Rest uses SetBothDescription, so normal and hyper show the same text.
        SameName("Rest");
        SetBothDescription("Defend 25%. Recharges abilities.");
        // This row of four stats repeats the numbers in the Rest description. Change both
        // together.
        SetVitalStats("Target: Self", "Defend: 25%", "Recharge", "Style: 0");
        SetIcon("Rest");
        // SetDefend appears only on Rest, Taunt, Inspire, Cooped Up and Defend. Each of these also
        // uses the "Defend" user visual, except Inspire, which uses "Defend" as well. SetDefend
        // does not appear on any entry that uses the "Cast" user visual.
        SetDefend();
        SetUserVisual("Defend");
        SetFlash(false, 0.500f);
        Next();

        // Taunt sets short texts only. It has no long texts and no target visual.
        SameName("Taunt");
        SetDescription("Defend 40%. Taunt. Recharge.");
        SetHyperDescription("Defend 60%. Taunt. Recharge.");
        SetDefend();
        SetIcon("Taunt");
        SetUserVisual("Defend");
        SetFlash(false, 0.5f);
        SetSound("Taunt");
        Next();

        SameName("Slash");
        SetBothDescription("One: Phys damage. Reusable.");
        SetLongDescription("One: 100% Physical damage. Reusable.");
        // Slash calls SetBothDescription and then sets separate long texts. The short text is
        // shared, but the long text differs between normal and hyper: 100% and 150%.
        SetHyperLongDescription("One: 150% Physical damage. Reusable.");
        SetIcon("Slash");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Slash", 0.5f);
        SetHeight(true);
        SetSound("Slash");
        Next();

        // Cheat reuses the "Bash" icon and the "Slash" target visual. It has no sound of its own.
        SameName("Cheat");
        SetBothDescription("All: Win Battle.");
        SetIcon("Bash");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Slash", 0.5f);
        SetHeight(true);
        Next();

        SameName("Tentacles");
        SetBothDescription("All: Phys damage.");
        SetLongDescription("All: 70% Physical damage.");
        SetHyperLongDescription("All: 140% Physical damage.");
        SetIcon("Tentacles");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Tentacles", 0.5f);
        SetHeight(false);
        SetSound("Tentacles");
        Next();

        SameName("Dark Blast");
        SetBothDescription("One: Dark damage. Insane.");
        SetLongDescription("One: 120% Dark damage. Insane.");
        SetHyperLongDescription("One: 240% Dark damage. Insane.");
        SetIcon("Dark Blast");
        SetUserVisual("Cast");
        SetFlash(true, 0.640f);
        SetTargetVisual("Dark Blast", 0.5f);
        SetHeight(true);
        // The sound keys usually drop the spaces from the entry name, so "Dark Blast" plays
        // "DarkBlast". The icon and visual keys usually keep them.
        SetSound("DarkBlast");
        Next();

        SameName("Unstoppable");
        SetDescription("Self: 80% Heal. Cures ailments.");
        // Only the hyper text adds the Unstoppable buff. The normal text stops at the heal and
        // cure.
        SetHyperDescription("Self: 120% Heal. Cure ailments. Unstoppable buff.");
        SetIcon("Unstoppable");
        SetUserVisual("Cast");
        SetFlash(false, 0.54f);
        SetTargetVisual("Unstoppable", 0.5f);
        SetHeight(true);
        SetSound("Unstoppable");
        Next();

        SameName("Plague");
        SetDescription("All: Poison.");
        SetHyperDescription("All: Poison.");
        SetLongDescription("All: 50% Poison.");
        SetHyperLongDescription("All: 80% Poison.");
        SetIcon("Plague");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Plague", 0.5f);
        SetHeight(true);
        SetSound("Plague");
        Next();

        SameName("Fireball");
        // Fireball widens its target in hyper, from Row to All, and keeps the same 130%. Bury,
        // Lightning, Mock and Dark Chicken widen their target in the same way.
        SetDescription("Row: Fire damage.");
        SetHyperDescription("All: Fire damage.");
        SetLongDescription("Row: 130% Fire damage.");
        SetHyperLongDescription("All: 130% Fire damage.");
        SetIcon("Fireball");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Fireball", 0.5f);
        SetHeight(true);
        SetSound("Fireball");
        Next();

        SameName("Terrify");
        SetBothDescription("One: May inflict stun and insane.");
        SetLongDescription("One: 100% Stun. Insane.");
        SetHyperLongDescription("One: 250% Stun. Insane.");
        SetIcon("Terrify");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Terrify", 0.5f);
        SetHeight(true);
        SetSound("Terrify");
        Next();

        SameName("Berserk");
        SetBothDescription("One: Phys damage. Self: Defense down.");
        SetLongDescription("One: 200% Phys damage. User: -50% Def Penalty lasts until next turn.");
        SetHyperLongDescription("One: 300% Phys damage. User: -50% Def Penalty lasts until next turn.");
        SetIcon("Berserk");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Berserk", 0.5f);
        SetHeight(true);
        SetSound("Berserk");
        Next();

        SameName("Piercing Strike");
        SetBothDescription("One: Pierce damage.");
        SetLongDescription("One: 125% Pierce damage.");
        SetHyperLongDescription("One: 200% Pierce damage.");
        SetIcon("Piercing Strike");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Piercing Strike", 0.5f);
        SetHeight(true);
        SetSound("PiercingStrike");
        Next();

        SameName("Madness");
        // Madness resets only the user's slots in normal use and the whole party's in hyper.
        SetDescription("All: Insane. Reset user insanity slots.");
        SetHyperDescription("All: Insane. Resets party insanity slots.");
        SetIcon("Madness");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Madness", 0.5f);
        SetHeight(true);
        SetSound("Madness");
        Next();

        SameName("Bootleg");
        SetDescription("Next item used is free.");
        SetHyperDescription("Next item used is free. Reusable.");
        SetIcon("Bootleg");
        SetUserVisual("Cast");
        // Bootleg's flash runs 0.94 with the flag false. This pairing is repeated across many ally
        // and item entries further down.
        SetFlash(false, 0.940f);
        SetTargetVisual("Bootleg", 0.5f);
        SetHeight(true);
        SetSound("Bootleg");
        Next();

        SameName("Shadow Strike");
        SetDescription("Phys damage. Bonus vs insane.");
        SetHyperDescription("Dark damage. Bonus vs insane.");
        SetLongDescription("125% Physical damage. 50% more damage vs insane enemies.");
        SetHyperLongDescription("200% Dark damage. 50% more damage vs insane enemies.");
        SetIcon("Shadow Strike");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Shadow Strike", 0.5f);
        SetHeight(false);
        SetSound("ShadowStrike");
        Next();

        SameName("Shatter Strike");
        SetDescription("One: Phys damage and vulnerable.");
        SetHyperDescription("One: Phys damage and vulnerable.");
        SetLongDescription("One: 100% Physical damage and 75% Vulnerable.");
        SetHyperLongDescription("One: 150% Physical damage and 150% Vulnerable.");
        SetIcon("Shatter Strike");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Shatter Strike", 0.5f);
        SetHeight(false);
        SetSound("ShatterStrike");
        Next();

        SameName("Torment");
        SetBothDescription("One: Dark damage. Can't kill.");
        SetLongDescription("One: 200% Dark damage. Can't kill.");
        SetHyperLongDescription("One: 300% Dark damage. Can't kill.");
        SetIcon("Torment");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Torment", 0.5f);
        SetHeight(true);
        SetSound("Torment");
        Next();

        SameName("Gathering Dark");
        SetDescription("Self: Power up based on insane.");
        SetHyperDescription("Self: Power up based on insane. Heal.");
        // The worked rule is 25% per insane enemy with a floor of 50%. So 0 to 2 insane enemies
        // give 50%, and 3 give 75%.
        SetLongDescription("Self: Power boost to next move. 25% per insane enemy, 50% min.");
        SetHyperLongDescription("Self: Power boost to next move. 25% per insane enemy, 50% min. 100% Heal.");
        // The icon key "Gathering Darkness" differs from the entry name "Gathering Dark". The icon
        // lookup uses this string, not the name.
        SetIcon("Gathering Darkness");
        SetUserVisual("Cast");
        SetFlash(false, 0.540f);
        SetTargetVisual("Gathering Darkness", 0.5f);
        SetHeight(false);
        SetSound("GatheringDarkness");
        Next();

        SameName("Chaos Strike");
        SetBothDescription("One: Phys damage. Boosted by spent abilities.");
        // The per-ability bonus adds to the base in the text. With 2 spent abilities, normal reads
        // 100% plus 2 × 25%.
        SetLongDescription("One: 100% Physical damage. 25% more damage per spent ability.");
        SetHyperLongDescription("One: 200% Physical damage. 25% more damage per spent ability.");
        SetIcon("Chaos Strike");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Chaos Strike", 0.5f);
        SetHeight(false);
        SetSound("ChaosStrike");
        Next();

        SameName("Mock");
        SetDescription("One: Enrage.");
        SetHyperDescription("All: Enrage.");
        SetLongDescription("One: 100% Enrage.");
        SetHyperLongDescription("All: 100% Enrage.");
        SetIcon("Mock");
        SetUserVisual("Cast");
        // Mock has the longest flash in the table, at 1.54.
        SetFlash(true, 1.54f);
        SetTargetVisual("Mock", 0.5f);
        SetHeight(true);
        // SetInsane is set on Mock and on the run of entries from Bury to Hyper Strike, Finisher,
        // Inferno and Erase. Whether an entry carries the flag is decided per entry, not per
        // group.
        SetInsane();
        SetSound("Mock");
        Next();

        SameName("Bury");
        SetDescription("One: Earth damage.");
        SetHyperDescription("All: Earth damage.");
        SetLongDescription("One: 130% Earth damage.");
        SetHyperLongDescription("All: 130% Earth damage.");
        SetIcon("Bury");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Bury", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("Bury");
        Next();

        SameName("Lightning");
        SetDescription("One: Air damage.");
        SetHyperDescription("Row: Air damage.");
        SetLongDescription("One: 160% Air damage.");
        SetHyperLongDescription("Row: 160% Air damage.");
        SetIcon("Lightning");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Lightning", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("Lightning");
        Next();

        SameName("Necronomicon");
        SetDescription("Ally: Insane bane. Power=Ailment.");
        SetHyperDescription("Ally: Insane bane. Power=Ailment.");
        // The duration is the only difference between normal and hyper: 5 turns against 10.
        SetLongDescription("Ally: 35% more damage against Insane enemies. Power=Ailment. 5 turns.");
        SetHyperLongDescription("Ally: 35% more damage against Insane enemies. Power=Ailment. 10 turns.");
        SetIcon("Necronomicon");
        SetUserVisual("Cast");
        SetFlash(false, 1.34f);
        SetTargetVisual("Necronomicon", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("Necronomicon");
        Next();

        SameName("Void");
        SetBothDescription("All: Dark damage.");
        SetLongDescription("All: 100% Dark damage.");
        SetHyperLongDescription("All: 150% Dark damage.");
        SetIcon("Void");
        SetUserVisual("Cast");
        SetFlash(true, 0.640f);
        SetTargetVisual("Void", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Void");
        Next();

        SameName("Disarm");
        SetBothDescription("One: Phys damage. Disarm.");
        SetLongDescription("One: 100% Physical damage. 100% Disarm.");
        SetHyperLongDescription("One: 150% Physical damage. 200% Disarm.");
        SetIcon("Disarm");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Disarm", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Disarm");
        Next();

        // Feint and Muddle set short texts only, with no long texts.
        SameName("Feint");
        SetBothDescription("One: Phys damage. Daze.");
        SetIcon("Feint");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Feint", 0.5f);
        SetHeight(false);
        SetSound("Feint");
        Next();

        SameName("Hyper Strike");
        // Hyper Strike spans the widest gap in the table, from 50% to 350%, which is 7 times
        // normal.
        SetDescription("One: Weak phys damage.");
        SetHyperDescription("One: Heavy phys damage.");
        SetLongDescription("One: 50% Physical damage.");
        SetHyperLongDescription("One: 350% Physical damage.");
        SetIcon("Hyper Strike");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Hyper Strike", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("HyperStrike");
        Next();

        SameName("Finisher");
        SetBothDescription("One: More damage if enemy HP low.");
        SetLongDescription("One: 125% Physical damage. Double damage if enemy HP under 25%.");
        SetHyperLongDescription("One: 250% Physical damage. Double damage if enemy HP under 25%.");
        SetIcon("Finisher");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Finisher", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Finisher");
        Next();

        SameName("Inferno");
        SetBothDescription("All: Fire damage.");
        SetLongDescription("All: 160% Fire damage.");
        SetHyperLongDescription("All: 240% Fire damage.");
        SetIcon("Inferno");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Inferno", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("Inferno");
        Next();

        SameName("Erase");
        SetBothDescription("One: Dark damage. User loses HP.");
        // The cost is the same in both modes. The user's HP drops to 1 whether the entry is used
        // normally or in hyper.
        SetLongDescription("One: 300% Dark damage. User's HP drops to 1.");
        SetHyperLongDescription("One: 600% Dark damage. User's HP drops to 1.");
        SetIcon("Erase");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Erase", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Erase");
        Next();

        SameName("Call Kraken");
        SetBothDescription("All: Ice and Fire damage.");
        // Entries that scale with turns use SetBothLongDescription. The range is shared, and the
        // maximum is reached by turn 10. For Call Kraken the damage goes from 80% to 280%.
        SetBothLongDescription("All: 80%-280% Ice and Fire damage. Damage maxed by turn 10.");
        SetIcon("Call Kraken");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Call Kraken", 0.5f);
        SetHeight(false);
        SetSound("CallKraken");
        Next();

        SameName("Chicthulhu");
        SetBothDescription("One: Dark damage. Chicken.");
        SetBothLongDescription("One: 50%-250% Dark damage. Chicken. Damage maxed by turn 10.");
        SetIcon("Chicthulhu");
        // Chicken-themed entries use the "Chicken" user visual instead of "Attack" or "Cast".
        SetUserVisual("Chicken");
        SetFlash(true, 0.940f);
        SetTargetVisual("Chicthulhu", 0.5f);
        SetHeight(true);
        SetSound("Chicthulhu");
        Next();

        SameName("Manliness");
        SetBothDescription("Party: Defend for 1 turn.");
        // Manliness scales its defense from 50% to 80%, with the maximum reached by turn 10.
        SetBothLongDescription("Party: 50-80% Defend. Defense maxed by turn 10.");
        SetIcon("Manliness");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Manliness", 0.5f);
        SetHeight(false);
        SetSound("Manliness");
        Next();

        SameName("Inspire");
        SetDescription("Party Defend 20%. Recharge self.");
        SetHyperDescription("Party Defend 40%. Recharge self.");
        SetIcon("Inspire");
        SetUserVisual("Defend");
        SetFlash(false, 0.540f);
        SetTargetVisual("Inspire", 0.5f);
        SetHeight(false);
        SetDefend();
        SetSound("Inspire");
        Next();

        SameName("Chill");
        SetBothDescription("One: Ice damage and lowers stun resist.");
        SetLongDescription("One: 100% Ice damage. Next stun on target is 50% stronger.");
        SetHyperLongDescription("One: 150% Ice damage. Next stun on target is 50% stronger.");
        SetIcon("Chill");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Chill", 0.5f);
        SetHeight(true);
        SetSound("Chill");
        Next();

        SameName("Hot Chocolate");
        SetDescription("Ally: Heal.");
        SetHyperDescription("Ally: Heal. Regen.");
        SetLongDescription("Ally: 100% Heal.");
        SetHyperLongDescription("Ally: 100% Heal. 35% Regen for 3 turns.");
        SetIcon("Hot Chocolate");
        SetUserVisual("Cast");
        SetFlash(false, 0.540f);
        SetTargetVisual("Hot Chocolate", 0.5f);
        SetHeight(false);
        SetSound("HotChocolate");
        Next();

        SameName("Wrap");
        SetDescription("One: Stun.");
        SetHyperDescription("One: Stun. No penalty vs insane.");
        SetLongDescription("One: 100% Stun.");
        SetHyperLongDescription("One: 150% Stun. No penalty vs insane.");
        SetIcon("Wrap");
        SetUserVisual("Cast");
        SetFlash(true, 0.640f);
        SetTargetVisual("Wrap", 0.5f);
        SetHeight(true);
        SetSound("Wrap");
        Next();

        SameName("Good Cheer");
        SetDescription("Ally: Regen.");
        SetHyperDescription("Party: Regen.");
        SetLongDescription("Ally: 30% Regen for 3 turns.");
        SetHyperLongDescription("Party: 30% Regen for 3 turns.");
        SetIcon("Good Cheer");
        SetUserVisual("Cast");
        SetFlash(false, 0.540f);
        SetTargetVisual("Good Cheer", 0.5f);
        SetHeight(true);
        // This sound key keeps its space, "Good Cheer", unlike most sound keys. The asset must
        // carry that exact name.
        SetSound("Good Cheer");
        Next();

        SameName("Freeze");
        SetBothDescription("One: Ice damage. Stun.");
        SetLongDescription("One: 70% Ice damage. 50% Stun.");
        SetHyperLongDescription("One: 140% Ice damage. 100% Stun.");
        SetIcon("Freeze");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Freeze", 0.5f);
        SetHeight(true);
        SetSound("Freeze");
        Next();

        SameName("Cleanse");
        SetDescription("Ally: Cures. May recharge 1 ability.");
        SetHyperDescription("Party: Cures. May recharge 1 ability.");
        SetLongDescription("Ally: Cures. May recharge 1 ability.");
        SetHyperLongDescription("Party: Cures. May recharge 1 ability.");
        SetIcon("Cleanse");
        SetUserVisual("Cast");
        SetFlash(false, 0.540f);
        SetTargetVisual("Cleanse", 0.5f);
        SetHeight(false);
        SetSound("Cleanse");
        Next();

        SameName("Mistletoe");
        SetDescription("One: Charm.");
        SetHyperDescription("One: Charm and damage up.");
        SetLongDescription("One: 100% Charm.");
        SetHyperLongDescription("One: 150% Charm. Charmed target deals double damage.");
        SetIcon("Mistletoe");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Mistletoe", 0.5f);
        SetHeight(true);
        SetSound("Mistletoe");
        Next();

        SameName("Second Chance");
        SetDescription("One: Unstoppable buff.");
        SetHyperDescription("Party: Unstoppable buff.");
        SetLongDescription("One: Unstoppable buff.");
        SetHyperLongDescription("Party: Unstoppable buff.");
        SetIcon("Second Chance");
        SetUserVisual("Cast");
        SetFlash(false, 1.24f);
        SetTargetVisual("Second Chance", 0.5f);
        SetHeight(false);
        SetSound("SecondChance");
        Next();

        SameName("Throw Gift");
        SetBothDescription("One: Phys damage based on used items.");
        SetLongDescription("One: 80%-200% Physical damage. More damage with more used items.");
        SetHyperLongDescription("One: 120%-300% Physical damage. More damage with more used items.");
        SetIcon("Throw Gift");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Throw Gift", 0.5f);
        SetHeight(true);
        SetSound("ThrowGift");
        Next();

        SameName("Gentle Rain");
        SetBothDescription("Party: Heal.");
        SetLongDescription("Party: 35% Heal.");
        SetHyperLongDescription("Party: 70% Heal.");
        SetIcon("Gentle Rain");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Gentle Rain", 0.5f);
        SetHeight(false);
        SetSound("GentleRain");
        Next();

        SameName("Warm Wishes");
        SetDescription("Ally: Adds hyper bar. Reusable.");
        SetHyperDescription("Ally: Max hyper bar. Reusable.");
        SetIcon("Warm Wishes");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Warm Wishes", 0.5f);
        SetHeight(false);
        SetSound("WarmWishes");
        Next();

        SameName("Blizzard");
        SetBothDescription("All: Ice damage.");
        SetLongDescription("All: 110% Ice damage.");
        SetHyperLongDescription("All: 165% Ice damage.");
        SetIcon("Blizzard");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Blizzard", 0.5f);
        SetHeight(true);
        SetSound("Blizzard");
        Next();

        SameName("Resolution");
        SetBothDescription("Ally: Heal. Max HP up.");
        SetLongDescription("Ally: 100% Heal. Max HP +30% for 1 turn.");
        SetHyperLongDescription("Ally: 150% Heal. Max HP +30% for 3 turns.");
        SetIcon("Resolution");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Resolution", 0.5f);
        SetHeight(false);
        SetSound("Resolution");
        Next();

        SameName("Peace on Earth");
        SetDescription("All: Stun. Self: Stun.");
        SetHyperDescription("All: Stun.");
        // Only the normal text stuns the user. The hyper text drops the self-stun and raises the
        // stun from 150% to 200%.
        SetLongDescription("All: 150% Stun. Stuns user.");
        SetHyperLongDescription("All: 200% Stun.");
        SetIcon("Peace on Earth");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Peace on Earth", 0.5f);
        SetHeight(true);
        SetSound("PeaceonEarth");
        Next();

        SameName("Revive");
        SetBothDescription("One: Heal. Revives.");
        SetLongDescription("One: 15% Heal. Revives.");
        SetHyperLongDescription("One: 30% Heal. Revives.");
        SetIcon("Revive");
        SetUserVisual("Cast");
        SetFlash(false, 0.540f);
        SetTargetVisual("Revive", 0.5f);
        SetHeight(false);
        SetSound("Revive");
        Next();

        SameName("Sub-Zero");
        SetBothDescription("One: Ice. Boost and survive when desperate.");
        // Desperate use doubles the listed damage. In normal use that is 160% doubled to 320%, the
        // same figure as the hyper base.
        SetLongDescription("One: 160% Ice damage. Double damage and stay alive if HP is negative.");
        SetHyperLongDescription("One: 320% Ice damage. Double damage and stay alive if HP is negative.");
        SetIcon("Sub-Zero");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Sub-Zero", 0.5f);
        SetHeight(true);
        SetSound("SubZero");
        Next();

        SameName("Smack");
        SetBothDescription("One: Phys damage.");
        SetLongDescription("One: 125% Physical damage.");
        SetHyperLongDescription("One: 250% Physical damage.");
        SetIcon("Smack");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Smack", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Smack");
        Next();

        SameName("Heal");
        SetDescription("Ally: Heal.");
        SetHyperDescription("Party: Heal.");
        SetLongDescription("Ally: 100% Heal.");
        SetHyperLongDescription("Party: 100% Heal.");
        SetIcon("Heal");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Heal", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("Heal");
        Next();

        SameName("Buff Up");
        SetBothDescription("Ally: Damage up.");
        SetLongDescription("Ally: 35% more damage for 3 turns.");
        SetHyperLongDescription("Ally: 35% more damage for 6 turns.");
        SetIcon("Buff Up");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Buff Up", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("BuffUp");
        Next();

        SameName("Flurry");
        SetBothDescription("One: Ice damage. Ice damage up.");
        SetLongDescription("One: 100% Ice damage. Target takes double damage from next ice attack.");
        SetHyperLongDescription("One: 200% Ice damage. Target takes double damage from next ice attack.");
        SetIcon("Flurry");
        SetUserVisual("Cast");
        SetFlash(true, 0.840f);
        SetTargetVisual("Flurry", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Flurry");
        Next();

        SameName("Secret Santa");
        SetDescription("Ally: Next ailment power up.");
        SetHyperDescription("Party: Next ailment power up.");
        SetLongDescription("Ally: Double ailment power on next ailment.");
        SetHyperLongDescription("Party: Double ailment power on next ailment.");
        SetIcon("Secret Santa");
        SetUserVisual("Cast");
        SetFlash(false, 0.540f);
        SetTargetVisual("Secret Santa", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("SecretSanta");
        Next();

        SameName("Sweet Dreams");
        SetDescription("Ally: Recharge.");
        SetHyperDescription("Ally: Heal. Recharge.");
        SetLongDescription("Ally: Recharge abilities.");
        SetHyperLongDescription("Ally: Recharge abilities. 200% Heal.");
        SetIcon("Sweet Dreams");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Sweet Dreams", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("SweetDreams");
        Next();

        SameName("Christmas Eve");
        SetDescription("Self: Hyper damage up next turn.");
        // The hyper text says the entry does nothing during hyper. The normal long text gives the
        // 50% boost, and no hyper long text is set.
        SetHyperDescription("No effect during hyper.");
        SetLongDescription("Self: 50% more hyper damage next turn.");
        SetIcon("Christmas Eve");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Christmas Eve", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("ChristmasEve");
        Next();

        SameName("Shining Star");
        SetDescription("Party: Max hyper bar.");
        SetHyperDescription("Party: Heal. Max hyper bar.");
        // Shining Star sets a hyper long text but no normal long text.
        SetHyperLongDescription("Party: 100% Heal. Max Hyper bars.");
        SetIcon("Shining Star");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Shining Star", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("ShiningStar");
        Next();

        SameName("Eggnog");
        SetBothDescription("Party: Temp damage and chicken up.");
        // The texts disagree on the target: the short text says Party and the long text says Ally.
        // The entry is shown here with both texts as written.
        SetBothLongDescription("Ally: Next move deals 0-50% more damage or 0-100% more chicken power.");
        SetIcon("Eggnog");
        SetUserVisual("Chicken");
        SetFlash(false, 0.940f);
        SetTargetVisual("Eggnog", 0.5f);
        SetHeight(true);
        SetSound("Eggnog");
        Next();

        SameName("Present Exchange");
        SetBothDescription("Party: Heal.");
        SetBothLongDescription("Party: 75%-300% Heal. Maxed by turn 10.");
        SetIcon("Present Exchange");
        SetUserVisual("Cast");
        SetFlash(false, 1.44f);
        SetTargetVisual("Present Exchange", 0.5f);
        SetHeight(true);
        SetSound("PresentExchange");
        Next();

        SameName("Cooped Up");
        SetDescription("Defend 15%. Chicken up. Recharge.");
        SetHyperDescription("Defend 30%. Chicken up. Recharge.");
        SetLongDescription("15% Defend. +50% Chicken power. Recharge.");
        SetHyperLongDescription("30% Defend. +50% Chicken power. Recharge.");
        SetIcon("Cooped Up");
        SetUserVisual("Defend");
        SetFlash(false, 0.540f);
        SetTargetVisual("Cooped Up", 0.5f);
        SetHeight(true);
        SetDefend();
        SetSound("CoopedUp");
        Next();

        SameName("Biting Winds");
        SetBothDescription("All: Wind damage.");
        SetLongDescription("All: 100% Wind damage.");
        SetHyperLongDescription("All: 150% Wind damage.");
        SetIcon("Biting Winds");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Biting Winds", 0.5f);
        SetHeight(true);
        SetSound("BitingWind");
        Next();

        SameName("Chicken Feed");
        SetBothDescription("Self: Heal. Chicken up. Power=Ailment. Reuse.");
        SetLongDescription("Self: 100% Heal. +50% Chicken power. Power=Ailment for 3 turns. Reusable.");
        SetHyperLongDescription("Self: 200% Heal. +100% Chicken power. Power=Ailment for 5 turns. Reusable.");
        SetIcon("Chicken Feed");
        SetUserVisual("Chicken");
        SetFlash(false, 0.940f);
        SetTargetVisual("Chicken Feed", 0.5f);
        SetHeight(false);
        SetSound("ChickenFeed");
        Next();

        SameName("Rotten Egg");
        SetBothDescription("One: Poison. Chicken.");
        SetLongDescription("One: 50% Poison. Chicken.");
        SetHyperLongDescription("One: 80% Poison. Chicken.");
        SetIcon("Rotten Egg");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Rotten Egg", 0.5f);
        SetHeight(true);
        SetSound("RottenEgg");
        Next();

        SameName("Muddle");
        SetBothDescription("One: Daze.");
        SetIcon("Muddle");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Muddle", 0.5f);
        SetHeight(true);
        SetSound("Muddle");
        Next();

        SameName("Mortar Combat");
        SetDescription("One: Phys damage.");
        SetHyperDescription("One: Phys damage. Self: Item up.");
        SetLongDescription("One: 125% Physical damage.");
        SetHyperLongDescription("One: 125% Physical damage. Double next item power.");
        SetIcon("Mortar Combat");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Mortar Combat", 0.5f);
        SetHeight(false);
        SetSound("MortarCombat");
        Next();

        SameName("Bagawk!");
        SetBothDescription("All: Stun. Chicken.");
        SetLongDescription("All: 50% Stun. Chicken.");
        SetHyperLongDescription("All: 90% Stun. Chicken.");
        SetIcon("Bagawk");
        SetUserVisual("Chicken");
        SetFlash(true, 0.940f);
        SetTargetVisual("Bagawk", 0.5f);
        SetHeight(true);
        SetSound("Bagawk");
        Next();

        SameName("Break");
        SetDescription("One: Vulnerable.");
        SetHyperDescription("One: Vulnerable. Reusable.");
        SetLongDescription("One: 100% Vulnerable.");
        SetHyperLongDescription("One: 200% Vulnerable.");
        SetIcon("Break");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Break", 0.5f);
        SetHeight(true);
        SetSound("Break");
        Next();

        SameName("Wither");
        SetBothDescription("One: Disarm.");
        SetLongDescription("One: 125% Disarm.");
        SetHyperLongDescription("One: 250% Disarm.");
        SetIcon("Wither");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Wither", 0.5f);
        SetHeight(true);
        SetSound("Wither");
        Next();

        SameName("Toil and Trouble");
        SetDescription("Self: Next ailment power up.");
        SetHyperDescription("Self: Next ailment power up. Reusable.");
        SetLongDescription("Self: Double next ailment power.");
        SetHyperLongDescription("Self: Double next ailment power. Reusable.");
        SetIcon("Toil and Trouble");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Toil and Trouble", 0.5f);
        SetHeight(false);
        SetSound("ToilandTrouble");
        Next();

        SameName("Clockwork");
        SetDescription("One: Speed up.");
        SetHyperDescription("Party: Speed up.");
        SetLongDescription("One: 15% Speed up for 4 turns.");
        SetHyperLongDescription("Party: 15% Speed up for 4 turns.");
        SetIcon("Clockwork");
        SetUserVisual("Attack");
        SetFlash(false, 0.940f);
        // The target visual key "Cluck" is not this entry's name. Renaming the "Cluck" visual
        // affects this entry.
        SetTargetVisual("Cluck", 0.5f);
        SetHeight(true);
        SetSound("Clockwork");
        Next();

        SameName("Rooster Cry");
        SetDescription("Party: Cure.");
        SetHyperDescription("Party: Cure. Chicken up.");
        SetHyperLongDescription("Party: Cure. +100% Chicken power.");
        SetIcon("Rooster Cry");
        SetUserVisual("Chicken");
        SetFlash(false, 0.940f);
        SetTargetVisual("Rooster Cry", 0.5f);
        SetHeight(false);
        SetSound("RoosterCry");
        Next();

        SameName("Chicken Dance");
        SetBothDescription("One: Charm. Chicken.");
        SetLongDescription("One: 100% Charm. Chicken.");
        SetHyperLongDescription("One: 200% Charm. Chicken.");
        SetIcon("Chicken Dance");
        SetUserVisual("Chicken");
        SetFlash(true, 0.940f);
        SetTargetVisual("Chicken Dance", 0.5f);
        SetHeight(true);
        SetSound("ChickenDance");
        Next();

        SameName("Wind Arrow");
        SetBothDescription("One: Wind damage.");
        SetLongDescription("One: 150% Wind damage.");
        SetHyperLongDescription("One: 300% Wind damage.");
        SetIcon("Wind Arrow");
        SetUserVisual("Cast");
        SetFlash(true, 0.740f);
        SetTargetVisual("Wind Arrow", 0.5f);
        SetHeight(true);
        SetSound("WindArrow");
        Next();

        SameName("Nyah Nyah");
        SetBothDescription("One: Enrage. Chicken up.");
        SetLongDescription("One: 150% Enrage. +50% Chicken power.");
        SetHyperLongDescription("One: 300% Enrage. +75% Chicken power.");
        SetIcon("Nyah Nyah");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Nyah Nyah", 0.5f);
        SetHeight(true);
        SetSound("NyahNyah");
        Next();

        SameName("Chickenize");
        SetDescription("Next move is chicken.");
        SetHyperDescription("Next move is chicken. Chicken up.");
        SetHyperLongDescription("Next move is chicken. +50% Chicken power.");
        SetIcon("Chickenize");
        SetUserVisual("Chicken");
        SetFlash(false, 0.940f);
        SetTargetVisual("Chickenize", 0.5f);
        SetHeight(true);
        SetSound("Chickenize");
        Next();

        SameName("Mighty Peck");
        SetBothDescription("One: Phys damage.");
        SetLongDescription("One: 125% Physical damage. Chicken.");
        SetHyperLongDescription("One: 250% Physical damage. Chicken.");
        SetIcon("Mighty Peck");
        SetUserVisual("Chicken");
        SetFlash(true, 0.940f);
        SetTargetVisual("Mighty Peck", 0.5f);
        SetHeight(true);
        SetSound("MightyPeck");
        Next();

        SameName("Burn");
        SetBothDescription("One: Fire damage.");
        SetLongDescription("One: 140% Fire damage.");
        SetHyperLongDescription("One: 210% Fire damage.");
        SetIcon("Burn");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Burn", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Burn");
        Next();

        SameName("Icicle");
        SetBothDescription("One: Ice damage.");
        SetLongDescription("One: 140% Ice damage.");
        SetHyperLongDescription("One: 210% Ice damage.");
        SetIcon("Icicle");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Icicle", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Icicle");
        Next();

        SameName("Hurricane");
        SetDescription("All: Wind damage.");
        SetHyperDescription("All: Wind damage. Reusable.");
        SetLongDescription("All: 175% Wind damage.");
        SetHyperLongDescription("All: 175% Wind damage. Reusable.");
        SetIcon("Hurricane");
        SetUserVisual("Cast");
        SetFlash(true, 1.14f);
        SetTargetVisual("Hurricane", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("Hurricane");
        Next();

        SameName("Apply Leeches");
        SetBothDescription("One: Dark damage based on poison damage.");
        SetLongDescription("One: Deal x2 poison damage as Dark damage.");
        SetHyperLongDescription("One: Deal x3 poison damage as Dark damage.");
        SetIcon("Apply Leeches");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Apply Leeches", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("ApplyLeeches");
        Next();

        SameName("Dark Chicken");
        SetDescription("One: Dark damage. Chicken.");
        SetHyperDescription("All: Dark damage. Chicken.");
        SetLongDescription("One: 150% Dark damage. Chicken.");
        SetHyperLongDescription("All: 150% Dark damage. Chicken.");
        SetIcon("Dark Chicken");
        SetUserVisual("Chicken");
        SetFlash(true, 0.940f);
        SetTargetVisual("Dark Chicken", 0.5f);
        SetHeight(true);
        SetInsane();
        SetSound("DarkChicken");
        Next();

        SameName("Uneasy Alliance");
        SetBothDescription("Party: Ailment up.");
        SetBothLongDescription("Party: 0-70% more ailment power for 1-10 turns. Maxed by turn 10.");
        SetIcon("Uneasy Alliance");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Uneasy Alliance", 0.5f);
        SetHeight(true);
        SetSound("UneasyAlliance");
        Next();

        SameName("Defend");
        SetDescription("Defend 40%. Recharge.");
        SetHyperDescription("Defend 80%. Recharge.");
        SetIcon("Defend");
        SetUserVisual("Defend");
        SetFlash(false, 0.540f);
        SetTargetVisual("Defend", 0.5f);
        SetHeight(false);
        SetDefend();
        SetSound("Defend");
        Next();

        SameName("Candy");
        SetDescription("Ally: Heal. Taunt.");
        SetHyperDescription("Ally: Heal. Taunt. Unstoppable buff.");
        SetLongDescription("Ally: 90% Heal. Taunt.");
        SetHyperLongDescription("Ally: 90% Heal. Taunt. Unstoppable buff.");
        SetIcon("Candy");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Candy", 0.5f);
        SetHeight(false);
        SetSound("Candy");
        Next();

        SameName("Protect");
        SetDescription("Ally: Defense up.");
        SetHyperDescription("Party: Defense up.");
        SetLongDescription("Ally: +20% Resistances for 3 turns.");
        SetHyperLongDescription("Party: +20% Resistances for 3 turns.");
        SetIcon("Protect");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Protect", 0.5f);
        SetHeight(false);
        SetSound("Protect");
        Next();

        SameName("Sandstorm");
        SetBothDescription("All: Earth damage.");
        SetLongDescription("All: 100% Earth damage.");
        SetHyperLongDescription("All: 150% Earth damage.");
        SetIcon("Sandstorm");
        SetUserVisual("Cast");
        SetFlash(true, 0.540f);
        SetTargetVisual("Sandstorm", 0.5f);
        SetHeight(true);
        SetSound("Sandstorm");
        Next();

        SameName("Naughty");
        SetBothDescription("Ally: Damage up.");
        SetLongDescription("Ally: +35% damage for 3 turns.");
        SetHyperLongDescription("Ally: +35% damage for 6 turns.");
        SetIcon("Naughty");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Naughty", 0.5f);
        SetHeight(true);
        SetSound("Naughty");
        Next();

        SameName("Nice");
        SetDescription("Ally: Heal power up.");
        SetHyperDescription("Party: Heal power up.");
        SetLongDescription("Ally: +65% Heal power for 4 turns.");
        SetHyperLongDescription("Party: +65% Heal power for 4 turns.");
        SetIcon("Nice");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Nice", 0.5f);
        SetHeight(false);
        SetSound("Nice");
        Next();

        SameName("Enrage Blow");
        SetBothDescription("One: Phys damage. Enrage.");
        SetLongDescription("One: 100% Physical damage. 100% Enrage.");
        SetHyperLongDescription("One: 150% Physical damage. 200% Enrage.");
        SetIcon("Enrage Blow");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Enrage Blow", 0.5f);
        SetHeight(true);
        SetSound("EnrageBlow");
        Next();

        SameName("Naughty Strike");
        SetBothDescription("One: More damage if user's HP low.");
        SetLongDescription("One: 100%-200% Physical damage. More damage if user's HP is low.");
        SetHyperLongDescription("One: 200%-400% Physical damage. More damage if user's HP is low.");
        SetIcon("Naughty Strike");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Naughty Strike", 0.5f);
        SetHeight(false);
        SetSound("NaughtyStrike");
        Next();

        SameName("Tag");
        SetBothDescription("Ally: Taunt up.");
        SetLongDescription("Ally: Taunt up.");
        SetHyperLongDescription("Ally: More Taunt up.");
        SetIcon("Tag");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Tag", 0.5f);
        SetHeight(false);
        SetSound("Tag");
        Next();

        SameName("Entomb");
        SetBothDescription("One: Earth damage.");
        SetLongDescription("One: 125% Earth damage.");
        SetHyperLongDescription("One: 250% Earth damage.");
        SetIcon("Entomb");
        SetUserVisual("Cast");
        SetFlash(true, 0.840f);
        // Entomb reuses Bury's target visual. Changing "Bury" changes both entries.
        SetTargetVisual("Bury", 0.5f);
        SetHeight(false);
        SetSound("Entomb");
        Next();

        SameName("Jolly Laugh");
        SetDescription("Self: Heal. Taunt.");
        SetHyperDescription("Self: Heal. Max HP up. Taunt.");
        SetLongDescription("Self: 120% Heal. Taunt.");
        SetHyperLongDescription("Self: 200% Heal. Taunt. Max HP +30%.");
        SetIcon("Jolly Laugh");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Jolly Laugh", 0.5f);
        SetHeight(false);
        SetSound("JollyLaugh");
        Next();

        SameName("Nice Strike");
        SetBothDescription("One: More damage if user HP maxed.");
        SetLongDescription("One: 100% physical damage. Double damage if user's HP at max.");
        SetHyperLongDescription("One: 175% physical damage. Double damage if user's HP at max.");
        SetIcon("Nice Strike");
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        SetTargetVisual("Nice Strike", 0.5f);
        SetHeight(true);
        SetSound("NiceStrike");
        Next();

        SameName("Celebrate");
        SetDescription("Party: Gain a hyper bar.");
        SetHyperDescription("Party: Gain a hyper bar. Reusable.");
        SetIcon("Celebrate");
        SetUserVisual("Cast");
        // This flash length, 0.914, is close to but not the same as the 0.940 used by neighbouring
        // entries.
        SetFlash(false, 0.914f);
        SetTargetVisual("Celebrate", 0.5f);
        SetHeight(false);
        SetSound("Celebrate");
        Next();

        SameName("Silver Fox");
        SetBothDescription("All: Charm.");
        SetLongDescription("All: 50% Charm.");
        SetHyperLongDescription("All: 150% Charm.");
        SetIcon("Silver Fox");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Silver Fox", 0.5f);
        SetHeight(true);
        SetSound("SilverFox");
        Next();

        SameName("Slap Sense");
        SetBothDescription("One: Phys damage. Removes insane.");
        SetLongDescription("One: 125% Physical damage. Removes insane.");
        SetHyperLongDescription("One: 250% Physical damage. Removes insane.");
        SetIcon("Slap Sense");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        // The target visual key "Sense Slap" reverses the words of the entry name. The lookup uses
        // this exact string.
        SetTargetVisual("Sense Slap", 0.5f);
        SetHeight(true);
        SetSound("SlapSense");
        Next();

        SameName("Punish");
        SetDescription("One: Phys. x2 damage to enraged.");
        // The hyper short text says x6 and the hyper long text says x5. The two strings are shown
        // as they stand.
        SetHyperDescription("One: Phys. x6 damage to enraged.");
        SetLongDescription("One: 100% Physical damage. x2 damage to enraged.");
        SetHyperLongDescription("One: 100% Physical damage. x5 damage to enraged.");
        SetIcon("Punish");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Punish", 0.5f);
        SetHeight(false);
        SetSound("Punish");
        Next();

        SameName("Grab Bag");
        SetDescription("Recharge an item.");
        SetHyperDescription("Recharge all items.");
        SetIcon("Grab Bag");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Grab Bag", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("GrabBag");
        Next();

        SameName("Final Blow");
        SetBothDescription("One: Phys. x5 damage if desperate.");
        SetLongDescription("One: 50% Physical damage. x5 damage if desperate.");
        SetHyperLongDescription("One: 150% Physical damage. x5 damage if desperate.");
        SetIcon("Final Blow");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Final Blow", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("FinalBlow");
        Next();

        SameName("Immortality");
        SetDescription("90% Defend. Unstoppable.");
        SetHyperDescription("90% Defend. Unstoppable. Heal.");
        SetHyperLongDescription("90% Defend. Unstoppable. 200% Heal.");
        SetIcon("Immortality");
        SetUserVisual("Cast");
        SetFlash(false, 0.940f);
        SetTargetVisual("Immortality", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("Immortality");
        Next();

        SameName("Earthquake");
        SetBothDescription("All: Earth damage.");
        SetLongDescription("All: 175% Earth damage.");
        SetHyperLongDescription("All: 350% Earth damage.");
        SetIcon("Earthquake");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Earthquake", 0.5f);
        SetHeight(false);
        SetInsane();
        SetSound("Earthquake");
        Next();

        // Generic

        SameName("Random");
        // Random sets only a long text and an icon, reusing the "Bash" icon. It has no user
        // visual, flash, target visual or sound.
        SetLongDescription("Randomly chooses an insane ability or unused regular ability. Cannot be unequipped.");
        SetIcon("Bash");
        Next();

        // Items

        SameName("Potion");
        // All items use the "Item" user visual. The flash flag follows the same enemy-versus-ally
        // split as the abilities.
        SetBothDescription("Ally: Heal 100HP.");
        SetIcon("Potion");
        SetUserVisual("Item");
        SetFlash(false, 0.940f);
        SetTargetVisual("Potion", 0.5f);
        SetHeight(false);
        SetSound("Potion");
        Next();

        SameName("Antidote");
        SetBothDescription("Ally: Cure ailments.");
        SetIcon("Antidote");
        SetUserVisual("Item");
        SetFlash(false, 0.940f);
        SetTargetVisual("Antidote", 0.5f);
        SetHeight(false);
        SetSound("Antidote");
        Next();

        SameName("Pain Pill");
        SetBothDescription("Ally: Unstoppable Buff.");
        SetIcon("Pain Pill");
        SetUserVisual("Item");
        SetFlash(false, 0.940f);
        SetTargetVisual("Pain Pill", 0.5f);
        SetHeight(false);
        SetSound("PainPill");
        Next();

        SameName("Manga");
        SetBothDescription("All: Inflict insanity.");
        SetBothLongDescription("All: Inflict insanity.");
        SetIcon("Manga");
        SetUserVisual("Item");
        SetFlash(true, 0.940f);
        SetTargetVisual("Manga", 0.5f);
        SetHeight(true);
        SetSound("Manga");
        Next();

        SameName("Cat Ears");
        SetBothDescription("One: Inflict charm.");
        SetBothLongDescription("One: 150% Charm.");
        SetIcon("Cat Ears");
        SetUserVisual("Item");
        SetFlash(true, 0.940f);
        SetTargetVisual("Cat Ears", 0.5f);
        SetHeight(true);
        SetSound("CatEars");
        Next();

        SameName("Warm Soup");
        SetBothDescription("Ally: Regenerate HP.");
        SetBothLongDescription("Ally: Regenerate 50HP a turn.");
        SetIcon("Warm Soup");
        SetUserVisual("Item");
        SetFlash(false, 0.940f);
        SetTargetVisual("Warm Soup", 0.5f);
        SetHeight(false);
        SetSound("WarmSoup");
        Next();

        SameName("Poison Mist");
        SetBothDescription("One: Poison.");
        SetBothLongDescription("One: 150% Poison.");
        SetIcon("Poison Mist");
        SetUserVisual("Item");
        SetFlash(true, 0.940f);
        SetTargetVisual("Poison Mist", 0.5f);
        SetHeight(false);
        SetSound("PoisonMist");
        Next();

        SameName("Bomb");
        SetBothDescription("One: Fire damage.");
        SetBothLongDescription("One: 200% Fire damage.");
        SetIcon("Bomb");
        SetUserVisual("Item");
        SetFlash(true, 0.940f);
        SetTargetVisual("Bomb", 0.5f);
        SetHeight(true);
        SetSound("Bomb");
        Next();

        SameName("Hyperizer");
        SetBothDescription("Ally: Next turn is hyper.");
        SetIcon("Hyperizer");
        SetUserVisual("Item");
        SetFlash(false, 0.940f);
        SetTargetVisual("Hyperizer", 0.5f);
        SetHeight(false);
        SetSound("Hyperizer");
        Next();

        SameName("Golden Egg");
        SetBothDescription("Ally: Chicken up.");
        SetBothLongDescription("Ally: +150% Chicken power.");
        SetIcon("Golden Egg");
        SetUserVisual("Item");
        SetFlash(false, 0.940f);
        SetTargetVisual("Golden Egg", 0.5f);
        SetHeight(true);
        SetSound("GoldenEgg");
        Next();

        SameName("Aegis");
        SetBothDescription("Ally: Resist next hit.");
        SetIcon("Aegis");
        SetUserVisual("Item");
        SetFlash(false, 0.940f);
        SetTargetVisual("Aegis", 0.5f);
        SetHeight(true);
        SetSound("Aegis");
        Next();

        SameName("Shield Breaker");
        SetBothDescription("One: Vulnerable.");
        SetBothLongDescription("One: 150% Vulnerable.");
        SetIcon("Shield Breaker");
        SetUserVisual("Item");
        SetFlash(true, 0.940f);
        SetTargetVisual("Shield Breaker", 0.5f);
        SetHeight(true);
        SetSound("ShieldBreaker");
        Next();

        SameName("Elixir");
        SetBothDescription("Ally: Restore HP to max.");
        SetIcon("Elixir");
        SetUserVisual("Item");
        SetFlash(false, 0.940f);
        SetTargetVisual("Elixir", 0.5f);
        SetHeight(false);
        SetSound("Elixir");
        Next();

        SameName("Nihilator");
        SetBothDescription("All: Dark damage.");
        SetBothLongDescription("All: 150% Dark damage.");
        SetIcon("Nihilator");
        SetUserVisual("Item");
        SetFlash(true, 0.940f);
        SetTargetVisual("Nihilator", 0.5f);
        SetHeight(false);
        SetSound("Nihilator");
        Next();

        // Regular Attacks

        SameName("Attack");
        // The plain Attack entry sets only its user visual and flash. It has no icon, target
        // visual, height or sound.
        SetUserVisual("Attack");
        SetFlash(true, 0.540f);
        Next();

        SameName("Attack Essencia");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Essencia", 0.5f);
        SetHeight(false);
        // Monster attacks each pair a target visual with a sound named after the monster. All use
        // a 0.94 flash.
        SetSound("Essencia");
        Next();

        SameName("Attack Sea Gull");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Sea Gull", 0.5f);
        SetHeight(false);
        SetSound("SeaGull");
        Next();

        SameName("Attack Beach Golem");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Beach Golem", 0.5f);
        SetHeight(false);
        SetSound("BeachGolem");
        Next();

        SameName("Attack Elemental");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Elemental", 0.5f);
        SetHeight(false);
        SetSound("Elemental");
        Next();

        SameName("Attack Arctic Beast");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Arctic Beast", 0.5f);
        SetHeight(false);
        SetSound("ArcticBeast");
        Next();

        SameName("Attack Jack Frost");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Jack Frost", 0.5f);
        SetHeight(false);
        SetSound("JackFrost");
        Next();

        SameName("Cast Jack Frost");
        // Cast Jack Frost uses the "Attack" user visual and reuses the Attack Jack Frost target
        // visual, unlike the other Cast entries, which use "Cast".
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Jack Frost", 0.5f);
        SetHeight(false);
        SetSound("JackFrost");
        Next();

        SameName("Attack Disarming Smyl");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Disarming Smyl", 0.5f);
        SetHeight(false);
        SetSound("DisarmingSmyl");
        Next();

        SameName("Attack Swordy");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Swordy", 0.5f);
        SetHeight(false);
        SetSound("Swordy");
        Next();

        SameName("Attack Ball Ball");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Ball Ball", 0.5f);
        SetHeight(false);
        SetSound("BallBall");
        Next();

        SameName("Attack Cyber-Elf");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Cyber-Elf", 0.5f);
        SetHeight(false);
        SetSound("CyberElf");
        Next();

        SameName("Attack Hot Brew");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Hot Brew", 0.5f);
        SetHeight(false);
        SetSound("HotBrew");
        Next();

        SameName("Attack Hot Brew 2");
        // The "2", "Solo" and "All" variants reuse the target visual and sound of their base
        // entry. Changing the base's assets changes these too.
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Hot Brew", 0.5f);
        SetHeight(false);
        SetSound("HotBrew");
        Next();

        SameName("Attack Meat Thief");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Meat Thief", 0.5f);
        SetHeight(false);
        SetSound("MeatThief");
        Next();

        SameName("Attack Sniffer");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Sniffer", 0.5f);
        SetHeight(false);
        SetSound("Sniffer");
        Next();

        SameName("Attack Licker Lad");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Licker Lad", 0.5f);
        SetHeight(false);
        SetSound("LickerLad");
        Next();

        SameName("Attack Door Slammer");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Door Slammer", 0.5f);
        // Door Slammer and Yule Cat are the only monster attacks with height set to true.
        SetHeight(true);
        SetSound("DoorSlammer");
        Next();

        SameName("Attack Yule Cat");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Yule Cat", 0.5f);
        SetHeight(true);
        SetSound("YuleCat");
        Next();

        SameName("Attack Foul Fairy");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Foul Fairy", 0.5f);
        SetHeight(false);
        SetSound("FoulFairy");
        Next();

        SameName("Attack Sentient Vomit");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Sentient Vomit", 0.5f);
        SetHeight(false);
        SetSound("SentientVomit");
        Next();

        SameName("Attack Sir Ooze");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Sir Ooze", 0.5f);
        SetHeight(false);
        SetSound("SirOoze");
        Next();

        SameName("Attack Blazing Aegis");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Blazing Aegis", 0.5f);
        SetHeight(false);
        SetSound("BlazingAegis");
        Next();

        SameName("Attack General Spider");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack General Spider", 0.5f);
        SetHeight(false);
        // The spider's attack and cast both play the sound "GeneralSpider1".
        SetSound("GeneralSpider1");
        Next();

        SameName("Cast General Spider");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Cast General Spider", 0.5f);
        SetHeight(false);
        SetSound("GeneralSpider1");
        Next();

        SameName("Attack Mouse King");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Mouse King", 0.5f);
        SetHeight(false);
        SetSound("MouseKing");
        Next();

        SameName("Attack Medique");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Medique", 0.5f);
        SetHeight(false);
        SetSound("Medique");
        Next();

        SameName("Cast Medique");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Cast Medique", 0.5f);
        SetHeight(false);
        SetSound("Medique");
        Next();

        SameName("Attack Mwahaha Maw");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Mwahaha Maw", 0.5f);
        SetHeight(false);
        SetSound("MwahahaMaw");
        Next();

        SameName("Attack Burning Idol");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Burning Idol", 0.5f);
        SetHeight(false);
        SetSound("BurningIdol");
        Next();

        SameName("Attack Skinned Reindeer");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Skinned Reindeer", 0.5f);
        SetHeight(false);
        SetSound("SkinnedReindeer");
        Next();

        SameName("Attack Penanggalan");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Penanggalan", 0.5f);
        SetHeight(false);
        SetSound("Penanggalan");
        Next();

        SameName("Attack Mari Lwyd");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Mari Lwyd", 0.5f);
        SetHeight(false);
        SetSound("MariLwyd");
        Next();

        SameName("Attack Alien Bull");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Alien Bull", 0.5f);
        SetHeight(false);
        SetSound("AlienBull");
        Next();

        SameName("Attack Fire Squirrel");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Fire Squirrel", 0.5f);
        SetHeight(false);
        SetSound("FireSquirrel");
        Next();

        SameName("Attack Cursed Caroler");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Cursed Caroler", 0.5f);
        SetHeight(false);
        SetSound("CursedCaroler");
        Next();

        SameName("Attack Soul Sucker");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Soul Sucker", 0.5f);
        SetHeight(false);
        // The numbered sound keys split one monster's attack and cast. Here the attack plays
        // "SoulSucker2" and the cast plays "SoulSucker1".
        SetSound("SoulSucker2");
        Next();

        SameName("Cast Soul Sucker");
        SetUserVisual("Cast");
        // Cast Soul Sucker is the only monster entry whose flash flag is false.
        SetFlash(false, 0.940f);
        SetTargetVisual("Cast Soul Sucker", 0.5f);
        SetHeight(false);
        SetSound("SoulSucker1");
        Next();

        SameName("Attack Cat?");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Cat?", 0.5f);
        SetHeight(false);
        SetSound("Cat");
        Next();

        SameName("Attack Bel");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Bel", 0.5f);
        SetHeight(false);
        SetSound("Bel");
        Next();

        SameName("Attack Bel Solo");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Bel", 0.5f);
        SetHeight(false);
        SetSound("Bel");
        Next();

        SameName("Attack Pyrodactyl");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Pyrodactyl", 0.5f);
        SetHeight(false);
        SetSound("Pyrodactyl");
        Next();

        SameName("Attack Roach Mage");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Roach Mage", 0.5f);
        SetHeight(false);
        SetSound("RoachMage1");
        Next();

        SameName("Cast Roach Mage");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Cast Roach Mage", 0.5f);
        SetHeight(false);
        SetSound("RoachMage2");
        Next();

        SameName("Attack Frozen Brute");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Frozen Brute", 0.5f);
        SetHeight(false);
        SetSound("FrozenBrute");
        Next();

        SameName("Attack Hopper");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Hopper", 0.5f);
        SetHeight(false);
        SetSound("Hopper");
        Next();

        SameName("Attack Lab Experiment");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Lab Experiment", 0.5f);
        SetHeight(false);
        SetSound("LabExperiment");
        Next();

        SameName("Attack Gryla");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Gryla", 0.5f);
        SetHeight(false);
        SetSound("Gryla");
        Next();

        SameName("Attack Warlock");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Warlock", 0.5f);
        SetHeight(false);
        SetSound("Warlock");
        Next();

        SameName("Attack Quake Bat");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Quake Bat", 0.5f);
        SetHeight(false);
        SetSound("QuakeBat");
        Next();

        SameName("Attack Ice Shark");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Ice Shark", 0.5f);
        SetHeight(false);
        SetSound("IceShark");
        Next();

        SameName("Attack Lord Glubby");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Lord Glubby", 0.5f);
        SetHeight(false);
        SetSound("LordGlubby2");
        Next();

        SameName("Cast Lord Glubby");
        SetUserVisual("Cast");
        SetFlash(true, 0.940f);
        SetTargetVisual("Cast Lord Glubby", 0.5f);
        SetHeight(false);
        SetSound("LordGlubby1");
        Next();

        SameName("Attack Scyther");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Scyther", 0.5f);
        SetHeight(false);
        SetSound("Scyther");
        Next();

        SameName("Attack Krampus");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Krampus", 0.5f);
        SetHeight(false);
        SetSound("Krampus");
        Next();

        SameName("Attack Krampus 2");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Krampus", 0.5f);
        SetHeight(false);
        SetSound("Krampus");
        Next();

        SameName("Attack Nyarlathotep");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Nyarlathotep", 0.5f);
        SetHeight(false);
        SetSound("Nyarlathotep");
        Next();

        SameName("Attack Soylent");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Soylent", 0.5f);
        SetHeight(false);
        SetSound("Soylent");
        Next();

        SameName("Attack Neutralizer");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Neutralizer", 0.5f);
        SetHeight(false);
        SetSound("Neutralizer");
        Next();

        SameName("Attack Darke");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Darke", 0.5f);
        SetHeight(false);
        SetSound("Darke");
        Next();

        SameName("Attack Apocalypse Mage");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Apocalypse Mage", 0.5f);
        SetHeight(false);
        SetSound("ApocalypseMage");
        Next();

        SameName("Attack Toxic Waste");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Toxic Waste", 0.5f);
        SetHeight(false);
        SetSound("ToxicWaste");
        Next();

        SameName("Attack Christmas Future");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Christmas Future", 0.5f);
        SetHeight(false);
        SetSound("ChristmasFuture");
        Next();

        SameName("Attack Jack Frost?");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Jack Frost?", 0.5f);
        SetHeight(false);
        SetSound("JackFrost");
        Next();

        SameName("Cast Jack Frost?");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        // The "?" cast entry drops the "?" in its target visual and uses the base Jack Frost
        // attack visual.
        SetTargetVisual("Attack Jack Frost", 0.5f);
        SetHeight(false);
        SetSound("JackFrost");
        Next();

        SameName("Attack Yule Cat?");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Yule Cat?", 0.5f);
        SetHeight(false);
        SetSound("YuleCat");
        Next();

        SameName("Attack Mouse King?");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Mouse King?", 0.5f);
        SetHeight(false);
        SetSound("MouseKing");
        Next();

        SameName("Attack Mari Lwyd?");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Mari Lwyd?", 0.5f);
        SetHeight(false);
        SetSound("MariLwyd");
        Next();

        SameName("Attack Eldritch Santa");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Eldritch Santa", 0.5f);
        SetHeight(false);
        SetSound("EldritchSanta");
        Next();

        SameName("Attack All Eldritch Santa");
        SetUserVisual("Attack");
        SetFlash(true, 0.940f);
        SetTargetVisual("Attack Eldritch Santa", 0.5f);
        SetHeight(false);
        SetSound("EldritchSanta");
        Next();
    }
}
