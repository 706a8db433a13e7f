/*
 * Sets up one enemy's stats, abilities, resistances, weaknesses and rewards by looking up its
 * name, and writes them onto a MyCharacter and a CharSprite that it finds by object name. Start
 * caches the GameController. InitializeEnemy then reads that controller's difficulty, VR-battle
 * flag and new-game-plus flag through the setters, so InitializeEnemy must not run before Start.
 * InitializeEnemy resets the ability slots and visible weaknesses, copies the difficulty into the
 * difficulty field, and then runs one switch case per enemy name that calls the Set helpers in
 * sequence. Many helpers pick one of four values using the difficulty index 0 to 3, and every
 * ability helper appends to the next free slot by advancing currentability. HP and speed are
 * returned rather than stored, and are written to the character only after the switch ends.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour whose public helpers write straight into the fields of theCharacter and
/// theSprite. Because of that, both references must point at the target enemy before any helper
/// runs. InitializeEnemy does this for itself. Code outside this class that calls a helper directly
/// depends on whatever those two fields already hold.
/// </summary>
public class EnemyData : MonoBehaviour {

	/// <summary>
	/// This is an index that picks the first, second, third or fourth argument of the
	/// per-difficulty helpers (easy, medium, hard, crazy). InitializeEnemy overwrites it from the
	/// GameController, so a value set here beforehand does not survive. Any value outside 0 to 3
	/// matches no switch case: the value-returning helpers then return 0, and the storing helpers
	/// leave their target field as it was.
	/// </summary>
	public int difficulty;
    /// <summary>
    /// Assigned only in Start. Until then it is null, so every helper that reads newgameplus or
    /// isvrbattlemode through it would throw a NullReferenceException if called earlier.
    /// </summary>
    private GameController theMain;

    /// <summary>
    /// InitializeEnemy replaces this with the MyCharacter on the object named by its whichnpc
    /// argument, so a reference assigned in the inspector is overwritten on the first
    /// initialization.
    /// </summary>
    public MyCharacter theCharacter;
    /// <summary>
    /// Taken from the same named object as theCharacter. Only SetSize writes to it, through
    /// leftsize and rightsize.
    /// </summary>
    public CharSprite theSprite;

    /// <summary>
    /// Returns the level passed in when new game plus is active and 0 otherwise. For example, LV 7
    /// gives 7 in new game plus and 0 in a normal game.
    /// </summary>
    int NewGameLVBonus(int LV)
    {
        int ret = 0;
        // Looks the GameController up afresh instead of reading theMain, so this method does not
        // depend on Start having run first. It still throws if no object named GameControl exists,
        // because GetComponent would then be called on null.
        if (GameObject.Find("GameControl").GetComponent<GameController>().newgameplus == true)
        {
            ret = LV;
        }
        return ret;
    }

    /// <summary>
    /// Stores the charm ability index and damage multiplier unchanged in every mode. A call with
    /// two integers, such as SetCharm(0, 15), also resolves here, because the int converts to
    /// float, so it sets the multiplier to 15 and does not set CharmBaseHP.
    /// </summary>
    public void SetCharm(int whichability, float damagemultiplier)
    {
        theCharacter.charmability = whichability;
        theCharacter.charmdamagemultiplier = damagemultiplier;
    }

    /// <summary>
    /// Chooses between two charm damage multipliers by the new-game-plus flag, while the ability
    /// index is the same either way. For example, SetCharm(0, 6, 10) stores multiplier 6 in a
    /// normal game and 10 in new game plus. It reads theMain, so it needs Start to have run.
    /// </summary>
    public void SetCharm(int whichability, float damagemultiplier, float newgameplusmultiplier)
    {
        // Both branches write the same charmability. Only the multiplier that gets written depends
        // on this test.
        if (theMain.newgameplus == true)
        {
            theCharacter.charmability = whichability;
            theCharacter.charmdamagemultiplier = newgameplusmultiplier;
        }
        else
        {
            theCharacter.charmability = whichability;
            theCharacter.charmdamagemultiplier = damagemultiplier;
        }
    }

    /// <summary>
    /// Appends one ability with no conditions. It stores the name, a power chosen by difficulty and
    /// scaled by 1.2 in VR battle mode, and the raw priority and chance, all in the slot at
    /// currentability. It then advances that counter, so the order of calls inside an enemy's case
    /// decides which slot each ability occupies.
    /// </summary>
    public void SetAbilityDifficulty(string name, int easypower, int mediumpower, int hardpower, int crazypower, int priority, int chance)
    {
        // The slot index is read before anything is written and is not checked against any bound.
        // Each call must therefore fit within the ability arrays of the character.
        int currab = theCharacter.currentability;

        theCharacter.AbilityName[currab] = name;

        // The scaling factor is 1 normally and 1.2 when the controller reports VR battle mode.
        // Only power is scaled, not priority or chance.
        float enemyscaling = 1;

        if (theMain.isvrbattlemode == true) enemyscaling = 1.2f;

        // Only indices 0 to 3 write a power. For any other difficulty the power slot keeps its
        // earlier value, which InitializeEnemy has already cleared to 0 for every enemy it sets
        // up.
        switch (difficulty)
        {
            case 0:
                // The cast truncates toward zero after scaling. For example, easy power 11 in VR
                // gives (int)(11 * 1.2f) = 13, and 15 gives 18.
                theCharacter.AbilityPower[currab] = (int)(easypower * enemyscaling);
                break;
            case 1:
                theCharacter.AbilityPower[currab] = (int)(mediumpower * enemyscaling);
                break;
            case 2:
                theCharacter.AbilityPower[currab] = (int)(hardpower * enemyscaling);
                break;
            case 3:
                theCharacter.AbilityPower[currab] = (int)(crazypower * enemyscaling);
                break;
        }

        // Priority and chance are stored exactly as given. Difficulty and VR mode do not change
        // them.
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;

        // Advancing the counter here is what lets a second call in the same enemy case fill slot 1
        // instead of overwriting slot 0.
        theCharacter.currentability++;
    }

    /// <summary>
    /// Works like the version without conditions, and also writes one condition name and value into
    /// column 0 of the slot. For example, ("Solo", 1) stores "Solo" at column 0 and 1 beside it.
    /// Columns 1 to 3 keep the null and 0 that InitializeEnemy set.
    /// </summary>
    public void SetAbilityDifficulty(string name, int easypower, int mediumpower, int hardpower, int crazypower, int priority, int chance, string condition, int conditionvalue)
    {
        int currab = theCharacter.currentability;


        float enemyscaling = 1;

        if (theMain.isvrbattlemode == true) enemyscaling = 1.2f;

        // The name is written after the scale factor is worked out, but before power. Only the
        // slot index matters, so this order has no effect on the stored values.
        theCharacter.AbilityName[currab] = name;

        switch (difficulty)
        {
            case 0:
                theCharacter.AbilityPower[currab] = (int)(easypower * enemyscaling);
                break;
            case 1:
                theCharacter.AbilityPower[currab] = (int)(mediumpower * enemyscaling);
                break;
            case 2:
                theCharacter.AbilityPower[currab] = (int)(hardpower * enemyscaling);
                break;
            case 3:
                theCharacter.AbilityPower[currab] = (int)(crazypower * enemyscaling);
                break;
        }
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;
        // A condition and its value share the same column index, so column 0 of AbilityCondition
        // pairs with column 0 of AbilityConditionValue.
        theCharacter.AbilityCondition[currab, 0] = condition;
        theCharacter.AbilityConditionValue[currab, 0] = conditionvalue;

        theCharacter.currentability++;
    }

    /// <summary>
    /// Same as the one-condition version, with a second condition pair placed in column 1.
    /// </summary>
    public void SetAbilityDifficulty(string name, int easypower, int mediumpower, int hardpower, int crazypower, int priority, int chance, string condition, int conditionvalue, string conditionB, int conditionBvalue)
    {
        int currab = theCharacter.currentability;


        float enemyscaling = 1;

        if (theMain.isvrbattlemode == true) enemyscaling = 1.2f;

        theCharacter.AbilityName[currab] = name;

        switch (difficulty)
        {
            case 0:
                theCharacter.AbilityPower[currab] = (int)(easypower * enemyscaling);
                break;
            case 1:
                theCharacter.AbilityPower[currab] = (int)(mediumpower * enemyscaling);
                break;
            case 2:
                theCharacter.AbilityPower[currab] = (int)(hardpower * enemyscaling);
                break;
            case 3:
                theCharacter.AbilityPower[currab] = (int)(crazypower * enemyscaling);
                break;
        }
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;
        theCharacter.AbilityCondition[currab, 0] = condition;
        theCharacter.AbilityConditionValue[currab, 0] = conditionvalue;
        // The second pair goes into column 1 and leaves columns 2 and 3 untouched.
        theCharacter.AbilityCondition[currab, 1] = conditionB;
        theCharacter.AbilityConditionValue[currab, 1] = conditionBvalue;

        theCharacter.currentability++;
    }

    /// <summary>
    /// Same pattern, with a third condition pair placed in column 2.
    /// </summary>
    public void SetAbilityDifficulty(string name, int easypower, int mediumpower, int hardpower, int crazypower, int priority, int chance, string condition, int conditionvalue, string conditionB, int conditionBvalue, string conditionC, int conditionCvalue)
    {
        int currab = theCharacter.currentability;


        float enemyscaling = 1;

        if (theMain.isvrbattlemode == true) enemyscaling = 1.2f;

        theCharacter.AbilityName[currab] = name;

        switch (difficulty)
        {
            case 0:
                theCharacter.AbilityPower[currab] = (int)(easypower * enemyscaling);
                break;
            case 1:
                theCharacter.AbilityPower[currab] = (int)(mediumpower * enemyscaling);
                break;
            case 2:
                theCharacter.AbilityPower[currab] = (int)(hardpower * enemyscaling);
                break;
            case 3:
                theCharacter.AbilityPower[currab] = (int)(crazypower * enemyscaling);
                break;
        }
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;
        theCharacter.AbilityCondition[currab, 0] = condition;
        theCharacter.AbilityConditionValue[currab, 0] = conditionvalue;
        theCharacter.AbilityCondition[currab, 1] = conditionB;
        theCharacter.AbilityConditionValue[currab, 1] = conditionBvalue;
        // Column 2 holds the third pair. Column 3 stays as InitializeEnemy cleared it.
        theCharacter.AbilityCondition[currab, 2] = conditionC;
        theCharacter.AbilityConditionValue[currab, 2] = conditionCvalue;

        theCharacter.currentability++;
    }

    /// <summary>
    /// Fills all four condition columns, which is every column that the reset loop in
    /// InitializeEnemy clears for a slot.
    /// </summary>
    public void SetAbilityDifficulty(string name, int easypower, int mediumpower, int hardpower, int crazypower, int priority, int chance, string condition, int conditionvalue, string conditionB, int conditionBvalue, string conditionC, int conditionCvalue, string conditionD, int conditionDvalue)
    {
        int currab = theCharacter.currentability;


        float enemyscaling = 1;

        if (theMain.isvrbattlemode == true) enemyscaling = 1.2f;

        theCharacter.AbilityName[currab] = name;

        switch (difficulty)
        {
            case 0:
                theCharacter.AbilityPower[currab] = (int)(easypower * enemyscaling);
                break;
            case 1:
                theCharacter.AbilityPower[currab] = (int)(mediumpower * enemyscaling);
                break;
            case 2:
                theCharacter.AbilityPower[currab] = (int)(hardpower * enemyscaling);
                break;
            case 3:
                theCharacter.AbilityPower[currab] = (int)(crazypower * enemyscaling);
                break;
        }
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;
        theCharacter.AbilityCondition[currab, 0] = condition;
        theCharacter.AbilityConditionValue[currab, 0] = conditionvalue;
        theCharacter.AbilityCondition[currab, 1] = conditionB;
        theCharacter.AbilityConditionValue[currab, 1] = conditionBvalue;
        theCharacter.AbilityCondition[currab, 2] = conditionC;
        theCharacter.AbilityConditionValue[currab, 2] = conditionCvalue;
        // Column 3 is the last of the four columns that the reset loop clears.
        theCharacter.AbilityCondition[currab, 3] = conditionD;
        theCharacter.AbilityConditionValue[currab, 3] = conditionDvalue;

        theCharacter.currentability++;
    }

    /// <summary>
    /// Appends an ability whose power is used as given. Unlike SetAbilityDifficulty, it ignores
    /// both the difficulty and the VR scale factor, so 20 stays 20 in every mode.
    /// </summary>
    public void SetAbility(string name, int power, int priority, int chance)
    {
        // Shares the same currentability counter as SetAbilityDifficulty, so the two kinds of call
        // can be mixed and still fill consecutive slots.
        int currab = theCharacter.currentability;

        theCharacter.AbilityName[currab] = name;
        theCharacter.AbilityPower[currab] = power;
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;

        theCharacter.currentability++;
    }

    /// <summary>
    /// A fixed-power ability with one condition pair in column 0.
    /// </summary>
    public void SetAbility(string name, int power, int priority, int chance, string condition, int conditionvalue)
    {
        int currab = theCharacter.currentability;

        theCharacter.AbilityName[currab] = name;
        theCharacter.AbilityPower[currab] = power;
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;
        theCharacter.AbilityCondition[currab, 0] = condition;
        theCharacter.AbilityConditionValue[currab, 0] = conditionvalue;

        theCharacter.currentability++;
    }

    /// <summary>
    /// A fixed-power ability with condition pairs in columns 0 and 1.
    /// </summary>
    public void SetAbility(string name, int power, int priority, int chance, string condition, int conditionvalue, string conditionB, int conditionBvalue)
    {
        int currab = theCharacter.currentability;

        theCharacter.AbilityName[currab] = name;
        theCharacter.AbilityPower[currab] = power;
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;
        theCharacter.AbilityCondition[currab, 0] = condition;
        theCharacter.AbilityConditionValue[currab, 0] = conditionvalue;
        theCharacter.AbilityCondition[currab, 1] = conditionB;
        theCharacter.AbilityConditionValue[currab, 1] = conditionBvalue;

        theCharacter.currentability++;
    }

    /// <summary>
    /// A fixed-power ability with condition pairs in columns 0 to 2.
    /// </summary>
    public void SetAbility(string name, int power, int priority, int chance, string condition, int conditionvalue, string conditionB, int conditionBvalue, string conditionC, int conditionCvalue)
    {
        int currab = theCharacter.currentability;

        theCharacter.AbilityName[currab] = name;
        theCharacter.AbilityPower[currab] = power;
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;
        theCharacter.AbilityCondition[currab, 0] = condition;
        theCharacter.AbilityConditionValue[currab, 0] = conditionvalue;
        theCharacter.AbilityCondition[currab, 1] = conditionB;
        theCharacter.AbilityConditionValue[currab, 1] = conditionBvalue;
        theCharacter.AbilityCondition[currab, 2] = conditionC;
        theCharacter.AbilityConditionValue[currab, 2] = conditionCvalue;

        theCharacter.currentability++;
    }

    /// <summary>
    /// A fixed-power ability with condition pairs in all four columns.
    /// </summary>
    public void SetAbility(string name, int power, int priority, int chance, string condition, int conditionvalue, string conditionB, int conditionBvalue, string conditionC, int conditionCvalue, string conditionD, int conditionDvalue)
    {
        int currab = theCharacter.currentability;

        theCharacter.AbilityName[currab] = name;
        theCharacter.AbilityPower[currab] = power;
        theCharacter.AbilityPriority[currab] = priority;
        theCharacter.AbilityChance[currab] = chance;
        theCharacter.AbilityCondition[currab, 0] = condition;
        theCharacter.AbilityConditionValue[currab, 0] = conditionvalue;
        theCharacter.AbilityCondition[currab, 1] = conditionB;
        theCharacter.AbilityConditionValue[currab, 1] = conditionBvalue;
        theCharacter.AbilityCondition[currab, 2] = conditionC;
        theCharacter.AbilityConditionValue[currab, 2] = conditionCvalue;
        theCharacter.AbilityCondition[currab, 3] = conditionD;
        theCharacter.AbilityConditionValue[currab, 3] = conditionDvalue;

        theCharacter.currentability++;
    }    

    /// <summary>
    /// Sets both the experience and money rewards. Unlike SetXP, it takes no account of new game
    /// plus, so SetReward(1, 500) gives 1 xp and 500 money in every mode.
    /// </summary>
    public void SetReward(int xpgained, int moneygained)
    {
        theCharacter.xp = xpgained;
        theCharacter.money = moneygained;
    }

    /// <summary>
    /// Picks experience by mode. In a normal game it stores xpgained. In new game plus it ignores
    /// xpgained and stores the second argument times 1000. Money is not written here, so it keeps
    /// whatever value the character already holds.
    /// </summary>
    public void SetXP(int xpgained, int newgameplus)
    {
        if (theMain.newgameplus == false)
        {
            theCharacter.xp = xpgained;
        }
        else
        {
            // For example, SetXP(5, 5) gives 5 xp normally and 5000 in new game plus, and
            // SetXP(200, 80) gives 80000 in new game plus.
            theCharacter.xp = newgameplus * 1000;
        }
    }

    /// <summary>
    /// Stores the experience reward as given in every mode, with no new-game-plus override.
    /// </summary>
    public void SetXP(int xpgained)
    {
        theCharacter.xp = xpgained;
    }

    /// <summary>
    /// Despite the name, this only returns the speed chosen for the current difficulty. The caller
    /// has to keep the result, which InitializeEnemy does in cs. It returns 0 if the difficulty is
    /// outside 0 to 3, and the VR factor is not applied.
    /// </summary>
    public int SetSpeed(int easy, int medium, int hard, int crazy)
    {
        int ret = 0;
        switch (difficulty)
        {
            case 0:
                ret = easy;
                break;
            case 1:
                ret = medium;
                break;
            case 2:
                ret = hard;
                break;
            case 3:
                ret = crazy;
                break;
        }

        return ret;
    }

    /// <summary>
    /// Returns the HP for the current difficulty, multiplied by 1.2 in VR battle mode and truncated
    /// to int. For example, SetHP(28, 45, 80, 2500) gives 28 on easy, or 33 in VR, and 3000 on
    /// crazy in VR. It returns 0 for a difficulty outside 0 to 3.
    /// </summary>
    public int SetHP(int easy, int medium, int hard, int crazy)
    {
        int ret = 0;

        float multiplier = 1;
        // This reads theMain, so the VR test needs Start to have cached the controller first.
        if (theMain.isvrbattlemode == true) multiplier = 1.2f;

        switch (difficulty)
        {
            case 0:
                ret = (int)(easy * multiplier);
                break;
            case 1:
                ret = (int)(medium * multiplier);
                break;
            case 2:
                ret = (int)(hard * multiplier);
                break;
            case 3:
                ret = (int)(crazy * multiplier);
                break;
        }

        return ret;
    }

    /// <summary>
    /// Copies the three category flags unchanged. No enemy case in the switch below calls this, so
    /// those flags are not reset when an enemy is set up.
    /// </summary>
    public void SetType(bool theorganic, bool therobotic, bool theastral)
    {
        theCharacter.isorganic = theorganic;
        theCharacter.isrobotic = therobotic;
        theCharacter.isastral = theastral;
    }

    /// <summary>
    /// One size value is applied to both the left and right sprite sizes.
    /// </summary>
    public void SetSize(int thesize)
    {
        theSprite.leftsize = thesize;
        theSprite.rightsize = thesize;
    }

    /// <summary>
    /// Sets the left and right sprite sizes separately. For example, SetSize(45, 30) gives a left
    /// size of 45 and a right size of 30.
    /// </summary>
    public void SetSize(int theleftsize, int therightsize)
    {
        theSprite.leftsize = theleftsize;
        theSprite.rightsize = therightsize;
    }
	
	/// <summary>
	/// Stores the height on the character. An enemy case that does not call this leaves the value
	/// from whatever that character held before.
	/// </summary>
	public void SetHeight(int height)
	{
		theCharacter.height = height;
	}
	
    /// <summary>
    /// Stores the description text as given.
    /// </summary>
    public void SetDescription(string descript)
    {
        theCharacter.enemydescription = descript;
    }

    /// <summary>
    /// Assigns six resistance multipliers in a fixed order: physical, dark, fire, aqua, wind,
    /// earth. For example, (0.6f, 1.0f, 1.0f, 1.2f, 1.0f, 1.0f) gives 0.6 physical and 1.2 aqua. A
    /// later SetFire, SetWater, SetWind or SetEarth would overwrite the matching entry.
    /// </summary>
    public void SetPDFAWEResistances(float physical, float dark, float fire, float aqua, float wind, float earth)
    {
        theCharacter.physres = physical;
        theCharacter.darkres = dark;
        theCharacter.fireres = fire;
        theCharacter.aquares = aqua;
        theCharacter.windres = wind;
        theCharacter.earthres = earth;
    }

    /// <summary>
    /// Adds an entry to the visible weakness list and, for recognised names, a paired entry to the
    /// visible insane weakness list. Elements pair with an opposite: Fire with Ice and Earth with
    /// Wind. The other recognised names pair with themselves. Calls add to the lists, which
    /// InitializeEnemy resets first.
    /// </summary>
    public void SetVisibleWeakness(string theweak)
    {
        switch (theweak)
        {
            // "Phys" and "Physical" are both accepted and are stored as "Phys" in both lists.
            case "Phys":
                theCharacter.AddVisibleWeakness("Phys");
                theCharacter.AddVisibleInsaneWeakness("Phys");
                break;
            case "Physical":
                theCharacter.AddVisibleWeakness("Phys");
                theCharacter.AddVisibleInsaneWeakness("Phys");
                break;
            case "Dark":
                theCharacter.AddVisibleWeakness("Dark");
                theCharacter.AddVisibleInsaneWeakness("Dark");
                break;
            // Fire and Ice are swapped for the insane list. A Fire weakness records Ice there, and
            // an Ice weakness records Fire.
            case "Fire":
                theCharacter.AddVisibleWeakness("Fire");
                theCharacter.AddVisibleInsaneWeakness("Ice");
                break;
            case "Ice":
                theCharacter.AddVisibleWeakness("Ice");
                theCharacter.AddVisibleInsaneWeakness("Fire");
                break;
            // Earth and Wind are swapped in the same way for the insane list.
            case "Earth":
                theCharacter.AddVisibleWeakness("Earth");
                theCharacter.AddVisibleInsaneWeakness("Wind");
                break;
            case "Wind":
                theCharacter.AddVisibleWeakness("Wind");
                theCharacter.AddVisibleInsaneWeakness("Earth");
                break;
            // "Air" is an alias for Wind. It stores "Wind" as the visible weakness and "Earth" as
            // the insane one, just as the "Wind" case does.
            case "Air":
                theCharacter.AddVisibleWeakness("Wind");
                theCharacter.AddVisibleInsaneWeakness("Earth");
                break;
            case "Poison":
                theCharacter.AddVisibleWeakness("Poison");
                theCharacter.AddVisibleInsaneWeakness("Poison");
                break;
            case "Disarm":
                theCharacter.AddVisibleWeakness("Disarm");
                theCharacter.AddVisibleInsaneWeakness("Disarm");
                break;
            case "Stun":
                theCharacter.AddVisibleWeakness("Stun");
                theCharacter.AddVisibleInsaneWeakness("Stun");
                break;
            case "Enrage":
                theCharacter.AddVisibleWeakness("Enrage");
                theCharacter.AddVisibleInsaneWeakness("Enrage");
                break;
            case "Vulnerable":
                theCharacter.AddVisibleWeakness("Vulnerable");
                theCharacter.AddVisibleInsaneWeakness("Vulnerable");
                break;
            case "Charm":
                theCharacter.AddVisibleWeakness("Charm");
                theCharacter.AddVisibleInsaneWeakness("Charm");
                break;
            // An unrecognised name is passed through unchanged to the visible list only, and
            // nothing is added to the insane list.
            default:
                theCharacter.AddVisibleWeakness(theweak);
                break;
        }

    }

    /// <summary>
    /// Adds a name directly to the insane list, with no mapping and without touching the visible
    /// list.
    /// </summary>
    public void SetVisibleInsaneWeakness(string theweak)
    {
        theCharacter.AddVisibleInsaneWeakness(theweak);
    }

    /// <summary>
    /// Returns the physical defence for the current difficulty without storing it, and returns 0
    /// outside 0 to 3. There is no VR scaling here.
    /// </summary>
    public int SetPDef(int easy, int medium, int hard, int crazy)
    {
        int ret = 0;
        switch (difficulty)
        {
            case 0:
                ret = easy;
                break;
            case 1:
                ret = medium;
                break;
            case 2:
                ret = hard;
                break;
            case 3:
                ret = crazy;
                break;
        }

        return ret;
    }

    /// <summary>
    /// Same selection as SetPDef, with a separate set of four inputs. It only returns the value and
    /// does not store it.
    /// </summary>
    public int SetMDef(int easy, int medium, int hard, int crazy)
    {
        int ret = 0;
        switch (difficulty)
        {
            case 0:
                ret = easy;
                break;
            case 1:
                ret = medium;
                break;
            case 2:
                ret = hard;
                break;
            case 3:
                ret = crazy;
                break;
        }

        return ret;
    }

    /// <summary>
    /// Sets fire resistance by difficulty. If it is called after SetPDFAWEResistances, it replaces
    /// the fire value set there. If it is called before, it is replaced in turn.
    /// </summary>
    public void SetFire(float easy, float medium, float hard, float crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.fireres = easy;
                break;
            case 1:
                theCharacter.fireres = medium;
                break;
            case 2:
                theCharacter.fireres = hard;
                break;
            case 3:
                theCharacter.fireres = crazy;
                break;
        }
    }

    /// <summary>
    /// Sets aqua resistance by difficulty, with the same override order as SetFire.
    /// </summary>
    public void SetWater(float easy, float medium, float hard, float crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.aquares = easy;
                break;
            case 1:
                theCharacter.aquares = medium;
                break;
            case 2:
                theCharacter.aquares = hard;
                break;
            case 3:
                theCharacter.aquares = crazy;
                break;
        }
    }

    /// <summary>
    /// Sets wind resistance by difficulty, with the same override order as SetFire.
    /// </summary>
    public void SetWind(float easy, float medium, float hard, float crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.windres = easy;
                break;
            case 1:
                theCharacter.windres = medium;
                break;
            case 2:
                theCharacter.windres = hard;
                break;
            case 3:
                theCharacter.windres = crazy;
                break;
        }
    }

    /// <summary>
    /// Sets earth resistance by difficulty, with the same override order as SetFire.
    /// </summary>
    public void SetEarth(float easy, float medium, float hard, float crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.earthres = easy;
                break;
            case 1:
                theCharacter.earthres = medium;
                break;
            case 2:
                theCharacter.earthres = hard;
                break;
            case 3:
                theCharacter.earthres = crazy;
                break;
        }
    }

    /// <summary>
    /// Stores one stun base HP for every difficulty. The four-argument overload picks a value by
    /// difficulty instead.
    /// </summary>
    public void SetStun(int amount)
    {
        theCharacter.StunBaseHP = amount;
    }

    /// <summary>
    /// Picks the stun base HP by difficulty. Outside 0 to 3 the field keeps its earlier value.
    /// </summary>
    public void SetStun(int easy, int medium, int hard, int crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.StunBaseHP = easy;
                break;
            case 1:
                theCharacter.StunBaseHP = medium;
                break;
            case 2:
                theCharacter.StunBaseHP = hard;
                break;
            case 3:
                theCharacter.StunBaseHP = crazy;
                break;
        }
    }
    /// <summary>
    /// Stores the charm base HP. This is the only one-argument SetCharm, and it is a different
    /// field from the charm multiplier set by the two- and three-argument overloads.
    /// </summary>
    public void SetCharm(int amount)
    {
        theCharacter.CharmBaseHP = amount;
    }

    /// <summary>
    /// Picks the charm base HP by difficulty. Four integer arguments select this overload rather
    /// than any of the multiplier overloads.
    /// </summary>
    public void SetCharm(int easy, int medium, int hard, int crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.CharmBaseHP = easy;
                break;
            case 1:
                theCharacter.CharmBaseHP = medium;
                break;
            case 2:
                theCharacter.CharmBaseHP = hard;
                break;
            case 3:
                theCharacter.CharmBaseHP = crazy;
                break;
        }
    }

    /// <summary>
    /// Stores one disarm base HP for all difficulties.
    /// </summary>
    public void SetDisarm(int amount)
    {
        theCharacter.DisarmBaseHP = amount;
    }

    /// <summary>
    /// Picks the disarm base HP by difficulty. An unmatched index leaves it unchanged.
    /// </summary>
    public void SetDisarm(int easy, int medium, int hard, int crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.DisarmBaseHP = easy;
                break;
            case 1:
                theCharacter.DisarmBaseHP = medium;
                break;
            case 2:
                theCharacter.DisarmBaseHP = hard;
                break;
            case 3:
                theCharacter.DisarmBaseHP = crazy;
                break;
        }
    }

    /// <summary>
    /// Stores one vulnerable base HP for all difficulties.
    /// </summary>
    public void SetVulnerable(int amount)
    {
        theCharacter.VulnerableBaseHP = amount;
    }

    /// <summary>
    /// Picks the vulnerable base HP by difficulty. An unmatched index leaves it unchanged.
    /// </summary>
    public void SetVulnerable(int easy, int medium, int hard, int crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.VulnerableBaseHP = easy;
                break;
            case 1:
                theCharacter.VulnerableBaseHP = medium;
                break;
            case 2:
                theCharacter.VulnerableBaseHP = hard;
                break;
            case 3:
                theCharacter.VulnerableBaseHP = crazy;
                break;
        }
    }

    /// <summary>
    /// Stores one enrage base HP for all difficulties.
    /// </summary>
    public void SetEnrage(int amount)
    {
        theCharacter.EnrageBaseHP = amount;
    }

    /// <summary>
    /// Picks the enrage base HP by difficulty. An unmatched index leaves it unchanged.
    /// </summary>
    public void SetEnrage(int easy, int medium, int hard, int crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.EnrageBaseHP = easy;
                break;
            case 1:
                theCharacter.EnrageBaseHP = medium;
                break;
            case 2:
                theCharacter.EnrageBaseHP = hard;
                break;
            case 3:
                theCharacter.EnrageBaseHP = crazy;
                break;
        }
    }

    /// <summary>
    /// Stores one poison base HP for all difficulties.
    /// </summary>
    public void SetPoison(int amount)
    {
        theCharacter.PoisonBaseHP = amount;
    }

    /// <summary>
    /// Picks the poison base HP by difficulty. An unmatched index leaves it unchanged.
    /// </summary>
    public void SetPoison(int easy, int medium, int hard, int crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.PoisonBaseHP = easy;
                break;
            case 1:
                theCharacter.PoisonBaseHP = medium;
                break;
            case 2:
                theCharacter.PoisonBaseHP = hard;
                break;
            case 3:
                theCharacter.PoisonBaseHP = crazy;
                break;
        }
    }

    /// <summary>
    /// Stores the rust base HP. SetAilmentResistance and SetNGAilmentResistance do not write this
    /// field, so it is set only through SetRust.
    /// </summary>
    public void SetRust(int amount)
    {
        theCharacter.RustBaseHP = amount;
    }

    /// <summary>
    /// Picks the rust base HP by difficulty. An unmatched index leaves it unchanged.
    /// </summary>
    public void SetRust(int easy, int medium, int hard, int crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.RustBaseHP = easy;
                break;
            case 1:
                theCharacter.RustBaseHP = medium;
                break;
            case 2:
                theCharacter.RustBaseHP = hard;
                break;
            case 3:
                theCharacter.RustBaseHP = crazy;
                break;
        }
    }

    /// <summary>
    /// Stores the curse base HP. Like rust, it is not covered by the six-value ailment setters.
    /// </summary>
    public void SetCurse(int amount)
    {
        theCharacter.CurseBaseHP = amount;
    }

    /// <summary>
    /// Picks the curse base HP by difficulty. An unmatched index leaves it unchanged.
    /// </summary>
    public void SetCurse(int easy, int medium, int hard, int crazy)
    {
        switch (difficulty)
        {
            case 0:
                theCharacter.CurseBaseHP = easy;
                break;
            case 1:
                theCharacter.CurseBaseHP = medium;
                break;
            case 2:
                theCharacter.CurseBaseHP = hard;
                break;
            case 3:
                theCharacter.CurseBaseHP = crazy;
                break;
        }
    }

    /// <summary>
    /// The parameters come in the order poison, disarm, stun, enrage, vulnerable, charm, while the
    /// assignments below run in a different order. For example, (20, 15, 44, 15, 15, 15) gives
    /// poison 20, disarm 15, stun 44, and 15 for enrage, vulnerable and charm. Rust and curse are
    /// not touched.
    /// </summary>
    public void SetAilmentResistance(int poisonhp, int disarmhp, int stunhp, int enragehp, int vulnerablehp, int charmhp)
    {
        theCharacter.StunBaseHP = stunhp;
        theCharacter.CharmBaseHP = charmhp;
        theCharacter.DisarmBaseHP = disarmhp;
        theCharacter.VulnerableBaseHP = vulnerablehp;
        theCharacter.EnrageBaseHP = enragehp;
        theCharacter.PoisonBaseHP = poisonhp;
    }

    /// <summary>
    /// Uses the same parameter order as SetAilmentResistance, but writes only in new game plus. It
    /// has to be called after SetAilmentResistance, because otherwise the normal values would
    /// overwrite these. In a normal game it does nothing.
    /// </summary>
    public void SetNGAilmentResistance(int poisonhp, int disarmhp, int stunhp, int enragehp, int vulnerablehp, int charmhp)
    {
        if (theMain.newgameplus == true)
        {
            theCharacter.StunBaseHP = stunhp;
            theCharacter.CharmBaseHP = charmhp;
            theCharacter.DisarmBaseHP = disarmhp;
            theCharacter.VulnerableBaseHP = vulnerablehp;
            theCharacter.EnrageBaseHP = enragehp;
            theCharacter.PoisonBaseHP = poisonhp;
        }
    }

    /// <summary>
    /// Passes the two offsets straight to the character, which decides how to store them.
    /// </summary>
    public void SetAilmentOffset(int xoff, int yoff)
    {
        theCharacter.SetAilmentOffset(xoff, yoff);
    }

    /// <summary>
    /// Sets up the named NPC object as the enemy called whichenemy. It binds theCharacter and
    /// theSprite, clears the ability state and visible weaknesses, and copies the difficulty from
    /// the GameController. It then runs that enemy's setter calls and finally writes HP, MaxHP and
    /// Speed. It reads theMain, so Start must already have run.
    /// </summary>
    public void InitializeEnemy(string whichenemy, string whichnpc)
    {
        // GameObject.Find is called once for each component, and both calls get the same-named
        // object. If no active object has that name, GetComponent is called on null and throws.
        theCharacter = GameObject.Find(whichnpc).GetComponent<MyCharacter>();
        theSprite = GameObject.Find(whichnpc).GetComponent<CharSprite>();

        // Resetting the counter makes the first ability call in the switch fill slot 0 again,
        // instead of appending after the abilities of the previous enemy.
        theCharacter.currentability = 0;
        // Visible weaknesses are only ever added by SetVisibleWeakness, so they are cleared here
        // to stop an earlier enemy's entries from carrying over.
        theCharacter.ResetVisibleWeakness();



        string value = string.Empty;

        float fire = 1.0f;
        float water = 1.0f;
        float wind = 1.0f;
        float earth = 1.0f;
        float physres = 1.0f;
        float darkres = 1.0f;
        // Fallback values used when whichenemy matches no case: the character ends up with 1 HP, 1
        // MaxHP and speed 10.
        int chp = 1;
        int cs = 10;


        string[] abs = new string[10];
        int[] abd = new int[10];
        int[] abp = new int[10];
        int[] abc = new int[10];

        string[,] abe = new string[10, 4];

        int[,] abec = new int[10, 4];


        // Must be copied before the switch, since every per-difficulty helper in the cases reads
        // this field.
        difficulty = theMain.difficulty;



        // Clears name, power, priority, chance and all four condition columns of all ten slots.
        for (int a = 0; a < 10; a++)
        {
            theCharacter.AbilityName[a] = string.Empty;
            theCharacter.AbilityPower[a] = 0;
            theCharacter.AbilityPriority[a] = 0;
            theCharacter.AbilityChance[a] = 0;
            for (int c = 0; c < 4; c++)
            {
                theCharacter.AbilityCondition[a, c] = null;
                theCharacter.AbilityConditionValue[a, c] = 0;
            }
        }

        value = whichenemy;
        // The name is stored even when no case below matches it.
        theCharacter.myname = whichenemy;

        // Matching is exact and case-sensitive against the literal names below. Only the fields
        // that a case explicitly sets are changed. Fields such as height, resistances or the charm
        // multiplier keep whatever the character held before if a case omits them.
        switch (value)
        {
            // Worked example: on easy, SetHP picks 100 (120 in VR), SetSpeed picks 10, and the
            // single attack gets power 11 (13 in VR) in slot 0.
            case "Crab":
                SetSize(30);
                SetHeight(10);
                chp = SetHP(100, 20, 30, 40);
                cs = SetSpeed(10, 20, 30, 40);
                SetCharm(0, 1.0f);
                SetReward(50, 5);
                SetDescription("Sometimes the essence of a video game comes alive and tries to kill you.");
                SetPDFAWEResistances(1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
                SetAilmentOffset(0, 21);
                // Because of the parameter order, this gives poison base HP 0 and 30 for disarm,
                // stun, enrage, vulnerable and charm.
                SetAilmentResistance(0, 30, 30, 30, 30, 30);
                // The medium, hard and crazy powers here are all 100, so the attack becomes 100 on
                // any difficulty except easy, or 120 in VR.
                SetAbilityDifficulty("Attack", 11, 100, 100, 100, 1, 100);

                break;
            case "Golem":
                SetSize(35);
                SetHeight(35);
                chp = SetHP(100, 20, 30, 40);
                // The speed choices here run 100, 20, 30, 40, so easy returns the largest speed of
                // the four.
                cs = SetSpeed(100, 20, 30, 40);
                SetCharm(0, 1.0f);
                SetReward(1, 5);
                SetDescription("CSC test description.");
                SetPDFAWEResistances(1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
                SetAilmentOffset(0, 21);
                SetAilmentResistance(0, 30, 30, 30, 30, 30);
                SetAbilityDifficulty("Attack", 11, 15, 20, 23, 1, 100);

                break;

            case "Spook":
                // This is the only case with different left and right sprite sizes, 45 and 30.
                SetSize(45, 30);
                SetHeight(25);
                chp = SetHP(100, 20, 30, 40);
                cs = SetSpeed(10, 20, 30, 40);
                SetCharm(0, 1.0f);
                SetReward(1, 5);
                SetDescription("CSC test description.");
                SetPDFAWEResistances(1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
                SetAilmentOffset(0, 21);
                SetAilmentResistance(0, 30, 30, 30, 30, 30);
                SetAbilityDifficulty("Attack", 11, 15, 20, 23, 1, 100);

                break;
            // No SetHeight call here, so the character's height keeps its previous value.
            case "Dragon":
                SetSize(45);
                chp = SetHP(100, 20, 30, 40);
                cs = SetSpeed(100, 20, 30, 40);
                SetCharm(0, 1.0f);
                SetReward(1, 5);
                SetDescription("CSC test description.");
                SetPDFAWEResistances(1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
                SetAilmentOffset(0, 21);
                SetAilmentResistance(0, 30, 30, 30, 30, 30);
                SetAbilityDifficulty("Attack", 11, 15, 20, 23, 1, 100);

                break;


            // From here on, cases typically pair a normal ailment table with a new-game-plus
            // table, and use the three-argument SetCharm and the two-argument SetXP so that
            // rewards and charm also change in new game plus.
            case "Essencia":
                SetSize(1);
                SetHeight(23);
                SetAilmentOffset(0, 46);

                chp = SetHP(28, 45, 80, 2500);
                cs = SetSpeed(10, 10, 10, 140);
                // The charm multiplier is 1.0 in a normal game and 20 in new game plus. The charm
                // ability index is 0 in both.
                SetCharm(0, 1.0f, 20);
                // Gives 1 xp normally and 2 * 1000 = 2000 in new game plus.
                SetXP(1, 2);
                SetDescription("Sometimes the essence of a video game comes alive and tries to kill you.");
                SetPDFAWEResistances(1.0f, 1.5f, 1.0f, 1.0f, 1.0f, 1.0f);
                SetAilmentResistance(0, 10, 10, 10, 10, 10);
                // In new game plus this replaces the line above, giving poison 25, disarm 60, stun
                // 100, enrage 60, vulnerable 50 and charm 100.
                SetNGAilmentResistance(25, 60, 100, 60, 50, 100);
                // Each recognised name adds to both lists. Dark, Poison, Stun and Enrage each pair
                // with themselves in the insane list.
                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Essencia", 5, 5, 5, 30, 1, 100);

                break;

            case "Sea Gull":
                SetSize(1);
                SetHeight(40);
                SetAilmentOffset(0, 50);
                chp = SetHP(45, 110, 185, 3700);
                cs = SetSpeed(35, 70, 70, 280);
                SetCharm(0, 1.0f, 15);
                SetXP(5, 5);
                SetDescription("Only flies near land so it has power for its earth magic.");
                SetPDFAWEResistances(1.0f, 0.8f, 1.0f, 1.0f, 0.5f, 1.5f);
                SetAilmentResistance(20, 15, 44, 15, 15, 15);
                SetNGAilmentResistance(45, 70, 400, 150, 75, 150);


                // Earth records Wind in the insane list, so this enemy's insane entries become
                // Wind, Disarm and Enrage.
                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Sea Gull", 6, 10, 13, 66, 1, 100);

                break;

            case "Beach Golem":
                SetSize(1);
                SetHeight(40);
                SetAilmentOffset(0, 70);
                chp = SetHP(105, 202, 353, 7700);
                cs = SetSpeed(10, 20, 20, 100);
                SetCharm(0, 1.0f, 12);
                SetXP(5, 5);
                SetDescription("A sand castle attempt gone horribly wrong.");
                SetPDFAWEResistances(0.6f, 1.0f, 1.0f, 1.2f, 1.0f, 1.0f);
                SetAilmentResistance(50, 25, 26, 19, 25, 25);
                SetNGAilmentResistance(75, 90, 230, 190, 100, 180);


                // Ice records Fire in the insane list.
                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Enrage");
                SetAbilityDifficulty("Attack Beach Golem", 8, 11, 14, 58, 1, 100);
                break;

            case "Elemental":
                SetSize(1);
                SetHeight(24);
                SetAilmentOffset(0, 40);
                chp = SetHP(80, 133, 340, 4700);
                cs = SetSpeed(15, 30, 30, 170);
                SetCharm(0, 1.0f, 12);
                SetXP(8, 8);
                SetDescription("Which element? He'll never tell.");
                SetPDFAWEResistances(1.2f, 1.0f, 0.7f, 0.7f, 0.8f, 0.5f);
                SetAilmentResistance(0, 28, 38, 20, 28, 28);
                SetNGAilmentResistance(25, 98, 38, 200, 100, 195);


                SetVisibleWeakness("Phys");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Elemental", 4, 5, 8, 50, 1, 100);

                break;

            case "Arctic Beast":
                SetSize(1);
                SetHeight(20);
                SetAilmentOffset(0, 40);
                chp = SetHP(93, 192, 454, 5300);
                cs = SetSpeed(22, 45, 45, 210);
                SetCharm(0, 1.0f, 12);
                SetXP(14, 14);
                SetDescription("An apex predator.");
                SetPDFAWEResistances(0.7f, 1.3f, 0.85f, 0.85f, 0.85f, 0.85f);
                SetAilmentResistance(0, 48, 15, 35, 48, 48);
                SetNGAilmentResistance(25, 135, 130, 320, 150, 245);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Arctic Beast", 10, 13, 17, 95, 1, 100);

                break;

            case "Jack Frost":
                SetSize(1);
                SetHeight(35);
                SetAilmentOffset(0, 60);
                chp = SetHP(308, 823, 1513, 25000);
                cs = SetSpeed(35, 70, 70, 330);
                SetCharm(0, 1.0f, 12);
                SetXP(200, 80);
                SetDescription("Let it snow, hohoho. Heehee, die for me.");
                SetPDFAWEResistances(0.9f, 0.9f, 1.35f, 0.45f, 0.9f, 0.9f);
                SetAilmentResistance(0, 90, 50, 54, 90, 90);
                SetNGAilmentResistance(25, 260, 350, 400, 300, 720);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Enrage");




                // Two abilities in call order: slot 0 is the attack with priority 1 and chance
                // 100, and slot 1 is the cast with priority 2 and chance 40.
                SetAbilityDifficulty("Attack Jack Frost", 10, 14, 19, 120, 1, 100);
                SetAbilityDifficulty("Cast Jack Frost", 8, 12, 17, 75, 2, 40);

                break;

            case "Disarming Smyl":
                SetSize(1);
                SetHeight(19);
                SetAilmentOffset(0, 40);
                chp = SetHP(117, 242, 329, 4050);
                cs = SetSpeed(32, 65, 65, 195);
                SetCharm(0, 1.0f, 10);
                SetXP(12, 5);
                SetDescription("No one knows why it's so happy.");
                SetPDFAWEResistances(0.95f, 0.6f, 0.95f, 0.95f, 0.95f, 1.2f);
                SetAilmentResistance(25, 150, 150, 75, 90, 90);
                SetNGAilmentResistance(45, 350, 320, 325, 160, 240);


                SetVisibleWeakness("Earth");
                SetAbilityDifficulty("Attack Disarming Smyl", 11, 16, 20, 70, 1, 100);

                break;

            case "Swordy":
                SetSize(1);
                SetHeight(20);
                SetAilmentOffset(0, 35);
                chp = SetHP(85, 166, 264, 3000);
                cs = SetSpeed(65, 130, 130, 390);
                SetCharm(0, 1.0f, 10);
                SetXP(18, 7);
                SetDescription("When dual wielding isn't enough.");
                SetPDFAWEResistances(1.0f, 1.0f, 0.8f, 0.8f, 0.5f, 0.8f);
                SetAilmentResistance(0, 20, 77, 130, 90, 90);
                SetNGAilmentResistance(20, 70, 180, 410, 250, 240);


                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Disarm");

                SetAbilityDifficulty("Attack Swordy", 12, 16, 21, 70, 1, 100);

                break;

            case "Ball Ball":
                SetSize(1);
                SetHeight(28);
                SetAilmentOffset(0, 40);
                chp = SetHP(199, 375, 550, 4400);
                cs = SetSpeed(35, 70, 70, 210);
                SetCharm(0, 1.0f, 10);
                SetXP(32, 11);
                SetDescription("Not to be confused with \"Ball Ball Ball.\"");
                SetPDFAWEResistances(0.9f, 0.9f, 0.9f, 0.9f, 1.35f, 0.9f);
                SetAilmentResistance(0, 60, 25, 105, 90, 90);
                SetNGAilmentResistance(20, 180, 130, 285, 160, 240);

                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");


                SetAbilityDifficulty("Attack Ball Ball", 15, 22, 26, 100, 1, 100);

                break;

            case "Cyber-Elf":
                SetSize(1);
                SetHeight(26);
                SetAilmentOffset(0, 44);
                chp = SetHP(285, 559, 796, 8200);
                cs = SetSpeed(30, 60, 60, 180);
                SetCharm(0, 1.0f, 10);
                SetXP(42, 13);
                SetDescription("Feels like it should be in a different game.");
                SetPDFAWEResistances(0.6f, 1.25f, 1.0f, 1.0f, 1.5f, 0.9f);
                SetAilmentResistance(0, 15, 95, 80, 90, 90);
                SetNGAilmentResistance(20, 65, 275, 240, 250, 240);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Disarm");

                SetAbilityDifficulty("Attack Cyber-Elf", 14, 20, 24, 90, 1, 100);

                break;

            case "Hot Brew":
                SetSize(1);
                SetHeight(16);
                SetAilmentOffset(0, 38);
                chp = SetHP(171, 352, 596, 6000);
                cs = SetSpeed(45, 90, 90, 270);
                SetCharm(0, 1.0f, 10);
                SetXP(45, 15);
                SetDescription("Gets stronger when cornered.");
                SetPDFAWEResistances(0.95f, 0.95f, 0.8f, 1.2f, 0.95f, 0.95f);
                SetAilmentResistance(0, 90, 135, 28, 90, 90);
                SetNGAilmentResistance(20, 270, 280, 140, 160, 240);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Hot Brew", 12, 19, 23, 85, 1, 100);
                // The second slot carries a condition pair: "Solo" with value 1 in column 0. It
                // also has a higher priority value, 5, than the first slot.
                SetAbilityDifficulty("Attack Hot Brew 2", 10, 16, 20, 90, 5, 100, "Solo", 1);


                break;

            case "Meat Thief":
                SetSize(1);
                SetHeight(15);
                SetAilmentOffset(0, 30);
                chp = SetHP(393, 701, 1018, 9000);
                cs = SetSpeed(33, 66, 66, 210);
                SetCharm(0, 1.0f, 10);
                SetXP(250, 25);
                SetDescription("Steals meat but is actually a strict vegetarian.");
                SetPDFAWEResistances(1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
                SetAilmentResistance(0, 18, 30, 55, 90, 90);
                SetNGAilmentResistance(20, 70, 160, 170, 220, 300);


                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Meat Thief", 13, 18, 23, 80, 1, 100);

                break;

            case "Sniffer":
                SetSize(1);
                SetHeight(15);
                SetAilmentOffset(0, 30);
                chp = SetHP(180, 313, 441, 5200);
                cs = SetSpeed(33, 66, 66, 200);
                SetCharm(0, 1.0f, 10);
                SetXP(250, 25);
                SetDescription("Abhors BO.");
                SetPDFAWEResistances(0.6f, 1.3f, 1.0f, 1.0f, 1.0f, 1.0f);
                SetAilmentResistance(25, 170, 45, 130, 90, 90);
                SetNGAilmentResistance(45, 380, 180, 390, 220, 300);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Stun");

                SetAbilityDifficulty("Attack Sniffer", 10, 14, 19, 88, 1, 100);

                break;

            case "Licker Lad":
                SetSize(1);
                SetHeight(15);
                SetAilmentOffset(0, 30);
                chp = SetHP(490, 696, 934, 8500);
                cs = SetSpeed(30, 60, 60, 180);
                SetCharm(0, 1.0f, 10);
                SetXP(250, 25);
                SetDescription("Licks everything. Yes, even that.");
                SetPDFAWEResistances(0.9f, 0.9f, 1.3f, 0.7f, 0.9f, 0.9f);
                SetAilmentResistance(0, 65, 185, 65, 90, 90);
                SetNGAilmentResistance(20, 150, 450, 190, 220, 300);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Licker Lad", 5, 8, 12, 65, 1, 100);

                break;

            case "Door Slammer":
                SetSize(1);
                SetHeight(15);
                SetAilmentOffset(0, 31);
                chp = SetHP(247, 497, 682, 7000);
                cs = SetSpeed(32, 64, 64, 192);
                SetCharm(0, 1.0f, 10);
                SetXP(250, 25);
                SetDescription("Basically every kid ever.");
                SetPDFAWEResistances(1.0f, 0.6f, 0.85f, 0.85f, 1.3f, 0.7f);
                SetAilmentResistance(50, 23, 250, 95, 90, 90);
                SetNGAilmentResistance(70, 80, 650, 280, 220, 300);


                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Disarm");

                SetAbilityDifficulty("Attack Door Slammer", 6, 12, 17, 75, 1, 100);

                break;

            case "Yule Cat":
                SetSize(1);
                SetHeight(25);
                SetAilmentOffset(0, 44);
                chp = SetHP(222, 453, 611, 6000);
                cs = SetSpeed(20, 40, 40, 120);
                // Two-argument SetCharm, so the multiplier stays 1.0 even in new game plus. The XP
                // still changes through SetXP.
                SetCharm(0, 1.0f);
                SetXP(250, 25);
                SetDescription("So much bad luck.");
                SetPDFAWEResistances(1.2f, 0.9f, 0.9f, 0.9f, 0.9f, 0.9f);
                SetAilmentResistance(0, 100, 30, 60, 90, 90);
                SetNGAilmentResistance(20, 200, 140, 200, 220, 300);


                SetVisibleWeakness("Phys");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");

                SetAbilityDifficulty("Attack Yule Cat", 25, 40, 80, 200, 1, 100);

                break;
            case "Foul Fairy":
                SetSize(1);
                SetHeight(28);
                SetAilmentOffset(0, 38);
                chp = SetHP(235, 470, 658, 5500);
                cs = SetSpeed(45, 90, 90, 270);
                // With two integer arguments, this call resolves to the (int, float) overload. The
                // charm multiplier becomes 15 in every mode, and CharmBaseHP is not set by this
                // line.
                SetCharm(0, 15);
                SetXP(76, 6);
                SetDescription("Lies all the time, even in this description.");
                SetPDFAWEResistances(0.95f, 0.75f, 0.95f, 0.95f, 1.35f, 0.95f);
                SetAilmentResistance(75, 150, 205, 205, 68, 28);
                SetNGAilmentResistance(95, 450, 500, 205, 140, 90);


                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Vulnerable");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Foul Fairy", 11, 18, 26, 50, 1, 100);

                break;

            case "Sentient Vomit":
                SetSize(1);
                SetHeight(17);
                SetAilmentOffset(0, 34);
                chp = SetHP(253, 580, 829, 7500);
                cs = SetSpeed(52, 105, 105, 315);
                SetCharm(0, 10);
                SetXP(89, 8);
                SetDescription("Better out than in.");
                SetPDFAWEResistances(0.95f, 0.95f, 0.95f, 0.95f, 0.75f, 1.35f);
                SetAilmentResistance(50, 100, 90, 270, 148, 130);
                SetNGAilmentResistance(70, 300, 200, 270, 300, 300);


                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Stun");

                SetAbilityDifficulty("Attack Sentient Vomit", 7, 12, 15, 40, 1, 100);
                break;

            case "Sir Ooze":
                SetSize(1);
                SetHeight(17);
                SetAilmentOffset(0, 37);
                chp = SetHP(211, 498, 683, 7000);
                cs = SetSpeed(50, 100, 100, 300);
                SetCharm(0, 10);
                SetXP(116, 9);
                SetDescription("I say good day, Sir Ooze!");
                SetPDFAWEResistances(0.95f, 1.25f, 0.95f, 0.95f, 0.75f, 0.95f);
                SetAilmentResistance(25, 45, 187, 115, 105, 120);
                SetNGAilmentResistance(50, 90, 350, 115, 210, 280);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Sir Ooze", 7, 9, 12, 55, 1, 100);

                break;

            case "Blazing Aegis":
                SetSize(1);
                SetHeight(25);
                SetAilmentOffset(0, 50);
                chp = SetHP(549, 1110, 1638, 10000);
                cs = SetSpeed(55, 110, 110, 330);
                SetCharm(0, 8);
                SetXP(210, 16);
                SetDescription("The shell makes a great shield.");
                SetPDFAWEResistances(0.95f, 0.95f, 0.75f, 1.25f, 0.95f, 0.95f);
                SetAilmentResistance(25, 175, 340, 135, 55, 197);
                SetNGAilmentResistance(50, 350, 700, 135, 110, 500);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Enrage");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Attack Blazing Aegis", 22, 33, 41, 70, 1, 100);

                break;

            case "General Spider":
                SetSize(1);
                SetHeight(12);
                SetAilmentOffset(0, 25);
                chp = SetHP(365, 731, 1285, 8000);
                cs = SetSpeed(52, 105, 105, 315);
                // Charm ability index 1 with multiplier 8. This is one of the few cases that sets
                // a non-zero charm ability index.
                SetCharm(1, 8);
                SetXP(273, 18);
                SetDescription("Veteran of a hundred battles.");
                SetPDFAWEResistances(0.95f, 0.95f, 1.25f, 0.95f, 0.95f, 1.25f);
                SetAilmentResistance(25, 175, 95, 380, 135, 58);
                SetNGAilmentResistance(50, 350, 200, 380, 270, 140);

                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Charm");

                // The cast takes slot 0 with priority 1, and the conditioned attack takes slot 1
                // with "Solo", 1 and priority 3.
                SetAbilityDifficulty("Cast General Spider", 11, 15, 20, 23, 1, 100);
                SetAbilityDifficulty("Attack General Spider", 12, 23, 34, 85, 3, 100, "Solo", 1);

                break;

            case "Mouse King":
                SetSize(1);
                SetHeight(54);
                SetAilmentOffset(0, 79);
                chp = SetHP(1728, 3366, 4869, 30000);
                cs = SetSpeed(175, 350, 350, 700);
                SetCharm(0, 6);
                SetXP(4500, 150);
                SetDescription("Cute but deadly.");
                SetPDFAWEResistances(0.9f, 1.3f, 0.9f, 0.9f, 1.3f, 0.9f);
                SetAilmentResistance(75, 110, 320, 470, 120, 70);
                SetNGAilmentResistance(95, 220, 550, 470, 240, 150);

                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Mouse King", 30, 45, 70, 130, 1, 100);

                break;

            case "Medique":
                SetSize(1);
                SetHeight(26);
                SetAilmentOffset(0, 36);
                chp = SetHP(276, 554, 871, 6000);
                cs = SetSpeed(60, 120, 120, 260);
                // The charm multiplier is 6 normally and 10 in new game plus.
                SetCharm(0, 6, 10);
                SetXP(322, 9);
                SetDescription("Medique!");
                SetPDFAWEResistances(0.95f, 0.95f, 1.3f, 0.95f, 0.95f, 0.95f);
                SetAilmentResistance(0, 400, 190, 190, 85, 150);
                SetNGAilmentResistance(10, 600, 380, 285, 125, 300);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Cast Medique", 50, 100, 200, 300, 1, 100);
                SetAbilityDifficulty("Attack Medique", 20, 30, 35, 95, 5, 100, "Solo", 1);


                break;

            case "Mwahaha Maw":
                SetSize(1);
                SetHeight(20);
                SetAilmentOffset(0, 42);
                chp = SetHP(445, 853, 1285, 8000);
                cs = SetSpeed(38, 75, 75, 200);
                SetCharm(0, 6, 10);
                SetXP(443, 12);
                SetDescription("Try saying its name five times fast.");
                SetPDFAWEResistances(0.95f, 0.95f, 0.95f, 0.95f, 0.95f, 0.95f);
                SetAilmentResistance(0, 150, 120, 150, 150, 185);
                SetNGAilmentResistance(10, 225, 240, 225, 300, 370);


                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");

                SetAbilityDifficulty("Attack Mwahaha Maw", 30, 50, 63, 100, 1, 100);

                break;

            case "Burning Idol":
                SetSize(1);
                SetHeight(20);
                SetAilmentOffset(0, 42);
                chp = SetHP(367, 734, 1081, 7500);
                cs = SetSpeed(115, 230, 230, 530);
                SetCharm(0, 6, 10);
                SetXP(561, 15);
                SetDescription("Actually has a really chill personality.");
                SetPDFAWEResistances(0.95f, 0.95f, 0.75f, 1.25f, 0.95f, 0.95f);
                SetAilmentResistance(0, 320, 175, 75, 140, 120);
                SetNGAilmentResistance(10, 480, 350, 105, 280, 240);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Burning Idol", 10, 18, 24, 65, 1, 100);

                break;

            case "Skinned Reindeer":
                SetSize(1);
                SetHeight(14);
                SetAilmentOffset(0, 28);
                chp = SetHP(787, 1566, 2268, 12500);
                cs = SetSpeed(22, 45, 45, 180);
                SetCharm(0, 10, 15);
                SetXP(765, 18);
                SetDescription("Skin optional.");
                SetPDFAWEResistances(0.45f, 1.25f, 0.95f, 0.95f, 1.25f, 0.95f);
                SetAilmentResistance(0, 240, 280, 275, 240, 60);
                SetNGAilmentResistance(10, 360, 560, 405, 480, 120);

                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Skinned Reindeer", 25, 40, 50, 90, 1, 100);

                break;

            case "Penanggalan":
                SetSize(1);
                SetHeight(24);
                SetAilmentOffset(0, 48);
                chp = SetHP(531, 1062, 1585, 9500);
                cs = SetSpeed(65, 130, 130, 330);
                SetCharm(0, 6, 10);
                SetXP(972, 21);
                SetDescription("A disembodied head, how lovely!");
                SetPDFAWEResistances(1.25f, 0.95f, 0.65f, 0.65f, 0.65f, 0.65f);
                SetAilmentResistance(0, 60, 180, 195, 130, 210);
                SetNGAilmentResistance(10, 90, 360, 295, 260, 420);


                SetVisibleWeakness("Phys");
                SetVisibleWeakness("Disarm");

                SetAbilityDifficulty("Attack Penanggalan", 35, 55, 68, 95, 1, 100);

                break;

            case "Mari Lwyd":
                SetSize(1);
                SetHeight(43);
                SetAilmentOffset(0, 85);
                chp = SetHP(2801, 5602, 9786, 45000);
                cs = SetSpeed(350, 550, 700, 1000);
                SetCharm(0, 4, 8);
                SetXP(15000, 175);
                SetDescription("Watch out for its one-two hit.");
                SetPDFAWEResistances(0.95f, 0.75f, 0.95f, 1.25f, 0.95f, 1.25f);
                SetAilmentResistance(75, 220, 370, 100, 100, 220);
                SetNGAilmentResistance(75, 330, 740, 150, 150, 440);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Enrage");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Attack Mari Lwyd", 35, 60, 85, 150, 1, 100);

                break;

            case "Alien Bull":
                SetSize(1);
                SetHeight(15);
                SetAilmentOffset(0, 32);
                chp = SetHP(780, 1480, 2418, 10000);
                cs = SetSpeed(40, 80, 80, 240);
                SetCharm(0, 5, 10);
                SetXP(484, 6);
                SetDescription("Has the tastiest green milk.");
                SetPDFAWEResistances(0.7f, 0.6f, 0.8f, 0.8f, 0.8f, 0.8f);
                SetAilmentResistance(0, 180, 220, 80, 100, 477);
                SetNGAilmentResistance(10, 270, 330, 160, 150, 477);


                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Enrage");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Attack Alien Bull", 15, 28, 35, 70, 1, 100);

                break;

            case "Fire Squirrel":
                SetSize(1);
                SetHeight(30);
                SetAilmentOffset(0, 50);
                chp = SetHP(1045, 2090, 2964, 13500);
                cs = SetSpeed(50, 100, 100, 550);
                SetCharm(0, 5, 10);
                SetXP(898, 11);
                SetDescription("You always knew squirrels were evil.");
                SetPDFAWEResistances(0.7f, 0.9f, 0.8f, 1.3f, 0.9f, 0.9f);
                SetAilmentResistance(20, 230, 295, 234, 90, 225);
                SetNGAilmentResistance(30, 360, 450, 470, 145, 225);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Attack Fire Squirrel", 20, 40, 62, 120, 1, 100);
                // Both slots store the same name string. They stay distinct only by slot index:
                // slot 0 is unconditioned, and slot 1 carries the "Solo" condition with priority
                // 5.
                SetAbilityDifficulty("Attack Fire Squirrel", 45, 70, 105, 180, 5, 100, "Solo", 1);
                break;

            case "Cursed Caroler":
                SetSize(1);
                SetHeight(21);
                SetAilmentOffset(0, 32);
                chp = SetHP(440, 870, 1472, 5500);
                cs = SetSpeed(68, 135, 135, 400);
                SetCharm(0, 5, 10);
                SetXP(1053, 14);
                SetDescription("Doomed to sing praises to Bel for all eternity.");
                SetPDFAWEResistances(0.9f, 0.9f, 1.25f, 0.9f, 0.9f, 1.25f);
                SetAilmentResistance(0, 210, 250, 70, 280, 350);
                SetNGAilmentResistance(10, 300, 375, 140, 420, 350);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Cursed Caroler", 23, 38, 52, 85, 1, 100);

                break;

            case "Soul Sucker":
                SetSize(1);
                SetHeight(40);
                SetAilmentOffset(0, 56);
                chp = SetHP(509, 1018, 1823, 7500);
                cs = SetSpeed(75, 150, 150, 450);
                // Charm ability index 1, with multiplier 5 normally and 10 in new game plus.
                SetCharm(1, 5, 10);
                SetXP(1290, 17);
                SetDescription("Like a giant mosquito but for souls.");
                SetPDFAWEResistances(0.9f, 1.3f, 0.9f, 0.9f, 1.3f, 0.9f);
                SetAilmentResistance(0, 250, 140, 380, 180, 389);
                SetNGAilmentResistance(10, 375, 220, 760, 270, 389);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");

                SetAbilityDifficulty("Cast Soul Sucker", 11, 15, 20, 23, 1, 100);
                SetAbilityDifficulty("Attack Soul Sucker", 30, 49, 68, 115, 5, 100, "Solo", 1);

                break;

            case "Cat?":
                SetSize(1);
                SetHeight(7);
                SetAilmentOffset(0, 15);
                chp = SetHP(600, 1240, 2037, 8500);
                cs = SetSpeed(85, 170, 170, 510);
                SetCharm(0, 8, 15);
                SetXP(1666, 24);
                SetDescription("Watch out.");
                SetPDFAWEResistances(0.9f, 0.6f, 1.25f, 1.25f, 0.9f, 0.9f);
                SetAilmentResistance(50, 135, 490, 350, 180, 80);
                SetNGAilmentResistance(60, 200, 750, 700, 270, 80);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Cat?", 20, 28, 41, 75, 1, 100);

                break;

            case "Bel":
                SetSize(1);
                SetHeight(26);
                SetAilmentOffset(0, 59);
                chp = SetHP(2939, 5878, 10684, 30000);
                cs = SetSpeed(190, 380, 380, 570);
                SetCharm(0, 6, 15);
                SetXP(11667, 100);
                SetDescription("It's Bel, but it's also a bell. Get it? Get it!?");
                SetPDFAWEResistances(0.9f, 0.9f, 0.9f, 0.9f, 0.9f, 0.9f);
                SetAilmentResistance(50, 75, 180, 60, 120, 120);
                SetNGAilmentResistance(60, 105, 270, 120, 180, 120);


                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Enrage");
                SetVisibleWeakness("Vulnerable");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Bel", 37, 57, 82, 110, 1, 100);
                SetAbilityDifficulty("Attack Bel Solo", 30, 47, 72, 95, 5, 100, "Solo", 1);

                break;

            case "Pyrodactyl":
                SetSize(1);
                SetHeight(42);
                SetAilmentOffset(0, 55);
                chp = SetHP(490, 979, 1531, 5500);
                cs = SetSpeed(55, 110, 110, 220);
                SetCharm(0, 6, 8);
                SetXP(1123, 8);
                SetDescription("The real reason the dinosaurs went extinct.");
                SetPDFAWEResistances(1.2f, 1.2f, 0.5f, 0.5f, 0.5f, 0.5f);
                SetAilmentResistance(25, 65, 230, 180, 250, 310);
                SetNGAilmentResistance(35, 105, 345, 360, 375, 465);


                SetVisibleWeakness("Phys");
                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Disarm");

                SetAbilityDifficulty("Attack Pyrodactyl", 12, 20, 28, 85, 1, 100);

                break;

            case "Roach Mage":
                SetSize(1);
                SetHeight(35);
                SetAilmentOffset(0, 60);
                chp = SetHP(1208, 2416, 3580, 9000);
                cs = SetSpeed(70, 140, 140, 280);
                SetCharm(1, 6, 15);
                SetXP(1438, 13);
                SetDescription("Surprisingly difficult to kill.");
                SetPDFAWEResistances(0.9f, 1.35f, 0.9f, 1.35f, 0.9f, 0.9f);
                SetAilmentResistance(10, 350, 70, 300, 205, 100);
                SetNGAilmentResistance(20, 525, 105, 450, 355, 150);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Cast Roach Mage", 35, 65, 120, 240, 1, 100);
                SetAbilityDifficulty("Attack Roach Mage", 30, 45, 66, 130, 5, 100, "Solo", 1);

                break;

            case "Frozen Brute":
                SetSize(1);
                SetHeight(24);
                SetAilmentOffset(0, 42);
                chp = SetHP(997, 1876, 3084, 8000);
                cs = SetSpeed(65, 130, 130, 260);
                SetCharm(0, 10, 15);
                SetXP(1822, 16);
                SetDescription("How many arms are too many arms?");
                SetPDFAWEResistances(0.9f, 0.9f, 1.2f, 0.8f, 0.9f, 0.9f);
                SetAilmentResistance(10, 280, 490, 260, 80, 80);
                SetNGAilmentResistance(20, 420, 745, 390, 120, 120);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Vulnerable");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Frozen Brute", 45, 65, 93, 140, 1, 100);

                break;

            case "Hopper":
                SetSize(1);
                SetHeight(10);
                SetAilmentOffset(0, 20);
                chp = SetHP(837, 1681, 2812, 7500);
                cs = SetSpeed(200, 400, 400, 800);
                SetCharm(0, 4, 8);
                SetXP(2451, 20);
                SetDescription("A rebranded frog.");
                SetPDFAWEResistances(0.9f, 0.9f, 1.2f, 0.9f, 0.9f, 1.2f);
                SetAilmentResistance(25, 95, 240, 270, 155, 240);
                SetNGAilmentResistance(35, 155, 360, 405, 230, 360);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Disarm");

                SetAbilityDifficulty("Attack Hopper", 28, 45, 66, 110, 1, 100);

                break;

            case "Lab Experiment":
                SetSize(1);
                SetHeight(38);
                SetAilmentOffset(0, 68);
                chp = SetHP(1201, 2403, 3728, 10000);
                cs = SetSpeed(15, 30, 30, 80);
                SetCharm(0, 4, 8);
                SetXP(2699, 25);
                SetDescription("Got tired of hanging out in our other game.");
                SetPDFAWEResistances(0.9f, 0.9f, 0.9f, 0.9f, 0.9f, 0.9f);
                SetAilmentResistance(50, 220, 321, 90, 95, 390);
                SetNGAilmentResistance(60, 330, 481, 150, 145, 600);


                SetVisibleWeakness("Enrage");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Attack Lab Experiment", 50, 80, 120, 160, 1, 100);

                break;

            case "Gryla":
                SetSize(1);
                SetHeight(30);
                SetAilmentOffset(0, 55);
                chp = SetHP(7714, 15615, 27847, 55000);
                cs = SetSpeed(275, 550, 550, 1100);
                SetCharm(0, 8, 12);
                SetXP(65000, 250);
                SetDescription("Likes to eat naughty litte children.");
                SetPDFAWEResistances(0.7f, 0.9f, 1.2f, 0.9f, 0.9f, 0.7f);
                SetAilmentResistance(10, 90, 300, 600, 300, 180);
                SetNGAilmentResistance(20, 145, 450, 900, 450, 270);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Gryla", 70, 120, 180, 270, 1, 100);

                break;

            case "Warlock":
                SetSize(1);
                SetHeight(14);
                SetAilmentOffset(0, 30);
                chp = SetHP(720, 1440, 2190, 6000);
                cs = SetSpeed(225, 450, 450, 900);
                SetCharm(0, 7, 8);
                SetXP(1810, 11);
                SetDescription("All the power comes from its hat.");
                SetPDFAWEResistances(0.85f, 0.85f, 0.85f, 0.85f, 0.85f, 1.15f);
                SetAilmentResistance(20, 195, 90, 135, 230, 280);
                SetNGAilmentResistance(30, 295, 180, 225, 345, 420);


                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Warlock", 11, 20, 28, 70, 1, 100);

                break;

            case "Quake Bat":
                SetSize(1);
                SetHeight(45);
                SetAilmentOffset(0, 60);
                chp = SetHP(1000, 1972, 2905, 8500);
                cs = SetSpeed(115, 230, 230, 460);
                SetCharm(0, 7, 14);
                SetXP(2239, 15);
                SetDescription("Really good at FPS games.");
                SetPDFAWEResistances(1.15f, 0.85f, 0.45f, 0.45f, 1.15f, 0.45f);
                SetAilmentResistance(40, 210, 245, 270, 245, 155);
                SetNGAilmentResistance(50, 330, 490, 405, 390, 230);


                SetVisibleWeakness("Phys");
                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Quake Bat", 14, 26, 34, 80, 1, 100);

                break;

            case "Ice Shark":
                SetSize(1);
                SetHeight(26);
                SetAilmentOffset(0, 54);
                chp = SetHP(1734, 3469, 5430, 10500);
                cs = SetSpeed(85, 170, 170, 340);
                SetCharm(0, 7, 8);
                SetXP(2424, 18);
                SetDescription("Sneaks up on ice bathers.");
                SetPDFAWEResistances(0.85f, 0.85f, 1.15f, 0.85f, 0.85f, 0.85f);
                SetAilmentResistance(20, 285, 150, 290, 270, 245);
                SetNGAilmentResistance(30, 450, 300, 440, 405, 380);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");

                SetAbilityDifficulty("Attack Ice Shark", 33, 56, 76, 120, 1, 100);

                break;

            case "Lord Glubby":
                SetSize(1);
                SetHeight(26);
                SetAilmentOffset(0, 56);
                chp = SetHP(1224, 2448, 3869, 9000);
                cs = SetSpeed(95, 190, 190, 380);
                SetCharm(1, 7, 8);
                SetXP(2700, 22);
                SetDescription("Very rich. Very fish.");
                SetPDFAWEResistances(0.85f, 1.25f, 0.85f, 0.85f, 0.85f, 0.85f);
                SetAilmentResistance(20, 350, 175, 300, 280, 340);
                SetNGAilmentResistance(30, 550, 350, 450, 420, 510);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");

                // All four power choices are 10, so this cast has power 10 on every difficulty, or
                // 12 in VR.
                SetAbilityDifficulty("Cast Lord Glubby", 10, 10, 10, 10, 1, 100);
                SetAbilityDifficulty("Attack Lord Glubby", 45, 70, 95, 140, 5, 100, "Solo", 1);


                break;

            case "Scyther":
                SetSize(1);
                SetHeight(34);
                SetAilmentOffset(0, 74);
                chp = SetHP(2079, 4000, 6488, 12000);
                cs = SetSpeed(75, 150, 150, 300);
                SetCharm(0, 7, 8);
                SetXP(6757, 60);
                SetDescription("Very dangerous. Approach with caution.");
                SetPDFAWEResistances(0.45f, 0.85f, 0.85f, 1.15f, 0.85f, 0.85f);
                SetAilmentResistance(20, 125, 380, 340, 125, 380);
                SetNGAilmentResistance(30, 180, 720, 510, 170, 570);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Attack Scyther", 40, 80, 110, 155, 1, 100);

                break;

            case "Krampus":
                SetSize(1);
                SetHeight(38);
                SetAilmentOffset(0, 67);
                chp = SetHP(7200, 14400, 24952, 35000);
                cs = SetSpeed(190, 380, 380, 760);
                SetCharm(0, 8, 12);
                SetXP(30000, 100);
                SetDescription("No friend to Santa.");
                SetPDFAWEResistances(0.85f, 0.85f, 0.65f, 1.25f, 1.25f, 0.85f);
                SetAilmentResistance(50, 110, 320, 480, 240, 210);
                SetNGAilmentResistance(60, 165, 640, 720, 360, 300);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Krampus", 48, 85, 120, 170, 1, 100);
                // Both slots get the same powers. The second differs only in priority 2 and chance
                // 50.
                SetAbilityDifficulty("Attack Krampus 2", 48, 85, 120, 170, 2, 50);

                break;

            case "Nyarlathotep":
                SetSize(1);
                SetHeight(56);
                SetAilmentOffset(0, 103);
                chp = SetHP(8626, 17189, 29930, 50000);
                cs = SetSpeed(125, 250, 250, 500);
                SetCharm(0, 12, 14);
                SetXP(50000, 200);
                SetDescription("The crawling chaos.");
                SetPDFAWEResistances(1.35f, 0.6f, 0.9f, 0.9f, 0.9f, 0.9f);
                SetAilmentResistance(50, 170, 520, 140, 100, 120);
                SetNGAilmentResistance(60, 260, 1040, 210, 150, 200);


                SetVisibleWeakness("Phys");
                SetVisibleWeakness("Vulnerable");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Nyarlathotep", 25, 38, 53, 85, 1, 100);

                break;

            case "Soylent":
                SetSize(1);
                SetHeight(16);
                SetAilmentOffset(0, 34);
                chp = SetHP(1027, 2056, 3179, 7000);
                cs = SetSpeed(95, 190, 190, 380);
                SetCharm(0, 12, 14);
                SetXP(2575, 15);
                SetDescription("Cheap and tasty! Try one today!");
                SetPDFAWEResistances(0.85f, 0.85f, 1.25f, 0.85f, 0.85f, 0.85f);
                SetAilmentResistance(20, 90, 500, 350, 250, 160);
                SetNGAilmentResistance(30, 180, 800, 700, 350, 240);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Soylent", 28, 45, 65, 100, 1, 100);

                break;

            case "Neutralizer":
                SetSize(1);
                SetHeight(38);
                SetAilmentOffset(0, 65);
                chp = SetHP(1163, 2328, 3662, 9000);
                cs = SetSpeed(250, 500, 500, 1000);
                SetCharm(0, 7, 8);
                SetXP(2755, 19);
                SetDescription("Neutralizes you, mostly.");
                SetPDFAWEResistances(0.85f, 0.85f, 0.85f, 0.85f, 0.85f, 1.25f);
                SetAilmentResistance(20, 400, 140, 400, 270, 350);
                SetNGAilmentResistance(30, 800, 240, 600, 370, 550);


                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");

                SetAbilityDifficulty("Attack Neutralizer", 34, 53, 75, 110, 1, 100);

                break;

            case "Darke":
                SetSize(1);
                SetHeight(25);
                SetAilmentOffset(0, 50);
                chp = SetHP(2665, 5330, 7787, 12500);
                cs = SetSpeed(25, 50, 50, 150);
                SetCharm(0, 7, 8);
                SetXP(3546, 27);
                SetDescription("Watch out for the silent e.");
                SetPDFAWEResistances(0.45f, 0.85f, 0.85f, 0.85f, 1.25f, 0.85f);
                SetAilmentResistance(20, 290, 320, 210, 350, 320);
                SetNGAilmentResistance(30, 600, 480, 310, 450, 480);


                // "Air" is stored as Wind, with Earth in the insane list, the same result as
                // passing "Wind".
                SetVisibleWeakness("Air");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Enrage");

                SetAbilityDifficulty("Attack Darke", 45, 70, 95, 155, 1, 100);

                break;

            case "Apocalypse Mage":
                SetSize(1);
                SetHeight(16);
                SetAilmentOffset(0, 34);
                chp = SetHP(1752, 3504, 5600, 10000);
                cs = SetSpeed(100, 200, 200, 400);
                SetCharm(0, 10, 14);
                SetXP(4065, 32);
                SetDescription("Some people just want to watch the world burn... again.");
                SetPDFAWEResistances(1.05f, 1.05f, 0.45f, 0.45f, 0.45f, 0.45f);
                SetAilmentResistance(20, 270, 250, 420, 310, 190);
                SetNGAilmentResistance(30, 370, 400, 720, 410, 310);


                SetVisibleWeakness("Phys");
                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Apocalypse Mage", 21, 28, 39, 85, 1, 100);

                break;

            case "Toxic Waste":
                SetSize(1);
                SetHeight(35);
                SetAilmentOffset(0, 67);
                chp = SetHP(2538, 5078, 7070, 11000);
                cs = SetSpeed(120, 240, 240, 480);
                SetCharm(0, 10, 14);
                SetXP(4824, 48);
                SetDescription("So poisonous.");
                SetPDFAWEResistances(0.85f, 0.55f, 1.25f, 0.85f, 0.85f, 0.85f);
                SetAilmentResistance(75, 180, 190, 310, 140, 190);
                SetNGAilmentResistance(85, 270, 280, 450, 190, 300);


                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Vulnerable");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Toxic Waste", 32, 45, 63, 95, 1, 100);

                break;

            case "Christmas Future":
                SetSize(1);
                SetHeight(58);
                SetAilmentOffset(0, 102);
                // The fourth (crazy) choices for HP and speed are both 10. SetHP still applies the
                // VR factor: (int)(10 * 1.2f) = 12.
                chp = SetHP(11900, 15640, 21000, 10);
                cs = SetSpeed(225, 450, 450, 10);
                SetCharm(0, 7);
                // Single-argument SetXP, so this reward does not change in new game plus. This
                // case also has no SetNGAilmentResistance call and no visible weaknesses.
                SetXP(250000);
                SetDescription("Someone's future isn't looking bright.");
                SetPDFAWEResistances(0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f);
                SetAilmentResistance(75, 300, 500, 1000, 400, 500);
                SetAbilityDifficulty("Attack Christmas Future", 17, 30, 45, 23, 1, 100);
                break;

            case "Jack Frost?":
                SetSize(1);
                SetHeight(35);
                SetAilmentOffset(0, 60);
                chp = SetHP(2189, 4378, 5996, 10);
                cs = SetSpeed(125, 250, 250, 10);
                SetCharm(0, 7);
                SetXP(200);
                SetDescription("Let it snow, hohoho. Heehee, die for me.");
                SetPDFAWEResistances(0.9f, 0.9f, 1.35f, 0.45f, 0.9f, 0.9f);
                SetAilmentResistance(20, 240, 210, 250, 350, 270);

                SetVisibleWeakness("Fire");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");
                SetVisibleWeakness("Enrage");

                // The only ability lands in slot 0 with priority 2 and chance 40, and its crazy
                // power is 10.
                SetAbilityDifficulty("Cast Jack Frost?", 34, 54, 70, 10, 2, 40);

                break;

            case "Yule Cat?":
                SetSize(1);
                SetHeight(25);
                SetAilmentOffset(0, 44);
                chp = SetHP(1093, 2186, 3121, 10);
                cs = SetSpeed(90, 180, 180, 10);
                // Charm multiplier 1 in every mode, since two integers resolve to the (int, float)
                // overload.
                SetCharm(0, 1);
                SetXP(250);
                SetDescription("So much bad luck.");
                SetPDFAWEResistances(1.2f, 0.9f, 0.9f, 0.9f, 0.9f, 0.9f);
                SetAilmentResistance(20, 400, 200, 700, 300, 270);


                SetVisibleWeakness("Phys");
                SetVisibleWeakness("Poison");
                SetVisibleWeakness("Stun");

                SetAbilityDifficulty("Attack Yule Cat?", 125, 175, 250, 23, 1, 100);

                break;

            case "Mouse King?":
                SetSize(1);
                SetHeight(54);
                SetAilmentOffset(0, 79);
                chp = SetHP(3750, 5868, 8435, 10);
                cs = SetSpeed(275, 550, 550, 10);
                // Charm multiplier 12 in every mode, and XP 4500 with no new-game-plus override.
                SetCharm(0, 12);
                SetXP(4500);
                SetDescription("Cute but deadly.");
                SetPDFAWEResistances(0.9f, 1.3f, 0.9f, 0.9f, 1.3f, 0.9f);
                SetAilmentResistance(75, 270, 325, 580, 300, 180);


                SetVisibleWeakness("Dark");
                SetVisibleWeakness("Wind");
                SetVisibleWeakness("Charm");

                SetAbilityDifficulty("Attack Mouse King?", 40, 60, 80, 23, 1, 100);

                break;

            case "Mari Lwyd?":
                SetSize(1);
                SetHeight(43);
                SetAilmentOffset(0, 85);
                chp = SetHP(6173, 9330, 12810, 10);
                cs = SetSpeed(450, 900, 900, 10);
                SetCharm(0, 7);
                SetXP(15000);
                SetDescription("Watch out for its one-two hit.");
                SetPDFAWEResistances(0.95f, 0.75f, 0.95f, 1.25f, 0.95f, 1.25f);
                SetAilmentResistance(75, 270, 410, 350, 160, 410);


                SetVisibleWeakness("Ice");
                SetVisibleWeakness("Earth");
                SetVisibleWeakness("Enrage");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Attack Mari Lwyd?", 60, 85, 110, 23, 1, 100);

                break;

            case "Eldritch Santa":
                SetSize(1);
                SetHeight(38);
                SetAilmentOffset(0, 70);
                chp = SetHP(15000, 30000, 50000, 75000);
                cs = SetSpeed(500, 500, 500, 900);
                // The normal and new-game-plus multipliers are both 10, so the mode has no effect
                // on the charm multiplier here.
                SetCharm(0, 10, 10);
                // SetReward rather than SetXP: 1 xp and 500 money in every mode.
                SetReward(1, 500);
                SetDescription("The ultimate evil.");
                SetPDFAWEResistances(0.9f, 0.9f, 0.9f, 0.9f, 0.9f, 0.9f);
                SetAilmentResistance(0, 120, 400, 700, 120, 500);


                SetVisibleWeakness("Disarm");
                SetVisibleWeakness("Vulnerable");

                SetAbilityDifficulty("Attack Eldritch Santa", 70, 100, 150, 200, 1, 100);
                // Second slot, with priority 3 and chance 40. Power is 40, 60, 80 or 100 by
                // difficulty, before VR scaling.
                SetAbilityDifficulty("Attack All Eldritch Santa", 40, 60, 80, 100, 3, 40);

                break;
        }
        // HP and speed are applied only here, after the switch. HP starts equal to MaxHP, and an
        // unmatched name gives the fallback 1 HP and speed 10.
        theCharacter.MaxHP = chp;
        theCharacter.HP = chp;
        // Speed comes from SetSpeed, so unlike HP it has no VR scaling.
        theCharacter.Speed = cs;
    }

	/// <summary>
	/// Caches the GameController from the object named GameControl. InitializeEnemy and every
	/// helper that reads theMain depend on this having run first. If that object is missing,
	/// GetComponent is called on null and this throws.
	/// </summary>
	void Start () {
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();
    }
}
