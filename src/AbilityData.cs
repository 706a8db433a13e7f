/*
 * Holds two kinds of battle ability data. The first kind is static tables, where every array of
 * length 1000 is indexed by ability slot. The second kind is the working state of the ability
 * being used, kept in the private "my" fields. Awake allocates the tables, then Reset clears them
 * and sets the cursor `current` to 0. InitializeAbilities runs next, after which the
 * GameController, NPC0 to NPC39 and Battle objects are looked up by name. The slot setters write
 * at `current` and Next advances it. ResetMyAbility clears the working state, the Add and Set
 * helpers then build it up, and DetermineMyTotalDamage and DetermineMyTotalHeal turn it into
 * numbers using the user's MyCharacter component.
 */
using UnityEngine;

public partial class AbilityData : MonoBehaviour
{
    /// <summary>
    /// These per-slot tables share one index, so slot i of name, description, power, visuals and
    /// sounds all describe the same ability, and the setters always write at index `current`.
    /// </summary>
    public string[] name;
    public string[] nickname;
    public string[] description;
    public string[] longdescription;
    public string[] hyperdescription;
    public string[] hyperlongdescription;
    public string[] iconname;
    /// <summary>
    /// Base power per ability slot, which Reset sets to 0.
    /// </summary>
    public float[] power;

    /// <summary>
    /// Set to true for the current slot by SetInsane and cleared to false by Reset.
    /// </summary>
    public bool[] insaneability;

    public string[] userVisual;
    public string[] targetVisual;
    public float[] targetVisualTime;
    /// <summary>
    /// hasflash and resultTime are written together by the two-argument SetFlash, while the
    /// parameterless SetFlash sets only the flag.
    /// </summary>
    public bool[] hasflash;
    public float[] resultTime;
    public string[] soundName;
    public float[] soundTime;

    /// <summary>
    /// Eight per-slot ailment power tables, indexed like the other slot arrays and cleared to 0 by
    /// Reset.
    /// </summary>
    public int[] stunpower;
    public int[] charmpower;
    public int[] disarmpower;
    public int[] vulnerablepower;
    public int[] enragedpower;
    public int[] poisonpower;
    public int[] rustpower;
    public int[] cursepower;

    private int viewtemp;
    /// <summary>
    /// Write cursor for the slot setters. Reset sets it to 0 and Next increments it with no bound,
    /// so a write at 1000 would throw IndexOutOfRangeException.
    /// </summary>
    private int current;
    /// <summary>
    /// Its MyCharacter component supplies the Defend passive in AddBuff and the heal bonus and
    /// hyper checks in the Determine methods, so it must be set before those run.
    /// </summary>
    private GameObject theuser;
    public int abilityitemprogram;
    /// <summary>
    /// Reset sets this to "Pistol".
    /// </summary>
    public string lastgun;

    private Battle theBattle;

    /// <summary>
    /// Target shape of the ability in use. ResetMyAbility sets it to "", and SetMyTarget only
    /// replaces it with a wider shape or a dead-ally shape.
    /// </summary>
    public string mytarget;
    /// <summary>
    /// Hit count of the ability in use. ResetMyAbility restores it to 1, and the float overload of
    /// SetMyDamage truncates the value it is given.
    /// </summary>
    private int myhitcount;
    /// <summary>
    /// Damage factor that DetermineMyTotalDamage multiplies into the result, set directly or taken
    /// from enemypower by a negative argument to SetMyDamage.
    /// </summary>
    private float mydamage;
    private float myheal;
    private float myphysresisted;
    private float mymagresisted;
    /// <summary>
    /// Element flags for the ability in use. AddElement sets them, and ResetMyAbility clears all
    /// six.
    /// </summary>
    private bool myisfire;
    private bool myisaqua;
    private bool myiswind;
    private bool myisphys;
    private bool myisdark;
    private bool myisearth;

    /// <summary>
    /// Ailment powers for the ability in use. AddAilment overwrites one, while SetMyAilmentPower
    /// and SetMyAilmentPowerEnemy add to it, so several sources can stack.
    /// </summary>
    public float mystunpower;
    private float mycharmpower;
    private float mydisarmpower;
    private float myvulnerablepower;
    public float myenragepower;
    private float mypoisonpower;
    private float myrustpower;
    private float mycursepower;
    private float myinsanepower;

    /// <summary>
    /// Written by SetRepeatPower with the same negative-means-enemypower rule as SetMyDamage.
    /// </summary>
    private float myrepeatpower;

    /// <summary>
    /// Ten name/power pairs kept in step. An empty name marks a free entry, and ResetTargetCheck
    /// sets each power to -1.
    /// </summary>
    public string[] mytargetcheck;
    private float[] mytargetpower;

    /// <summary>
    /// Stat weights that DetermineMyTotalDamage multiplies with the stats passed to it. They are
    /// set by the long SetMyDamage overload or SetRepeatPower, and ResetMyAbility zeroes them.
    /// </summary>
    private float mybody;
    private float myhack;
    private float mysparke;
    private float mycunning;

    public bool isgunmancy;

    public bool ischicken;

    private int mystyleadd;

    private int protectvalue;

    /// <summary>
    /// Base factor of the damage formula in DetermineMyTotalDamage, so a value of 0 gives 0 damage
    /// whatever the other inputs are.
    /// </summary>
    private int myweaponpower;
    public bool selfbuff;

    /// <summary>
    /// ResetMyAbility sets this to 0, Recharge sets -10 and Reuse sets -1.
    /// </summary>
    public int myrechargestate;

    /// <summary>
    /// Buff name, duration and power are parallel arrays of 10 entries, filled in order at
    /// mycurrentbuff by AddBuff. The debuff arrays below work the same way with mycurrentdebuff.
    /// </summary>
    private string[] mybuff;
    private int[] mybuffduration;
    private int[] mybuffpower;

    private string[] mydebuff;
    private int[] mydebuffduration;
    private int[] mydebuffpower;

    /// <summary>
    /// Effect names and powers filled at mycurrenteffect by AddMyEffect. ResetMyAbility empties all
    /// ten entries and returns the cursor to 0.
    /// </summary>
    private string[] myeffect;
    private int[] myeffectpower;
    private int mycurrenteffect;

    private string[] myhypermodifier;

    private string[] mystylemodifier;

    /// <summary>
    /// Multipliers that ResetMyAbility sets to 1, the neutral value for multiplication.
    /// </summary>
    private float myphysresistedmod;
    private float mymagresistedmod;

    private float mydamagemod;
    private float mystunpowermod;
    private float mycharmpowermod;
    private float mydisarmpowermod;
    private float myvulnerablepowermod;
    private float myenragepowermod;
    private float mypoisonpowermod;
    private float myrustpowermod;
    private float mycursepowermod;

    private float mybuffdurationmod;
    private float mybuffpowermod;
    private float mydebuffdurationmod;
    private float mydebuffpowermod;

    /// <summary>
    /// Next free index in the buff, debuff, hyper modifier and style modifier arrays. Each Add call
    /// uses the index and then increments it, with no bound check against the 10 entries.
    /// </summary>
    private int mycurrentbuff;
    private int mycurrentdebuff;
    private int mycurrenthypermod;
    private int mycurrentstylemod;

    /// <summary>
    /// Fallback power. A negative argument to SetMyDamage, SetMyHeal or SetRepeatPower copies this
    /// value, and a non-negative argument clears it to 0. For example, with enemypower 40,
    /// SetMyDamage(-1) gives mydamage 40, while SetMyDamage(1.5f) gives 1.5 and resets enemypower
    /// to 0.
    /// </summary>
    public int enemypower;

    private GameController theMain;

    /// <summary>
    /// Holds the scene objects named NPC0 to NPC39 in matching order, filled in Awake.
    /// </summary>
    private GameObject[] theNPC;

    private bool mydealsdamage;
    private bool myheals;

    /// <summary>
    /// SetMyHeal sets this to 1 each time it runs.
    /// </summary>
    private float myhealdeath;

    private string myspritemessage;

    public int mysummons;

    /// <summary>
    /// Five text columns per ability slot, written only as a whole row by the SetVitalStats
    /// overloads.
    /// </summary>
    public string[,] vitalstat;

    public bool[] isdefend;

    /// <summary>
    /// Per-slot flash settings, all cleared by Reset to false or 0.
    /// </summary>
    public bool[] addflash;
    public bool[] flashonenemy;
    public float[] flashdelay;
    public bool[] activatelater;

    public string[] soundeffectstart;
    public string[] soundeffecttarget;

    /// <summary>
    /// Reset sets every slot to "Ability", and IsEnhancer or IsGroove change the current slot.
    /// </summary>
    public string[] upgradetype;

    public string transformedability;

    /// <summary>
    /// Reset gives these the defaults "None" and -1, and particledelay also defaults to -1.
    /// SetEnemyEffect(float) changes only the delay and leaves the visual at "None".
    /// </summary>
    public string[] onenemyeffectvisual;
    public float[] onenemyeffectdelay;

    public string[] particlevisual;
    public float[] particledelay;

    /// <summary>
    /// Per-slot flag written by SetHeight and cleared by Reset.
    /// </summary>
    public bool[] useheight;

    public int test;
    public string teststring;

    /// <summary>
    /// The arrays are allocated before Reset because Reset writes every slot of each one.
    /// InitializeAbilities is called after Reset, so it starts at slot 0 on cleared tables.
    /// </summary>
    private void Awake()
    {
        stunpower = new int[1000];
        charmpower = new int[1000];
        disarmpower = new int[1000];
        vulnerablepower = new int[1000];
        enragedpower = new int[1000];
        poisonpower = new int[1000];
        rustpower = new int[1000];
        cursepower = new int[1000];

        insaneability = new bool[1000];

        // Forty entries, matching the NPC lookup loop below.
        theNPC = new GameObject[40];

        // One row per ability slot and five columns, matching the five-argument SetVitalStats.
        vitalstat = new string[1000, 5];

        isdefend = new bool[1000];
        // Size 10 matches the loops in ResetTargetCheck and AddTargetCheck.
        mytargetcheck = new string[10];
        mytargetpower = new float[10];

        useheight = new bool[1000];

        name = new string[1000];
        upgradetype = new string[1000];

      
        onenemyeffectdelay = new float[1000];
        particlevisual = new string[1000];
        onenemyeffectvisual = new string[1000];

        particledelay = new float[1000];
        nickname = new string[1000];

        description = new string[1000];
        longdescription = new string[1000];
        hyperdescription = new string[1000];
        hyperlongdescription = new string[1000];

        userVisual = new string[1000];
        targetVisual = new string[1000];
        targetVisualTime = new float[1000];
        hasflash = new bool[1000];
        resultTime = new float[1000];
        soundName = new string[1000];
        soundTime = new float[1000];

        iconname = new string[1000];

        soundeffectstart = new string[1000];
        soundeffecttarget = new string[1000];

        power = new float[1000];

        // The working lists hold 10 entries, so an ability can add at most 10 buffs, 10 debuffs,
        // 10 effects and 10 of each modifier.
        mybuff = new string[10];
        mybuffduration = new int[10];
        mybuffpower = new int[10];

        mydebuff = new string[10];
        mydebuffduration = new int[10];
        mydebuffpower = new int[10];

        myeffect = new string[10];
        myeffectpower = new int[10];

        myhypermodifier = new string[10];

        mystylemodifier = new string[10];

        addflash = new bool[1000];
        flashonenemy = new bool[1000];
        flashdelay = new float[1000];
        activatelater = new bool[1000];

        Reset();
        InitializeAbilities();
        // GameObject.Find returns null when no active object has the name, so the GetComponent
        // calls here need GameControl and MyBattle to exist and be active when Awake runs.
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();
        // Fills theNPC[i] with the object named "NPC" + i. A name with no matching object leaves
        // null in that slot.
        for (int i = 0; i < 40; i++)
        {
            theNPC[i] = GameObject.Find("NPC" + i);
        }

        theBattle = GameObject.Find("MyBattle").GetComponent<Battle>();
    }

    /// <summary>
    /// Puts every one of the 1000 slots back to its defaults, rewinds the write cursor and clears
    /// lastgun and selfbuff.
    /// </summary>
    void Reset()
    {
        for (int i = 0; i < 1000; i++)
        {
            useheight[i] = false;
            name[i] = "";
            // Both delays default to -1 rather than 0, as distinct from an effect set up with no
            // delay.
            onenemyeffectdelay[i] = -1;
            onenemyeffectvisual[i] = "None";
            particledelay[i] = -1;
            particlevisual[i] = "";
            upgradetype[i] = "Ability";
            nickname[i] = "";
            description[i] = "";
            longdescription[i] = "";
            hyperdescription[i] = "";
            hyperlongdescription[i] = "";
            userVisual[i] = "";
            targetVisual[i] = "";
            targetVisualTime[i] = 0;
            hasflash[i] = false;
            resultTime[i] = 0;
            soundName[i] = "";
            soundTime[i] = 0;
            isdefend[i] = false;
            power[i] = 0;
            insaneability[i] = false;
            stunpower[i] = 0;
            charmpower[i] = 0;
            disarmpower[i] = 0;
            vulnerablepower[i] = 0;
            enragedpower[i] = 0;
            poisonpower[i] = 0;
            rustpower[i] = 0;
            cursepower[i] = 0;
            addflash[i] = false;
            flashonenemy[i] = false;
            flashdelay[i] = 0;
            activatelater[i] = false;
            soundeffectstart[i] = "";
            soundeffecttarget[i] = "";

            // Each slot's five vital stat columns are emptied.
            for (int a = 0; a < 5; a++)
            {
                vitalstat[i, a] = "";
            }
        }
        current = 0;
        lastgun = "Pistol";
        selfbuff = false;
    }

    /// <summary>
    /// Clears the working state before another ability is built. Counters return to 0, multipliers
    /// to 1, hit count to 1 and strings to "". mystyleadd, myweaponpower, myrepeatpower and
    /// myhealdeath are not touched here.
    /// </summary>
    public void ResetMyAbility()
    {
        transformedability = "";
        mycurrenteffect = 0;
        mytarget = "";
        myhitcount = 1;
        isgunmancy = false;
        ischicken = false;
        mydamage = 0;
        myheal = 0;
        myphysresisted = 0;
        mymagresisted = 0;

        myisfire = false;
        myisaqua = false;
        myiswind = false;
        myisearth = false;
        myisphys = false;
        myisdark = false;

        mystunpower = 0;
        mycharmpower = 0;
        mydisarmpower = 0;
        myvulnerablepower = 0;
        myenragepower = 0;
        mypoisonpower = 0;
        myrustpower = 0;
        mycursepower = 0;
        myinsanepower = 0;

        mybody = 0;
        myhack = 0;
        mysparke = 0;
        mycunning = 0;

        mycurrentbuff = 0;
        mycurrentdebuff = 0;

        mycurrenthypermod = 0;
        mycurrentstylemod = 0;

        protectvalue = 0;

        myrechargestate = 0;

        for (int i = 0; i < 10; i++)
        {
            myeffect[i] = "";
            myeffectpower[i] = 0;
        }

        for (int i = 0; i < 10; i++)
        {
            mybuff[i] = "";
            mybuffduration[i] = 0;
            mybuffpower[i] = 0;

            mydebuff[i] = "";
            mydebuffduration[i] = 0;
            mydebuffpower[i] = 0;

            myhypermodifier[i] = "";

            mystylemodifier[i] = "";
        }

        // Modifiers return to 1 so that multiplying by them changes nothing until an ability sets
        // them.
        myphysresistedmod = 1;
        mymagresistedmod = 1;

        mydamagemod = 1;
        mystunpowermod = 1;
        mycharmpowermod = 1;
        mydisarmpowermod = 1;
        myvulnerablepowermod = 1;
        myenragepowermod = 1;
        mypoisonpowermod = 1;
        myrustpowermod = 1;
        mycursepowermod = 1;

        mybuffdurationmod = 1;
        mybuffpowermod = 1;
        mydebuffdurationmod = 1;
        mydebuffpowermod = 1;

        myspritemessage = "";

        mydealsdamage = false;
        myheals = false;

        selfbuff = false;

        mysummons = 0;

        // Also empties the target-check pairs so checks from the previous ability do not carry
        // over.
        ResetTargetCheck();
    }

    /// <summary>
    /// IsAbility, IsEnhancer and IsGroove write the upgrade type of slot `current` only.
    /// </summary>
    private void IsAbility()
    {
        upgradetype[current] = "Ability";
    }

    /// <summary>
    /// This two-string overload writes the start and target sound names of the slot. A call with a
    /// string and a float resolves to the soundName/soundTime overload instead.
    /// </summary>
    private void SetSound(string thestart, string thetarget)
    {
        soundeffectstart[current] = thestart;
        soundeffecttarget[current] = thetarget;
    }

    private void IsEnhancer()
    {
        upgradetype[current] = "Enhancer";
    }

    private void IsGroove()
    {
        upgradetype[current] = "Groove";
    }

    /// <summary>
    /// Each SetVitalStats overload writes the given values from column 0 and blanks the rest, so a
    /// slot never keeps stale columns.
    /// </summary>
    private void SetVitalStats(string a)
    {
        vitalstat[current, 0] = a;
        vitalstat[current, 1] = "";
        vitalstat[current, 2] = "";
        vitalstat[current, 3] = "";
        vitalstat[current, 4] = "";
    }

    private void SetVitalStats(string a, string b)
    {
        vitalstat[current, 0] = a;
        vitalstat[current, 1] = b;
        vitalstat[current, 2] = "";
        vitalstat[current, 3] = "";
        vitalstat[current, 4] = "";
    }

    private void SetVitalStats(string a, string b, string c)
    {
        vitalstat[current, 0] = a;
        vitalstat[current, 1] = b;
        vitalstat[current, 2] = c;
        vitalstat[current, 3] = "";
        vitalstat[current, 4] = "";
    }

    private void SetVitalStats(string a, string b, string c, string d)
    {
        vitalstat[current, 0] = a;
        vitalstat[current, 1] = b;
        vitalstat[current, 2] = c;
        vitalstat[current, 3] = d;
        vitalstat[current, 4] = "";
    }

    private void SetVitalStats(string a, string b, string c, string d, string e)
    {
        vitalstat[current, 0] = a;
        vitalstat[current, 1] = b;
        vitalstat[current, 2] = c;
        vitalstat[current, 3] = d;
        vitalstat[current, 4] = e;
    }

    private void SetMySpriteMessage(string a)
    {
        myspritemessage = a;
    }

    /// <summary>
    /// Scans all 10 entries rather than only up to mycurrenthypermod. As a result, asking for ""
    /// returns true whenever any entry is unused.
    /// </summary>
    public bool CheckHasHyperModifier(string whichmod)
    {
        bool hasit = false;

        for (int i = 0; i < 10; i++)
        {
            if (myhypermodifier[i] == whichmod)
            {
                hasit = true;
            }
        }
        return hasit;
    }

    /// <summary>
    /// Writes both the short and the long text. Call SetLongDescription afterwards to give the long
    /// text a different value.
    /// </summary>
    private void SetDescription(string a)
    {
        description[current] = a;
        longdescription[current] = a;
    }

    private void SetLongDescription(string a)
    {
        longdescription[current] = a;
    }

    /// <summary>
    /// Writes both hyper texts; SetHyperLongDescription can then override the long one.
    /// </summary>
    private void SetHyperDescription(string a)
    {
        hyperdescription[current] = a;
        hyperlongdescription[current] = a;
    }

    private void SetHyperLongDescription(string a)
    {
        hyperlongdescription[current] = a;
    }

    /// <summary>
    /// Writes the same text to all four description fields of the current slot.
    /// </summary>
    private void SetBothDescription(string a)
    {
        SetDescription(a);
        SetHyperDescription(a);
    }

    private void SetBothLongDescription(string a)
    {
        SetLongDescription(a);
        SetHyperLongDescription(a);
    }
    /// <summary>
    /// Moves to the next slot, so setters that follow describe a different ability.
    /// </summary>
    private void Next()
    {
        current++;
    }

    /// <summary>
    /// A negative argument means "use enemypower"; any other value is stored and clears enemypower
    /// to 0.
    /// </summary>
    private void SetMyDamage(float thedamage)
    {
        if (thedamage < 0)
        {
            mydamage = enemypower;
        }
        else
        {
            mydamage = thedamage;
            enemypower = 0;
        }
    }

    /// <summary>
    /// Same negative rule as SetMyDamage, and it also sets myhealdeath to 1.
    /// </summary>
    private void SetMyHeal(float thedamage)
    {
        if (thedamage < 0)
        {
            myheal = enemypower;
        }
        else
        {
            myheal = thedamage;
            enemypower = 0;
        }

        myhealdeath = 1;
    }

    /// <summary>
    /// Stores the repeat power with the negative-means-enemypower rule and overwrites all four stat
    /// weights.
    /// </summary>
    public void SetRepeatPower(float thedamage, float body, float hack, float sparke, float cunning)
    {
        if (thedamage < 0)
        {
            myrepeatpower = enemypower;
        }
        else
        {
            myrepeatpower = thedamage;
            enemypower = 0;
        }
        mybody = body;
        myhack = hack;
        mysparke = sparke;
        mycunning = cunning;
    }

    public void SetMyDamageType(float thephysresist, float themagresist)
    {
        myphysresisted = thephysresist;
        mymagresisted = themagresist;
    }

    /// <summary>
    /// Converts the hit count by casting, which truncates toward zero (2.9 becomes 2), then
    /// forwards to the int overload.
    /// </summary>
    private void SetMyDamage(float thedamage, float thehitcount, float thephysresist, float themagresist, float thebody, float thehack, float thesparke, float thecunning)
    {
        SetMyDamage(thedamage, (int)thehitcount, thephysresist, themagresist, thebody, thehack, thesparke, thecunning);
    }

    /// <summary>
    /// Sets damage by the negative rule, then overwrites the hit count, both resistance values and
    /// all four stat weights in one call.
    /// </summary>
    private void SetMyDamage(float thedamage, int thehitcount, float thephysresist, float themagresist, float thebody, float thehack, float thesparke, float thecunning)
    {
        if (thedamage < 0)
        {
            mydamage = enemypower;
        }
        else
        {
            mydamage = thedamage;
            enemypower = 0;
        }
        myhitcount = thehitcount;
        myphysresisted = thephysresist;
        mymagresisted = themagresist;
        mybody = thebody;
        myhack = thehack;
        mysparke = thesparke;
        mycunning = thecunning;
    }

    /// <summary>
    /// Copies enemypower into mydamage but, unlike SetMyDamage, leaves enemypower unchanged.
    /// </summary>
    private void SetMyDamageEnemy()
    {
        mydamage = enemypower;
    }

    /// <summary>
    /// Sets one element flag per call, and repeated calls add flags together. Names not listed
    /// leave every flag unchanged.
    /// </summary>
    private void AddElement(string whichelement)
    {
        switch (whichelement)
        {
            case "Phys":
                myisphys = true;
                break;
            case "Dark":
                myisdark = true;
                break;
            case "Fire":
                myisfire = true;
                break;
            case "Aqua":
                myisaqua = true;
                break;
            // "Ice" and "Water" set the same flag as "Aqua".
            case "Ice":
                myisaqua = true;
                break;
            case "Water":
                myisaqua = true;
                break;
            case "Earth":
                myisearth = true;
                break;
            case "Wind":
                myiswind = true;
                break;
        }
    }

    private void Recharge()
    {
        myrechargestate = -10;
    }

    private void Reuse()
    {
        myrechargestate = -1;
    }

    /// <summary>
    /// Overwrites the named ailment power instead of adding to it. "Insane" is accepted here but
    /// not by either SetMyAilmentPower method.
    /// </summary>
    private void AddAilment(string ailmenttype, float ailmentpower)
    {
        switch (ailmenttype)
        {
            case "Stun":
                mystunpower = ailmentpower;
                break;
            case "Charm":
                mycharmpower = ailmentpower;
                break;
            case "Disarm":
                mydisarmpower = ailmentpower;
                break;
            case "Vulnerable":
                myvulnerablepower = ailmentpower;
                break;
            case "Enrage":
                myenragepower = ailmentpower;
                break;
            case "Poison":
                mypoisonpower = ailmentpower;
                break;
            case "Rust":
                myrustpower = ailmentpower;
                break;
            case "Curse":
                mycursepower = ailmentpower;
                break;
            case "Insane":
                myinsanepower = ailmentpower;
                break;
        }
    }



    /// <summary>
    /// Appends at mycurrenteffect with power 0. An eleventh call before ResetMyAbility would index
    /// past the 10 entries and throw.
    /// </summary>
    private void AddMyEffect(string theeffect)
    {
        myeffect[mycurrenteffect] = theeffect;
        myeffectpower[mycurrenteffect] = 0;
        mycurrenteffect++;
    }

    private void AddMyEffect(string theeffect, int thepower)
    {
        myeffect[mycurrenteffect] = theeffect;
        myeffectpower[mycurrenteffect] = thepower;
        mycurrenteffect++;
    }

    /// <summary>
    /// Marks all 10 check entries free ("") with power -1.
    /// </summary>
    public void ResetTargetCheck()
    {
        for (int i = 0; i < 10; i++)
        {
            mytargetcheck[i] = "";
            mytargetpower[i] = -1;
        }
    }

    /// <summary>
    /// The first loop adds to an existing entry of the same name, for example "Poison" 2 then
    /// "Poison" 3 leaves one entry of 5. Only when no such entry exists does the second loop take
    /// the first free entry.
    /// </summary>
    private void AddTargetCheck(string checktype, float checkpower)
    {
        bool found = false;

        for (int i = 0; i < 10; i++)
        {
            if (mytargetcheck[i] == checktype && !found)
            {
                mytargetpower[i] += checkpower;
                found = true;
            }
        }

        // When all 10 entries are taken by other names, found stays false and the new check is
        // dropped.
        for (int i = 0; i < 10; i++)
        {
            if (mytargetcheck[i] == "" && !found)
            {
                mytargetcheck[i] = checktype;
                mytargetpower[i] = checkpower;
                found = true;
            }
        }
    }

    /// <summary>
    /// For "Defend", the user's equipped Defend passive value is added to the power unless
    /// CheckForEquipPassive returns -1. For example, power 10 with a passive of 3 stores 13.
    /// </summary>
    private void AddBuff(string bufftype, int duration, int power)
    {
        if (bufftype == "Defend")
        {
            if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Defend") != -1)
            {
                power += (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Defend"));
            }
        }

        mybuff[mycurrentbuff] = bufftype;
        mybuffduration[mycurrentbuff] = duration;
        mybuffpower[mycurrentbuff] = power;
        mycurrentbuff++;
    }

    /// <summary>
    /// Appends at mycurrentdebuff without merging duplicates, so the same debuff can appear twice.
    /// </summary>
    private void AddDebuff(string debufftype, int duration, int power)
    {
        mydebuff[mycurrentdebuff] = debufftype;
        mydebuffduration[mycurrentdebuff] = duration;
        mydebuffpower[mycurrentdebuff] = power;
        mycurrentdebuff++;
    }

    private void AddHyperModifier(string whichmod)
    {
        myhypermodifier[mycurrenthypermod] = whichmod;
        mycurrenthypermod++;
    }

    private void AddStyleModifier(string whichmod)
    {
        mystylemodifier[mycurrentstylemod] = whichmod;
        mycurrentstylemod++;
    }

    private void SetMyStyle(int thestyle)
    {
        mystyleadd = thestyle;
    }

    private void DealsDamage()
    {
        mydealsdamage = true;
    }

    private void DealsHealing()
    {
        myheals = true;
    }

    /// <summary>
    /// Only widens the target. The current shape is ranked first ("" and unknown names count as 0),
    /// and the request is applied only if the current rank is below the requested shape's rank.
    /// </summary>
    private void SetMyTarget(string target)
    {
        int trueval = 0;

        // Ranks: One and Self 1, Circle Small 4, Circle Medium, Ally and Ally Dead 5, Circle Large
        // 6, Ally No Self 7, Random 8, Row 9, and All Enemies, All Allies and All Allies Dead 10.
        switch (mytarget)
        {
            case "One":
                trueval = 1;
                break;
            case "All Enemies":
                trueval = 10;
                break;
            case "Random":
                trueval = 8;
                break;
            case "Circle Small":
                trueval = 4;
                break;
            case "Circle Medium":
                trueval = 5;
                break;
            case "Circle Large":
                trueval = 6;
                break;
            case "Self":
                trueval = 1;
                break;
            case "Ally":
                trueval = 5;
                break;
            case "Ally No Self":
                trueval = 7;
                break;
            case "All Allies":
                trueval = 10;
                break;
            case "Ally Dead":
                trueval = 5;
                break;
            case "All Allies Dead":
                trueval = 10;
                break;
            case "Row":
                trueval = 9;
                break;
        }

        // For example, from "Circle Small" (rank 4) a request for "Row" applies because 4 < 9,
        // while "Self" after "One" is ignored because 1 < 1 is false. "Ally No Self" has no case
        // here and is never set by this method.
        switch (target)
        {
            case "One":
                if (trueval < 1)
                {
                    mytarget = "One";
                }
                break;
            case "Row":
                if (trueval < 9)
                {
                    mytarget = "Row";
                }
                break;
            case "All Enemies":
                if (trueval < 10)
                {
                    mytarget = "All Enemies";
                }
                break;
            case "Random":
                if (trueval < 8)
                {
                    mytarget = "Random";
                }
                break;
            case "Circle Small":
                if (trueval < 4)
                {
                    mytarget = "Circle Small";
                }
                break;
            case "Circle Medium":
                if (trueval < 5)
                {
                    mytarget = "Circle Medium";
                }
                break;
            case "Circle Large":
                if (trueval < 6)
                {
                    mytarget = "Circle Large";
                }
                break;
            case "Self":
                if (trueval < 1)
                {
                    mytarget = "Self";
                }
                break;
            case "Ally":
                if (trueval < 5)
                {
                    mytarget = "Ally";
                }
                break;
            case "All Allies":
                if (trueval < 10)
                {
                    mytarget = "All Allies";
                }
                break;
            // Both dead-ally shapes are assigned regardless of the current rank.
            case "Ally Dead":
                mytarget = "Ally Dead";
                break;
            case "All Allies Dead":
                mytarget = "All Allies Dead";
                break;
        }
    }

    private void SetDefend()
    {
        isdefend[current] = true;
    }

    /// <summary>
    /// Uses one string for both the name and nickname of the current slot, whereas SetName takes
    /// them separately.
    /// </summary>
    private void SameName(string thename)
    {
        name[current] = thename;
        nickname[current] = thename;
    }

    //Set Visual Effects
    public void SetUserVisual(string thevisual)
    {
        userVisual[current] = thevisual;
    }

    public void SetTargetVisual(string thevisual)
    {
        targetVisual[current] = thevisual;
    }

    /// <summary>
    /// The one-argument overload leaves targetVisualTime at its previous value, which is 0 after
    /// Reset.
    /// </summary>
    public void SetTargetVisual(string thevisual, float thetime)
    {
        targetVisual[current] = thevisual;
        targetVisualTime[current] = thetime;
    }

    public void SetFlash()
    {
        hasflash[current] = true;
    }

    /// <summary>
    /// Unlike the parameterless SetFlash, this overload can also clear the flag and sets the result
    /// time.
    /// </summary>
    public void SetFlash(bool theflash, float thetime)
    {
        hasflash[current] = theflash;
        resultTime[current] = thetime;
    }

    //Sound Effects
    public void SetSound(string thesound)
    {
        soundName[current] = thesound;
    }

    public void SetSound(string thesound, float thetime)
    {
        soundName[current] = thesound;
        soundTime[current] = thetime;
    }

    private void SetName(string thename, string thenickname)
    {
        name[current] = thename;
        nickname[current] = thenickname;
    }

    /// <summary>
    /// Stores the value as given, without the negative-means-enemypower rule or the myhealdeath
    /// update that SetMyHeal applies.
    /// </summary>
    private void SetHeal(float heal)
    {
        myheal = heal;
    }

    //making this "+" so I can count all ailments attached to an enemy
    public void SetMyAilmentPowerEnemy(string ailment, int power)
    {
        //+= for enemies so it can add multiple ailment sources
        switch (ailment)
        {
            // There is no "Insane" case; unlisted names are ignored.
            case "Stun":
                mystunpower += power;
                break;
            case "Charm":
                mycharmpower += power;
                break;
            case "Vulnerable":
                myvulnerablepower += power;
                break;
            case "Poison":
                mypoisonpower += power;
                break;
            case "Curse":
                mycursepower += power;
                break;
            case "Disarm":
                mydisarmpower += power;
                break;
            case "Enrage":
                myenragepower += power;
                break;
            case "Rust":
                myrustpower += power;
                break;
        }
    }

    /// <summary>
    /// Scales the power by cunning and adds the result to the named ailment.
    /// </summary>
    public void SetMyAilmentPower(string ailment, float power, float thecunning)
    {
        // The cast truncates the product, so power 2.5 with cunning 3 adds 7, not 7.5.
        int thepower = (int)(power * thecunning);
        switch (ailment)
        {
            case "Stun":
                mystunpower += thepower;
                break;
            case "Charm":
                mycharmpower += thepower;
                break;
            case "Vulnerable":
                myvulnerablepower += thepower;
                break;
            case "Poison":
                mypoisonpower += thepower;
                break;
            case "Curse":
                mycursepower += thepower;
                break;
            case "Disarm":
                mydisarmpower += thepower;
                break;
            case "Enrage":
                myenragepower += thepower;
                break;
            case "Rust":
                myrustpower += thepower;
                break;
        }
    }

    /// <summary>
    /// Returns the input scaled by the user's TrueHealBonus; it does not read myheal.
    /// </summary>
    public float DetermineMyTotalHeal(float thehealing)
    {
        float totalheal = 0;

        totalheal = thehealing;
        totalheal *= theuser.GetComponent<MyCharacter>().TrueHealBonus();

        return totalheal;
    }

    /// <summary>
    /// Computes damage from the weapon power, the stat weights, the stats passed in and mydamage,
    /// then applies the hyper multipliers.
    /// </summary>
    public int DetermineMyTotalDamage(float thebody, float thehack, float thesparke, float thecunning)
    {
        int totaldamage = 0;
        float multiplier = 0;

        multiplier = (mybody * thebody) + (myhack * thehack) + (mysparke * thesparke) + (mycunning * thecunning);

        // For example, with myweaponpower 20, mybody 1, thebody 45, the other weights 0 and
        // mydamage 2, the multiplier is 45 and the result is (int)(20 * (60 * 2) / 60) = 40.
        totaldamage = (int)((myweaponpower) * ((15 + multiplier) * mydamage) / 60);
        // With hyper, the damage doubles and each of the three bonuses multiplies it again with
        // its own truncation. The example of 40 becomes 80, then 100 with the Hyper Up passive,
        // 125 with the Hyper Up effect and 175 with Hyper Aware.
        if (theuser.GetComponent<MyCharacter>().HasHyper() == true)
        {
            totaldamage *= 2;
            if (theuser.GetComponent<MyCharacter>().CheckForEquipPassive("Hyper Up") != -1)
            {
                totaldamage = (int)(totaldamage * 1.25f);
            }

            if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Hyper Up"))
            {
                totaldamage = (int)(totaldamage * 1.25f);
            }

            if (theuser.GetComponent<MyCharacter>().HasIndividualEffect("Hyper Aware"))
            {
                totaldamage = (int)(totaldamage * 1.4f);
            }
        }

        return totaldamage;
    }

    public void SetIcon(string name)
    {
        iconname[current] = name;
    }

    public void SetInsane()
    {
        insaneability[current] = true;
    }

    /// <summary>
    /// Changes only the delay, so the visual stays "None" unless the two-argument overload sets it.
    /// </summary>
    public void SetEnemyEffect(float delay)
    {
        onenemyeffectdelay[current] = delay;
    }

    public void SetEnemyEffect(string effect, float delay)
    {
        onenemyeffectvisual[current] = effect;
        onenemyeffectdelay[current] = delay;
    }

    public void SetParticleEffect(string effect, float delay)
    {
        particlevisual[current] = effect;
        particledelay[current] = delay;
    }

    public void SetHeight(bool isheight)
    {
        useheight[current] = isheight;
    }



    /// <summary>
    /// Picks an ability name from the current scene name. It reads only theMain.scenename and
    /// neither reads nor moves `current`.
    /// </summary>
    public string CheckEnviroHackMap()
    {
        string enviroability = "";
        switch (theMain.scenename)
        {
            //NE terminal
            case "Final1":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final2":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final3":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final4":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final5":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final6":
                enviroability = "Enviro-Dark Blast";
                break;
            //NW
            case "Final7":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final8":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final9":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final10":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final11":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Final12":
                enviroability = "Enviro-Dark Blast";
                break;
            //BoD
            case "BoD1":
                enviroability = "Enviro-Dark Blast";
                break;
            case "BoD2":
                enviroability = "Enviro-Dark Blast";
                break;
            //Lovecraft
            case "Lovecraft":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Arcade1":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Arcade2":
                enviroability = "Enviro-Dark Blast";
                break;
            case "Arcade3":
                enviroability = "Enviro-Dark Blast";
                break;
            //Lab
            case "Lab1":
                enviroability = "Containment Protocol";
                break;
            case "Lab2":
                enviroability = "Containment Protocol";
                break;
            case "Lab3":
                enviroability = "Containment Protocol";
                break;
            case "Lab5":
                enviroability = "Containment Protocol";
                break;
            case "Lab6":
                enviroability = "Containment Protocol";
                break;
            case "Basement1":
                enviroability = "Containment Protocol";
                break;
            case "Basement2":
                enviroability = "Containment Protocol";
                break;
            case "Basement3":
                enviroability = "Containment Protocol";
                break;
            //Agency
            case "Agency3":
                enviroability = "Enviro Spy Sense";
                break;
            case "Agency4":
                enviroability = "Enviro Spy Sense";
                break;
            case "AgencyVault":
                enviroability = "Enviro Spy Sense";
                break;
            case "AraenuBonusTower1":
                enviroability = "Enviro Spy Sense";
                break;
            case "AraenuBonusTower2":
                enviroability = "Enviro Spy Sense";
                break;
            case "AraenuBonusTower3":
                enviroability = "Enviro Spy Sense";
                break;
            //Factory
            case "Factory1":
                enviroability = "Containment Protocol";
                break;
            case "Factory2":
                enviroability = "Containment Protocol";
                break;
            case "Factory3":
                enviroability = "Containment Protocol";
                break;
            case "Factory4":
                enviroability = "Containment Protocol";
                break;
            case "Factory5":
                enviroability = "Containment Protocol";
                break;
            //Nightshade
            case "Nightshade":
                enviroability = "Enviro Spy Sense";
                break;
            //Slums
            case "Scene1":
                enviroability = "Sludge";
                break;
            case "Slums2":
                enviroability = "Sludge";
                break;
            case "Slums3":
                enviroability = "Sludge";
                break;
            case "Slums4":
                enviroability = "Sludge";
                break;
            case "SlumsInterior":
                enviroability = "Sludge";
                break;
            //Swamps
            case "Swamp1":
                enviroability = "Sludge";
                break;
            case "Swamp2":
                enviroability = "Sludge";
                break;
            case "Swamp3":
                enviroability = "Sludge";
                break;
            case "Swamp4":
                enviroability = "Sludge";
                break;
            case "RhomuBonusSwampForest1":
                enviroability = "Sludge";
                break;
            case "RhomuBonusSwampForest2":
                enviroability = "Sludge";
                break;
            //base dungeon
            case "Rebel2":
                enviroability = "Enviro-Drench";
                break;
            case "BaseDungeon1":
                enviroability = "Enviro-Drench";
                break;
            case "BaseDungeon2":
                enviroability = "Enviro-Drench";
                break;
            case "BaseDungeon3":
                enviroability = "Enviro-Drench";
                break;
            case "BaseDungeon4":
                enviroability = "Enviro-Drench";
                break;
            //Sue
            case "Tunnel1":
                enviroability = "Enviro-Protect";
                break;
            case "Tunnel2":
                enviroability = "Enviro-Protect";
                break;
            case "Tunnel2 Sue":
                enviroability = "Enviro-Protect";
                break;
            case "Tunnel3":
                enviroability = "Enviro-Protect";
                break;
            case "Tunnel4":
                enviroability = "Enviro-Protect";
                break;
            case "Sue1":
                enviroability = "Enviro-Protect";
                break;
            case "Sue2":
                enviroability = "Enviro-Protect";
                break;
            case "Sue3":
                enviroability = "Enviro-Protect";
                break;
            case "Sue4":
                enviroability = "Enviro-Protect";
                break;
            //Ghost
            case "GhostTown1":
                enviroability = "Enviro-Protect";
                break;
            case "GhostTownEntry1":
                enviroability = "Enviro-Protect";
                break;
            case "GhostTownEntry2":
                enviroability = "Enviro-Protect";
                break;
            case "GhostTownInside1":
                enviroability = "Enviro-Protect";
                break;
            case "GhostTownInside2":
                enviroability = "Enviro-Protect";
                break;
            case "GhostTownInside3":
                enviroability = "Enviro-Protect";
                break;
            case "GhostTownInside4":
                enviroability = "Enviro-Protect";
                break;
            case "GhostTownInside5":
                enviroability = "Enviro-Protect";
                break;
            //Ghost Cave
            case "GhostCave1":
                enviroability = "Enviro-Freeze";
                break;
            case "GhostCave2":
                enviroability = "Enviro-Freeze";
                break;
            case "GhostCave3":
                enviroability = "Enviro-Freeze";
                break;
            case "GhostCave4":
                enviroability = "Enviro-Freeze";
                break;
            // Any scene not listed, including an empty scene name, gives "Spring of Life".
            default:
                enviroability = "Spring of Life";
                break;
        }

        return enviroability;

    }

}
