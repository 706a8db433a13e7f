/*
 * Each frame this works out the point the map leader is facing, decides whether a table event, a
 * chest or an NPC can be used there, shows a prompt with its text, and runs the matching action
 * when LetsPress is called. Start builds a fixed table of rectangles keyed by scene name through
 * SetLocation, SetEvent, AddStoryTrue and AddStoryFalse. NewMap narrows that table to the current
 * scene's rows and picks up the scene's NPCs and chests. Update scans table rows, then chests,
 * then NPCs, and leaves whichevent, canpressa and the ischestevent/isnpcevent flags for LetsPress
 * to read. After an event ends, a half-second delay and a last-position check keep the prompt
 * hidden until the check point moves.
 */
using UnityEngine;

/// <summary>
/// Relies on objects found by name: PressABoxText, MyGateData, EncounterMeter, GameControl,
/// Sprite0..Sprite19 and NPC0..NPC99 in Start, and MyTextBox, MyTextManager, MyEvents and TreasureN
/// again on each press.
/// </summary>
public class PressA : MonoBehaviour {
    /// <summary>
    /// Seconds left before scanning or pressing is allowed again. It is set to 0.5 when an event
    /// ends and clamped to exactly 0 in Update, because both the scan and LetsPress require it to
    /// equal 0.
    /// </summary>
    public float delaytimer;
    /// <summary>
    /// Float copies of checkx and checky, refreshed whenever the check point is recomputed.
    /// </summary>
    public float currentcheckx;
    public float currentchecky;
    /// <summary>
    /// Index of the last NPC that Update found in range; -1 until one is found, and not cleared
    /// when the leader walks away.
    /// </summary>
    public int mostrecentnpc;
    /// <summary>
    /// Incremented on each MakeVisible call.
    /// </summary>
    public int test;
    /// <summary>
    /// Holds lasttext as it was when the last-position check hid the prompt.
    /// </summary>
    public string teststr;
    string leaderobject;
    /// <summary>
    /// Index into theSprite of the current leader, copied from GameController.theleader; the scan
    /// is skipped while it is -1.
    /// </summary>
    public int leadervalue;
    /// <summary>
    /// Facing value read from the leader's CharSprite; the starting 5 matches none of the offset
    /// cases.
    /// </summary>
    int facing;
    /// <summary>
    /// Whether the current check point has a usable target. It is recomputed on every idle frame
    /// and forced false by an active encounter mark or an unmoved check point.
    /// </summary>
    bool canpressa;
    /// <summary>
    /// Meaning depends on the two flags below: a table row when both are false, a chest index
    /// (TreasureN) when ischestevent is set, and an NPC index (NPCN) when isnpcevent is set.
    /// </summary>
    public int whichevent;
    bool ischestevent;
    bool isnpcevent;
    /// <summary>
    /// Leader position from the last scan; table rows whose prompt text is "Enter" test this point
    /// instead of the faced one.
    /// </summary>
    float leaderx;
    float leadery;
    /// <summary>
    /// Check point in front of the leader in whole units: the truncated leader position plus a
    /// facing offset.
    /// </summary>
    int checkx;
    int checky;
    /// <summary>
    /// Leader position truncated to whole units, used for NPCs that have a nonzero
    /// Interactdistance.
    /// </summary>
    int nonfacecheckx;
    int nonfacechecky;
    /// <summary>
    /// Event table. Every array here is indexed by the same row number and filled in order by
    /// SetLocation and SetEvent; whichmap is the scene name, and x1, x2, y1, y2 form an inclusive
    /// rectangle.
    /// </summary>
    string[] whichmap;
    int[] x1;
    int[] x2;
    int[] y1;
    int[] y2;
    /// <summary>
    /// Row type that LetsPress switches on: Talk, Talk Condition, Event or Enter.
    /// </summary>
    string[] typeofevent;
    /// <summary>
    /// Text shown in the prompt. The value "Enter" also makes the rectangle test use the leader's
    /// own position.
    /// </summary>
    string[] eventdescription;
    /// <summary>
    /// value1 is the dialogue, event or gate number. value2 and value3 are read only for Talk
    /// Condition rows, as the dialogue for a false and a true story flag.
    /// </summary>
    int[] value1;
    int[] value2;
    int[] value3;
    /// <summary>
    /// Up to five story flag numbers per row that must be false (storyrequirementfalse) or true
    /// (storyrequirementtrue) for the row to apply; -1 marks an empty slot.
    /// </summary>
    int[,] storyrequirementfalse;
    int[,] storyrequirementtrue;
    /// <summary>
    /// Next row to fill while Initialize runs. The AddStory methods write to this row, so they
    /// affect the row whose SetEvent comes next.
    /// </summary>
    int current;
    string currentmap;
    /// <summary>
    /// Set by LetsPress and mirrored from GameController. Update clears it only after
    /// GameController reports that the event has finished.
    /// </summary>
    public bool iseventrunning;
    /// <summary>
    /// Check point recorded when a press happens. While checklastpos is set and the check point
    /// still equals it, the prompt stays hidden; -1000 marks it as cleared.
    /// </summary>
    public float lastposx;
    public float lastposy;
    /// <summary>
    /// Set whenever the check point is recomputed, on a press and when an event ends; cleared once
    /// the check point differs from lastposx/lastposy.
    /// </summary>
    public bool checklastpos;
    public string[] chestobjs; //contains the object of chests seen on the screen
    Vector3 lastleaderpos;
    int lastleaderface;
    /// <summary>
    /// Gates the check-point calculation in ResetFacing; Update sets it to true before every scan.
    /// </summary>
    public bool checkleaderpos;
    /// <summary>
    /// For each NPC index, whether Update should test it; NewMap sets it from the NPC's
    /// interacttype and isvisualloaded.
    /// </summary>
    public bool [] checknpc;
    public GameObject theMain;
    public GameObject theMapData;
    /// <summary>
    /// Number of NPCs in the current scene, from MapInfo.NPCTotal; it must not exceed the 100 slots
    /// of theNPC.
    /// </summary>
    public int howmanyNPCs;
    /// <summary>
    /// Party sprites Sprite0..Sprite19, found once in Start and indexed by leadervalue.
    /// </summary>
    public GameObject[] theSprite;
    public GameObject[] theNPC;
    public int howmanyChests;
    /// <summary>
    /// Chest objects Treasure0 and up for the current scene, filled by NewMap; holds at most 10.
    /// </summary>
    public GameObject[] theChest;
    public ReceiveText theText;
    public GateData theGateData;
    /// <summary>
    /// Last text written to the prompt. Each write is compared against it so the text is set only
    /// when it changes, and hiding clears it so the next show writes it again.
    /// </summary>
    public string lasttext;
    bool isvisible;
    /// <summary>
    /// Table row indices whose scene name matches currentmap, at most 20; unused slots hold -1.
    /// </summary>
    public int[] checkwhichslot;
    int howmanyslot;
    Encounter theEncounterMeter;

    void Start () {
        // Each lookup assumes the named object exists; GameObject.Find returns null otherwise, and
        // GetComponent on null throws.
        theText = GameObject.Find("PressABoxText").GetComponent<ReceiveText>();
        theGateData = GameObject.Find("MyGateData").GetComponent<GateData>();
        theEncounterMeter = GameObject.Find("EncounterMeter").GetComponent<Encounter>();
        currentmap = string.Empty;
        howmanyslot = 0;
        mostrecentnpc = -1;
        iseventrunning = false;
        leaderobject = string.Empty;
        facing = 5;
        canpressa = false;
        checkwhichslot = new int[20];
        // Table capacity is 1000 rows. Each SetEvent advances one row, so more rows than that
        // would throw.
        whichmap = new string[1000];
        x1 = new int[1000];
        x2 = new int[1000];
        y1 = new int[1000];
        y2 = new int[1000];
        typeofevent = new string[1000];
        eventdescription = new string[1000];
        value1 = new int[1000];
        value2 = new int[1000];
        value3 = new int[1000];
        chestobjs = new string[10];
        storyrequirementfalse = new int[1000, 5];
        storyrequirementtrue = new int[1000, 5];
        lasttext = string.Empty;
        // Fill every requirement slot with -1 before Initialize runs. AddStoryTrue and
        // AddStoryFalse look for -1 to find a free slot, and Update skips -1 entries; left at the
        // default 0, every row would require story flag 0.
        for (int i = 0; i < 1000; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                storyrequirementfalse[i, j] = -1;
                storyrequirementtrue[i, j] = -1;
            }
        }
        // Must come after the arrays are allocated and filled with -1, since it writes into them.
        Initialize();
        theMain = GameObject.Find("GameControl");
        theSprite = new GameObject[20];
        // Sprite names are expected to run Sprite0..Sprite19; a missing one stays null.
        for (int i = 0; i < 20; i++)
        {
            theSprite[i] = GameObject.Find("Sprite" + i.ToString());
        }
        theNPC = new GameObject[100];
        checknpc = new bool[100];
        // All 100 NPC slots are looked up once here; NewMap later decides which of them to test.
        for (int j = 0; j < 100; j++)
        {
            theNPC[j] = GameObject.Find("NPC" + j.ToString());
            checknpc[j] = false;
        }
        // Only allocated here; NewMap fills it for each scene.
        theChest = new GameObject[10];
        // Runs with currentmap still empty, so no table row matches yet. Update calls NewMap again
        // once it reads the scene name.
        NewMap();
    }
    /// <summary>
    /// Rebuilds the per-scene state: which NPCs can be interacted with, which chest objects exist
    /// and which table rows belong to currentmap. Update calls it when GameController.scenename
    /// changes and on every idle frame while theMapData is null, so a scene that loads MapData late
    /// is still picked up.
    /// </summary>
    public void NewMap()
    {
        theMapData = GameObject.Find("MapData");
        // Without a MapData object, the NPC and chest lists keep their previous contents and only
        // the table slots below are rebuilt.
        if (theMapData != null)
        {
            howmanyNPCs = theMapData.GetComponent<MapInfo>().NPCTotal;
            // An NPC is tested only if it has a non-empty interacttype and its visuals are loaded;
            // every other NPC from 0 to NPCTotal-1 is switched off. theNPC[i] must exist for each
            // of these indices.
            for (int i = 0; i < howmanyNPCs; i++)
            {
                if (theNPC[i].GetComponent<CharSprite>().interacttype != null && theNPC[i].GetComponent<CharSprite>().interacttype != string.Empty)
                {
                    if (theNPC[i].GetComponent<CharSprite>().isvisualloaded)
                    {
						if (theNPC[i].GetComponent<CharSprite>().interacttype!=string.Empty)
						{checknpc[i] = true;}
                    }
                    else
                    {
                        checknpc[i] = false;
                    }
                }
                else
                {
                    checknpc[i] = false;
                }
            }
            howmanyChests = theMapData.GetComponent<MapInfo>().treasuretotal;
            if (howmanyChests > 0)
            {
                // Chests are found by the names Treasure0, Treasure1 and so on up to
                // treasuretotal; more than 10 would overrun theChest.
                for (int i = 0; i < howmanyChests; i++)
                {
                    theChest[i] = GameObject.Find("Treasure" + i.ToString());
                }
            }
        }
        // Collect the rows whose scene name equals currentmap, in table order. The order matters
        // because Update lets the last matching row win. More than 20 rows for one scene would
        // overrun checkwhichslot.
        int ctr = 0;
        howmanyslot = 0;
        for (int i = 0; i < 20; i++)
        {
            checkwhichslot[i] = -1;
        }
        for (int i = 0; i < 1000; i++)
        {
            if (currentmap == whichmap[i])
            {
                checkwhichslot[ctr] = i;
                ctr++;
            }
        }
        howmanyslot = ctr;
    }
    /// <summary>
    /// Builds the whole event table. Each entry is a SetLocation (scene, x1, x2, y1, y2) followed
    /// by a SetEvent (type, prompt text, number), and SetLocation never advances the row, so the
    /// two must always come as a pair. AddStoryTrue and AddStoryFalse write to the row being built,
    /// which is the row of the next SetEvent, whatever line they sit on.
    /// </summary>
    void Initialize()
    {
        
        current = 0;

        // No requirement call comes before this row, so it applies whenever the leader faces this
        // Jungle1 rectangle.
        SetLocation("Jungle1", 194, 259, 227, 256);
        SetEvent("Talk", "Examine", 1000);
        // SetEvent above has already advanced current, so these false requirements (3, 13, 14)
        // land on the next row, the Jungle1 Open 17 row below.
        AddStoryFalse(3);
        AddStoryFalse(13);
        AddStoryFalse(14);

        // Three rows share this rectangle. Their story requirements decide which ones pass, and
        // when several pass, the later row in the table wins.
        SetLocation("Jungle1", 296, 413, 862, 900);
        SetEvent("Event", "Open", 17);
        AddStoryFalse(3);
        AddStoryTrue(13);
        AddStoryFalse(14);

        SetLocation("Jungle1", 296, 413, 862, 900);
        SetEvent("Talk", "Open", 1057);
        AddStoryFalse(3);
        AddStoryFalse(13);
        AddStoryTrue(14);

        SetLocation("Jungle1", 296, 413, 862, 900);
        SetEvent("Event", "Open", 18);
        // Recorded on the following Jungle2 row, because current already points past the Open 18
        // row.
        AddStoryFalse(17);
        

        SetLocation("Jungle2", 360, 412, 680, 718);
        SetEvent("Talk", "Examine", 1082);
        // Like the call above, this lands on the next row, the Jungle2 rectangle at x 830..880.
        AddStoryFalse(17);

        SetLocation("Jungle2", 830, 880, 234, 265);
        SetEvent("Talk", "Examine", 1082);
        AddStoryTrue(17);
        AddStoryFalse(1);


        SetLocation("Jungle2", 360, 412, 680, 718);
        SetEvent("Event", "Examine", 22);
        AddStoryTrue(17);
        AddStoryFalse(2);

        SetLocation("Jungle2", 830, 880, 234, 265);
        SetEvent("Event", "Examine", 23);



        SetLocation("Lab1", 791, 816, 221, 255);
        SetEvent("Talk", "Examine", 1204);

        SetLocation("Lab1", 885, 970, 676, 696);
        SetEvent("Talk", "Examine", 1205);
        
        // Applies to the Lab1 Examine 1209 row below, not to the 1205 row above.
        AddStoryTrue(29);

        SetLocation("Lab1", 885, 970, 676, 696);
        SetEvent("Talk", "Examine", 1209);


        SetLocation("Lab1", 842, 922, 864, 884);
        SetEvent("Talk", "Examine", 1210);

        SetLocation("Lab2", 574, 610, 254, 275);
        SetEvent("Talk", "Examine", 1214);


        // This rectangle (y 677..697) overlaps the next row's (y 668..688). The next row carries
        // the AddStoryTrue(24) written between them, so in the overlap it takes over once flag 24
        // is set, since the later matching row wins.
        SetLocation("Lab2", 574, 595, 677, 697);
        SetEvent("Talk", "Examine", 1215);
        
        AddStoryTrue(24);


        SetLocation("Lab2", 574, 595, 668, 688);
        SetEvent("Talk", "Examine", 1223);

        AddStoryFalse(4);

        SetLocation("Lab1", 475, 584, 616, 650);
        SetEvent("Talk", "Open", 1169);
      

        AddStoryFalse(4);

        SetLocation("Lab1", 67, 123, 695, 720);
        SetEvent("Event", "Hack", 25);


        SetLocation("Lab1", 734, 877, 613, 647);
        SetEvent("Talk", "Examine", 1176);

        SetLocation("Lab1", 85, 245, 256, 296);
        SetEvent("Talk", "Examine", 1177);

        SetLocation("Lab1", 342, 683, 886, 926);
        SetEvent("Talk", "Examine", 1177);

        SetLocation("Lab1", 563, 621, 382, 414);
        SetEvent("Talk", "Examine", 1180);

        
        // Recorded on the Lab2 Hack 26 row just below.
        AddStoryFalse(6);

        SetLocation("Lab2", 205, 250, 396, 420);
        SetEvent("Event", "Hack", 26);

        // Lands on the Lab2 Examine 1178 row. A later row with the same rectangle requires flag
        // 262 true, so the flag switches between the two.
        AddStoryFalse(262);

        SetLocation("Lab2", 123, 214, 687, 717);
        SetEvent("Talk", "Examine", 1178);

        AddStoryFalse(6);

        SetLocation("Lab2", 435, 539, 484, 504);
        SetEvent("Talk", "Examine", 1169);

        SetLocation("Lab2", 875, 910, 85, 138);
        SetEvent("Talk", "Examine", 1181);

        SetLocation("Lab2", 571, 612, 260, 275);
        SetEvent("Talk", "Examine", 7);


        // From here on, most requirement calls sit directly above the SetLocation they belong to,
        // which matches how they are recorded.
        AddStoryFalse(48);
        SetLocation("Lab4", 892, 936, 923, 943);
        SetEvent("Event", "Hack", 54);

        AddStoryFalse(49);//false only
        SetLocation("Lab4", 65, 106, 262, 280);
        SetEvent("Event", "Hack", 55);

        AddStoryFalse(49);
        SetLocation("Lab4", 760, 914, 310, 330);
        SetEvent("Talk", "Examine", 1227);

        // Same rectangle as the row above, which requires flag 49 false, so at most one of the two
        // applies at a time.
        AddStoryTrue(49);//true only
        SetLocation("Lab4", 760, 914, 310, 330);
        // Its prompt text is "Enter", so this row is tested against the leader's position, not the
        // faced point, even though its type is Event.
        SetEvent("Event", "Enter", 56);

        AddStoryFalse(52);
        SetLocation("Lab5", 860, 900, 546, 576);
        SetEvent("Event", "Hack", 59);

        SetLocation("Lab5", 134, 170, 908, 920);
        SetEvent("Talk", "Hack", 1233);


        AddStoryFalse(55);
        SetLocation("Lab6", 532, 560, 521, 550);
        SetEvent("Event", "Take", 62);

        AddStoryFalse(56);
        SetLocation("Lab6", 635, 670, 450, 480);
        SetEvent("Event", "Take", 63);

        AddStoryFalse(57);
        SetLocation("Lab6", 388, 425, 475, 500);
        SetEvent("Event", "Hack", 64);

        SetLocation("Agency3", 500, 565, 230, 250);
        SetEvent("Event", "Hack", 70);

        SetLocation("Agency3", 703, 745, 570, 600);
        SetEvent("Event", "Hack", 71);

        SetLocation("Agency3", 1174, 1215, 120, 142);
        SetEvent("Event", "Hack", 72);

        AddStoryFalse(103);
        SetLocation("Agency3", 1025, 1164, 443, 450);
        SetEvent("Talk", "Examine", 1882);

        //World
        AddStoryFalse(107);
        // Flag 107 picks the gate here: 43 while it is false, 604 (next row) once it is true.
        SetLocation("WorldAraenu1", 74, 140, 520, 592);
        SetEvent("Enter", "Enter", 43);

        AddStoryTrue(107);
        SetLocation("WorldAraenu1", 74, 140, 520, 592);
        SetEvent("Enter", "Enter", 604);

        SetLocation("WorldAraenu1", 814, 858, 910, 930);
        SetEvent("Enter", "Enter", 113);


        AddStoryFalse(248);
        SetLocation("WorldAraenu1", 98, 112, 947, 950);
        SetEvent("Talk", "Examine", 3954);

        // Both AddStoryTrue calls (248 and 136) land on the dialogue 0 row below.
        AddStoryTrue(248);
        
        AddStoryTrue(136);
        SetLocation("WorldAraenu1", 98, 112, 947, 950);
        SetEvent("Talk", "Examine", 0);

        // These two land on the Enter 114 row: flag 248 set and flag 136 clear.
        AddStoryTrue(248);
        AddStoryFalse(136);

        SetLocation("WorldAraenu1", 95, 117, 926, 940);
        SetEvent("Enter", "Enter", 114);


        AddStoryFalse(129);
        SetLocation("WorldAraenu1", 145, 172, 775, 784);
        SetEvent("Talk", "Examine", 2900);

        AddStoryTrue(129);
        SetLocation("WorldAraenu1", 145, 172, 775, 784);
        SetEvent("Event", "Examine", 476);


        SetLocation("WorldAraenu1", 498, 516, 490, 505);
        SetEvent("Enter", "Enter", 128);

        // Three rows share this rectangle. Flag 142 false gives event 159; 142 true with 256 false
        // gives dialogue 4246; both true gives gate 132. Every one is tested against the leader
        // position, because their prompt text is "Enter".
        AddStoryFalse(142);
        SetLocation("WorldAraenu1", 740, 895, 467, 640);
        SetEvent("Event", "Enter", 159);

        AddStoryFalse(256);
        AddStoryTrue(142);
        SetLocation("WorldAraenu1", 740, 895, 467, 640);
        SetEvent("Talk", "Enter", 4246);

        AddStoryTrue(256);
        AddStoryTrue(142);
        SetLocation("WorldAraenu1", 740, 895, 467, 640);
        SetEvent("Enter", "Enter", 132);


        AddStoryFalse(137);
        SetLocation("WorldAraenu1", 808, 830, 168, 175);
        SetEvent("Talk", "Examine", 3955);

        AddStoryTrue(137);
        SetLocation("WorldAraenu1", 804, 827, 146, 159);
        SetEvent("Enter", "Enter", 139);


        AddStoryFalse(107);
        SetLocation("WorldAraenu1", 140, 163, 408, 445);
        SetEvent("Enter", "Enter", 143);

        AddStoryTrue(107);
        SetLocation("WorldAraenu1", 140, 163, 408, 445);
        SetEvent("Enter", "Enter", 605);

        // Flag 256 false and 156 true give event 178; the next row takes over once flag 256 is
        // set.
        AddStoryFalse(256);
        AddStoryTrue(156);
        SetLocation("WorldAraenu1", 316, 347, 67, 82);
        SetEvent("Event", "Enter", 178);

        AddStoryTrue(256);
        SetLocation("WorldAraenu1", 316, 347, 67, 82);
        SetEvent("Talk", "Enter", 4310);


        //World Rhomu
        SetLocation("WorldRhomu", 500, 548, 400, 450);
        SetEvent("Enter", "Enter", 165);

        AddStoryTrue(203);
        // Overlaps the flag-203-false Examine row below, which uses a slightly different
        // rectangle; flag 203 decides which one is live.
        SetLocation("WorldRhomu", 896, 937, 95, 128);
        SetEvent("Enter", "Enter", 244);

        AddStoryFalse(203);
        SetLocation("WorldRhomu", 900, 936, 118, 130);
        SetEvent("Talk", "Examine", 10296);

        SetLocation("WorldRhomu", 900, 935, 203, 222);
        SetEvent("Enter", "Enter", 246);

        SetLocation("WorldRhomu", 133, 172, 136, 190);
        SetEvent("Enter", "Enter", 248);

        SetLocation("WorldRhomu", 700, 742, 405, 490);
        SetEvent("Enter", "Enter", 251);

        SetLocation("WorldRhomu", 905, 967, 347, 375);
        SetEvent("Enter", "Enter", 253);

        SetLocation("WorldRhomu", 908, 940, 549, 580);
        SetEvent("Enter", "Enter", 266);

        SetLocation("WorldRhomu", 873, 920, 614, 675);
        SetEvent("Enter", "Enter", 267);

        SetLocation("WorldRhomu", 820, 866, 836, 883);
        SetEvent("Enter", "Enter", 270);

        SetLocation("WorldRhomu", 940, 995, 979, 1020);
        SetEvent("Enter", "Enter", 271);

        AddStoryFalse(264);
        SetLocation("WorldRhomu", 540, 600, 770, 810);
        SetEvent("Talk", "Enter", 7518);

        AddStoryTrue(264);
        // The y range is 750..810 here, against 770..810 for the flag-264-false row above.
        SetLocation("WorldRhomu", 540, 600, 750, 810);
        SetEvent("Enter", "Enter", 547);

        AddStoryFalse(287);
        SetLocation("WorldRhomu", 117, 170, 300, 388);
        SetEvent("Talk", "Enter", 7517);

        AddStoryTrue(287);
        SetLocation("WorldRhomu", 117, 170, 300, 388);
        SetEvent("Enter", "Enter", 275);

        //World Nuluup

        

        SetLocation("WorldNuluup", 782, 828, 330, 406);
        SetEvent("Enter", "Enter", 313);

        SetLocation("WorldNuluup", 643, 690, 542, 607);
        SetEvent("Enter", "Enter", 326);

        SetLocation("WorldNuluup", 918, 956, 900, 1000);
        SetEvent("Enter", "Enter", 327);

        SetLocation("WorldNuluup", 363, 417, 906, 1000);
        SetEvent("Enter", "Enter", 329);

        SetLocation("WorldNuluup", 818, 858, 940, 1000);
        SetEvent("Enter", "Enter", 331);

        SetLocation("WorldNuluup", 523, 570, 170, 230);
        SetEvent("Enter", "Enter", 335);

        SetLocation("WorldNuluup", 289, 326, 573, 615);
        SetEvent("Enter", "Enter", 339);

        SetLocation("WorldNuluup", 50, 84, 819, 900);
        SetEvent("Enter", "Enter", 343);

        SetLocation("WorldNuluup", 124, 172, 146, 190);
        SetEvent("Enter", "Enter", 345);

        SetLocation("WorldNuluup", 191, 214, 770, 830);
        SetEvent("Enter", "Enter", 351);

        SetLocation("WorldNuluup", 107, 136, 778, 830);
        SetEvent("Enter", "Enter", 378);


        AddStoryFalse(68);
        SetLocation("Agency5", 358, 395, 571, 591);
        SetEvent("Event", "Descend", 73);


        AddStoryFalse(67);
        SetLocation("AgencyVault", 178, 219, 893, 915);
        SetEvent("Event", "Hack", 74);
        AddStoryFalse(68); //false only
        SetLocation("AgencyVault", 375, 436, 510, 542);
        SetEvent("Event", "Take", 75);
        AddStoryTrue(68);
        SetLocation("AgencyVault", 855, 892, 890, 910);
        SetEvent("Event", "Ascend", 76);

        AddStoryFalse(73);
        SetLocation("Factory2", 866, 888, 862, 892);
        SetEvent("Event", "Switch", 81);

        AddStoryTrue(73);
        SetLocation("Factory2", 866, 888, 862, 892);
        SetEvent("Event", "Switch", 82);


        SetLocation("Factory2", 694, 835, 200, 253);
        SetEvent("Talk", "Examine", 1887);

        SetLocation("Factory5", 694, 835, 200, 253);
        SetEvent("Talk", "Examine", 1887);

        SetLocation("Factory4", 260, 278, 162, 170);
        SetEvent("Talk", "Talk", 1913);
        SetLocation("Factory4", 312, 330, 162, 170);
        SetEvent("Talk", "Talk", 1913);


        AddStoryFalse(89);
        SetLocation("Factory4", 70, 88, 525, 548);
        SetEvent("Event", "Switch", 99);
        


        SetLocation("Start1", 542, 570, 828, 835);
        SetEvent("Talk", "Examine", 88000);

        SetLocation("Start3", 0, 64, 165, 214);
        SetEvent("Talk", "Examine", 88001);

        SetLocation("Start3", 127, 215, 174, 221);
        SetEvent("Talk", "Examine", 88001);
        
        SetLocation("Start4", 866, 910, 330, 361);
        SetEvent("Talk", "Examine", 88002);

        SetLocation("Start4", 780, 818, 405, 420);
        SetEvent("Talk", "Examine", 88003);

        SetLocation("Start4", 304, 427, 278, 317);
        SetEvent("Talk", "Examine", 88004);

        SetLocation("Start4", 357, 402, 749, 770);
        SetEvent("Talk", "Examine", 88005);

        SetLocation("Start4", 335, 372, 662, 680);
        SetEvent("Talk", "Examine", 88006);
        
        SetLocation("Start4", 393, 434, 662, 680);
        SetEvent("Talk", "Examine", 88007);
        
        AddStoryFalse(60);
        SetLocation("Start7", 858, 897, 537, 560);
        SetEvent("Talk", "Examine", 88008);

        //Agency1 location
        SetLocation("Agency1", 187, 210, 390, 412);
        SetEvent("Talk", "Examine", 88009);
        
        // Agency1Return repeats the Agency1 rows, because rows only match on the exact scene name.
        SetLocation("Agency1Return", 187, 210, 390, 412);
        SetEvent("Talk", "Examine", 88009);

        // Four Get Soda rows follow, and each requires flag 101 false.
        AddStoryFalse(101);
        SetLocation("Agency1", 111, 137, 526, 540);
        SetEvent("Event", "Get Soda", 102);

        AddStoryFalse(101);
        SetLocation("Agency1Return", 111, 137, 526, 540);
        SetEvent("Event", "Get Soda", 102);

        AddStoryFalse(101);
        SetLocation("Agency1", 162, 191, 526, 540);
        SetEvent("Event", "Get Soda", 102);

        AddStoryFalse(101);
        SetLocation("Agency1Return", 162, 191, 526, 540);
        SetEvent("Event", "Get Soda", 102);
        

        SetLocation("Agency1", 100, 124, 415, 433);
        SetEvent("Talk", "Examine", 88010);

        SetLocation("Agency1Return", 100, 124, 415, 433);
        SetEvent("Talk", "Examine", 88010);

        SetLocation("Agency1", 146, 166, 675, 710);
        SetEvent("Talk", "Examine", 88011);

        SetLocation("Agency1Return", 146, 166, 675, 710);
        SetEvent("Talk", "Examine", 88011);

        SetLocation("Agency1", 380, 400, 287, 295);
        SetEvent("Talk", "Examine", 88012);

        SetLocation("Agency1Return", 380, 400, 287, 295);
        SetEvent("Talk", "Examine", 88012);

        SetLocation("Agency1", 543, 563, 711, 730);
        SetEvent("Event", "Activate", 98);

        SetLocation("Agency1Return", 543, 563, 711, 730);
        SetEvent("Event", "Activate", 98);

        SetLocation("Agency1", 620, 647, 220, 230);
        SetEvent("Event", "Activate", 97);

        SetLocation("Agency1Return", 620, 647, 220, 230);
        SetEvent("Event", "Activate", 97);


        SetLocation("Rebel1", 433, 450, 166, 197);
        SetEvent("Event", "Activate", 185);

        SetLocation("Rebel1", 594, 614, 673, 686);
        SetEvent("Event", "Activate", 186);


        //Agency 2
        SetLocation("Agency2", 174, 183, 924, 930);
        SetEvent("Talk", "Examine", 1749);

        SetLocation("Agency2", 110, 118, 886, 895);
        SetEvent("Talk", "Examine", 1750);

        SetLocation("Agency2", 105, 112, 836, 855);
        SetEvent("Talk", "Examine", 1751);

        SetLocation("Agency2", 95, 102, 770, 817);
        SetEvent("Talk", "Examine", 1752);

        //Lab5
        SetLocation("Lab5", 525, 558, 321, 358);
        SetEvent("Talk", "Examine", 88013);

        SetLocation("Lab5", 677, 715, 330, 362);
        SetEvent("Talk", "Examine", 88013);

        SetLocation("Lab5", 534, 640, 492, 512);
        SetEvent("Talk", "Examine", 88014);

        //Police
        AddStoryFalse(117); 
        SetLocation("Police1", 86, 146, 787, 795);
        SetEvent("Event", "Examine", 141);

        AddStoryFalse(118); 
        SetLocation("Police3", 631, 668, 920, 930);
        SetEvent("Event", "Open", 142); //142-143-144

        AddStoryFalse(120); 
        SetLocation("Police2", 349, 370, 211, 225);
        SetEvent("Event", "Examine", 143);

        AddStoryFalse(119);
        SetLocation("Police2", 481, 502, 211, 225);
        SetEvent("Event", "Examine", 144);

        SetLocation("Police2", 372, 393, 813, 830);
        SetEvent("Event", "Examine", 145);

        SetLocation("Police2", 426, 450, 813, 830);
        SetEvent("Event", "Examine", 146);

        AddStoryFalse(123);
        SetLocation("Police1", 485, 525, 479, 507);
        SetEvent("Event", "Examine", 147);

        AddStoryFalse(124);
        SetLocation("Police1", 549, 615, 858, 900);
        SetEvent("Event", "Examine", 148);

        //BoD

        //Battle Test
        SetLocation("BoD2", 233, 277, 306, 350);
        SetEvent("Event", "Examine", 152);

        SetLocation("NuluupShrine2", 217, 310, 248, 270);
        SetEvent("Event", "Examine", 154);

        SetLocation("WorldRhomu", 135, 180, 855, 920);
        SetEvent("Enter", "Enter", 406);

        AddStoryTrue(262);
        // Same rectangle as the Lab2 Examine 1178 row, which requires flag 262 false; this one
        // requires it true.
        SetLocation("Lab2", 123, 214, 687, 717);
        SetEvent("Event", "Examine", 155);

        SetLocation("Gehenna1", 416, 437, 320, 325);
        SetEvent("Talk", "Examine", 3012);

        SetLocation("Gehenna1-2", 416, 437, 320, 325);
        SetEvent("Talk", "Examine", 3012);

        //Nightshade
        SetLocation("Nightshade", 321, 354, 804, 810);
        SetEvent("Talk", "Examine", 3913);

        SetLocation("Nightshade", 686, 696, 768, 785);
        SetEvent("Talk", "Examine", 3914);

        SetLocation("Nightshade", 168, 197, 785, 795);
        SetEvent("Event", "Examine", 157);


        //Scene1
        SetLocation("Scene1", 211, 293, 115, 125);
        SetEvent("Talk", "Examine", 3919);

        SetLocation("Scene1", 305, 351, 610, 620);
        SetEvent("Talk", "Examine", 3922);

        SetLocation("Scene1", 380, 463, 555, 565);
        SetEvent("Talk", "Examine", 3923);

        SetLocation("Scene1", 629, 673, 151, 160);
        SetEvent("Talk", "Examine", 3925);

        SetLocation("Slums2", 408, 415, 132, 172);
        SetEvent("Talk", "Examine", 3926);


        //Rebel HQ

        SetLocation("Festival1", 435, 455, 197, 210);
        SetEvent("Talk", "Examine", 4156);

        SetLocation("RebelBarrier1", 400, 534, 665, 680);
        SetEvent("Event", "Examine", 196);

        SetLocation("RebelBarrier1", 512, 537, 514, 542);
        SetEvent("Event", "Examine", 187);

        SetLocation("RebelBarrier1", 113, 131, 350, 390);
        SetEvent("Event", "Examine", 190);

        SetLocation("RebelBarrier1", 830, 862, 341, 386);
        SetEvent("Event", "Examine", 191);


        AddStoryFalse(161);
        SetLocation("RebelBarrier2", 537, 580, 534, 550);
        SetEvent("Event", "Examine", 188);

        SetLocation("RebelBarrier2", 361, 486, 211, 230);
        SetEvent("Event", "Examine", 194);



        SetLocation("RebelBarrier3", 446, 487, 534, 550);
        SetEvent("Event", "Examine", 189);

        SetLocation("RebelBarrier3", 534, 665, 211, 240);
        SetEvent("Event", "Examine", 195);


        SetLocation("RebelBarrier2", 461, 520, 344, 466);
        SetEvent("Talk", "Examine", 4545);
        SetLocation("RebelBarrier2", 594, 658, 340, 395);
        SetEvent("Talk", "Examine", 4545);

        SetLocation("RebelBarrier2", 0, 130, 344, 525);
        SetEvent("Talk", "Examine", 4546);
        SetLocation("RebelBarrier2", 313, 330, 344, 525);
        SetEvent("Talk", "Examine", 4546);

        SetLocation("RebelBarrier2", 254, 309, 144, 215);
        SetEvent("Talk", "Examine", 4547);
        SetLocation("RebelBarrier2", 537, 595, 144, 215);
        SetEvent("Talk", "Examine", 4547);

        SetLocation("RebelBarrier3", 367, 428, 343, 461);
        SetEvent("Talk", "Examine", 4548);
        SetLocation("RebelBarrier3", 500, 565, 343, 461);
        SetEvent("Talk", "Examine", 4548);
        SetLocation("RebelBarrier3", 640, 718, 373, 525);
        SetEvent("Talk", "Examine", 4548);
        SetLocation("RebelBarrier3", 872, 950, 373, 525);
        SetEvent("Talk", "Examine", 4548);

        //Base Dungeon

        AddStoryFalse(167);
        SetLocation("BaseDungeon1", 281, 302, 125, 140);
        SetEvent("Event", "Pick Up", 197);


        AddStoryFalse(168);
        SetLocation("BaseDungeon1", 628, 672, 298, 315);
        SetEvent("Event", "Activate", 198);

        AddStoryFalse(169);
        SetLocation("BaseDungeon2", 155, 172, 790, 810);
        SetEvent("Event", "Pick Up", 207);

        AddStoryFalse(170);
        SetLocation("BaseDungeon2", 88, 112, 242, 274);
        SetEvent("Event", "Activate", 208);

        AddStoryFalse(171);
        SetLocation("BaseDungeon4", 84, 99, 690, 718);
        SetEvent("Event", "Pick Up", 209);

        AddStoryFalse(172);
        SetLocation("BaseDungeon4", 855, 903, 719, 730);
        SetEvent("Event", "Activate", 210);

        SetLocation("Base1", 615, 656, 772, 790);
        SetEvent("Event", "Activate", 223);

        SetLocation("Base1", 471, 545, 166, 287);
        SetEvent("Event", "Activate", 224);



        //New Rhomu
        AddStoryFalse(180);
        SetLocation("NewRhomuMain", 202, 252, 642, 680);
        SetEvent("Talk", "Open", 4760);
        

        AddStoryFalse(180);
        SetLocation("NewRhomuMain", 198, 256, 773, 790);
        SetEvent("Talk", "Open", 4760);


        AddStoryFalse(180);
        SetLocation("NewRhomuMain", 212, 266, 302, 315);
        SetEvent("Talk", "Open", 4760);

        SetLocation("NewRhomuMain", 391, 427, 620, 650);
        SetEvent("Event", "Activate", 231);

        SetLocation("NewRhomuMain", 802, 830, 343, 360);
        SetEvent("Event", "Activate", 232);



        SetLocation("NewRhomuMain2", 75, 108, 347, 360);
        SetEvent("Event", "Activate", 233);
        
        SetLocation("NewRhomuMain2", 487, 520, 775, 790);
        SetEvent("Event", "Activate", 234);


        SetLocation("NewRhomuMain3", 447, 479, 607, 625);
        SetEvent("Event", "Activate", 235);

        SetLocation("NewRhomuMain3", 837, 869, 612, 630);
        SetEvent("Event", "Activate", 235);
        

        AddStoryFalse(182);
        SetLocation("NewRhomuMain3", 647, 720, 624, 670);
        SetEvent("Talk", "Open", 4761);


        AddStoryFalse(191);
        SetLocation("MansionLibrary", 129, 153, 305, 328);
        SetEvent("Event", "Examine", 251);

        SetLocation("MansionSecret", 370, 400, 462, 484);
        SetEvent("Talk", "Listen", 4978);

        SetLocation("MansionSecret", 370, 400, 594, 616);
        SetEvent("Talk", "Listen", 4979);
        
        SetLocation("MansionSecret2", 550, 603, 441, 464);
        SetEvent("Talk", "Listen", 4980);
        
        SetLocation("MansionSecret2", 550, 603, 572, 593);
        SetEvent("Talk", "Listen", 4981);


        AddStoryFalse(197);
        SetLocation("MansionEntry", 481, 559, 490, 500);
        SetEvent("Event", "Open", 253);

        AddStoryFalse(198);
        SetLocation("MansionOffice", 313, 370, 301, 315);
        SetEvent("Event", "Examine", 254);

        //Jail
        AddStoryFalse(90);
        SetLocation("Jail1", 0, 158, 182, 213);
        SetEvent("Event", "Open", 256);


        AddStoryFalse(93);
        SetLocation("Jail1", 772, 806, 617, 623);
        SetEvent("Event", "Open", 257);

        AddStoryFalse(94);
        SetLocation("Jail1", 624, 630, 660, 688);
        SetEvent("Event", "Open", 258);

        AddStoryFalse(95);
        SetLocation("Jail1", 772, 789, 905, 933);
        SetEvent("Event", "Open", 259);

        AddStoryFalse(242);
        SetLocation("Jail1", 400, 413, 707, 724);
        SetEvent("Event", "Hack", 260);

        AddStoryFalse(242);
        SetLocation("Jail1", 435, 487, 743, 770);
        SetEvent("Event", "Hack", 260);

        AddStoryFalse(242);
        SetLocation("Jail1", 538, 602, 743, 770);
        SetEvent("Event", "Hack", 260);


        AddStoryFalse(93);
        SetLocation("Jail2", 275, 308, 335, 370);
        SetEvent("Event", "Open", 262);

        AddStoryFalse(94);
        SetLocation("Jail2", 645, 667, 401, 424);
        SetEvent("Event", "Open", 263);


        AddStoryFalse(95);
        SetLocation("Jail2", 840, 866, 450, 485);
        SetEvent("Event", "Open", 264);


        AddStoryFalse(96);
        SetLocation("Jail2", 790, 822, 640, 675);
        SetEvent("Event", "Open", 265);

        AddStoryFalse(243);
        SetLocation("Jail2", 703, 751, 513, 530);
        SetEvent("Event", "Hack", 266);

        AddStoryFalse(199);
        SetLocation("Jail1", 365, 408, 279, 295);
        SetEvent("Event", "Hack", 269);

        SetLocation("Camp", 610, 648, 276, 294);
        SetEvent("Event", "Activate", 407);

        SetLocation("CampInside2", 112, 145, 230, 270);
        SetEvent("Event", "Activate", 408);


        AddStoryFalse(267);
        SetLocation("NuluupGovt", 790, 815, 454, 480);
        SetEvent("Event", "Examine", 415);//416-417

        AddStoryFalse(268);
        SetLocation("NuluupGovt", 792, 826, 410, 445);
        SetEvent("Event", "Examine", 416);//415-417

        AddStoryFalse(269);
        SetLocation("NuluupGovt", 390, 410, 601, 633);
        SetEvent("Event", "Examine", 417);//415-416

        SetLocation("NuluupFastFood", 143, 180, 271, 1000);
        SetEvent("Event", "Examine", 421);

        // The prompt reads "Talk", but the type is Event, so a press calls
        // StoryEvents.Activate(420). Prompt text and action are set independently.
        SetLocation("NuluupFastFood", 355, 1000, 120, 160);
        SetEvent("Event", "Talk", 420);

        SetLocation("NuluupLibrary", 116, 157, 351, 1000);
        SetEvent("Event", "Activate", 423);

        SetLocation("NuluupCity1", 648, 718, 698, 738);
        SetEvent("Event", "Activate", 425);

        SetLocation("NuluupCity1", 225, 282, 206, 250);
        SetEvent("Event", "Activate", 424);

        SetLocation("NuluupCity2", 607, 667, 210, 255);
        SetEvent("Event", "Activate", 426);

        SetLocation("NuluupCity2", 428, 492, 661, 710);
        SetEvent("Event", "Activate", 427);

        SetLocation("NuluupCity4", 340, 386, 318, 400);
        SetEvent("Event", "Activate", 428);




        //Nuluup Library

        SetLocation("NuluupLibrary", 166, 222, 312, 350);
        SetEvent("Talk", "Read", 7338);

        SetLocation("NuluupLibrary", 226, 286, 263, 303);
        SetEvent("Talk", "Read", 7340);

        SetLocation("NuluupLibrary", 291, 352, 216, 256);
        SetEvent("Talk", "Read", 7341);


        


        AddStoryFalse(281);
        SetLocation("Swamp3", 885, 920, 387, 450);
        SetEvent("Event", "Take", 431);

        SetLocation("Swamp4", 414, 454, 584, 630);
        SetEvent("Event", "Examine", 433);

        SetLocation("Swamp4", 547, 588, 586, 630);
        SetEvent("Event", "Examine", 434);

        SetLocation("Hive1", 67, 104, 546, 580);
        SetEvent("Talk", "Take", 7519);

        AddStoryFalse(290);
        SetLocation("Hive1", 168, 200, 544, 580);
        SetEvent("Talk", "Take", 7520);

        SetLocation("Hive1", 563, 612, 322, 350);
        SetEvent("Event", "Examine", 435);

        AddStoryFalse(289);
        SetLocation("Hive1", 882, 913, 582, 600);
        SetEvent("Talk", "Repair", 7525);

        SetLocation("Hive1", 102, 168, 590, 1000);
        SetEvent("Talk", "Examine", 7526);

        AddStoryFalse(292);
        SetLocation("Hive2", 64, 91, 710, 735);
        SetEvent("Talk", "Take", 7527);

        SetLocation("Hive2", 680, 714, 520, 548);
        SetEvent("Event", "Examine", 436);

        AddStoryFalse(294);
        SetLocation("Hive2", 818, 870, 96, 137);
        SetEvent("Talk", "Take", 7528);

        SetLocation("Hive2", 610, 643, 520, 545);
        SetEvent("Event", "Examine", 437);

        SetLocation("Hive4A", 594, 650, 900, 1000);
        SetEvent("Talk", "Activate", 7529);

        SetLocation("Hive4A", 288, 322, 285, 310);
        SetEvent("Talk", "Activate", 7530);

        SetLocation("Hive4B", 345, 382, 406, 440);
        SetEvent("Event", "Examine", 438);

        SetLocation("Hive4B", 530, 572, 406, 440);
        SetEvent("Event", "Examine", 439);

        AddStoryFalse(304);
        SetLocation("Hive4C2", 420, 460, 420, 500);
        SetEvent("Talk", "Activate", 7532);

        AddStoryFalse(305);
        SetLocation("Hive4C2", 550, 591, 420, 500);
        SetEvent("Talk", "Activate", 7533);

        // These three Take rows each require their own flag to be true, unlike the false-only rows
        // around them.
        AddStoryTrue(308);
        SetLocation("Hive4C", 583, 607, 481, 510);
        SetEvent("Talk", "Take", 7534);

        AddStoryTrue(309);
        SetLocation("Hive4C", 399, 421, 481, 510);
        SetEvent("Talk", "Take", 7535);

        AddStoryTrue(310);
        SetLocation("Hive4A2", 808, 831, 708, 730);
        SetEvent("Talk", "Take", 7536);

        //Ghost Town
        AddStoryFalse(312);
        SetLocation("GhostTownInside1", 391, 428, 145, 172);
        SetEvent("Event", "Activate", 443);


        AddStoryFalse(313);
        SetLocation("GhostTown1", 550, 592, 430, 470);
        SetEvent("Event", "Activate", 444);

        AddStoryFalse(314);
        SetLocation("GhostTown1", 630, 650, 715, 741);
        SetEvent("Event", "Activate", 445);

        AddStoryFalse(315);
        SetLocation("GhostCave1", 90, 125, 788, 820);
        SetEvent("Event", "Activate", 446);

        AddStoryFalse(316);
        SetLocation("GhostCave1", 593, 629, 895, 930);
        SetEvent("Event", "Activate", 447);


        //Circus
        SetLocation("Arcade1", 200,238,326,360);
        SetEvent("Talk","Examine",10202);

        SetLocation("Arcade1",130,158,484,608);
        SetEvent("Talk","Examine",10206);

        SetLocation("Arcade1",130,274,625,675);
        SetEvent("Talk","Examine",10207);

        SetLocation("Arcade1",130,274,712,762);
        SetEvent("Talk","Examine",10207);

        SetLocation("Arcade1",259,303,861,1000);
        SetEvent("Talk","Examine",10208);

        SetLocation("Arcade1",333,432,878,1000);
        SetEvent("Talk","Examine",10209);

        SetLocation("Arcade1",323,403,725,770);
        SetEvent("Talk","Examine",10210);

        SetLocation("Arcade1",323,403,800,846);
        SetEvent("Talk","Examine",10210);

        SetLocation("Arcade1",460,637,822,1000);
        SetEvent("Talk","Examine",10211);

        SetLocation("Arcade1",450,509,720,758);
        SetEvent("Talk","Examine",10214);

        SetLocation("Arcade1",520,579,720,758);
        SetEvent("Talk","Examine",10214);

        SetLocation("Arcade1",696,734,281,407);
        SetEvent("Talk","Examine",10215);

        SetLocation("Arcade1",797,837,342,400);
        SetEvent("Talk","Examine",10216);

        SetLocation("Arcade2",350,676,216,290);
        SetEvent("Talk","Examine",10217);

        SetLocation("Arcade2",373,628,463,600);
        SetEvent("Talk","Examine",10218);

        SetLocation("Arcade2",772,834,277,335);
        SetEvent("Talk","Examine",10219);

        SetLocation("Arcade2",835,895,340,392);
        SetEvent("Talk","Examine",10219);

        SetLocation("Arcade2",680,724,95,150);
        SetEvent("Talk","Examine",10219);

        SetLocation("Arcade2",827,862,608,700);
        SetEvent("Talk","Examine",10220);

        SetLocation("Arcade2",632,700,800,1000);
        SetEvent("Talk","Examine",10221);

        AddStoryFalse(138);
        SetLocation("Arcade2",149,212,936,1000);
        SetEvent("Event","Examine",471);

        SetLocation("AraenuBonusWarehouse1",606,651,451,550);
        SetEvent("Talk","Examine",10233);
        SetLocation("AraenuBonusWarehouse1",501,550,451,550);
        SetEvent("Talk","Examine",10234);

        //Chapter5
        SetLocation("Base2",369,417,486,510);
        SetEvent("Talk","Examine",10235);
        SetLocation("Base2",426,473,486,510);
        SetEvent("Talk","Examine",10236);
        SetLocation("Base2",646,718,263,328);
        SetEvent("Talk","Examine",10237);

        SetLocation("Base2",663,739,153,204);
        SetEvent("Talk","Examine",10238);
        SetLocation("Base2",864,950,224,279);
        SetEvent("Talk","Examine",10239);

        SetLocation("Base2",978,1000,747,826);
        SetEvent("Talk","Examine",10240);
        SetLocation("Base2",850,890,858,900);
        SetEvent("Talk","Examine",10241);

        SetLocation("Base2",918,960,858,900);
        SetEvent("Talk","Examine",10245);

        SetLocation("Base3",806,1000,510,1000);
        SetEvent("Talk","Examine",10246);
        SetLocation("Base3",587,646,203,245);
        SetEvent("Talk","Examine",10247);

        SetLocation("Base3",587,646,121,161);
        SetEvent("Talk","Examine",10248);

        SetLocation("Base3",651,710,121,161);
        SetEvent("Talk","Examine",10250);

        SetLocation("Hive5",663,705,280,310);
        SetEvent("Talk","Examine",10253);
        SetLocation("Hive4A2",553,625,270,350);
        SetEvent("Talk","Examine",10254);
        
        SetLocation("Hive4B",220,288,476,554);
        SetEvent("Talk","Examine",10255);
        SetLocation("Hive4B",335,402,703,781);
        SetEvent("Talk","Examine",10255);

        SetLocation("Hive4A",440,485,454,510);
        SetEvent("Talk","Examine",10256);

        SetLocation("GhostCave1",397,475,596,630);
        SetEvent("Talk","Examine",10257);
        SetLocation("GhostCave1",545,699,559,625);
        SetEvent("Talk","Examine",10258);
        SetLocation("GhostCave1",748,790,346,390);
        SetEvent("Talk","Examine",10259);
        SetLocation("GhostCave1",819,860,320,360);
        SetEvent("Talk","Examine",10260);

        SetLocation("GhostCave2",135,172,226,250);
        SetEvent("Talk","Examine",10261);

        SetLocation("GhostCave2",200,350,480,547);
        SetEvent("Talk","Examine",10262);

        SetLocation("GhostCave2",540,653,496,540);
        SetEvent("Talk","Examine",10263);
        SetLocation("GhostCave2",712,798,895,1000);
        SetEvent("Talk","Examine",10264);

        SetLocation("GhostCave3",337,414,842,910);
        SetEvent("Talk","Examine",10265);

        SetLocation("Basement1",886,950,454,550);
        SetEvent("Talk","Examine",10267);


        //Chapter 6
        SetLocation("Basement2",0,200,500,700);
        SetEvent("Talk","Examine",10274);

        SetLocation("Basement2",293,378,683,724);
        SetEvent("Talk","Examine",10275);

        SetLocation("Basement2",478,577,527,573);
        SetEvent("Talk","Examine",10276);

        SetLocation("Basement3",531,630,413,454);
        SetEvent("Talk","Examine",10277);

        SetLocation("Basement3",650,699,380,487);
        SetEvent("Talk","Examine",10277);

        SetLocation("Basement3",551,607,480,1000);
        SetEvent("Talk","Examine",10278);

        AddStoryFalse(203);
        SetLocation("LasRocasUndergroundOutside",215,293,340,400);
        SetEvent("Talk","Examine",10297);

        SetLocation("Jail2",141,213,716,800);
        SetEvent("Talk","Examine",10302);
        
        // new string[10] starts with null entries, and AddChest looks for string.Empty, so without
        // this loop no chest slot would ever count as free.
        for (int i = 0; i < 10; i++)
        {
            chestobjs[i] = string.Empty;
        }
    }

    /// <summary>
    /// Stores name in the first empty slot of chestobjs; if all 10 are taken, the name is dropped.
    /// Duplicates are not checked, so one name can fill several slots.
    /// </summary>
    public void AddChest(string name)
    {
        bool found = false;
        for (int i = 0; i < 10; i++)
        {
            if (!found)
            {
                if (chestobjs[i] == string.Empty)
                {
                    chestobjs[i] = name;
                    found = true;
                }
            }
        }
    }

    /// <summary>
    /// Marks all 10 slots free again, using the same empty marker AddChest looks for.
    /// </summary>
    public void ResetChest()
    {
        for (int i = 0; i < 10; i++)
        {
            chestobjs[i] = string.Empty;
        }
    }

    /// <summary>
    /// Hides the prompt mesh and its text and clears lasttext, so the next show has to write the
    /// text again.
    /// </summary>
    public void MakeInvisible()
    {
        isvisible = false;
        theText.SetTextPlusShadow(string.Empty);
        lasttext = string.Empty;
        GetComponent<MeshRenderer>().enabled = false;
        theText.MakeInvisiblePlusShadow();
    }

    /// <summary>
    /// Places the prompt from GameController.nativeres.y: y = (270 - height) / 2 + 10. For a height
    /// of 240 this gives 15 + 10 = 25, and for 270 it gives 10. x and z are left unchanged.
    /// </summary>
    public void DetermineResolution()
    {
        float offset = (270f - theMain.GetComponent<GameController>().nativeres.y) * .5f;
        offset += 10f;
        transform.position = new Vector3(transform.position.x, offset, transform.position.z);
    }

    /// <summary>
    /// Repositions before showing, so the prompt follows the current native resolution.
    /// </summary>
    public void MakeVisible()
    {
        DetermineResolution();
        isvisible = true;
        test++;
        GetComponent<MeshRenderer>().enabled = true;
        theText.MakeVisiblePlusShadow();
    }

    /// <summary>
    /// Writes the scene and inclusive rectangle into row current without advancing; the SetEvent
    /// that follows completes the row and moves on.
    /// </summary>
    public void SetLocation(string themap, int thex1, int thex2, int they1, int they2)
    {
        whichmap[current] = themap;
        x1[current] = thex1;
        x2[current] = thex2;
        y1[current] = they1;
        y2[current] = they2;
    }

    /// <summary>
    /// Completes row current and advances to the next one; value2 and value3 stay at 0.
    /// </summary>
    public void SetEvent(string theevent, string thedescription, int thevalue1)
    {
        typeofevent[current] = theevent;
        eventdescription[current] = thedescription;
        value1[current] = thevalue1;
        current++;
    }

    /// <summary>
    /// Variant that also sets value2; value3 stays 0.
    /// </summary>
    public void SetEvent(string theevent, string thedescription, int thevalue1, int thevalue2)
    {
        typeofevent[current] = theevent;
        eventdescription[current] = thedescription;
        value1[current] = thevalue1;
        value2[current] = thevalue2;
        current++;
    }

    /// <summary>
    /// Variant for Talk Condition rows: value2 is the dialogue when story[value1] is false, and
    /// value3 when it is true.
    /// </summary>
    public void SetEvent(string theevent, string thedescription, int thevalue1, int thevalue2, int thevalue3)
    {
        typeofevent[current] = theevent;
        eventdescription[current] = thedescription;
        value1[current] = thevalue1;
        value2[current] = thevalue2;
        value3[current] = thevalue3;
        current++;
    }


    /// <summary>
    /// Puts whichstory in the first free (-1) slot of the five true-requirement slots of row
    /// current. A sixth call on the same row finds no free slot and is ignored, and duplicates are
    /// stored again.
    /// </summary>
    public void AddStoryTrue(int whichstory)
    {
        int spot = 0;
        bool found = false;
        for (int i = 0; i < 5; i++)
        {
            if (!found && storyrequirementtrue[current,i] == -1)
            {
                spot = i;
                storyrequirementtrue[current,i] = whichstory;
                found = true;
            }
        }
    }

    /// <summary>
    /// Same as AddStoryTrue, but for the list of flags that must be false.
    /// </summary>
    public void AddStoryFalse(int whichstory)
    {
        int spot = 0;
        bool found = false;
        for (int i = 0; i < 5; i++)
        {
            if (!found && storyrequirementfalse[current, i] == -1)
            {
                spot = i;
                storyrequirementfalse[current, i] = whichstory;
                found = true;
            }
        }
    }
    /// <summary>
    /// Runs the target found by the last Update scan, if a press is allowed, and returns true only
    /// when it acted. Nothing is rescanned here, so whichevent and the chest and NPC flags must
    /// come from a scan in this scene. An accepted press sets iseventrunning, which stops scanning
    /// until GameController reports the event over.
    /// </summary>
    public bool LetsPress()
    {
        bool pressaccepted = false;
        int donum = 0;
        // All three must hold: no event under way, the post-event delay fully expired (exactly 0),
        // and the last scan found a usable target.
        if (!iseventrunning && delaytimer == 0 && canpressa)  
        {
            iseventrunning = true;
            pressaccepted = true;
            // Remember where this press happened. Once the event ends, Update keeps the prompt
            // hidden and refuses presses until the check point moves away from here.
            lastposx = checkx;
            lastposy = checky;
            if (ischestevent == false)
            {
                if (isnpcevent == false)
                {

                    //Talk, Event, Enter, Talk Condition
                    switch (typeofevent[whichevent])
                    {
                        // Opens the text box, marks the game controller as talking and busy,
                        // starts dialogue value1, then fires the Talk dummy event.
                        case "Talk":
                            GameObject.Find("MyTextBox").GetComponent<TextBox>().comingonscreen = true;
                            GameObject.Find("GameControl").GetComponent<GameController>().currentlytalking = true;
                            GameObject.Find("GameControl").GetComponent<GameController>().iseventrunning = true;
                            GameObject.Find("MyTextManager").GetComponent<TextManager>().ControlDialogue(value1[whichevent]);
                            GameObject.Find("MyEvents").GetComponent<StoryEvents>().DummyEvent("Talk");//make dialogue box pop up from event
                            break;
                        case "Talk Condition":
                            // Example: with value1 = 5, value2 = 100 and value3 = 200, this shows
                            // dialogue 200 when story[5] is true and 100 otherwise.
                            if (GameObject.Find("GameControl").GetComponent<GameController>().story[value1[whichevent]] == true)
                            {
                                donum = value3[whichevent];
                            }
                            else
                            {
                                donum = value2[whichevent];
                            }
                            GameObject.Find("MyTextBox").GetComponent<TextBox>().comingonscreen = true;
                            GameObject.Find("GameControl").GetComponent<GameController>().currentlytalking = true;
                            GameObject.Find("GameControl").GetComponent<GameController>().iseventrunning = true;
                            GameObject.Find("MyTextManager").GetComponent<TextManager>().ControlDialogue(donum);
                            GameObject.Find("MyEvents").GetComponent<StoryEvents>().DummyEvent("Talk");//make dialogue box pop up from event
                            break;
                        // Event rows pass value1 to StoryEvents.Activate; Enter rows pass it to
                        // the gate data as the gate number.
                        case "Event":
                            GameObject.Find("MyEvents").GetComponent<StoryEvents>().Activate(value1[whichevent]);
                            break;
                        case "Enter":
                            theGateData.EnterGateCenter(value1[whichevent]);
                            break;
                    }


                }
                else //is an NPC
                {
                    //Find the leader sprite
                    int leadercheck = -1;
                    // Scans Sprite0..Sprite9 for the sprite at team position 0; if several match,
                    // the highest index wins.
                    for (int jj = 0; jj < 10; jj++)
                    {
                        if (GameObject.Find("Sprite" + jj.ToString()).GetComponent<CharSprite>().teamposition == 0)
                        {
                            leadercheck = jj;
                        }
                    }
                    // The NPC turns toward the leader only when its faceleader is set, while the
                    // leader always turns toward the NPC. The NPC is found by name from
                    // whichevent, which is an NPC index here.
                    if (GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().faceleader == true)
                    {
                        GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().FaceTargetCharacter("Sprite" + leadercheck.ToString());
                    }
                    GameObject.Find("Sprite" + leadercheck.ToString()).GetComponent<CharSprite>().FaceTargetCharacter("NPC" + whichevent.ToString());
                    // NPCs not flagged as story events open dialogue; story-event NPCs instead
                    // start a StoryEvents event with the number chosen the same way.
                    if (!GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().isstoryevent)
                    {

                        // An altdialogue of 0 means there is no alternative, so dialogue is used.
                        // Otherwise story[altrequirement] picks altdialogue when true and dialogue
                        // when false.
                        if (GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().altdialogue != 0)
                        {
                            if (GameObject.Find("GameControl").GetComponent<GameController>().story[GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().altrequirement] == true)
                            {
                                donum = GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().altdialogue;
                            }
                            else
                            {
                                donum = GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().dialogue;
                            }
                        }
                        else
                        {
                            donum = GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().dialogue;
                        }
                        GameObject.Find("MyTextBox").GetComponent<TextBox>().comingonscreen = true;
                        GameObject.Find("GameControl").GetComponent<GameController>().currentlytalking = true;
                        GameObject.Find("GameControl").GetComponent<GameController>().iseventrunning = true;
                        GameObject.Find("MyTextManager").GetComponent<TextManager>().ControlDialogue(donum);
                        // This DummyEvent overload also passes the NPC index.
                        GameObject.Find("MyEvents").GetComponent<StoryEvents>().DummyEvent("Talk", whichevent);//make dialogue box pop up from event
                    }
                    else
                    {
                        if (GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().altdialogue != 0)
                        {
                            if (GameObject.Find("GameControl").GetComponent<GameController>().story[GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().altrequirement] == true)
                            {
                                GameObject.Find("MyEvents").GetComponent<StoryEvents>().Activate(GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().altdialogue);
                            }
                            else
                            {
                                GameObject.Find("MyEvents").GetComponent<StoryEvents>().Activate(GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().dialogue);
                            }
                        }
                        else
                        {
                            GameObject.Find("MyEvents").GetComponent<StoryEvents>().Activate(GameObject.Find("NPC" + whichevent.ToString()).GetComponent<CharSprite>().dialogue);
                        }
                    }

                }
            }
            else //is a chest
            {
                // For a chest, whichevent is its Treasure index: show its dialoguefull text, then
                // call OpenReward. Update only offers chests whose isempty is false.
                GameObject.Find("MyTextBox").GetComponent<TextBox>().comingonscreen = true;
                GameObject.Find("GameControl").GetComponent<GameController>().currentlytalking = true;
                GameObject.Find("GameControl").GetComponent<GameController>().iseventrunning = true;
                GameObject.Find("MyTextManager").GetComponent<TextManager>().ControlDialogue
                    (GameObject.Find("Treasure" + whichevent.ToString()).GetComponent<Chest>().dialoguefull);
                GameObject.Find("Treasure" + whichevent.ToString()).GetComponent<Chest>().OpenReward();
                GameObject.Find("MyEvents").GetComponent<StoryEvents>().DummyEvent("Talk");//make dialogue box pop up from event
            }
            // Arms the last-position check so the prompt stays hidden at this spot after the
            // event.
            checklastpos = true;
        }
        return pressaccepted;
    }



    /// <summary>
    /// Recomputes the check point from the leader's current position and facing, then records it as
    /// the last position, so a pending last-position check treats the leader as not having moved.
    /// If checkleaderpos is false, only the leader fields are refreshed and the old check point is
    /// kept.
    /// </summary>
    public void ResetFacing()
    {
        leadervalue = theMain.GetComponent<GameController>().theleader;
        leaderx = theSprite[leadervalue].transform.position.x;
        leadery = theSprite[leadervalue].transform.position.y;
        facing = theSprite[leadervalue].GetComponent<CharSprite>().facing;
        if (checkleaderpos == true)
        {
            checkx = 0;
            checky = 0;
            // Facing offsets: 2 gives (0, -5), 4 gives (-15, 2), 6 gives (8, 2) and 8 gives (0,
            // 12); any other value leaves the point on the leader. Example: a leader at (100.7,
            // 50.2) facing 4 gives (-15 + 100, 2 + 50) = (85, 52), because the casts truncate.
            switch (facing)
            {
                case 2:
                    checkx = 0;
                    checky = -5;
                    break;
                case 4:
                    checkx = -15;
                    checky = 2;
                    break;
                case 6:
                    checkx = 8;
                    checky = 2;
                    break;
                case 8:
                    checkx = 0;
                    checky = 12;
                    break;
            }
            checkx += (int)leaderx;
            checky += (int)leadery;
        }
        lastposx = checkx;
        lastposy = checky;
        currentcheckx = (float)checkx;
        currentchecky = (float)checky;
    }

    /// <summary>
    /// In Map mode, count down the delay, rescan for a target while idle, then show or hide the
    /// prompt. The three modes checked at the end only force the prompt hidden.
    /// </summary>
    void Update () {
        if (theMain.GetComponent<GameController>().mode == "Map")
        {
            leadervalue = -1;
            leadervalue = theMain.GetComponent<GameController>().theleader;

            // This only ever sets the local flag; it is cleared further down once GameController
            // is idle.
            if (theMain.GetComponent<GameController>().iseventrunning == true)
            {
                iseventrunning = true;
            }

            // Clamp at 0 so the exact-zero tests here and in LetsPress can pass.
            if (delaytimer > 0)
            {
                delaytimer -= Time.deltaTime;
                if (delaytimer < 0)
                {
                    delaytimer = 0;
                }

            }
            // Scan only when no event is running and the delay is over; otherwise canpressa and
            // the target keep their last values.
            if (!iseventrunning && delaytimer == 0 && leadervalue!=-1)
            {
                leaderx = theSprite[leadervalue].transform.position.x;
                leadery = theSprite[leadervalue].transform.position.y;
                facing = theSprite[leadervalue].GetComponent<CharSprite>().facing;
                // Always true here, so the nested checks below always run.
                checkleaderpos = true;
                if (checkleaderpos == true)
                {
                    checkx = 0;
                    checky = 0;
                    // Same facing offsets as ResetFacing.
                    switch (facing)
                    {
                        case 2:
                            checkx = 0;
                            checky = -5;
                            break;
                        case 4:
                            checkx = -15;
                            checky = 2;
                            break;
                        case 6:
                            checkx = 8;
                            checky = 2;
                            break;
                        case 8:
                            checkx = 0;
                            checky = 12;
                            break;
                    }
                    checkx += (int)leaderx;
                    checky += (int)leadery;
                    // The unshifted leader point, for NPCs that use an interact distance.
                    nonfacecheckx = (int)leaderx;
                    nonfacechecky = (int)leadery;
                    currentcheckx = (float)checkx;
                    currentchecky = (float)checky;
                }
                // Set on every idle frame. It holds only while the check point equals
                // lastposx/lastposy; after the leader has moved they are -1000, so it clears again
                // below.
                checklastpos = true;

                //UPDATE SPRITES
                if (currentmap != theMain.GetComponent<GameController>().scenename)
                {
                    currentmap = theMain.GetComponent<GameController>().scenename;
                    NewMap();
                }
                if (theMapData == null)
                {
                    NewMap();
                }
                // Reset before the three scans; any match below sets it again.
                canpressa = false;

                //Check event spots
                if (checkleaderpos == true)
                {

                    // Table rows are scanned first, chests next and NPCs last. Each match
                    // overwrites whichevent, so an NPC beats a chest, a chest beats a table row,
                    // and within each group the later index wins.
                    if (howmanyslot > 0)
                    {
                        for (int i = 0; i < howmanyslot; i++)
                        {
                            // This local current shadows the field used by Initialize; here it is
                            // a table row index.
                            int current = checkwhichslot[i];



                            // Bounds are inclusive. Rows whose prompt text is "Enter" test the
                            // leader's own position, so the leader only needs to stand inside;
                            // other rows test the faced check point. Example: check point (85, 52)
                            // matches x1 80, x2 90, y1 50, y2 60.
                            if ((eventdescription[current] != "Enter" && checkx >= x1[current] && checkx <= x2[current] && checky >= y1[current] && checky <= y2[current])
                                || (eventdescription[current] == "Enter" && leaderx >= x1[current] && leaderx <= x2[current] && leadery >= y1[current] && leadery <= y2[current]))
                            {
                                //Check Story requirements
                                bool storyreq = true;
                                // A row applies only if none of its false-list flags is set and
                                // all of its true-list flags are set; -1 slots are skipped.
                                for (int j = 0; j < 5; j++)
                                {
                                    if (storyrequirementfalse[current, j] != -1)
                                    {
                                        if (theMain.GetComponent<GameController>().story[storyrequirementfalse[current, j]] == true)
                                        {
                                            storyreq = false;
                                        }
                                    }
                                    if (storyrequirementtrue[current, j] != -1)
                                    {
                                        if (theMain.GetComponent<GameController>().story[storyrequirementtrue[current, j]] == false)
                                        {
                                            storyreq = false;
                                        }
                                    }
                                }

                                if (storyreq == true)
                                {
                                    canpressa = true;
                                    ischestevent = false;
                                    isnpcevent = false;
                                    whichevent = current;
                                    // iseventrunning is always false in this branch. The text
                                    // comparison avoids rewriting the same prompt every frame.
                                    if (iseventrunning == false && lasttext != eventdescription[whichevent])
                                    {

                                        theText.SetTextPlusShadow(eventdescription[whichevent]);
                                        lasttext = eventdescription[whichevent];
                                    }
                                }
                            }
                        }
                    }
                }

                //Check chest spots
                if (theMapData != null)
                {
                    if (checkleaderpos == true)
                    {
                        // Chest hit box: 16 by 16 units from the chest's truncated position,
                        // inclusive. Example: a chest at (200.9, 300.4) covers x 200..215 and y
                        // 300..315.
                        for (int i = 0; i < theMapData.GetComponent<MapInfo>().treasuretotal; i++)
                        {
                            if (!theChest[i].GetComponent<Chest>().isempty)
                            {
                                int x = 0;
                                int y = 0;
                                x = (int)theChest[i].GetComponent<Chest>().transform.position.x;
                                y = (int)theChest[i].GetComponent<Chest>().transform.position.y;
                                if (checkx >= x && checkx <= x + 15 && checky >= y && checky <= y + 15)
                                {
                                    canpressa = true;
                                    ischestevent = true;
                                    isnpcevent = false;
                                    whichevent = i;
                                    // The prompt for a chest is always Open.
                                    if (lasttext != "Open")
                                    {

                                        theText.SetTextPlusShadow("Open");
                                        lasttext = "Open";
                                    }
                                }
                            }
                        }
                    }

                    // Two probe points: the faced check point for area-based NPCs and the leader's
                    // own point for distance-based ones.
                    Vector2 v2checkleader = new Vector2(checkx, checky);
                    Vector2 v2checkleader2 = new Vector2(nonfacecheckx, nonfacechecky);
                    //Check NPC spots
                    for (int i = 0; i < howmanyNPCs; i++)
                    {
                        if (checknpc[i] == true)
                        {
                            // A nonzero Interactdistance means the NPC is tested by distance from
                            // the leader; zero means it is tested by whether the faced check point
                            // lies inside its area.
                            if (theNPC[i].GetComponent<CharSprite>().Interactdistance != 0)
                            {
                                if (theNPC[i].GetComponent<CharSprite>().CheckInteractDistance(v2checkleader2))
                                {
                                    canpressa = true;
                                    ischestevent = false;
                                    isnpcevent = true;
                                    mostrecentnpc = i;
                                    whichevent = i;
                                    if (lasttext != theNPC[i].GetComponent<CharSprite>().interacttype)
                                    {

                                        theText.SetTextPlusShadow(theNPC[i].GetComponent<CharSprite>().interacttype);
                                        lasttext = theNPC[i].GetComponent<CharSprite>().interacttype;
                                    }
                                }
                            }
                            else
                            {
                                if (theNPC[i].GetComponent<CharSprite>().CheckAreaWithin(v2checkleader))
                                {
                                    canpressa = true;
                                    ischestevent = false;
                                    isnpcevent = true;
                                    mostrecentnpc = i;
                                    whichevent = i;
                                    if (lasttext != theNPC[i].GetComponent<CharSprite>().interacttype)
                                    {

                                        theText.SetTextPlusShadow(theNPC[i].GetComponent<CharSprite>().interacttype);
                                        lasttext = theNPC[i].GetComponent<CharSprite>().interacttype;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An active encounter mark blocks pressing, and the prompt is hidden below even when a
            // target is present.
            if (theEncounterMeter.ismarkactive)
            {
                canpressa = false;
            }

            // GameController has finished the event: wait half a second before scanning again, and
            // arm the last-position check.
            if (iseventrunning && !theMain.GetComponent<GameController>().iseventrunning)
            {
                delaytimer = .5f;
                iseventrunning = false;
                checklastpos = true;
                
            }


            if (checklastpos)
            {

                // The check point has not moved since the press, so keep the prompt hidden and
                // refuse presses. Once it differs, the check is cleared and the last position is
                // set to -1000 so it does not match again.
                if (checkx == lastposx && checky == lastposy)
                {
                    if (isvisible == true)
                    {
                        teststr = lasttext;
                        MakeInvisible();
                    }
                    canpressa = false;
                }
                else
                {
                    checklastpos = false;
                    lastposx = -1000;
                    lastposy = -1000;
                }
            }

            // Normal display: hide the prompt while dialogue is on screen; otherwise show it when
            // a target is available and hide it when not. Show and hide are called only when
            // visibility actually changes.
            if (!checklastpos)
            {
                if (theMain.GetComponent<GameController>().currentlytalking == true)
                {
                    if (isvisible == true)
                    {
                        MakeInvisible();
                    }
                }
                else
                {
                    if (canpressa == true)
                    {

                        if (isvisible == false)
                        {

                            MakeVisible();
                        }

                    }
                    else
                    {
                        if (isvisible == true)
                        {
                            MakeInvisible();
                        }
                    }
                }
            }

        }


        // Outside Map mode, these three modes force the prompt off; any other mode leaves it as it
        // was.
        if (theMain.GetComponent<GameController>().mode == "Main Menu" ||
            theMain.GetComponent<GameController>().mode == "Terminal" ||
            theMain.GetComponent<GameController>().mode == "Battle")
        {
            if (isvisible == true)
            {
                MakeInvisible();
            }
            
        }
    }
}
