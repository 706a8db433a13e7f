/*
 * Sets up the start of a battle by moving party members and enemies to fixed spots for the named
 * scene and aiming the camera at the fight. SetUpPositions is the entry point. It stores the given
 * position, clears the shared minx/miny/maxx/maxy box, then switches on the scene name and calls
 * the SendRunPosition methods. Each of those finds one object by name, moves it, resets it through
 * MyCharacter and widens the box. SetUpCamera then aims at the box centre or at a fixed point. In
 * scenes with several arenas, CheckWithin picks one by position, or vrbattle picks one in VR mode.
 */
using UnityEngine;

public class BattlePosition : MonoBehaviour
{
    /// <summary>
    /// Switches VR mode on. When true, every SendRunPosition method writes the spot straight into
    /// the object's transform before its CharSprite call. CheckWithin always answers false.
    /// SetUpPositions keeps vrbattle and parks the stored position at -1000. Both SetUpCamera
    /// overloads call SetPosition instead of SetTarget.
    /// </summary>
    public bool isvr;
    /// <summary>
    /// Set from xposition on each SetUpPositions call, after the VR override, so it holds -1000 in
    /// VR mode and the caller's x otherwise.
    /// </summary>
    public int test;

    /// <summary>
    /// Position handed to SetUpPositions. CheckWithin compares it against each arena's box to
    /// decide which placement block in a scene case runs.
    /// </summary>
    int xposition;
    int yposition;

    /// <summary>
    /// Bounding box of every spot placed since the last Reset or CheckWithin call. It starts at the
    /// sentinels 10000 for the minimums and 0 for the maximums, so the first placed spot sets both
    /// ends of each axis. The no-argument SetUpCamera centres on this box.
    /// </summary>
    int minx;
    int miny;
    int maxx;
    int maxy;
    /// <summary>
    /// Battle number checked by the "vrbattle == N" tests in SetUpPositions. The two-argument
    /// SetUpPositions stores it, but the three-argument overload resets it to -1 unless isvr is
    /// true. So only in VR mode can it choose a block, because -1 equals none of the tested
    /// numbers.
    /// </summary>
    public int vrbattle;
    /// <summary>
    /// Camera controller taken from the tk2dCamera object in Start. SetUpCamera sends it either
    /// SetTarget or SetPosition.
    /// </summary>
    CameraControl theCamera;
    /// <summary>
    /// Battle component taken from the MyBattle object in Start. Its partytag and enemytag
    /// collections map slot numbers to object names, and its whichbattle value picks the enemies in
    /// the RebelBarrier1 and Rebel2 cases.
    /// </summary>
    Battle theBattle;
    /// <summary>
    /// Holds the object most recently found by a placement method. Each call overwrites it before
    /// use, so it carries nothing from one call to the next.
    /// </summary>
    GameObject theSprite;

    /// <summary>
    /// Unity calls Start once before the component's first frame. SetUpPositions and the slot-based
    /// placement methods read theBattle, and SetUpCamera reads theCamera, so those calls need Start
    /// to have run first.
    /// </summary>
    void Start()
    {
        // Both lookups go by exact object name and happen only here. If either object is replaced
        // later, these references still point to the old components.
        theCamera = GameObject.Find("tk2dCamera").GetComponent<CameraControl>();
        theBattle = GameObject.Find("MyBattle").GetComponent<Battle>();

    }

    //@function
    public bool CheckWithin(int x1, int x2, int y1, int y2)
    {
        // Tests the stored position against one box and, as a side effect, clears the camera
        // bounds. The result starts false and turns true only when the position lands inside the
        // box.
        bool returntruefalse = false;

        // The box is half-open: x1 and y1 count as inside, while x2 and y2 do not. With bounds
        // (400, 530, 500, 650), a position at y = 650 fails here, which is how Start4 sends that
        // position to its third block instead of its second.
        if (xposition >= x1 && xposition < x2 && yposition >= y1 && yposition < y2)
        {
            returntruefalse = true;
        }
        // The bounds are cleared on every call, whatever the answer. In SetUpPositions each arena
        // block opens with CheckWithin, which runs before the "|| vrbattle" test. So the
        // no-argument SetUpCamera at the end of a block frames only that block's spots and never
        // spots left by an earlier block.
        minx = 10000;
        miny = 10000;
        maxx = 0;
        maxy = 0;
        // In VR mode the answer is forced to false, even for a hit. Only "|| vrbattle" tests and
        // cases without CheckWithin can place anyone there.
        if (isvr == true)
        {
            returntruefalse = false;
        }

        return returntruefalse;
    }
    //@function
    public void Reset()
    {
        // Uses the same sentinels as CheckWithin. Any coordinate from 0 to 9999 moves the minimum
        // on the first update; the maximum starts at 0, so it already equals a zero coordinate.
        // SetUpPositions calls this before its switch so that scenes with no CheckWithin still
        // start from an empty box.
        minx = 10000;
        miny = 10000;
        maxx = 0;
        maxy = 0;
    }

    public void SendRunPositionAllyLeader(int whichally, int x, int y)
    {
        // The slot number indexes theBattle.partytag and must be a valid index. An empty name
        // marks an unused slot: the call then does nothing, not even a bounds update.
        string theithtag = theBattle.partytag[whichally];

        if (theithtag != "")
        {
            // The object is found again by name on every call; no lookup is cached between calls.
            theSprite = GameObject.Find(theithtag);


            // This is the leader variant. In VR mode it teleports the object and uses the plain
            // JumpToStartBattle, exactly like the other methods. Only outside VR does it take the
            // separate JumpToStartBattleLeader path.
            if (isvr == true)
            {
                // Only x and y change; the object's existing z is read back and kept.
                theSprite.transform.position = new Vector3(x, y, theSprite.transform.position.z);
                theSprite.GetComponent<CharSprite>().JumpToStartBattle(new Vector2(x, y));
            }
            else
            {

                // Outside VR this method does not write the transform. The spot goes only to
                // JumpToStartBattleLeader, with no second vector.
                theSprite.GetComponent<CharSprite>().JumpToStartBattleLeader(new Vector2(x, y));
            }

            // Runs after the move in both modes. All seven placement methods use this same order:
            // move first, then StartBattleReset.
            theSprite.GetComponent<MyCharacter>().StartBattleReset();

            // Widens the box to include this spot. After a reset, a first spot at (770, 802) makes
            // minx = maxx = 770 and miny = maxy = 802. A second spot at (798, 784) then raises
            // maxx to 798 and lowers miny to 784, leaving the other two edges unchanged.
            if (x < minx)
            {
                minx = x;
            }
            if (x > maxx)
            {
                maxx = x;
            }
            if (y < miny)
            {
                miny = y;
            }
            if (y > maxy)
            {
                maxy = y;
            }

        }
    }

    public void SendRunPositionAllyWaypoint(int whichally, int x, int y)
    {
        // Uses the same slot-to-name lookup as the leader method, so an empty name again skips the
        // whole body.
        string theithtag = theBattle.partytag[whichally];
        // Finds the object named by party slot 0 on every call, before the empty-name check and in
        // both modes. Outside VR, that object's current x and y become the second vector passed to
        // JumpToStartBattle.
        GameObject mcparty = GameObject.Find(theBattle.partytag[0]);
        if (theithtag != "")
        {
            theSprite = GameObject.Find(theithtag);


            if (isvr == true)
            {
                theSprite.transform.position = new Vector3(x, y, theSprite.transform.position.z);
                theSprite.GetComponent<CharSprite>().JumpToStartBattle(new Vector2(x, y));
            }
            else
            {
                // Outside VR the sprite receives its own spot plus the slot-0 object's position,
                // read at the moment of this call. In VR mode only the spot is passed.
                theSprite.GetComponent<CharSprite>().JumpToStartBattle(new Vector2(x, y), new Vector2(mcparty.transform.position.x, mcparty.transform.position.y));
            }


            theSprite.GetComponent<MyCharacter>().StartBattleReset();


            // Only (x, y) enters the box. The slot-0 position used as the second vector never
            // widens it.
            if (x < minx)
            {
                minx = x;
            }
            if (x > maxx)
            {
                maxx = x;
            }
            if (y < miny)
            {
                miny = y;
            }
            if (y > maxy)
            {
                maxy = y;
            }

        }
    }

    public void SendRunPositionAlly(int whichally, int x, int y, int waypointx, int waypointy)
    {
        string theithtag = theBattle.partytag[whichally];
        if (theithtag != "")
        {
            theSprite = GameObject.Find(theithtag);


            // Only the spot is written to the transform in VR mode; the waypoint is never assigned
            // to any transform here.
            if (isvr == true)
            {
                theSprite.transform.position = new Vector3(x, y, theSprite.transform.position.z);
            }

            // Unlike the three-argument overload, both modes pass the caller's waypoint as the
            // second vector. In VR mode this call follows the direct transform write.
            theSprite.GetComponent<CharSprite>().JumpToStartBattle(new Vector2(x, y), new Vector2(waypointx, waypointy));




            theSprite.GetComponent<MyCharacter>().StartBattleReset();
            // The waypoint never widens the box, so the no-argument SetUpCamera centres on spots
            // only, whatever waypoints were given.
            if (x < minx)
            {
                minx = x;
            }
            if (x > maxx)
            {
                maxx = x;
            }
            if (y < miny)
            {
                miny = y;
            }
            if (y > maxy)
            {
                maxy = y;
            }

        }
    }
    //@three way arguments
    public void SendRunPositionAlly(int whichally, int x, int y)
    {
        // This is the plain placement used by most scene cases. The slot name comes from partytag,
        // and an empty name skips the call.
        string theithtag = theBattle.partytag[whichally];
        if (theithtag != "")
        {
            theSprite = GameObject.Find(theithtag);


            // In VR mode the transform jumps first and JumpToStartBattle then receives the same
            // spot. Outside VR only that call receives it.
            if (isvr == true)
            {
                theSprite.transform.position = new Vector3(x, y, theSprite.transform.position.z);
            }
            theSprite.GetComponent<CharSprite>().JumpToStartBattle(new Vector2(x, y));




            theSprite.GetComponent<MyCharacter>().StartBattleReset();
            // Example from RebelBarrier2: after Reset, ally 0 at (430, 781) sets all four edges.
            // Ally 1 at (474, 767) then gives minx 430, maxx 474, miny 767 and maxy 781.
            if (x < minx)
            {
                minx = x;
            }
            if (x > maxx)
            {
                maxx = x;
            }
            if (y < miny)
            {
                miny = y;
            }
            if (y > maxy)
            {
                maxy = y;
            }

        }
    }

    //@three way arguments
public void SendRunPositionEnemy(int whichenemy, int x, int y)
    {
        // Enemy slots map through theBattle.enemytag instead of partytag. Otherwise the body
        // matches the three-argument ally method, including the empty-name skip.
        string theithtag = theBattle.enemytag[whichenemy];
        if (theithtag != "")
        {
            theSprite = GameObject.Find(theithtag);


            if (isvr == true)
            {
                theSprite.transform.position = new Vector3(x, y, theSprite.transform.position.z);
            }
            theSprite.GetComponent<CharSprite>().JumpToStartBattle(new Vector2(x, y));




            theSprite.GetComponent<MyCharacter>().StartBattleReset();
            // Enemy spots widen the same box as allies, so the camera centre sits between both
            // sides. In BaseDungeon1, enemy 0 at x 215 pulls minx down from the allies' 308.
            if (x < minx)
            {
                minx = x;
            }
            if (x > maxx)
            {
                maxx = x;
            }
            if (y < miny)
            {
                miny = y;
            }
            if (y > maxy)
            {
                maxy = y;
            }

        }
    }

    public void SendRunPositionEnemyAbsolute(int whichenemy, int x, int y)
    {

        // Builds the object name from the number: 4 gives "NPC4" and 58 gives "NPC58". The
        // enemytag collection is not consulted.
        theSprite = GameObject.Find("NPC" + whichenemy.ToString());

        // When no object has that name, the call is skipped and the box is left unchanged, so the
        // camera frames only the NPCs that exist. This is the only placement method that tests the
        // found object against null.
        if (theSprite != null)
        {
            if (isvr == true)
            {
                theSprite.transform.position = new Vector3(x, y, theSprite.transform.position.z);
            }
            theSprite.GetComponent<CharSprite>().JumpToStartBattle(new Vector2(x, y));




            theSprite.GetComponent<MyCharacter>().StartBattleReset();
            // The min/max update matches the slot-based methods, so absolute and slot-based
            // enemies can share one box.
            if (x < minx)
            {
                minx = x;
            }
            if (x > maxx)
            {
                maxx = x;
            }
            if (y < miny)
            {
                miny = y;
            }
            if (y > maxy)
            {
                maxy = y;
            }

        }
    }
    //@three way arguments
    public void SendRunPositionEnemy(string whichenemy, int x, int y)
    {
        // Takes the object name exactly as given, such as "NPC4"; only an empty string skips the
        // body. Only the Jungle2 and Jungle3 cases use this overload.
        string theithtag = whichenemy;
        if (theithtag != "")
        {
            theSprite = GameObject.Find(theithtag);


            if (isvr == true)
            {
                theSprite.transform.position = new Vector3(x, y, theSprite.transform.position.z);
            }
            theSprite.GetComponent<CharSprite>().JumpToStartBattle(new Vector2(x, y));




            theSprite.GetComponent<MyCharacter>().StartBattleReset();
            // Same min/max widening as the other placement methods, so named enemies count toward
            // the camera box.
            if (x < minx)
            {
                minx = x;
            }
            if (x > maxx)
            {
                maxx = x;
            }
            if (y < miny)
            {
                miny = y;
            }
            if (y > maxy)
            {
                maxy = y;
            }

        }
    }
    //@two way arguments
    public void SetUpPositions(string currentscene,int whichbattle)
    {
        // Stored first, but the three-argument overload called next overwrites it with -1 unless
        // isvr is true. SetUpPositions("Jungle2", 3) in VR mode runs Jungle2's second block.
        // Outside VR it tests position (0, 0), which lies in none of Jungle2's boxes, so nothing
        // is placed.
        vrbattle = whichbattle;
        // In VR mode the 0, 0 passed here is replaced by -1000, -1000 anyway, so this position
        // only matters outside VR.
        SetUpPositions(currentscene, 0, 0);
       
    }

    public void SetUpCamera()
    {

        int midx = 0;
        int midy = 0;

        // The box centre is truncated to int. Mecha6Outside places x from 374 to 610, so midx =
        // (374 + 610) * 0.5 = 492.
        midx = (int)((minx + maxx) * 0.5f);
        // The y centre gets 15 added. Mecha6Outside gives (163 + 202) * 0.5 = 182.5, truncated to
        // 182, plus 15 = 197. If nothing was placed since the last reset, the sentinels give
        // (10000 + 0) * 0.5 = 5000 for x and 5015 for y.
        midy = (int)((miny + maxy) * 0.5f) + 15;

        // Outside VR the camera receives a target with 150f as its third argument. In VR mode the
        // computed point goes to SetPosition.
        if (isvr != true)
        {
            theCamera.SetTarget(midx, midy, 150f);
        }
        else
        {
            theCamera.SetPosition(midx, midy);
        }

    }
    //@Three way arguments
    public void SetUpCamera(int thex, int they, float thespeed)
    {

        // Sends the caller's point through the same VR/non-VR split as the no-argument overload.
        // Bounds collected by the preceding placement calls play no part.
        if (isvr != true)
        {
            theCamera.SetTarget(thex, they, 150f);
        }
        else
        {
            theCamera.SetPosition(thex, they);
        }

    }
    //@three way arguments.
    public void SetUpPositions(string currentscene, int xpos, int ypos)
    {


        // Stored before the VR check so that, outside VR, every CheckWithin in the switch tests
        // the caller's position.
        xposition = xpos;
        yposition = ypos;
        // Clears the box so that scenes without CheckWithin, such as Mecha6Outside, frame only
        // their own spots and nothing left from an earlier call.
        Reset();
        if (isvr != true)
        {
            // Outside VR the battle number is discarded, so arenas are chosen purely by position.
            vrbattle = -1;
        }
        else
        {
            // In VR mode the position is parked at -1000, -1000. That lies below every box's lower
            // bound, all of which are 0 or more, so CheckWithin misses even before its own VR
            // override.
            xposition = -1000;
            yposition = -1000;
        }


        // Mirrors the stored x after the VR override: -1000 in VR mode, the caller's x otherwise.
        test = xposition;
        // The switch compares the scene name exactly, with case mattering. A name that matches no
        // case places nobody and makes no camera call.
        switch (currentscene)
        {



            // One arena: outside VR, positions with x 0 to 1199 and y 725 to 999; in VR mode,
            // battle 11. Party slot 0 faces enemy slot 0 on the same row, y 726.
            case "Start1":

                if (CheckWithin(0, 1200, 725, 1000) || vrbattle == 11)
                {
                    SendRunPositionAlly(0, 486, 726);
                    // Slots 1 to 3 are sent to (0, 0). Any with a non-empty tag pulls minx and
                    // miny down to 0, but the fixed camera point below does not read the box.
                    SendRunPositionAlly(1, 0, 0);
                    SendRunPositionAlly(2, 0, 0);
                    SendRunPositionAlly(3, 0, 0);
                    SendRunPositionEnemy(0, 611, 726);

                    // A fixed target at (533, 726), on the shared row and between ally 0 at x 486
                    // and enemy 0 at x 611.
                    SetUpCamera(533, 726, 0.5f);
                }



                break;
            //======================================================================================================================START2
            case "Start2":
                // Placed in every mode with no CheckWithin. This case makes no camera call, so
                // SetUpPositions leaves the camera to other code here.
                SendRunPositionAlly(0, 216, 308);
                SendRunPositionAlly(1, 0, 0);
                SendRunPositionAlly(2, 0, 0);
                SendRunPositionAlly(3, 0, 0);
                SendRunPositionEnemy(0, 320, 340);
                SendRunPositionEnemy(1, 300, 280);
                break;
            //======================================================================================================================START4
            case "Start4":

                // Start4 has four arena blocks, tested in order. Outside VR, every block whose box
                // holds the position runs. The third block has no VR number, so it never runs in
                // VR mode.
                if (CheckWithin(0, 1100, 0, 330) || vrbattle == 13)
                {
                    SendRunPositionAlly(0, 409, 230);
                    SendRunPositionAlly(1, 432, 194);
                    SendRunPositionAlly(2, 0, 0);
                    SendRunPositionAlly(3, 0, 0);
                    SendRunPositionEnemy(0, 320, 193);
                    SendRunPositionEnemy(1, 315, 245);
                    SetUpCamera(362, 219, 1f);
                }

                // The box spans x 400 to 529 and y 500 to 649. The third block starts at y 650, so
                // a position at (450, 650) runs the third block, not this one.
                if (CheckWithin(400, 530, 500, 650) || vrbattle == 14)
                {
                    SendRunPositionAlly(0, 454, 643);
                    SendRunPositionAlly(1, 492, 618);
                    SendRunPositionAlly(2, 0, 0);
                    SendRunPositionAlly(3, 0, 0);
                    SendRunPositionEnemy(0, 468, 717);
                    SetUpCamera(473, 667, 0.5f);
                }
                // Uses the same x range and the same two allies and one enemy as the block above.
                // Here the enemy sits at a lower y (630) than the allies (700, 725), the reverse
                // of the second block.
                if (CheckWithin(400, 530, 650, 1100))
                {
                    SendRunPositionAlly(0, 454, 700);
                    SendRunPositionAlly(1, 492, 725);
                    SendRunPositionAlly(2, 0, 0);
                    SendRunPositionAlly(3, 0, 0);
                    SendRunPositionEnemy(0, 473, 630);

                    SetUpCamera(473, 677, 0.5f);
                }

                if (CheckWithin(600, 1100, 730, 1100) || vrbattle == 15)
                {
                    SendRunPositionAlly(0, 770, 802);
                    // Slot 1 uses the leader method, so outside VR it goes through
                    // JumpToStartBattleLeader while slot 0 uses the plain call.
                    SendRunPositionAllyLeader(1, 798, 784);
                    SendRunPositionAlly(2, 0, 0);
                    SendRunPositionAlly(3, 0, 0);
                    SendRunPositionEnemy(0, 717, 789);
                    SendRunPositionEnemy(1, 850, 786);
                    SetUpCamera(767, 818, 0.5f);

                }

                break;
            //======================================================================================================================START5

            case "Start5":
                // Runs with no condition. Only party slots 0 and 1 are placed, so slots 2 and 3
                // receive no call in this scene. The three enemies surround the pair.
                SendRunPositionAlly(0, 489, 549);
                SendRunPositionAlly(1, 545, 540);
                SendRunPositionEnemy(0, 517, 616);
                SendRunPositionEnemy(1, 436, 582);
                SendRunPositionEnemy(2, 598, 582);
                SetUpCamera(514, 627, 0.5f);
                break;
            //======================================================================================================================JUNGLE1
            case "Jungle1":

                // One arena: x 80 to 329 and y 630 to 884, or VR battle 1. It places all four
                // party slots and three enemy slots, with a fixed camera at (206, 784).
                if (CheckWithin(80, 330, 630, 885) || vrbattle == 1)
                {


                    SendRunPositionAlly(0, 152, 752);
                    SendRunPositionAlly(1, 203, 742);
                    SendRunPositionAlly(2, 263, 775);
                    SendRunPositionAlly(3, 265, 808);

                    SendRunPositionEnemy(0, 212, 780);
                    SendRunPositionEnemy(1, 167, 790);
                    SendRunPositionEnemy(2, 236, 806);

                    SetUpCamera(206, 784, 0.5f);
                }
                break;
            //======================================================================================================================JUNGLE2
            case "Jungle2":

                // The three Jungle2 boxes do not overlap (x 380 to 669, x 550 to 999 at y 190 to
                // 499, and x 155 to 374), so outside VR at most one block runs. VR battles 2, 3
                // and 10 select them.
                if (CheckWithin(380, 670, 700, 923) || vrbattle == 2)
                {
                    SendRunPositionAlly(0, 522, 786);
                    SendRunPositionAlly(1, 483, 814);
                    SendRunPositionAlly(2, 561, 811);
                    SendRunPositionAlly(3, 457, 853);
                    SendRunPositionEnemy(0, 522, 838);

                    SetUpCamera(522, 828, 0.5f);
                }
                // Second arena: four allies against three enemy slots, with a fixed camera at
                // (778, 348) near the middle of the group.
                if (CheckWithin(550, 1000, 190, 500) || vrbattle == 3)
                {
                    SendRunPositionAlly(0, 769, 323);
                    SendRunPositionAlly(1, 732, 362);
                    SendRunPositionAlly(2, 685, 318);
                    SendRunPositionAlly(3, 818, 384);
                    SendRunPositionEnemy(0, 815, 311);
                    SendRunPositionEnemy(1, 765, 392);
                    SendRunPositionEnemy(2, 871, 354);

                    SetUpCamera(778, 348, 0.5f);
                }
                if (CheckWithin(155, 375, 400, 650) || vrbattle == 10)
                {
                    SendRunPositionAlly(0, 261, 538);
                    SendRunPositionAlly(1, 279, 513);
                    SendRunPositionAlly(2, 264, 480);
                    SendRunPositionAlly(3, 257, 506);
                    // This arena names its enemies directly as NPC4, NPC5 and NPC6 through the
                    // string overload, so enemytag plays no part here.
                    SendRunPositionEnemy("NPC4", 271, 451);
                    SendRunPositionEnemy("NPC5", 268, 569);
                    SendRunPositionEnemy("NPC6", 258, 603);




                    SetUpCamera(268, 529, 0.5f);
                }

                break;
            //======================================================================================================================JUNGLE3

            case "Jungle3":
                // Runs with no condition. It places four allies around x 253, five enemies named
                // NPC0 to NPC4 through the string overload, and a fixed camera at (253, 206) on
                // that same x.
                SendRunPositionAlly(0, 253, 160);
                SendRunPositionAlly(1, 219, 143);
                SendRunPositionAlly(2, 289, 143);
                SendRunPositionAlly(3, 253, 127);

                SendRunPositionEnemy("NPC0", 220, 263);
                SendRunPositionEnemy("NPC1", 274, 263);
                SendRunPositionEnemy("NPC2", 253, 226);
                SendRunPositionEnemy("NPC3", 219, 199);
                SendRunPositionEnemy("NPC4", 289, 199);
                SetUpCamera(253, 206, 0.5f);
                break;
            //======================================================================================================================LAB2
            case "Lab2":

                // Three arenas split by y bands (164 to 527, 542 to 701, 738 to 998), so outside
                // VR at most one runs. VR battles 5, 6 and 7 select them.
                if (CheckWithin(310, 670, 164, 528) || vrbattle == 5)
                {
                    SendRunPositionAlly(0, 449, 330);
                    SendRunPositionAlly(1, 417, 302);
                    SendRunPositionAlly(2, 474, 299);
                    SendRunPositionAlly(3, 449, 265);

                    SendRunPositionEnemy(0, 449, 383);
                    SendRunPositionEnemy(1, 414, 413);
                    SendRunPositionEnemy(2, 489, 416);
                    SetUpCamera(448, 354, 0.5f);
                }
                if (CheckWithin(31, 326, 542, 702) || vrbattle == 6)
                {
                    // Slot 1 is sent before slot 0 here. The order changes neither the box,
                    // because min and max do not depend on order, nor the fixed camera at (164,
                    // 629).
                    SendRunPositionAlly(1, 164, 590);
                    SendRunPositionAlly(2, 114, 628);
                    SendRunPositionAlly(0, 223, 627);
                    SendRunPositionAlly(3, 165, 660);
                    SendRunPositionEnemy(0, 164, 629);
                    SetUpCamera(164, 629, 0.5f);
                }
                // The lone enemy at x 486 stands to the left of all four allies (x 590 to 695).
                // The fixed camera x of 561 lies between the two sides.
                if (CheckWithin(292, 778, 738, 999) || vrbattle == 7)
                {
                    SendRunPositionAlly(0, 590, 850);
                    SendRunPositionAlly(1, 620, 895);
                    SendRunPositionAlly(2, 663, 870);
                    SendRunPositionAlly(3, 695, 886);
                    SendRunPositionEnemy(0, 486, 854);
                    SetUpCamera(561, 879, 0.5f);
                }

                break;
            //======================================================================================================================LAB3

            case "Lab3":
                // Runs with no condition. The camera y of 619 is the midpoint of ally 0 at y 591
                // and the enemy at y 647, (591 + 647) / 2 = 619, on their shared x of 491.
                SendRunPositionAlly(0, 491, 591);
                SendRunPositionAlly(1, 450, 571);
                SendRunPositionAlly(2, 532, 559);
                SendRunPositionAlly(3, 480, 539);

                SendRunPositionEnemy(0, 491, 647);

                SetUpCamera(491, 619, 0.5f);
                break;
            //======================================================================================================================LAB4

            case "Lab4":



                // Lab4 has nine one-on-one arenas, none with a VR number, so in VR mode this case
                // places nobody. Each block sends only party slot 0 and enemy slot 0, then aims at
                // a fixed point.
                if (CheckWithin(138, 452, 752, 900))
                {
                    SendRunPositionAlly(0, 197, 841);

                    SendRunPositionEnemy(0, 290, 830);

                    // The camera x of 243 is (197 + 290) / 2 = 243.5 without the fraction, halfway
                    // between the ally and the enemy on nearly the same row.
                    SetUpCamera(243, 855, 0.5f);
                }

                if (CheckWithin(630, 697, 673, 859))
                {
                    SendRunPositionAlly(0, 669, 832);

                    SendRunPositionEnemy(0, 669, 738);

                    SetUpCamera(669, 785, 0.5f);
                }
                // x starts at 697, where the previous box ends. A position at (697, 800) fails the
                // block above (x must be below 697), passes here (788 <= 800 < 859), and fails the
                // fourth box (y must be below 773).
                if (CheckWithin(697, 744, 788, 859))
                {
                    SendRunPositionAlly(0, 669, 832);

                    SendRunPositionEnemy(0, 773, 832);

                    SetUpCamera(721, 832, 0.5f);
                }
                if (CheckWithin(744, 805, 673, 859))
                {
                    SendRunPositionAlly(0, 773, 832);

                    SendRunPositionEnemy(0, 773, 738);

                    SetUpCamera(773, 785, 0.5f);
                }
                // Shares the x range 697 to 743 with the block two above but covers y 673 to 772,
                // so the two split that column by height.
                if (CheckWithin(697, 744, 673, 773))
                {
                    SendRunPositionAlly(0, 669, 738);

                    SendRunPositionEnemy(0, 773, 738);

                    SetUpCamera(721, 738, 0.5f);
                }



                // The last four boxes form a grid: x 109 to 386 and 387 to 653, against y 282 to
                // 395 and 100 to 192. In each, ally and enemy share a row, and the camera y equals
                // that row.
                if (CheckWithin(109, 387, 282, 396))
                {
                    SendRunPositionAlly(0, 281, 339);
                    SendRunPositionEnemy(0, 212, 339);
                    SetUpCamera(247, 339, 0.5f);
                }
                if (CheckWithin(387, 654, 282, 396))
                {
                    SendRunPositionAlly(0, 503, 339);

                    SendRunPositionEnemy(0, 443, 339);

                    SetUpCamera(473, 339, 0.5f);
                }
                if (CheckWithin(109, 387, 100, 193))
                {
                    SendRunPositionAlly(0, 281, 153);

                    SendRunPositionEnemy(0, 212, 153);

                    SetUpCamera(247, 153, 0.5f);
                }
                if (CheckWithin(387, 654, 100, 193))
                {
                    SendRunPositionAlly(0, 503, 153);

                    SendRunPositionEnemy(0, 443, 153);

                    SetUpCamera(473, 153, 0.5f);
                }

                break;
            //======================================================================================================================LAB5

            case "Lab5":

                // Two arenas, VR battles 21 and 22. The first uses enemy slots 0 and 1 from
                // enemytag. The second places NPC2, NPC3 and NPC4 by name, skipping any that are
                // missing.
                if (CheckWithin(425, 765, 123, 375) || vrbattle == 21)
                {
                    SendRunPositionAlly(0, 573, 238);
                    SendRunPositionAlly(1, 611, 267);
                    SendRunPositionAlly(2, 650, 291);
                    SendRunPositionAlly(3, 644, 234);
                    SendRunPositionEnemy(0, 581, 300);
                    SendRunPositionEnemy(1, 521, 263);
                    SetUpCamera(566, 281, 0.5f);
                }



                if (CheckWithin(355, 868, 654, 831) || vrbattle == 22)
                {
                    SendRunPositionAlly(0, 592, 723);
                    SendRunPositionAlly(1, 551, 778);
                    SendRunPositionAlly(2, 514, 719);
                    SendRunPositionAlly(3, 484, 751);
                    SendRunPositionEnemyAbsolute(2, 654, 771);
                    SendRunPositionEnemyAbsolute(3, 691, 715);
                    SendRunPositionEnemyAbsolute(4, 754, 751);

                    SetUpCamera(634, 746, 0.5f);
                }

                break;
            //======================================================================================================================LAB6

            case "Lab6":

                // Runs with no condition. Four allies surround x 520, with one enemy at (520, 338)
                // and a fixed camera at (520, 340) on the same x.
                SendRunPositionAlly(0, 520, 268);
                SendRunPositionAlly(1, 560, 263);
                SendRunPositionAlly(2, 480, 263);
                SendRunPositionAlly(3, 520, 220);

                SendRunPositionEnemy(0, 520, 338);

                SetUpCamera(520, 340, 0.5f);
                break;

            //======================================================================================================================AGENCY3
            case "Agency3":

                // Slots 1 to 3 use the leader method, so outside VR all three go through
                // JumpToStartBattleLeader and slot 0 alone uses the plain call. The two boxes, VR
                // battles 24 and 25, do not overlap.
                if (CheckWithin(0, 700, 0, 400) || vrbattle == 24)
                {
                    SendRunPositionAlly(0, 532, 110);
                    SendRunPositionAllyLeader(1, 502, 100);
                    SendRunPositionAllyLeader(2, 562, 100);
                    SendRunPositionAllyLeader(3, 592, 110);
                    SendRunPositionEnemy(0, 500, 166);
                    SendRunPositionEnemy(1, 565, 166);

                    SetUpCamera(532, 123, 0.5f);
                }
                if (CheckWithin(900, 1400, 200, 600) || vrbattle == 25)
                {
                    SendRunPositionAlly(0, 1070, 338);
                    SendRunPositionAllyLeader(1, 1113, 346);
                    SendRunPositionAllyLeader(2, 1174, 354);
                    SendRunPositionAllyLeader(3, 1200, 384);
                    SendRunPositionEnemy(0, 1046, 400);
                    SendRunPositionEnemy(1, 1093, 402);
                    SendRunPositionEnemy(2, 1141, 402);


                    SetUpCamera(1123, 379, 0.5f);
                }

                break;
            //======================================================================================================================AGENCY4
            case "Agency4":

                // Neither Agency4 block has a VR number, so in VR mode this case places nobody.
                // The first block places three allies and four enemy slots but makes no camera
                // call.
                if (CheckWithin(500, 650, 200, 400))
                {
                    SendRunPositionAlly(0, 607, 305);
                    SendRunPositionAlly(1, 607, 270);
                    SendRunPositionAlly(2, 565, 287);
                    SendRunPositionEnemy(0, 490, 310);
                    SendRunPositionEnemy(1, 490, 260);
                    SendRunPositionEnemy(2, 682, 310);
                    SendRunPositionEnemy(3, 682, 260);



                }



                // Second arena: x 800 to 1199 and y 200 to 399, not overlapping the first block's
                // x 500 to 649. It has a fixed camera at (897, 322).
                if (CheckWithin(800, 1200, 200, 400))
                {
                    SendRunPositionAlly(0, 1010, 310);
                    SendRunPositionAlly(1, 970, 353);
                    SendRunPositionAlly(2, 1014, 250);
                    SendRunPositionAlly(3, 984, 281);
                    SendRunPositionEnemy(0, 830, 280);
                    SetUpCamera(897, 322, 0.5f);
                }

                break;


            //======================================================================================================================AGENCYVAULT

            case "AgencyVault":


                // The box covers 0 to 999 on both axes, so outside VR any position in that square
                // selects this arena. VR battle 28 selects it in VR mode.
                if (CheckWithin(0, 1000, 0, 1000) || vrbattle == 28)
                {
                    SendRunPositionAlly(0, 412, 847);
                    SendRunPositionAllyLeader(1, 448, 805);
                    SendRunPositionAllyLeader(2, 463, 840);
                    SendRunPositionEnemy(0, 385, 774);
                    SendRunPositionEnemy(1, 432, 774);
                    SendRunPositionEnemy(2, 353, 833);
                    SetUpCamera(408, 820, 0.5f);
                }
                break;
            //======================================================================================================================FACTORY2
            case "Factory2":
                // Three arenas, VR battles 29 to 31. The boxes do not overlap (250 to 449 by 200
                // to 399, 600 to 999 by 600 to 999, 0 to 549 by 700 to 999), so outside VR at most
                // one runs.
                if (CheckWithin(250, 450, 200, 400) || vrbattle == 29)
                {
                    SendRunPositionAlly(0, 337, 281);
                    SendRunPositionAllyLeader(1, 313, 261);
                    SendRunPositionAllyLeader(2, 361, 261);
                    SendRunPositionAllyLeader(3, 337, 241);
                    SendRunPositionEnemy(0, 400, 250);
                    SendRunPositionEnemy(1, 274, 250);
                    SendRunPositionEnemy(2, 337, 313);


                    SetUpCamera(337, 287, 0.5f);
                }
                if (CheckWithin(600, 1000, 600, 1000) || vrbattle == 30)
                {
                    SendRunPositionAlly(0, 858, 777);
                    SendRunPositionAllyLeader(1, 886, 777);
                    SendRunPositionAllyLeader(2, 858, 750);
                    SendRunPositionAllyLeader(3, 886, 750);
                    SendRunPositionEnemy(0, 834, 800);
                    SendRunPositionEnemy(1, 891, 800);
                    SendRunPositionEnemy(2, 875, 708);


                    SetUpCamera(862, 764, 0.5f);
                }
                if (CheckWithin(0, 550, 700, 1000) || vrbattle == 31)
                {
                    SendRunPositionAlly(0, 492, 820);
                    SendRunPositionAllyLeader(1, 522, 797);
                    SendRunPositionAllyLeader(2, 522, 773);
                    SendRunPositionAllyLeader(3, 492, 750);
                    SendRunPositionEnemy(0, 426, 800);
                    SendRunPositionEnemy(1, 426, 754);

                    SetUpCamera(474, 795, 0.5f);
                }


                break;
            //======================================================================================================================FACTORY4
            case "Factory4":

                // Five arenas with non-overlapping boxes. Their VR numbers appear as 32, 34, 33
                // and 36 in block order. The fourth block, x 0 to 520 and y 0 to 299, has no VR
                // number and runs only outside VR.
                if (CheckWithin(0, 350, 630, 1000) || vrbattle == 32)
                {
                    SendRunPositionAlly(0, 270, 728);
                    SendRunPositionAllyLeader(1, 218, 744);
                    SendRunPositionAllyLeader(2, 259, 756);
                    SendRunPositionAllyLeader(3, 216, 779);
                    // Enemy slot 1 is sent before slot 0; neither the box nor the fixed camera
                    // depends on call order.
                    SendRunPositionEnemy(1, 170, 701);
                    SendRunPositionEnemy(0, 173, 761);
                    SendRunPositionEnemy(2, 234, 708);

                    SetUpCamera(196, 747, 0.5f);
                }


                if (CheckWithin(0, 400, 300, 620) || vrbattle == 34)
                {
                    SendRunPositionAlly(0, 235, 530);
                    SendRunPositionAllyLeader(1, 214, 502);
                    SendRunPositionAllyLeader(2, 259, 493);
                    SendRunPositionAllyLeader(3, 279, 516);
                    SendRunPositionEnemy(0, 172, 498);
                    SendRunPositionEnemy(1, 128, 533);
                    SendRunPositionEnemy(2, 180, 550);
                    SetUpCamera(203, 531, 0.5f);
                }


                if (CheckWithin(530, 1000, 0, 300) || vrbattle == 33)
                {
                    SendRunPositionAlly(0, 751, 114);
                    SendRunPositionAllyLeader(1, 769, 86);
                    SendRunPositionAllyLeader(2, 788, 109);
                    SendRunPositionAllyLeader(3, 806, 82);
                    SendRunPositionEnemy(0, 706, 123);
                    SendRunPositionEnemy(1, 660, 126);
                    SendRunPositionEnemy(2, 673, 76);
                    SendRunPositionEnemy(3, 611, 87);

                    SetUpCamera(693, 111, 0.5f);
                }
                // Outside VR only. Four enemy slots line up to the right of the party, and the
                // fixed camera at (451, 133) lies between them.
                if (CheckWithin(0, 521, 0, 300))
                {
                    SendRunPositionAlly(0, 357, 118);
                    SendRunPositionAllyLeader(1, 383, 148);
                    SendRunPositionAllyLeader(2, 412, 127);
                    SendRunPositionAllyLeader(3, 427, 159);
                    SendRunPositionEnemy(0, 394, 87);
                    SendRunPositionEnemy(1, 455, 122);
                    SendRunPositionEnemy(2, 484, 108);
                    SendRunPositionEnemy(3, 509, 139);


                    SetUpCamera(451, 133, 0.5f);
                }
                // This arena's allies stand in a row at y 409 and its enemies in a row at y 370.
                // The fixed camera at (627, 404) sits near the party row.
                if (CheckWithin(580, 800, 330, 500) || vrbattle == 36)
                {
                    SendRunPositionAlly(0, 660, 409);
                    SendRunPositionAllyLeader(1, 635, 409);
                    SendRunPositionAllyLeader(2, 610, 409);
                    SendRunPositionAllyLeader(3, 585, 409);
                    SendRunPositionEnemy(0, 590, 370);
                    SendRunPositionEnemy(1, 630, 370);
                    SendRunPositionEnemy(2, 670, 370);

                    SetUpCamera(627, 404, 0.5f);
                }


                break;
            //======================================================================================================================FACTORY5
            case "Factory5":
                // Identical to Factory2, block for block, including VR battles 29, 30 and 31. A VR
                // number picks a block only inside the case for the scene name passed in, so the
                // shared numbers do not collide.
                if (CheckWithin(250, 450, 200, 400) || vrbattle == 29)
                {
                    SendRunPositionAlly(0, 337, 281);
                    SendRunPositionAllyLeader(1, 313, 261);
                    SendRunPositionAllyLeader(2, 361, 261);
                    SendRunPositionAllyLeader(3, 337, 241);
                    SendRunPositionEnemy(0, 400, 250);
                    SendRunPositionEnemy(1, 274, 250);
                    SendRunPositionEnemy(2, 337, 313);


                    SetUpCamera(337, 287, 0.5f);
                }
                if (CheckWithin(600, 1000, 600, 1000) || vrbattle == 30)
                {
                    SendRunPositionAlly(0, 858, 777);
                    SendRunPositionAllyLeader(1, 886, 777);
                    SendRunPositionAllyLeader(2, 858, 750);
                    SendRunPositionAllyLeader(3, 886, 750);
                    SendRunPositionEnemy(0, 834, 800);
                    SendRunPositionEnemy(1, 891, 800);
                    SendRunPositionEnemy(2, 875, 708);


                    SetUpCamera(862, 764, 0.5f);
                }
                if (CheckWithin(0, 550, 700, 1000) || vrbattle == 31)
                {
                    SendRunPositionAlly(0, 492, 820);
                    SendRunPositionAllyLeader(1, 522, 797);
                    SendRunPositionAllyLeader(2, 522, 773);
                    SendRunPositionAllyLeader(3, 492, 750);
                    SendRunPositionEnemy(0, 426, 800);
                    SendRunPositionEnemy(1, 426, 754);

                    SetUpCamera(474, 795, 0.5f);
                }


                break;
            //======================================================================================================================REBELBARRIER1
            case "RebelBarrier1":

                // Places three allies, then one enemy chosen by battle number rather than by
                // position.
                SendRunPositionAlly(0, 468, 585);
                SendRunPositionAllyLeader(1, 420, 598);
                SendRunPositionAllyLeader(2, 518, 598);

                // Reads whichbattle from the Battle component on MyBattle. The value 57 places
                // NPC0 and 58 places NPC1, both at (468, 640). Any other value places no enemy,
                // but the fixed camera at (470, 626) is set either way.
                switch (theBattle.GetComponent<Battle>().whichbattle)
                {
                    case 57:
                        SendRunPositionEnemyAbsolute(0, 468, 640);
                        break;
                    case 58:
                        SendRunPositionEnemyAbsolute(1, 468, 640);
                        break;
                }

                SetUpCamera(470, 626, 0.5f);
                break;
            //======================================================================================================================REBELBARRIER2
            case "RebelBarrier2":
                // Runs with no condition. Four allies stand to the right of three enemy slots, and
                // the camera is taken from the box instead of a fixed point.
                SendRunPositionAlly(0, 430, 781);
                SendRunPositionAlly(1, 474, 767);
                SendRunPositionAlly(2, 451, 816);
                SendRunPositionAlly(3, 498, 804);
                SendRunPositionEnemy(0, 378, 790);
                SendRunPositionEnemy(1, 320, 820);
                SendRunPositionEnemy(2, 307, 765);
                // With every slot filled, x runs from 307 to 498 and y from 765 to 820. That gives
                // midx = 805 * 0.5 = 402.5, truncated to 402, and midy = 792.5, truncated to 792,
                // plus 15 = 807.
                SetUpCamera();
                break;
            //======================================================================================================================REBELBARRIER3

            case "RebelBarrier3":
                SendRunPositionAlly(0, 649, 813);
                SendRunPositionAlly(1, 631, 767);
                SendRunPositionAlly(2, 616, 806);
                SendRunPositionAlly(3, 595, 786);
                SendRunPositionEnemy(0, 704, 791);
                SendRunPositionEnemy(1, 738, 814);
                SendRunPositionEnemy(2, 774, 770);
                // With every slot filled, x spans 595 to 774 and y spans 767 to 814, so the camera
                // lands at (684, 790 + 15 = 805).
                SetUpCamera();
                break;
            //======================================================================================================================BASEDUNGEON1

            case "BaseDungeon1":
                SendRunPositionAlly(0, 308, 444);
                SendRunPositionAlly(1, 330, 459);
                SendRunPositionAlly(2, 332, 418);
                SendRunPositionAlly(3, 354, 435);
                SendRunPositionEnemy(0, 215, 428);
                // With both tags filled, x spans 215 to 354, giving 284, and y spans 418 to 459,
                // giving 438 + 15 = 453.
                SetUpCamera();
                break;
            //======================================================================================================================BASEDUNGEON2
            case "BaseDungeon2":

                // Two arenas split at y 450, VR battles 161 and 193. The enemies are NPC0 to NPC2
                // in the first and NPC3 and NPC4 in the second, each skipped when absent.
                if (CheckWithin(0, 1000, 450, 1000) || vrbattle == 161)
                {
                    SendRunPositionAlly(0, 171, 652);
                    SendRunPositionAlly(1, 202, 648);
                    SendRunPositionAlly(2, 249, 657);
                    SendRunPositionAlly(3, 288, 679);
                    SendRunPositionEnemyAbsolute(0, 183, 714);
                    SendRunPositionEnemyAbsolute(1, 279, 721);
                    SendRunPositionEnemyAbsolute(2, 213, 750);
                    // With all objects present, x spans 171 to 288, giving 229, and y spans 648 to
                    // 750, giving 699 + 15 = 714.
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 0, 449) || vrbattle == 193)
                {
                    SendRunPositionAlly(0, 254, 260);
                    SendRunPositionAllyLeader(1, 261, 225);
                    SendRunPositionAllyLeader(2, 288, 249);
                    SendRunPositionAllyLeader(3, 321, 249);
                    SendRunPositionEnemyAbsolute(3, 163, 267);
                    SendRunPositionEnemyAbsolute(4, 150, 223);
                    // With all objects present, x spans 150 to 321, giving 235, and y spans 223 to
                    // 267, giving 245 + 15 = 260.
                    SetUpCamera();
                }

                break;
            //======================================================================================================================BASEDUNGEON4
            case "BaseDungeon4":
                // Two arenas split at x 650, VR battles 162 and 163. The second block places only
                // party slots 0 to 2 against NPC3.
                if (CheckWithin(650, 1000, 0, 1000) || vrbattle == 162)
                {
                    SendRunPositionAlly(0, 831, 604);
                    SendRunPositionAllyLeader(1, 861, 593);
                    SendRunPositionAllyLeader(2, 899, 593);
                    SendRunPositionAllyLeader(3, 931, 613);



                    SendRunPositionEnemyAbsolute(0, 874, 694);
                    SendRunPositionEnemyAbsolute(1, 849, 657);
                    SendRunPositionEnemyAbsolute(2, 905, 663);
                    SetUpCamera();
                }

                if (CheckWithin(0, 649, 0, 1000) || vrbattle == 163)
                {
                    SendRunPositionAlly(0, 510, 526);
                    SendRunPositionAllyLeader(1, 482, 507);
                    SendRunPositionAllyLeader(2, 548, 507);
                    SendRunPositionEnemyAbsolute(3, 509, 585);
                    // With all four present, x spans 482 to 548, giving 515, and y spans 507 to
                    // 585, giving 546 + 15 = 561.
                    SetUpCamera();

                }
                break;
            //======================================================================================================================NIGHTSHADE
            case "Nightshade":
                // The box covers 0 to 999 on both axes and has no VR number. Outside VR any
                // position in that square places the group; in VR mode this case places nobody.
                if (CheckWithin(0, 1000, 0, 1000))
                {
                    SendRunPositionAlly(0, 465, 398);
                    SendRunPositionAlly(1, 490, 368);
                    SendRunPositionAlly(2, 520, 410);
                    SendRunPositionAlly(3, 486, 438);

                    SendRunPositionEnemy(0, 400, 430);
                    SendRunPositionEnemy(1, 370, 402);
                    SendRunPositionEnemy(2, 387, 370);
                    SetUpCamera(445, 418, 0.5f);
                }

                break;
            //======================================================================================================================SCENE1
            case "Scene1":

                // The first box covers 0 to 999 on both axes and overlaps the three boxes after
                // it. A position such as (300, 900) runs both this block and the second, in order,
                // so the second block's placement and camera calls come last.
                if (CheckWithin(0, 1000, 0, 1000))
                {
                    SendRunPositionAlly(0, 75, 124);
                    SendRunPositionAlly(1, 80, 158);
                    SendRunPositionAlly(2, 105, 170);
                    SendRunPositionAlly(3, 111, 130);

                    SendRunPositionEnemy(0, 115, 82);
                    SendRunPositionEnemy(1, 73, 82);
                    SetUpCamera(97, 141, 0.5f);
                }
                // Second arena: x 150 to 409 and y 800 to 1199, or VR battle 38. Four allies stand
                // in a row with two enemies beyond them, and the camera is fixed at (281, 910).
                if (CheckWithin(150, 410, 800, 1200) || vrbattle == 38)
                {
                    SendRunPositionAlly(0, 233, 885);
                    SendRunPositionAlly(1, 262, 872);
                    SendRunPositionAlly(2, 298, 872);
                    SendRunPositionAlly(3, 329, 885);
                    SendRunPositionEnemy(0, 249, 919);
                    SendRunPositionEnemy(1, 305, 919);

                    SetUpCamera(281, 910, 0.5f);
                }
                // VR battle 39 or positions at x 500 to 1099 and y 0 to 349. Outside VR the first
                // block also runs for positions below 1000 on both axes.
                if (CheckWithin(500, 1100, 0, 350) || vrbattle == 39)
                {
                    SendRunPositionAlly(0, 831, 194);
                    SendRunPositionAlly(1, 897, 181);
                    SendRunPositionAlly(2, 876, 150);
                    SendRunPositionAlly(3, 826, 134);
                    SendRunPositionEnemy(0, 842, 237);
                    SendRunPositionEnemy(1, 913, 222);
                    SendRunPositionEnemy(2, 884, 287);
                    SetUpCamera(870, 225, 0.5f);
                }
                if (CheckWithin(500, 1100, 500, 1200) || vrbattle == 40)
                {
                    SendRunPositionAlly(0, 784, 824);
                    SendRunPositionAlly(1, 845, 783);
                    SendRunPositionAlly(2, 791, 772);
                    SendRunPositionAlly(3, 840, 748);
                    SendRunPositionEnemy(0, 808, 854);
                    SendRunPositionEnemy(1, 851, 822);
                    SendRunPositionEnemy(2, 865, 872);
                    SetUpCamera(824, 840, 0.5f);
                }
                break;
            //======================================================================================================================SLUMS2
            case "Slums2":

                // Two arenas. Only the first has a VR number (41), so in VR mode the second, x 500
                // to 999 and y 250 to 699, never runs.
                if (CheckWithin(0, 350, 500, 1200) || vrbattle == 41)
                {

                    SendRunPositionAlly(0, 187, 830);
                    SendRunPositionAlly(1, 250, 825);
                    SendRunPositionAlly(2, 216, 801);
                    SendRunPositionAlly(3, 164, 807);
                    SendRunPositionEnemy(0, 180, 870);
                    SendRunPositionEnemy(1, 260, 852);
                    SendRunPositionEnemy(2, 229, 910);
                    SetUpCamera(212, 870, 0.5f);
                }
                if (CheckWithin(500, 1000, 250, 700))
                {
                    SendRunPositionAlly(0, 831, 404);
                    SendRunPositionAlly(1, 855, 434);
                    SendRunPositionAlly(2, 816, 436);
                    SendRunPositionAlly(3, 835, 460);
                    SendRunPositionEnemy(0, 824, 364);
                    SendRunPositionEnemy(1, 891, 434);
                    SendRunPositionEnemy(2, 796, 481);
                    SetUpCamera(843, 447, 0.5f);
                }
                break;
            //======================================================================================================================SLUMS4
            case "Slums4":
                // The box covers 0 to 999 on both axes, or VR battle 43. Four allies face two
                // enemy slots, with a fixed camera at (248, 263).
                if (CheckWithin(0, 1000, 0, 1000) || vrbattle == 43)
                {
                    SendRunPositionAlly(0, 239, 265);
                    SendRunPositionAlly(1, 277, 240);
                    SendRunPositionAlly(2, 255, 216);
                    SendRunPositionAlly(3, 220, 227);
                    SendRunPositionEnemy(0, 272, 285);
                    SendRunPositionEnemy(1, 243, 314);
                    SetUpCamera(248, 263, 0.5f);
                }
                break;
            //======================================================================================================================SLUMSINTERIOR
            case "SlumsInterior":
                // The box covers 0 to 999 on both axes, or VR battle 44. It places four allies and
                // four enemy slots, the most enemy slots used by any slot-based block here.
                if (CheckWithin(0, 1000, 0, 1000) || vrbattle == 44)
                {
                    SendRunPositionAlly(0, 291, 339);
                    SendRunPositionAlly(1, 247, 369);
                    SendRunPositionAlly(2, 340, 372);
                    SendRunPositionAlly(3, 303, 402);
                    SendRunPositionEnemy(0, 251, 326);
                    SendRunPositionEnemy(1, 259, 285);
                    SendRunPositionEnemy(2, 324, 310);
                    SendRunPositionEnemy(3, 315, 278);
                    SetUpCamera(293, 353, 0.5f);
                }
                break;
            //======================================================================================================================ARAENUBONUSWAREHOUSE1
            case "AraenuBonusWarehouse1":
                // Two arenas split by x at 500, VR battles 45 and 46. Both use slot-based enemies
                // from enemytag and a fixed camera point.
                if (CheckWithin(500, 1000, 0, 1000) || vrbattle == 45)
                {
                    SendRunPositionAlly(0, 739, 352);
                    SendRunPositionAlly(1, 699, 376);
                    SendRunPositionAlly(2, 779, 360);
                    SendRunPositionAlly(3, 748, 421);
                    SendRunPositionEnemy(0, 741, 383);
                    SetUpCamera(739, 421, 0.5f);
                }
                if (CheckWithin(0, 499, 0, 1000) || vrbattle == 46)
                {
                    SendRunPositionAlly(0, 315, 426);
                    SendRunPositionAlly(1, 287, 420);
                    SendRunPositionAlly(2, 290, 395);
                    SendRunPositionAlly(3, 312, 398);
                    SendRunPositionEnemy(0, 289, 465);
                    SendRunPositionEnemy(1, 346, 472);
                    SetUpCamera(316, 448, 0.5f);
                }
                break;
            //======================================================================================================================ARAENUBONUSWAREHOUSE2
            case "AraenuBonusWarehouse2":
                // Two arenas split by x at 550, VR battles 47 and 48. The first surrounds four
                // allies with four enemy slots placed at the corners.
                if (CheckWithin(550, 1000, 0, 1000) || vrbattle == 47)
                {
                    SendRunPositionAlly(0, 722, 519);
                    SendRunPositionAlly(1, 750, 517);
                    SendRunPositionAlly(2, 722, 482);
                    SendRunPositionAlly(3, 750, 480);
                    SendRunPositionEnemy(0, 695, 544);
                    SendRunPositionEnemy(1, 777, 542);
                    SendRunPositionEnemy(2, 702, 457);
                    SendRunPositionEnemy(3, 770, 455);
                    SetUpCamera(736, 527, 0.5f);
                }

                if (CheckWithin(0, 549, 0, 1000) || vrbattle == 48)
                {
                    SendRunPositionAlly(0, 368, 540);
                    SendRunPositionAlly(1, 405, 535);
                    SendRunPositionAlly(2, 351, 522);
                    SendRunPositionAlly(3, 422, 514);
                    SendRunPositionEnemy(0, 356, 572);
                    SendRunPositionEnemy(1, 414, 570);
                    SetUpCamera(386, 558, 0.5f);
                }
                break;
            //======================================================================================================================ARAENUBONUSTOWER1
            case "AraenuBonusTower1":
                // Two y bands, 0 to 299 and 500 to 999, VR battles 49 and 50. The first uses NPC0
                // and NPC1, the second NPC2 to NPC4, each placed by name.
                if (CheckWithin(0, 1000, 0, 300) || vrbattle == 49)
                {
                    SendRunPositionAlly(0, 520, 155);
                    SendRunPositionAlly(1, 570, 155);
                    SendRunPositionAlly(2, 510, 135);
                    SendRunPositionAlly(3, 580, 135);
                    SendRunPositionEnemyAbsolute(0, 520, 190);
                    SendRunPositionEnemyAbsolute(1, 570, 190);
                    SetUpCamera(545, 185, 0.5f);
                }
                if (CheckWithin(0, 1000, 500, 1000) || vrbattle == 50)
                {
                    SendRunPositionAlly(0, 229, 803);
                    SendRunPositionAlly(1, 197, 776);
                    SendRunPositionAlly(2, 251, 776);
                    SendRunPositionAlly(3, 230, 747);
                    SendRunPositionEnemyAbsolute(2, 230, 862);
                    SendRunPositionEnemyAbsolute(3, 145, 776);
                    SendRunPositionEnemyAbsolute(4, 320, 776);
                    SetUpCamera(259, 819, 0.5f);
                }
                break;
            //======================================================================================================================ARAENUBONUSTOWER2
            case "AraenuBonusTower2":
                // Four arenas. Only the second has no VR number, so in VR mode it never runs. The
                // first two reuse NPC0 to NPC2 with the sides swapped: enemies left of the party
                // in the first, right of it in the second.
                if (CheckWithin(260, 400, 0, 400) || vrbattle == 53)
                {
                    SendRunPositionAlly(0, 282, 194);
                    SendRunPositionAllyLeader(1, 301, 154);
                    SendRunPositionAllyLeader(2, 320, 172);
                    SendRunPositionAllyLeader(3, 350, 172);
                    SendRunPositionEnemyAbsolute(0, 172, 156);
                    SendRunPositionEnemyAbsolute(1, 220, 156);
                    SendRunPositionEnemyAbsolute(2, 197, 192);
                    // With all objects present, x spans 172 to 350, giving 261, and y spans 154 to
                    // 194, giving 174 + 15 = 189.
                    SetUpCamera();
                }

                if (CheckWithin(0, 259, 0, 400))
                {


                    SendRunPositionAlly(0, 216, 154);
                    SendRunPositionAllyLeader(1, 166, 171);
                    SendRunPositionAllyLeader(2, 203, 200);
                    SendRunPositionAllyLeader(3, 172, 218);
                    SendRunPositionEnemyAbsolute(0, 278, 156);
                    SendRunPositionEnemyAbsolute(1, 338, 156);
                    SendRunPositionEnemyAbsolute(2, 298, 192);
                    SetUpCamera();
                }
                if (CheckWithin(0, 600, 401, 1000) || vrbattle == 51)
                {
                    SendRunPositionAlly(0, 385, 589);
                    SendRunPositionAllyLeader(1, 361, 619);
                    SendRunPositionAllyLeader(2, 345, 599);
                    SendRunPositionAllyLeader(3, 328, 630);
                    SendRunPositionEnemyAbsolute(3, 437, 631);
                    SendRunPositionEnemyAbsolute(4, 469, 588);
                    SendRunPositionEnemyAbsolute(5, 508, 613);
                    SetUpCamera();
                }
                if (CheckWithin(601, 1000, 0, 1000) || vrbattle == 52)
                {
                    SendRunPositionAlly(0, 792, 498);
                    SendRunPositionAllyLeader(1, 806, 463);
                    SendRunPositionAllyLeader(2, 826, 486);
                    SendRunPositionAllyLeader(3, 848, 456);
                    SendRunPositionEnemyAbsolute(6, 815, 529);
                    SendRunPositionEnemyAbsolute(7, 787, 577);
                    SendRunPositionEnemyAbsolute(8, 854, 580);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================ARAENUBONUSTOWER3
            case "AraenuBonusTower3":
                // Runs with no condition. With NPC0 present, x spans 495 to 548, giving 521, and y
                // spans 593 to 675, giving 634 + 15 = 649.
                SendRunPositionAlly(0, 498, 635);
                SendRunPositionAlly(1, 545, 635);
                SendRunPositionAlly(2, 495, 593);
                SendRunPositionAlly(3, 548, 593);
                SendRunPositionEnemyAbsolute(0, 518, 675);
                SetUpCamera();
                break;
            //======================================================================================================================ARCADE1
            case "Arcade1":
                // Two arenas split by x at 500, VR battles 59 and 60. The enemies are NPC0 and
                // NPC1 in the first and NPC2 and NPC3 in the second.
                if (CheckWithin(0, 500, 0, 1000) || vrbattle == 59)
                {
                    SendRunPositionAlly(0, 290, 510);
                    SendRunPositionAllyLeader(1, 261, 550);
                    SendRunPositionAllyLeader(2, 237, 583);
                    SendRunPositionAllyLeader(3, 213, 524);
                    SendRunPositionEnemyAbsolute(0, 295, 601);
                    SendRunPositionEnemyAbsolute(1, 339, 565);
                    SetUpCamera();
                }

                if (CheckWithin(500, 1000, 0, 1000) || vrbattle == 60)
                {
                    SendRunPositionAlly(0, 727, 543);
                    SendRunPositionAllyLeader(1, 698, 535);
                    SendRunPositionAllyLeader(2, 767, 563);
                    SendRunPositionAllyLeader(3, 748, 591);
                    SendRunPositionEnemyAbsolute(2, 722, 470);
                    SendRunPositionEnemyAbsolute(3, 778, 490);
                    SetUpCamera();
                }

                break;
            //======================================================================================================================ARCADE2
            case "Arcade2":
                // Three y bands (0 to 299, 301 to 549, 600 to 999), VR battles 61 to 63. In the
                // first band, slots 0 and 1 use the plain call and slots 2 and 3 the leader call.
                if (CheckWithin(0, 1000, 0, 300) || vrbattle == 61)
                {
                    SendRunPositionAlly(0, 421, 133);
                    SendRunPositionAlly(1, 476, 120);
                    SendRunPositionAllyLeader(2, 525, 117);
                    SendRunPositionAllyLeader(3, 568, 125);



                    SendRunPositionEnemyAbsolute(0, 462, 183);
                    SendRunPositionEnemyAbsolute(1, 516, 180);
                    SendRunPositionEnemyAbsolute(2, 561, 183);
                    SetUpCamera();
                }

                if (CheckWithin(0, 1000, 301, 550) || vrbattle == 62)
                {
                    SendRunPositionAlly(0, 480, 415);
                    SendRunPositionAllyLeader(1, 492, 382);
                    SendRunPositionAllyLeader(2, 444, 371);
                    SendRunPositionAllyLeader(3, 431, 431);
                    SendRunPositionEnemyAbsolute(3, 608, 435);
                    SendRunPositionEnemyAbsolute(4, 564, 399);
                    SendRunPositionEnemyAbsolute(5, 596, 369);
                    SetUpCamera();
                }

                if (CheckWithin(0, 1000, 600, 1000) || vrbattle == 63)
                {
                    SendRunPositionAlly(0, 617, 688);
                    SendRunPositionAllyLeader(1, 653, 696);
                    SendRunPositionAllyLeader(2, 692, 698);
                    SendRunPositionAllyLeader(3, 725, 693);
                    SendRunPositionEnemyAbsolute(6, 627, 742);
                    SendRunPositionEnemyAbsolute(7, 691, 742);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================ARCADE3
            case "Arcade3":
                // Runs with no condition. With NPC0 present, x spans 148 to 373, giving 260, and y
                // spans 228 to 306, giving 267 + 15 = 282.
                SendRunPositionAlly(0, 148, 249);
                SendRunPositionAlly(1, 223, 228);
                SendRunPositionAlly(2, 291, 228);
                SendRunPositionAlly(3, 373, 256);
                SendRunPositionEnemyAbsolute(0, 260, 306);
                SetUpCamera();
                break;
            //======================================================================================================================POLICE1
            case "Police1":


                // Four arenas, each placing only party slots 0 and 1. The last has no VR number.
                // NPC1 to NPC3 appear in both the third and fourth blocks at different spots.
                if (CheckWithin(490, 520, 200, 300) || vrbattle == 65)
                {
                    SendRunPositionAlly(0, 507, 246);
                    SendRunPositionAlly(1, 522, 190);
                    SendRunPositionEnemyAbsolute(0, 421, 219);
                    SetUpCamera();
                }


                // VR battle 67 or positions at x 0 to 299 and y 450 to 999. The enemies here are
                // NPC4 and NPC5.
                if (CheckWithin(0, 300, 450, 1000) || vrbattle == 67)
                {
                    SendRunPositionAlly(0, 128, 599);
                    SendRunPositionAllyLeader(1, 147, 568);
                    SendRunPositionEnemyAbsolute(4, 108, 644);
                    SendRunPositionEnemyAbsolute(5, 145, 653);
                    SetUpCamera();
                }


                if (CheckWithin(0, 489, 0, 449) || vrbattle == 66)
                {
                    SendRunPositionAlly(0, 332, 220);
                    SendRunPositionAllyLeader(1, 316, 189);
                    SendRunPositionEnemyAbsolute(1, 370, 268);
                    SendRunPositionEnemyAbsolute(2, 417, 238);
                    SendRunPositionEnemyAbsolute(3, 440, 196);
                    SetUpCamera();
                }
                if (CheckWithin(521, 1000, 0, 449))
                {
                    SendRunPositionAlly(0, 666, 242);
                    SendRunPositionAllyLeader(1, 678, 197);
                    SendRunPositionEnemyAbsolute(1, 577, 212);
                    SendRunPositionEnemyAbsolute(2, 603, 244);
                    SendRunPositionEnemyAbsolute(3, 594, 191);
                    SetUpCamera();
                }

                break;
            //======================================================================================================================POLICE2
            case "Police2":
                // Two arenas split by x (0 to 589 and 600 to 999), VR battles 69 and 70. Each
                // places only party slots 0 and 1 against two named NPCs.
                if (CheckWithin(600, 1000, 0, 1000) || vrbattle == 69)
                {
                    SendRunPositionAlly(0, 816, 506);
                    SendRunPositionAllyLeader(1, 831, 555);
                    SendRunPositionEnemyAbsolute(0, 780, 453);
                    SendRunPositionEnemyAbsolute(1, 834, 453);
                    SetUpCamera();
                }
                if (CheckWithin(0, 590, 0, 1000) || vrbattle == 70)
                {
                    SendRunPositionAlly(0, 412, 447);
                    SendRunPositionAllyLeader(1, 434, 447);
                    SendRunPositionEnemyAbsolute(2, 408, 397);
                    SendRunPositionEnemyAbsolute(3, 441, 397);
                    SetUpCamera();
                }

                break;
            //======================================================================================================================POLICE3
            case "Police3":
                // Runs with no condition, with two allies and two enemy slots. If all are placed,
                // x spans 306 to 395, giving 350, and y spans 467 to 514, giving 490 + 15 = 505.
                SendRunPositionAlly(0, 326, 467);
                SendRunPositionAllyLeader(1, 375, 467);
                SendRunPositionEnemy(0, 306, 514);
                SendRunPositionEnemy(1, 395, 514);
                SetUpCamera();
                break;
            //======================================================================================================================POLICE5
            case "Police5":
                // Runs with no condition. If both ally tags and the enemy tag are filled, x spans
                // 209 to 278, giving 243, and y spans 189 to 260, giving 224 + 15 = 239.
                SendRunPositionAlly(0, 209, 198);
                SendRunPositionAlly(1, 278, 189);
                SendRunPositionEnemy(0, 241, 260);
                SetUpCamera();
                break;
            //======================================================================================================================RHOMUBONUSCAVE1
            case "RhomuBonusCave1":
                // Runs with no condition. With everyone present, x spans 561 to 695, giving 628,
                // and y spans 560 to 673, giving 616 + 15 = 631.
                SendRunPositionAlly(0, 561, 601);
                SendRunPositionAllyLeader(1, 596, 573);
                SendRunPositionAllyLeader(2, 645, 560);
                SendRunPositionAllyLeader(3, 695, 564);
                SendRunPositionEnemyAbsolute(0, 595, 642);
                SendRunPositionEnemyAbsolute(1, 656, 673);
                SendRunPositionEnemyAbsolute(2, 663, 606);
                SetUpCamera();
                break;
            //======================================================================================================================RHOMUBONUSCAVE2
            case "RhomuBonusCave2":
                // Two arenas, VR battles 73 and 74. The first covers x 500 to 999 below y 535; the
                // second covers the full width from y 536 up.
                if (CheckWithin(500, 1000, 0, 535) || vrbattle == 73)
                {
                    SendRunPositionAlly(0, 717, 446);
                    SendRunPositionAllyLeader(1, 751, 455);
                    SendRunPositionAllyLeader(2, 786, 442);
                    SendRunPositionAllyLeader(3, 820, 437);
                    SendRunPositionEnemyAbsolute(0, 635, 453);
                    SendRunPositionEnemyAbsolute(1, 655, 423);
                    SendRunPositionEnemyAbsolute(2, 858, 473);
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 536, 1000) || vrbattle == 74)
                {
                    SendRunPositionAlly(0, 428, 701);
                    SendRunPositionAllyLeader(1, 395, 734);
                    SendRunPositionAllyLeader(2, 379, 673);
                    SendRunPositionAllyLeader(3, 356, 705);
                    SendRunPositionEnemyAbsolute(3, 495, 664);
                    SendRunPositionEnemyAbsolute(4, 459, 784);
                    SendRunPositionEnemyAbsolute(5, 523, 709);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================SWAMP1
            case "Swamp1":
                // Two arenas split by x at 700, VR battles 75 and 76. NPC0 to NPC2 appear in the
                // first and NPC3 to NPC5 in the second.
                if (CheckWithin(700, 1000, 0, 1000) || vrbattle == 75)
                {
                    SendRunPositionAlly(0, 886, 463);
                    SendRunPositionAllyLeader(1, 904, 442);
                    SendRunPositionAllyLeader(2, 874, 415);
                    SendRunPositionAllyLeader(3, 854, 441);
                    SendRunPositionEnemyAbsolute(0, 894, 502);
                    SendRunPositionEnemyAbsolute(1, 868, 534);
                    SendRunPositionEnemyAbsolute(2, 917, 538);
                    SetUpCamera();

                }

                if (CheckWithin(0, 699, 0, 1000) || vrbattle == 76)
                {
                    SendRunPositionAlly(0, 310, 138);
                    SendRunPositionAllyLeader(1, 331, 158);
                    SendRunPositionAllyLeader(2, 360, 117);
                    SendRunPositionAllyLeader(3, 383, 138);
                    SendRunPositionEnemyAbsolute(3, 204, 149);
                    SendRunPositionEnemyAbsolute(4, 192, 111);
                    SendRunPositionEnemyAbsolute(5, 254, 139);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================SWAMP2
            case "Swamp2":
                // Two arenas split by x at 400, VR battles 77 and 78. NPC0 and NPC1 appear in the
                // first and NPC2 and NPC3 in the second.
                if (CheckWithin(400, 1000, 0, 1000) || vrbattle == 77)
                {
                    SendRunPositionAlly(0, 458, 382);
                    SendRunPositionAllyLeader(1, 488, 359);
                    SendRunPositionAllyLeader(2, 513, 335);
                    SendRunPositionAllyLeader(3, 547, 340);
                    SendRunPositionEnemyAbsolute(0, 527, 422);
                    SendRunPositionEnemyAbsolute(1, 569, 381);
                    SetUpCamera();
                }
                if (CheckWithin(0, 399, 0, 1000) || vrbattle == 78)
                {
                    SendRunPositionAlly(0, 168, 418);
                    SendRunPositionAllyLeader(1, 141, 401);
                    SendRunPositionAllyLeader(2, 129, 433);
                    SendRunPositionAllyLeader(3, 108, 414);
                    SendRunPositionEnemyAbsolute(2, 222, 405);
                    SendRunPositionEnemyAbsolute(3, 299, 396);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================SWAMP3
            case "Swamp3":
                // Two arenas: x 0 to 649 and y 0 to 279 for VR battle 79, and x 651 to 999 at any
                // height for VR battle 81.
                if (CheckWithin(0, 650, 0, 280) || vrbattle == 79)
                {
                    SendRunPositionAlly(0, 415, 135);
                    SendRunPositionAllyLeader(1, 405, 106);
                    SendRunPositionAllyLeader(2, 383, 140);
                    SendRunPositionAllyLeader(3, 371, 104);
                    SendRunPositionEnemyAbsolute(0, 472, 125);
                    SendRunPositionEnemyAbsolute(1, 501, 100);
                    SendRunPositionEnemyAbsolute(2, 519, 130);
                    SendRunPositionEnemyAbsolute(3, 549, 113);
                    SetUpCamera();
                }
                if (CheckWithin(651, 1000, 0, 1000) || vrbattle == 81)
                {
                    SendRunPositionAlly(0, 730, 234);
                    SendRunPositionAllyLeader(1, 750, 218);
                    SendRunPositionAllyLeader(2, 774, 239);
                    SendRunPositionAllyLeader(3, 799, 226);

                    SendRunPositionEnemyAbsolute(4, 728, 300);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================SWAMP4
            case "Swamp4":
                // Three y bands (0 to 179, 181 to 399, 401 to 999), VR battles 82 to 84. NPC0 to
                // NPC8 are split three per band.
                if (CheckWithin(0, 1000, 0, 180) || vrbattle == 82)
                {
                    SendRunPositionAlly(0, 606, 77);
                    SendRunPositionAllyLeader(1, 584, 70);
                    SendRunPositionAllyLeader(2, 752, 83);
                    SendRunPositionAllyLeader(3, 771, 72);
                    SendRunPositionEnemyAbsolute(0, 649, 88);
                    SendRunPositionEnemyAbsolute(1, 721, 76);
                    SendRunPositionEnemyAbsolute(2, 690, 110);
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 181, 400) || vrbattle == 83)
                {
                    SendRunPositionAlly(0, 334, 275);
                    SendRunPositionAllyLeader(1, 381, 264);
                    SendRunPositionAllyLeader(2, 426, 276);
                    SendRunPositionAllyLeader(3, 462, 265);
                    // Enemies are sent as NPC4, NPC5, then NPC3. The order does not matter to the
                    // box or to the no-argument camera.
                    SendRunPositionEnemyAbsolute(4, 347, 310);
                    SendRunPositionEnemyAbsolute(5,401, 328);
                    SendRunPositionEnemyAbsolute(3, 451, 339);
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 401, 1000) || vrbattle == 84)
                {
                    SendRunPositionAlly(0, 512, 497);
                    SendRunPositionAllyLeader(1, 546, 488);
                    SendRunPositionAllyLeader(2, 573, 506);
                    SendRunPositionAllyLeader(3, 604, 481);
                    SendRunPositionEnemyAbsolute(6, 482, 531);
                    SendRunPositionEnemyAbsolute(7, 452, 480);
                    SendRunPositionEnemyAbsolute(8, 576, 539);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================RHOMUBONUSSWAMPFOREST1
            case "RhomuBonusSwampForest1":
                // Three arenas, VR battles 85 to 87. The first places all four allies with the
                // plain call; the other two use the leader call for slots 1 to 3.
                if (CheckWithin(450, 1000, 0, 250) || vrbattle == 85)
                {
                    SendRunPositionAlly(0, 601, 104);
                    SendRunPositionAlly(1, 594, 81);
                    SendRunPositionAlly(2, 621, 72);
                    SendRunPositionAlly(3, 613, 51);
                    SendRunPositionEnemyAbsolute(0, 569, 136);
                    SendRunPositionEnemyAbsolute(1, 629, 144);
                    SetUpCamera();
                }
                if (CheckWithin(0, 350, 0, 1000) || vrbattle == 86)
                {
                    SendRunPositionAlly(0, 155, 415);
                    SendRunPositionAllyLeader(1, 171, 400);
                    SendRunPositionAllyLeader(2, 193, 417);
                    SendRunPositionAllyLeader(3, 205, 394);
                    SendRunPositionEnemyAbsolute(2, 115, 454);
                    SendRunPositionEnemyAbsolute(3, 180, 478);
                    SendRunPositionEnemyAbsolute(4, 150, 520);
                    SetUpCamera();
                }
                if (CheckWithin(400, 1000, 350, 1000) || vrbattle == 87)
                {
                    SendRunPositionAlly(0, 471, 541);
                    SendRunPositionAllyLeader(1, 508, 549);
                    SendRunPositionAllyLeader(2, 547, 549);
                    SendRunPositionAllyLeader(3, 573, 531);
                    SendRunPositionEnemyAbsolute(5, 535, 464);
                    SendRunPositionEnemyAbsolute(6, 487, 494);
                    SendRunPositionEnemyAbsolute(7, 584, 494);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================RHOMUBONUSSWAMPFOREST2
            case "RhomuBonusSwampForest2":
                // Runs with no condition. With NPC0 present, x spans 183 to 283, giving 233, and y
                // spans 217 to 316, giving 266 + 15 = 281.
                SendRunPositionAlly(0, 214, 263);
                SendRunPositionAlly(1, 251, 255);
                SendRunPositionAlly(2, 183, 221);
                SendRunPositionAlly(3, 283, 217);
                SendRunPositionEnemyAbsolute(0, 230, 316);
                SetUpCamera();
                break;
            //======================================================================================================================TUNNEL1
            case "Tunnel1":
                // Two y bands split at 600, VR battles 90 and 91. NPC0 appears in the first and
                // NPC1 and NPC2 in the second.
                if (CheckWithin(0, 1000, 600, 1000) || vrbattle == 90)
                {
                    SendRunPositionAlly(0, 504, 830);
                    SendRunPositionAllyLeader(1, 495, 798);
                    SendRunPositionAllyLeader(2, 483, 771);
                    SendRunPositionAllyLeader(3, 459, 808);
                    SendRunPositionEnemyAbsolute(0, 558, 787);
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 0, 599) || vrbattle == 91)
                {
                    SendRunPositionAlly(0, 668, 402);
                    SendRunPositionAllyLeader(1, 699, 431);
                    SendRunPositionAllyLeader(2, 728, 370);
                    SendRunPositionAllyLeader(3, 741, 420);
                    SendRunPositionEnemyAbsolute(1, 625, 380);
                    SendRunPositionEnemyAbsolute(2, 688, 325);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================TUNNEL2
            case "Tunnel2":

                // Runs with no condition. With all present, x spans 586 to 720, giving 653, and y
                // spans 713 to 820, giving 766 + 15 = 781.
                SendRunPositionAlly(0, 653, 786);
                SendRunPositionAllyLeader(1, 702, 770);
                SendRunPositionAllyLeader(2, 678, 820);
                SendRunPositionAllyLeader(3, 720, 809);
                SendRunPositionEnemyAbsolute(0, 586, 796);
                SendRunPositionEnemyAbsolute(1, 604, 738);
                SendRunPositionEnemyAbsolute(2, 679, 713);
                SetUpCamera();
                break;
            //======================================================================================================================TUNNEL2SUE
            case "Tunnel2 Sue":
                // This scene name contains a space and must match exactly. It places everyone at
                // the same spots as Tunnel2.
                SendRunPositionAlly(0, 653, 786);
                SendRunPositionAllyLeader(1, 702, 770);
                SendRunPositionAllyLeader(2, 678, 820);
                SendRunPositionAllyLeader(3, 720, 809);
                SendRunPositionEnemyAbsolute(0, 586, 796);
                SendRunPositionEnemyAbsolute(1, 604, 738);
                SendRunPositionEnemyAbsolute(2, 679, 713);
                SetUpCamera();
                break;
            //======================================================================================================================TUNNEL3
            case "Tunnel3":
                // Two y bands split at 600, VR battles 92 and 93. The first places four enemies,
                // NPC0 to NPC3, beside the party.
                if (CheckWithin(0, 1000, 600, 1000) || vrbattle == 92)
                {
                    SendRunPositionAlly(0, 546, 838);
                    SendRunPositionAllyLeader(1, 580, 815);
                    SendRunPositionAllyLeader(2, 617, 791);
                    SendRunPositionAllyLeader(3, 646, 780);
                    SendRunPositionEnemyAbsolute(0, 644, 881);
                    SendRunPositionEnemyAbsolute(1, 677, 840);
                    SendRunPositionEnemyAbsolute(2, 676, 775);
                    SendRunPositionEnemyAbsolute(3, 577, 891);
                    SetUpCamera();
                }

                if (CheckWithin(0, 1000, 0, 599) || vrbattle == 93)
                {
                    SendRunPositionAlly(0, 604, 196);
                    SendRunPositionAllyLeader(1, 550, 186);
                    SendRunPositionAllyLeader(2, 619, 252);
                    SendRunPositionAllyLeader(3, 573, 241);
                    SendRunPositionEnemyAbsolute(4, 635, 148);
                    SendRunPositionEnemyAbsolute(5, 660, 186);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================TUNNEL4
            case "Tunnel4":
                // Two y bands split at 600, VR battles 94 and 95. NPC0 to NPC2 appear in the first
                // and NPC3 to NPC5 in the second.
                if (CheckWithin(0, 1000, 600, 1000) || vrbattle == 94)
                {
                    SendRunPositionAlly(0, 351, 825);
                    SendRunPositionAllyLeader(1, 384, 831);
                    SendRunPositionAllyLeader(2, 409, 833);
                    SendRunPositionAllyLeader(3, 441, 825);
                    SendRunPositionEnemyAbsolute(0, 379, 755);
                    SendRunPositionEnemyAbsolute(1, 413, 742);
                    SendRunPositionEnemyAbsolute(2, 439, 778);
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 0, 599) || vrbattle == 95)
                {
                    SendRunPositionAlly(0, 450, 127);
                    SendRunPositionAllyLeader(1, 463, 162);
                    SendRunPositionAllyLeader(2, 414, 170);
                    SendRunPositionAllyLeader(3, 408, 140);
                    SendRunPositionEnemyAbsolute(3, 518, 146);
                    SendRunPositionEnemyAbsolute(4, 531, 88);
                    SendRunPositionEnemyAbsolute(5, 447, 82);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================LOVECRAFT
            case "Lovecraft":
                // Runs with no condition. With NPC0 present, x spans 206 to 296, giving 251, and y
                // spans 178 to 267, giving 222 + 15 = 237.
                SendRunPositionAlly(0, 226, 210);
                SendRunPositionAllyLeader(1, 281, 208);
                SendRunPositionAllyLeader(2, 206, 180);
                SendRunPositionAllyLeader(3, 296, 178);

                SendRunPositionEnemyAbsolute(0, 251, 267);
                SetUpCamera();
                break;
            //======================================================================================================================SUE1
            case "Sue1":
                // Runs with no condition. With NPC0 present, x spans 263 to 347, giving 305, and y
                // spans 369 to 465, giving 417 + 15 = 432.
                SendRunPositionAlly(0, 263, 412);
                SendRunPositionAllyLeader(1, 347, 411);
                SendRunPositionAllyLeader(2, 280, 369);
                SendRunPositionAllyLeader(3, 330, 370);

                SendRunPositionEnemyAbsolute(0, 306, 465);
                SetUpCamera();
                break;
            //======================================================================================================================SUE2
            case "Sue2":

                // Two arenas split by x at 500, VR battles 99 and 100. NPC0 and NPC1 appear in the
                // first and NPC2 to NPC4 in the second.
                if (CheckWithin(500, 1000, 0, 1000) || vrbattle == 99)
                {
                    SendRunPositionAlly(0, 739, 524);
                    SendRunPositionAllyLeader(1, 772, 512);
                    SendRunPositionAllyLeader(2, 803, 513);
                    SendRunPositionAllyLeader(3, 822, 527);



                    SendRunPositionEnemyAbsolute(0, 773, 569);
                    SendRunPositionEnemyAbsolute(1, 808, 564);
                    SetUpCamera();
                }
                if (CheckWithin(0, 499, 0, 1000) || vrbattle == 100)
                {
                    SendRunPositionAlly(0, 241, 806);
                    SendRunPositionAllyLeader(1, 310, 801);
                    SendRunPositionAllyLeader(2, 257, 778);
                    SendRunPositionAllyLeader(3, 294, 771);

                    SendRunPositionEnemyAbsolute(2, 246, 852);
                    SendRunPositionEnemyAbsolute(3, 303, 858);
                    SendRunPositionEnemyAbsolute(4, 275, 894);
                    SetUpCamera();
                }

                break;
            //======================================================================================================================SUE3
            case "Sue3":
                // Three arenas, VR battles 101 to 103. The first covers the full width below y
                // 600; the other two split the upper part at x 500.
                if (CheckWithin(0, 1000, 0, 600) || vrbattle == 101)
                {
                    SendRunPositionAlly(0, 433, 424);
                    SendRunPositionAllyLeader(1, 467, 418);
                    SendRunPositionAllyLeader(2, 506, 419);
                    SendRunPositionAllyLeader(3, 533, 437);
                    SendRunPositionEnemyAbsolute(0, 453, 471);
                    SendRunPositionEnemyAbsolute(1, 512, 470);
                    SetUpCamera();
                }
                if (CheckWithin(0, 500, 601, 1000) || vrbattle == 102)
                {
                    SendRunPositionAlly(0, 311, 744);
                    SendRunPositionAllyLeader(1, 290, 740);
                    SendRunPositionAllyLeader(2, 261, 764);
                    SendRunPositionAllyLeader(3, 245, 746);
                    SendRunPositionEnemyAbsolute(2, 358, 800);
                    SendRunPositionEnemyAbsolute(3, 263, 813);
                    SendRunPositionEnemyAbsolute(4, 363, 741);
                    SetUpCamera();
                }
                if (CheckWithin(501, 1000, 601, 1000) || vrbattle == 103)
                {
                    SendRunPositionAlly(0, 845, 828);
                    SendRunPositionAllyLeader(1, 824, 844);
                    SendRunPositionAllyLeader(2, 820, 818);
                    SendRunPositionAllyLeader(3, 791, 836);

                    SendRunPositionEnemyAbsolute(5, 815, 880);
                    SendRunPositionEnemyAbsolute(6, 900, 864);
                    SendRunPositionEnemyAbsolute(7, 909, 824);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================SUE4
            case "Sue4":
                // Runs with no condition. With all present, x spans 141 to 249, giving 195, and y
                // spans 458 to 563, giving 510 + 15 = 525.
                SendRunPositionAlly(0, 169, 512);
                SendRunPositionAllyLeader(1, 229, 502);
                SendRunPositionAllyLeader(2, 152, 458);
                SendRunPositionAllyLeader(3, 246, 459);
                SendRunPositionEnemyAbsolute(0, 195, 555);
                SendRunPositionEnemyAbsolute(1, 141, 563);
                SendRunPositionEnemyAbsolute(2, 249, 563);
                SetUpCamera();
                break;
            //======================================================================================================================NULUUPBASE2
            case "NuluupBase2":
                // Runs with no condition. Only NPC1 is placed, so no NPC0 spot enters the box.
                // With NPC1 present, x spans 321 to 353, giving 337, and y spans 614 to 710,
                // giving 662 + 15 = 677.
                SendRunPositionAlly(0, 337, 653);
                SendRunPositionAllyLeader(1, 321, 632);
                SendRunPositionAllyLeader(2, 353, 632);
                SendRunPositionAllyLeader(3, 337, 614);
                SendRunPositionEnemyAbsolute(1, 337, 710);
                SetUpCamera();
                break;
            //======================================================================================================================NULUUPBASE3
            case "NuluupBase3":
                // Runs with no condition. With all present, x spans 426 to 583, giving 504, and y
                // spans 777 to 875, giving 826 + 15 = 841.
                SendRunPositionAlly(0, 508, 822);
                SendRunPositionAlly(1, 475, 803);
                SendRunPositionAlly(2, 543, 802);
                SendRunPositionAlly(3, 508, 777);
                SendRunPositionEnemyAbsolute(0, 510, 875);
                SendRunPositionEnemyAbsolute(1, 426, 805);
                SendRunPositionEnemyAbsolute(2, 583, 805);
                SetUpCamera();
                break;
            //======================================================================================================================WATERFALLINSIDE1
            case "WaterfallInside1":
                // Runs with no condition. With all present, x spans 105 to 208, giving 156, and y
                // spans 315 to 387, giving 351 + 15 = 366.
                SendRunPositionAlly(0, 105, 360);
                SendRunPositionAllyLeader(1, 109, 334);
                SendRunPositionAllyLeader(2, 143, 326);
                SendRunPositionAllyLeader(3, 170, 315);
                SendRunPositionEnemyAbsolute(0, 169, 387);
                SendRunPositionEnemyAbsolute(1, 208, 343);
                SetUpCamera();
                break;
            //======================================================================================================================WATERFALLINSIDE3

            case "WaterfallInside3":
                // Two arenas split by x at 500, VR battles 107 and 108. NPC0 and NPC1 appear in
                // the first and NPC2 to NPC4 in the second.
                if (CheckWithin(500, 1000, 0, 1000) || vrbattle == 107)
                {
                    SendRunPositionAlly(0, 756, 593);
                    SendRunPositionAllyLeader(1, 803, 588);

                    SendRunPositionAllyLeader(2, 760, 568);
                    SendRunPositionAllyLeader(3, 805, 563);

                    SendRunPositionEnemyAbsolute(0, 676, 616);
                    SendRunPositionEnemyAbsolute(1, 690, 568);
                    SetUpCamera();
                }
                if (CheckWithin(0, 499, 0, 1000) || vrbattle == 108)
                {
                    SendRunPositionAlly(0, 317, 787);
                    SendRunPositionAllyLeader(1, 376, 782);
                    SendRunPositionAllyLeader(2, 355, 840);
                    SendRunPositionAllyLeader(3, 404, 821);
                    SendRunPositionEnemyAbsolute(2, 310, 837);
                    SendRunPositionEnemyAbsolute(3, 257, 801);
                    SendRunPositionEnemyAbsolute(4, 236, 759);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================WATERFALLINSIDE4
            case "WaterfallInside4":
                // Runs with no condition. With all present, x spans 118 to 259, giving 188, and y
                // spans 258 to 333, giving 295 + 15 = 310.
                SendRunPositionAlly(0, 189, 306);
                SendRunPositionAllyLeader(1,  218,328);
                SendRunPositionAllyLeader(2, 259, 324);
                SendRunPositionAllyLeader(3, 232,280);
                SendRunPositionEnemyAbsolute(0,130,333 );
                SendRunPositionEnemyAbsolute(1, 118,289 );
                SendRunPositionEnemyAbsolute(2, 143, 258);
                SetUpCamera();
                break;
            //======================================================================================================================WATERFALLOUTSIDE1
            case "WaterfallOutside1":
                // Runs with no condition. With all present, x spans 209 to 264, giving 236, and y
                // spans 133 to 240, giving 186 + 15 = 201.
                SendRunPositionAlly(0, 216, 189);
                SendRunPositionAllyLeader(1, 257, 195);
                SendRunPositionAllyLeader(2, 238, 214);
                SendRunPositionAllyLeader(3, 244, 240);
                SendRunPositionEnemyAbsolute(0, 209, 133);
                SendRunPositionEnemyAbsolute(1, 264, 138);
                SetUpCamera();
                break;
            //======================================================================================================================WATERFALLINSIDE5

            case "WaterfallInside5":
                // Runs with no condition. With NPC0 present, x spans 136 to 313, giving 224, and y
                // spans 158 to 222, giving 190 + 15 = 205.
                SendRunPositionAlly(0, 212, 158);
                SendRunPositionAllyLeader(1, 191, 222);

                SendRunPositionAllyLeader(2, 167, 169);
                SendRunPositionAllyLeader(3, 136, 214);

                SendRunPositionEnemyAbsolute(0, 313, 173);
                SetUpCamera();
                break;
            //======================================================================================================================NULUUPBONUSCAVE
            case "NuluupBonusCave":

                // Runs with no condition. With both NPCs present, x spans 492 to 636, giving 564,
                // and y spans 405 to 499, giving 452 + 15 = 467.
                SendRunPositionAlly(0, 572, 449);
                SendRunPositionAllyLeader(1, 546, 413);
                SendRunPositionAllyLeader(2, 585, 405);
                SendRunPositionAllyLeader(3, 636, 430);
                SendRunPositionEnemyAbsolute(0, 577, 499);
                SendRunPositionEnemyAbsolute(1, 492, 443);

                SetUpCamera();
                break;
            //======================================================================================================================BOD1
            case "BoD1":
                // Runs with no condition. Four allies in a row face NPC0 to NPC2, and the camera
                // comes from the box.
                SendRunPositionAlly(0, 683, 235);
                SendRunPositionAllyLeader(1, 716, 229);
                SendRunPositionAllyLeader(2, 758, 232);
                SendRunPositionAllyLeader(3, 794, 239);
                SendRunPositionEnemyAbsolute(0, 735, 287);
                SendRunPositionEnemyAbsolute(1, 686, 295);
                SendRunPositionEnemyAbsolute(2, 784, 295);
                SetUpCamera();
                break;
            //======================================================================================================================BOD2
            case "BoD2":
                // Runs with no condition. With NPC0 present, x spans 242 to 342, giving 292, and y
                // spans 203 to 290, giving 246 + 15 = 261.
                SendRunPositionAlly(0, 273, 220);
                SendRunPositionAlly(1, 242, 214);
                SendRunPositionAlly(2, 305, 215);
                SendRunPositionAlly(3, 342, 203);
                SendRunPositionEnemyAbsolute(0, 273, 290);
                SetUpCamera();
                break;
            //======================================================================================================================NULUUPBONUSFOREST1
            case "NuluupBonusForest1":
                // Three y bands, VR battles 114 to 116. The first places all allies with the plain
                // call; the others use the leader call for slots 1 to 3.
                if (CheckWithin(0, 1000, 700, 1000) || vrbattle == 114)
                {
                    SendRunPositionAlly(0, 435, 905);
                    SendRunPositionAlly(1, 474, 923);
                    SendRunPositionAlly(2, 427, 940);
                    SendRunPositionAlly(3, 463, 942);

                    SendRunPositionEnemyAbsolute(0, 454, 835);
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 251, 600) || vrbattle == 115)
                {
                    SendRunPositionAlly(0, 398, 419);
                    SendRunPositionAllyLeader(1, 446, 401);
                    SendRunPositionAllyLeader(2, 411, 370);
                    SendRunPositionAllyLeader(3, 452, 363);
                    SendRunPositionEnemyAbsolute(1, 364, 480);
                    SendRunPositionEnemyAbsolute(2, 446, 482);
                    SendRunPositionEnemyAbsolute(3, 410, 527);
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 0, 250) || vrbattle == 116)
                {
                    SendRunPositionAlly(0, 445, 157);
                    SendRunPositionAllyLeader(1, 405, 154);

                    SendRunPositionAllyLeader(2, 423, 202);
                    SendRunPositionAllyLeader(3, 390, 194);

                    SendRunPositionEnemyAbsolute(4, 447, 105);
                    SendRunPositionEnemyAbsolute(5, 499, 129);
                    SendRunPositionEnemyAbsolute(6, 521, 171);
                    SetUpCamera();
                }

                break;
            //======================================================================================================================NULUUPBONUSFOREST2
            case "NuluupBonusForest2":
                // Runs with no condition. Four allies stand below a single NPC0 at (260, 350), and
                // the camera comes from the box.
                SendRunPositionAlly(0, 258, 285);
                SendRunPositionAlly(1, 229, 266);
                SendRunPositionAlly(2, 287, 265);

                SendRunPositionAlly(3, 252, 243);

                SendRunPositionEnemyAbsolute(0, 260, 350);
                SetUpCamera();
                break;
            //======================================================================================================================NULUUPBONUSBASE1
            case "NuluupBonusBase1":
                // Three x bands (0 to 299, 301 to 698, 700 to 999), VR battles 118 to 120. The
                // third places five enemies, NPC5 to NPC9.
                if (CheckWithin(0, 300, 0, 1000) || vrbattle == 118)
                {
                    SendRunPositionAlly(0, 132, 386);
                    SendRunPositionAllyLeader(1, 181, 380);

                    SendRunPositionAllyLeader(2, 147, 356);

                    SendRunPositionAllyLeader(3, 182, 349);

                    SendRunPositionEnemyAbsolute(0, 149, 448);
                    SendRunPositionEnemyAbsolute(1, 207, 433);
                    SetUpCamera();
                }
                if (CheckWithin(301, 699, 0, 1000) || vrbattle == 119)
                {
                    SendRunPositionAlly(0, 508, 286);
                    SendRunPositionAllyLeader(1, 548, 289);
                    SendRunPositionAllyLeader(2, 527, 318);
                    SendRunPositionAllyLeader(3, 523, 353);
                    SendRunPositionEnemyAbsolute(2, 494, 227);
                    SendRunPositionEnemyAbsolute(3, 564, 216);
                    SendRunPositionEnemyAbsolute(4, 527, 188);
                    SetUpCamera();
                }
                if (CheckWithin(700, 1000, 0, 1000) || vrbattle == 120)
                {
                    SendRunPositionAlly(0, 838, 630);
                    SendRunPositionAllyLeader(1, 831, 601);

                    SendRunPositionAllyLeader(2, 845, 579);
                    SendRunPositionAllyLeader(3, 838, 559);

                    SendRunPositionEnemyAbsolute(5, 776, 588);
                    SendRunPositionEnemyAbsolute(6, 779, 642);
                    SendRunPositionEnemyAbsolute(7, 832, 682);
                    SendRunPositionEnemyAbsolute(8, 879, 674);
                    SendRunPositionEnemyAbsolute(9, 897, 625);
                    // With all present, x spans 776 to 897, giving 836, and y spans 559 to 682,
                    // giving 620 + 15 = 635.
                    SetUpCamera();
                }
                break;
            //======================================================================================================================NULUUPBONUSBASE2
            case "NuluupBonusBase2":
                // Runs with no condition. Four allies face NPC0 at (462, 440), and the camera
                // comes from the box.
                SendRunPositionAlly(0, 440, 373);
                SendRunPositionAlly(1, 485, 371);
                SendRunPositionAlly(2, 430, 345);
                SendRunPositionAlly(3, 495, 342);
                SendRunPositionEnemyAbsolute(0, 462, 440);
                SetUpCamera();
                break;
            //======================================================================================================================NULUUPSHRINE2
            case "NuluupShrine2":
                // Runs with no condition. NPC0 and NPC1 stand on the same row, y 187, on either
                // side of the party, and NPC2 stands below them at y 113.
                SendRunPositionAlly(0, 266, 160);
                SendRunPositionAllyLeader(1, 246, 188);

                SendRunPositionAllyLeader(2, 293, 186);

                SendRunPositionAllyLeader(3, 265, 212);

                SendRunPositionEnemyAbsolute(0, 191, 187);
                SendRunPositionEnemyAbsolute(1, 355, 187);
                SendRunPositionEnemyAbsolute(2, 267, 113);
                SetUpCamera();
                break;
            //======================================================================================================================GHOSTTOWNENTRY2
            case "GhostTownEntry2":
                // Runs with no condition. With NPC0 present, x spans 177 to 245, giving 211, and y
                // spans 163 to 240, giving 201 + 15 = 216.
                SendRunPositionAlly(0, 177, 178);
                SendRunPositionAllyLeader(1, 199, 163);

                SendRunPositionAllyLeader(2, 223, 163);

                SendRunPositionAllyLeader(3,  245,178);
                SendRunPositionEnemyAbsolute(0, 212, 240);
                SetUpCamera();
                break;
            //======================================================================================================================BASEMENT2
            case "Basement2":
                // Runs with no condition. Four allies face NPC0 and NPC1 to their right, and the
                // camera comes from the box.
                SendRunPositionAlly(0, 330, 605);
                SendRunPositionAllyLeader(1, 302, 625);
                SendRunPositionAllyLeader(2, 263, 606);

                SendRunPositionAllyLeader(3, 294, 583);
                SendRunPositionEnemyAbsolute(0, 408, 610);
                SendRunPositionEnemyAbsolute(1, 388, 654);
                SetUpCamera();
                break;
            //======================================================================================================================BASEMENT3
            case "Basement3":
                // Runs with no condition. Four allies face a single NPC0 at (572, 324), and the
                // camera comes from the box.
                SendRunPositionAlly(0, 550, 281);
                SendRunPositionAllyLeader(1, 615, 266);
                SendRunPositionAllyLeader(2, 554, 241);

                SendRunPositionAllyLeader(3, 591, 223);

                SendRunPositionEnemyAbsolute(0, 572, 324);
                SetUpCamera();
                break;
            //======================================================================================================================RUINS1
            case "Ruins1":

                // Runs with no condition. Three NPCs are spread around the party, and the camera
                // comes from the box.
                SendRunPositionAlly(0, 405, 815);
                SendRunPositionAllyLeader(1, 361, 818);

                SendRunPositionAllyLeader(2, 395, 853);

                SendRunPositionAllyLeader(3, 357, 862);

                SendRunPositionEnemyAbsolute(0, 353, 753);
                SendRunPositionEnemyAbsolute(1, 425, 766);
                SendRunPositionEnemyAbsolute(2, 463, 856);
                SetUpCamera();
                break;
            //======================================================================================================================RUINS2
            case "Ruins2":
                // Two y bands split at 300, VR battles 126 and 127. NPC0 and NPC1 appear in the
                // first and only NPC2 in the second.
                if (CheckWithin(0, 1000, 301, 1000) || vrbattle == 126)
                {
                    SendRunPositionAlly(0, 559, 517);
                    SendRunPositionAllyLeader(1, 542, 496);

                    SendRunPositionAllyLeader(2, 528, 522);

                    SendRunPositionAllyLeader(3, 515, 509);

                    SendRunPositionEnemyAbsolute(0, 611, 511);
                    SendRunPositionEnemyAbsolute(1, 539, 560);
                    SetUpCamera();
                }
                if (CheckWithin(0, 1000, 0, 300) || vrbattle == 127)
                {
                    SendRunPositionAlly(0, 351, 182);
                    SendRunPositionAllyLeader(1, 399, 174);

                    SendRunPositionAllyLeader(2, 358, 133);

                    SendRunPositionAllyLeader(3, 394, 142);

                    SendRunPositionEnemyAbsolute(2, 280, 156);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================RUINS3
            case "Ruins3":
                // Runs with no condition. Four allies face NPC0 to NPC2, and the camera comes from
                // the box.
                SendRunPositionAlly(0, 421, 663);
                SendRunPositionAllyLeader(1, 386, 674);

                SendRunPositionAllyLeader(2, 415, 707);

                SendRunPositionAllyLeader(3, 381, 711);

                SendRunPositionEnemyAbsolute(0, 374, 600);
                SendRunPositionEnemyAbsolute(1, 497, 658);
                SendRunPositionEnemyAbsolute(2, 458, 608);
                SetUpCamera();
                break;
            //======================================================================================================================RUINS4
            case "Ruins4":
                // Runs with no condition. NPC0 to NPC2 stand in a row beyond the party at y 913 to
                // 924.
                SendRunPositionAlly(0, 617, 859);
                SendRunPositionAllyLeader(1, 645, 852);

                SendRunPositionAllyLeader(2, 671, 845);

                SendRunPositionAllyLeader(3, 636, 817);

                SendRunPositionEnemyAbsolute(0, 645, 913);
                SendRunPositionEnemyAbsolute(1, 613, 922);
                SendRunPositionEnemyAbsolute(2, 677, 924);
                SetUpCamera();
                break;
            //======================================================================================================================RUINS5
            case "Ruins5":
                // Runs with no condition. Four allies face NPC0 to NPC2, and the camera comes from
                // the box.
                SendRunPositionAlly(0, 838, 718);
                SendRunPositionAllyLeader(1, 867, 701);

                SendRunPositionAllyLeader(2, 820, 688);

                SendRunPositionAllyLeader(3, 845, 680);

                SendRunPositionEnemyAbsolute(0, 816, 772);
                SendRunPositionEnemyAbsolute(1, 775, 711);
                SendRunPositionEnemyAbsolute(2, 873, 763);
                SetUpCamera();
                break;
            //======================================================================================================================RUINS6
            case "Ruins6":
                // Runs with no condition. All three NPCs stand left of the party (x 486 to 550
                // against 597 to 664).
                SendRunPositionAlly(0, 597, 773);
                SendRunPositionAllyLeader(1, 619, 747);

                SendRunPositionAllyLeader(2, 646, 784);

                SendRunPositionAllyLeader(3, 664, 770);

                SendRunPositionEnemyAbsolute(0, 486, 773);
                SendRunPositionEnemyAbsolute(1, 550, 814);
                SendRunPositionEnemyAbsolute(2, 533, 742);
                SetUpCamera();
                break;
            //======================================================================================================================RUINS8
            case "Ruins8":
                // Runs with no condition. With NPC0 present, x spans 442 to 564, giving 503, and y
                // spans 203 to 276, giving 239 + 15 = 254.
                SendRunPositionAlly(0, 442, 220);
                SendRunPositionAllyLeader(1, 479, 203);

                SendRunPositionAllyLeader(2, 527, 203);

                SendRunPositionAllyLeader(3, 564, 220);

                SendRunPositionEnemyAbsolute(0, 501, 276);
                SetUpCamera();
                break;
            //======================================================================================================================FINAL1
            case "Final1":
                // Runs with no condition. NPC0 to NPC2 stand beyond the party at y 887 to 939.
                SendRunPositionAlly(0, 706, 824);
                SendRunPositionAllyLeader(1, 683, 801);

                SendRunPositionAllyLeader(2, 732, 795);

                SendRunPositionAllyLeader(3, 709, 774);

                SendRunPositionEnemyAbsolute(0, 675, 887);
                SendRunPositionEnemyAbsolute(1, 741, 889);
                SendRunPositionEnemyAbsolute(2, 708, 939);
                SetUpCamera();
                break;
            //======================================================================================================================FINAL2
            case "Final2":
                // Two arenas split by x at 800, VR battles 135 and 136. The second places only
                // NPC2.
                if (CheckWithin(0, 800, 0, 1000) || vrbattle == 135)
                {
                    SendRunPositionAlly(0, 642, 414);
                    SendRunPositionAllyLeader(1, 573, 406);

                    SendRunPositionAllyLeader(2, 610, 475);

                    SendRunPositionAllyLeader(3, 551, 455);

                    SendRunPositionEnemyAbsolute(0, 708, 464);
                    SendRunPositionEnemyAbsolute(1, 716, 400);
                    SetUpCamera();
                }
                if (CheckWithin(801, 1000, 0, 1000) || vrbattle == 136)
                {
                    SendRunPositionAlly(0, 921, 266);
                    SendRunPositionAllyLeader(1, 898, 258);

                    SendRunPositionAllyLeader(2, 871, 249);

                    SendRunPositionAllyLeader(3, 851, 280);

                    SendRunPositionEnemyAbsolute(2, 892, 313);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================FINAL3
            case "Final3":
                // Runs with no condition. All four allies use the plain call in an arc, facing
                // NPC0 to NPC2.
                SendRunPositionAlly(0, 398, 684);
                SendRunPositionAlly(1, 457, 661);

                SendRunPositionAlly(2, 518, 661);

                SendRunPositionAlly(3, 577, 684);

                SendRunPositionEnemyAbsolute(0, 490, 731);
                SendRunPositionEnemyAbsolute(1, 442, 769);
                SendRunPositionEnemyAbsolute(2, 533, 769);
                SetUpCamera();
                break;
            //======================================================================================================================FINAL4
            case "Final4":
                // Two arenas split by x at 500, VR battles 138 and 139. NPC0 to NPC2 appear in the
                // first and NPC3 to NPC5 in the second.
                if (CheckWithin(0, 500, 0, 1000) || vrbattle == 138)
                {
                    SendRunPositionAlly(0, 220, 452);
                    SendRunPositionAllyLeader(1, 255, 452);

                    SendRunPositionAllyLeader(2, 290, 452);

                    SendRunPositionAllyLeader(3, 315, 452);

                    SendRunPositionEnemyAbsolute(0, 207, 527);
                    SendRunPositionEnemyAbsolute(1, 168, 494);
                    SendRunPositionEnemyAbsolute(2, 138, 445);
                    SetUpCamera();
                }
                if (CheckWithin(501, 1000, 0, 1000) || vrbattle == 139)
                {
                    SendRunPositionAlly(0, 797, 448);
                    SendRunPositionAllyLeader(1, 779, 442);

                    SendRunPositionAllyLeader(2, 761, 453);

                    SendRunPositionAllyLeader(3, 734, 446);

                    SendRunPositionEnemyAbsolute(3, 790, 518);
                    SendRunPositionEnemyAbsolute(4, 840, 508);
                    SendRunPositionEnemyAbsolute(5, 849, 454);
                    SetUpCamera();
                }
                break;
            //======================================================================================================================FINAL5
            case "Final5":
                // Four quadrant arenas, VR battles 140 to 143, split at x 400 or 500 and y 600.
                // Across them, NPC0 to NPC12 are each used once.
                if (CheckWithin(0, 400, 0, 600) || vrbattle == 140)
                {
                    SendRunPositionAlly(0, 215, 421);
                    SendRunPositionAlly(1, 261, 420);
                    SendRunPositionAlly(2, 237, 400);
                    SendRunPositionAlly(3, 239, 380);
                    SendRunPositionEnemyAbsolute(0, 238, 482);
                    SetUpCamera();
                }
                if (CheckWithin(0, 500, 601, 1000) || vrbattle == 141)
                {
                    SendRunPositionAlly(0, 256, 873);
                    SendRunPositionAllyLeader(1, 208, 870);

                    SendRunPositionAllyLeader(2, 231, 850);

                    SendRunPositionAllyLeader(3, 256, 830);

                    SendRunPositionEnemyAbsolute(1, 341, 859);
                    SendRunPositionEnemyAbsolute(2, 233, 919);
                    SetUpCamera();
                }
                if (CheckWithin(401, 1000, 0, 600) || vrbattle == 142)
                {
                    SendRunPositionAlly(0, 685, 301);

                    SendRunPositionAllyLeader(1, 680, 254);

                    SendRunPositionAllyLeader(2, 660, 295);
                    SendRunPositionAllyLeader(3, 625, 276);
                    SendRunPositionEnemyAbsolute(3, 725, 362);
                    SendRunPositionEnemyAbsolute(4, 764, 325);
                    SendRunPositionEnemyAbsolute(5, 773, 266);
                    SendRunPositionEnemyAbsolute(6, 644, 368);
                    SetUpCamera();
                }
                if (CheckWithin(501, 1000, 601, 1000) || vrbattle == 143)
                {
                    SendRunPositionAlly(0, 684, 783);
                    SendRunPositionAlly(1, 726, 778);
                    SendRunPositionAlly(2, 772, 778);

                    SendRunPositionAlly(3, 814, 783);
                    SendRunPositionEnemyAbsolute(7, 709, 884);
                    SendRunPositionEnemyAbsolute(8, 748, 902);
                    SendRunPositionEnemyAbsolute(9, 789, 887);
                    SendRunPositionEnemyAbsolute(10,686 ,869);
                    SendRunPositionEnemyAbsolute(11, 748,844 );
                    SendRunPositionEnemyAbsolute(12, 812, 869);
                    // With all present, x spans 684 to 814, giving 749, and y spans 778 to 902,
                    // giving 840 + 15 = 855.
                    SetUpCamera();
                }
                break;
            //======================================================================================================================FINAL7
            case "Final7":
                // Runs with no condition. With NPC0 present, x spans 474 to 540, giving 507, and y
                // spans 692 to 792, giving 742 + 15 = 757.
                SendRunPositionAlly(0, 507, 738);
                SendRunPositionAlly(1, 474, 715);

                SendRunPositionAlly(2, 540, 715);

                SendRunPositionAlly(3, 507, 692);
                SendRunPositionEnemyAbsolute(0, 507, 792);
                SetUpCamera();
                break;
            //======================================================================================================================FINAL10
            case "Final10":
                // Runs with no condition. With NPC0 present, x spans 474 to 548, giving 511, and y
                // spans 650 to 732, giving 691 + 15 = 706.
                SendRunPositionAlly(0, 494, 674);
                SendRunPositionAlly(1, 528, 671);

                SendRunPositionAlly(2, 474, 650);

                SendRunPositionAlly(3, 548, 650);

                SendRunPositionEnemyAbsolute(0, 512, 732);
                SetUpCamera();
                break;
            //======================================================================================================================FINAL11
            case "Final11":
                // Runs with no condition. With all present, x spans 363 to 657, giving 510, and y
                // spans 693 to 767, giving 730 + 15 = 745.
                SendRunPositionAlly(0, 489, 713);
                SendRunPositionAlly(1, 532, 713);

                SendRunPositionAlly(2, 469, 693);

                SendRunPositionAlly(3, 552, 693);

                SendRunPositionEnemyAbsolute(0, 512, 767);
                SendRunPositionEnemyAbsolute(1, 363, 737);
                SendRunPositionEnemyAbsolute(2, 657, 737);
                SetUpCamera();
                break;
            //======================================================================================================================FINAL12
            case "Final12":
                // Runs with no condition. With all present, x spans 380 to 644, giving 512, and y
                // spans 662 to 769, giving 715 + 15 = 730.
                SendRunPositionAlly(0, 512, 711);
                SendRunPositionAlly(1, 470, 681);
                SendRunPositionAlly(2, 512, 662);

                SendRunPositionAlly(3, 554, 681);

                SendRunPositionEnemyAbsolute(0, 512, 769);
                SendRunPositionEnemyAbsolute(1, 380, 710);
                SendRunPositionEnemyAbsolute(2, 644, 710);
                SetUpCamera();
                break;
            //======================================================================================================================FESTIVAL1
            case "Festival1":

                // Only party slot 0 faces NPC58. With both present, x stays at 410, and y spans
                // 851 to 905, giving 878 + 15 = 893.
                SendRunPositionAlly(0, 410, 851);
                SendRunPositionEnemyAbsolute(58, 410, 905);
                SetUpCamera();
                break;
            //======================================================================================================================FESTIVAL3
            case "Festival3":

                // Three allies against NPC26. With all present, x spans 240 to 271, giving 255,
                // and y spans 210 to 299, giving 254 + 15 = 269.
                SendRunPositionAlly(0, 271, 299);
                SendRunPositionAlly(1, 240, 280);
                SendRunPositionAlly(2, 271, 210);

                SendRunPositionEnemyAbsolute(26, 271, 240);
                SetUpCamera();
                break;
            //======================================================================================================================MECHA2OUTSIDE
            case "Mecha2Outside":
                // Unlike the other Mecha cases, this one aims at a fixed point, (496, 489),
                // instead of the box.
                SendRunPositionAlly(0, 430, 442);
                SendRunPositionAlly(1, 483, 426);
                SendRunPositionAlly(2, 545, 442);

                SendRunPositionEnemyAbsolute(0, 400, 492);
                SendRunPositionEnemyAbsolute(1, 570, 492);

                SetUpCamera(496, 489, 0.5f);
                break;
            //======================================================================================================================MECHA3INSIDE
            case "Mecha3Inside":
                // Runs with no condition. With all present, x spans 223 to 357, giving 290, and y
                // spans 459 to 569, giving 514 + 15 = 529.
                SendRunPositionAlly(0, 285, 469);
                SendRunPositionAlly(1, 245, 459);
                SendRunPositionAlly(2, 223, 475);

                SendRunPositionEnemyAbsolute(0, 246, 569);
                SendRunPositionEnemyAbsolute(1, 357, 488);

                SetUpCamera();
                break;
            //======================================================================================================================MECHA4INSIDE
            case "Mecha4Inside":
                // Runs with no condition. Three allies face NPC0 to NPC2, and the camera comes
                // from the box.
                SendRunPositionAlly(0, 621, 689);
                SendRunPositionAlly(1, 600, 711);
                SendRunPositionAlly(2, 647, 719);

                SendRunPositionEnemyAbsolute(0, 630, 600);
                SendRunPositionEnemyAbsolute(1, 568, 632);
                SendRunPositionEnemyAbsolute(2, 527, 700);

                SetUpCamera();
                break;
            //======================================================================================================================MECHA6OUTSIDE
            case "Mecha6Outside":
                // NPC1 and NPC2 flank the allies' row at x 374 and 610, and those two spots set
                // the box's x edges.
                SendRunPositionAlly(0, 558, 163);
                SendRunPositionAlly(1, 519, 169);
                SendRunPositionAlly(2, 456, 169);

                SendRunPositionAlly(3, 414, 163);

                SendRunPositionEnemyAbsolute(0, 492, 202);
                SendRunPositionEnemyAbsolute(1, 374, 200);
                SendRunPositionEnemyAbsolute(2, 610, 200);

                // The camera frames the spots placed here (y 163 to 202).
                SetUpCamera();
                break;
            //======================================================================================================================MECHA9OUTSIDE
            case "Mecha9Outside":
                // Runs with no condition. With all present, x spans 402 to 597, giving 499, and y
                // spans 163 to 194, giving 178 + 15 = 193.
                SendRunPositionAlly(0, 447, 167);
                SendRunPositionAlly(1, 476, 163);
                SendRunPositionAlly(2, 505, 163);

                SendRunPositionAlly(3, 534, 167);

                SendRunPositionEnemyAbsolute(0, 499, 194);
                SendRunPositionEnemyAbsolute(1, 402, 192);
                SendRunPositionEnemyAbsolute(2, 597, 192);
                SetUpCamera();
                break;
            //======================================================================================================================MECHAKAIJU
            case "MechaKaiju":
                // Runs with no condition. With both present, x spans 250 to 251, giving 250, and y
                // spans 47 to 158, giving 102 + 15 = 117.
                SendRunPositionAlly(0, 250, 47);
                SendRunPositionEnemyAbsolute(0, 251, 158);
                SetUpCamera();
                break;
            //======================================================================================================================REBEL2
            case "Rebel2":
                // Two arenas split by x at 700, with no VR numbers, so in VR mode this case places
                // nobody.
                if(CheckWithin(0,700,0,1000))
                {

                    SendRunPositionAlly(0, 532, 328);
                    SendRunPositionAlly(1, 567, 312);
                    SendRunPositionAlly(2, 591, 356);

                  SendRunPositionEnemyAbsolute(1, 432, 352);
                  SendRunPositionEnemyAbsolute(2, 449, 311);
                    SendRunPositionEnemyAbsolute(3,382,321);
                  

                    SetUpCamera();
}
                if(CheckWithin(701,1000,0,1000))
                {
                    SendRunPositionAlly(0,852,85);
                    SendRunPositionAlly(1,838,55);

                    SendRunPositionAlly(2,878,50);

                    // Reads whichbattle from MyBattle's Battle component. The values 157, 158 and
                    // 159 place NPC4 to NPC6, NPC7 to NPC9, or NPC11, NPC10 and NPC12 at the same
                    // three spots. Any other value adds only the allies to the box, giving x (838
                    // + 878) / 2 = 858 and y 67 + 15 = 82.
                    switch(theBattle.GetComponent<Battle>().whichbattle)
                    {
                        case 157:SendRunPositionEnemyAbsolute(4, 908,118);
                  SendRunPositionEnemyAbsolute(5, 842,145);
                    SendRunPositionEnemyAbsolute(6,877,170);
                    break;
                    case 158:SendRunPositionEnemyAbsolute(7, 908,118);
                  SendRunPositionEnemyAbsolute(8, 842,145);
                    SendRunPositionEnemyAbsolute(9,877,170);
                    break;
                    case 159:SendRunPositionEnemyAbsolute(11, 908,118);
                  SendRunPositionEnemyAbsolute(10, 842,145);
                    SendRunPositionEnemyAbsolute(12,877,170);
                    break;
                    }
                    

                    SetUpCamera();
                }
                break;
            // ============================================================================================================================  JAIL1
        case "Jail1":
            // Two arenas, VR battles 164 and 165. The first, below y 400, places NPC0 to NPC3 to
            // the right of the party.
            if(CheckWithin(0,1000,0,400)||vrbattle==164)
            {
                SendRunPositionAlly(0,614,235);
                SendRunPositionAllyLeader(1,598,262);
                SendRunPositionAllyLeader(2,591,213);
                SendRunPositionAllyLeader(3,564,234);
                SendRunPositionEnemyAbsolute(0,730,250);
                SendRunPositionEnemyAbsolute(1,735,210);
                SendRunPositionEnemyAbsolute(2,685,245);
                SendRunPositionEnemyAbsolute(3,695,215);
                // With all present, x spans 564 to 735, giving 649, and y spans 210 to 262, giving
                // 236 + 15 = 251.
                SetUpCamera();
            }

            if(CheckWithin(0,1000,500,1000)||vrbattle==165)
            {
                SendRunPositionAlly(0,479,633);
                SendRunPositionAllyLeader(1,500,653);
                SendRunPositionAllyLeader(2,531,653);
                SendRunPositionAllyLeader(3,560,627);
                SendRunPositionEnemyAbsolute(4,463,704);
                SendRunPositionEnemyAbsolute(5,561,706);
                SetUpCamera();
            }

            break;
    
        // ============================================================================================================================  JAIL2
        case "Jail2":
            // Three arenas, VR battles 166 to 168. The upper part is split at x 581 and the lower
            // band runs below y 349.
            if(CheckWithin(0,580,350,1000)||vrbattle==166)
            {
                SendRunPositionAlly(0,374,566);
                SendRunPositionAllyLeader(1,407,576);
                SendRunPositionAllyLeader(2,448,568);
                SendRunPositionAllyLeader(3,482,558);
                SendRunPositionEnemyAbsolute(0,379,513);
                SendRunPositionEnemyAbsolute(1,479,513);
                SendRunPositionEnemyAbsolute(2,425,463);
                SetUpCamera();
            }
            if(CheckWithin(581,1000,350,1000)||vrbattle==167)
            {
                SendRunPositionAlly(0,676,488);
                SendRunPositionAllyLeader(1,689,474);
                SendRunPositionAllyLeader(2,694,451);
                SendRunPositionAllyLeader(3,666,436);
                SendRunPositionEnemyAbsolute(3,812,440);
                SendRunPositionEnemyAbsolute(4,756,476);
                
                SetUpCamera();
            }
            if(CheckWithin(0,1000,0,349)||vrbattle==168)
            {
                SendRunPositionAlly(0,484,140);
                SendRunPositionAllyLeader(1,467,187);
                SendRunPositionAllyLeader(2,521,179);
                SendRunPositionAllyLeader(3,536,149);
                SendRunPositionEnemyAbsolute(5,507,75);
                SendRunPositionEnemyAbsolute(6,439,80);
                SendRunPositionEnemyAbsolute(7,392,134);
                SetUpCamera();
            }
            break;
       // ============================================================================================================================  CASINO1
        case "Casino1":
            // Three arenas, VR battles 169 to 171. The third box (x 0 to 398, y 0 to 498) overlaps
            // the first box (y from 400), so a position such as (200, 450) runs both blocks in
            // order.
            if(CheckWithin(0,1000,400,1000)||vrbattle==169)
            {
                SendRunPositionAlly(0,733,617);
                SendRunPositionAllyLeader(1,756,641);
                SendRunPositionAllyLeader(2,780,627);
                SendRunPositionAllyLeader(3,802,648);

                SendRunPositionEnemyAbsolute(0,794,565);
                SendRunPositionEnemyAbsolute(1,698,565);
                
                SendRunPositionEnemyAbsolute(2,746,492);
                
                SetUpCamera();
            }
            if(CheckWithin(400,1000,0,399)||vrbattle==170)
            {
                SendRunPositionAlly(0,690,139);
                SendRunPositionAllyLeader(1,675,180);
                SendRunPositionAllyLeader(2,635,210);
                SendRunPositionAllyLeader(3,715,215);
                SendRunPositionEnemyAbsolute(3,579,150);
                SendRunPositionEnemyAbsolute(4,527,184);
                SendRunPositionEnemyAbsolute(5,509,119);

                SetUpCamera();


            }
            if(CheckWithin(0,399,0,499)||vrbattle==171)
            {
                SendRunPositionAlly(0,172,90);
                SendRunPositionAllyLeader(1,203,70);
                SendRunPositionAllyLeader(2,237,70);
                SendRunPositionAllyLeader(3,274,70);
                SendRunPositionEnemyAbsolute(6,192,140);
                SendRunPositionEnemyAbsolute(7,261,140);
                SetUpCamera();


            }
            break;
        // ============================================================================================================================  CASINO2
        case "Casino2":
            // Two y bands split at 500, VR battles 172 and 173. The second places five enemies,
            // NPC2 to NPC6.
            if(CheckWithin(0,1000,500,1000)||vrbattle==172)
            {
                SendRunPositionAlly(0,490,835);
                SendRunPositionAllyLeader(1,502,864);
                SendRunPositionAllyLeader(2,538,849);
                SendRunPositionAllyLeader(3,507,819);
                SendRunPositionEnemyAbsolute(0,348,823);
                SendRunPositionEnemyAbsolute(1,429,833);
                SetUpCamera();
            }

            if(CheckWithin(0,1000,0,499)||vrbattle==173)
            {
                SendRunPositionAlly(0,324,206);
                SendRunPositionAllyLeader(1,324,230);
                SendRunPositionAllyLeader(2,274,213);
                SendRunPositionAllyLeader(3,374,213);
                SendRunPositionEnemyAbsolute(2,330,137);
                SendRunPositionEnemyAbsolute(3,302,105);
                SendRunPositionEnemyAbsolute(4,358,105);
                SendRunPositionEnemyAbsolute(5,229,169);
                SendRunPositionEnemyAbsolute(6,431,169);
                SetUpCamera();
            }
            break;

               // ============================================================================================================================  HIVENIGHTMARE
        case "HiveNightmare":
            // Runs with no condition. With NPC0 present, x spans 460 to 607, giving 533, and y
            // spans 460 to 535, giving 497 + 15 = 512.
            SendRunPositionAlly(0,460,473);
            SendRunPositionAlly(1,505,460);
            SendRunPositionAlly(2,562,460);
            SendRunPositionAlly(3,607,478);
            SendRunPositionEnemyAbsolute(0,535,535);
           
            SetUpCamera();
            
            break;
        // Runs with no condition. With NPC0 present, x spans 786 to 880, giving 833, and y spans
        // 202 to 231, giving 216 + 15 = 231.
        case "Hive1":
            SendRunPositionAlly(0,828,204);
            SendRunPositionAllyLeader(1,823,231);
            SendRunPositionAllyLeader(2,791,202);
            SendRunPositionAllyLeader(3,786,229);
            
            SendRunPositionEnemyAbsolute(0,880,218);
            SetUpCamera();

            break;
        // ============================================================================================================================  HIVE2
        case "Hive2":
            // Runs with no condition. With both NPCs present, x spans 583 to 698, giving 640, and
            // y spans 356 to 433, giving 394 + 15 = 409.
            SendRunPositionAlly(0,583,366);
            SendRunPositionAllyLeader(1,619,356);
            SendRunPositionAllyLeader(2,661,356);
            SendRunPositionAllyLeader(3,698,368);
            SendRunPositionEnemyAbsolute(0,590,433);
            SendRunPositionEnemyAbsolute(1,690,433);
            SetUpCamera();
            break;
        // ============================================================================================================================  HIVE3
        case "Hive3East":
            // Runs with no condition. Allies fan out from (140, 141) to (290, 78), facing NPC0 and
            // NPC1.
            SendRunPositionAlly(0,140,141);
            SendRunPositionAllyLeader(1,169,116);
            SendRunPositionAllyLeader(2,220,88);
            SendRunPositionAllyLeader(3,290,78);
            SendRunPositionEnemyAbsolute(0,185,178);
            SendRunPositionEnemyAbsolute(1,277,159);
            SetUpCamera();
            break;
        // Runs with no condition. NPC1 and NPC2 flank the party on the left and right, and NPC0
        // stands below it at y 194.
        case "Hive3West":
            SendRunPositionAlly(0,259,133);
            SendRunPositionAllyLeader(1,261,114);
            SendRunPositionAllyLeader(2,223,116);
            SendRunPositionAllyLeader(3,295,116);
            SendRunPositionEnemyAbsolute(0,250,194);
            SendRunPositionEnemyAbsolute(1,190,104);
            SendRunPositionEnemyAbsolute(2,347,106);
            SetUpCamera();
            break;
        // ============================================================================================================================  HIVE4
        case "Hive4A2":
            // Runs with no condition. Four allies face NPC0 and NPC1 on a shared row, y 603.
            SendRunPositionAlly(0,540,558);
            SendRunPositionAllyLeader(1,504,530);
            SendRunPositionAllyLeader(2,543,528);
            SendRunPositionAllyLeader(3,576,530);
            SendRunPositionEnemyAbsolute(0,522,603);
            SendRunPositionEnemyAbsolute(1,583,603);
            SetUpCamera();
            break;
        // Runs with no condition. Four allies face NPC0 to NPC2 at y 756 to 773.
        case "Hive4B":
            SendRunPositionAlly(0,429,688);
            SendRunPositionAllyLeader(1,477,673);
            SendRunPositionAllyLeader(2,519,666);
            SendRunPositionAllyLeader(3,559,693);
            SendRunPositionEnemyAbsolute(0,459,756);
            SendRunPositionEnemyAbsolute(1,546,771);
            SendRunPositionEnemyAbsolute(2,503,773);
            SetUpCamera();
            break;
        // Runs with no condition. Allies split into pairs at x 420 to 435 and 589 to 605, with
        // NPC0 and NPC1 between them.
        case "Hive4C":
            SendRunPositionAlly(0,420,391);
            SendRunPositionAllyLeader(1,435,340);
            SendRunPositionAllyLeader(2,589,392);
            SendRunPositionAllyLeader(3,605,335);
            SendRunPositionEnemyAbsolute(0,499,404);
            SendRunPositionEnemyAbsolute(1,511,346);
            SetUpCamera();
            break;
        // ============================================================================================================================  GTINSIDE1
        case "GhostTownInside1":
             
            // Runs with no condition. NPC0 and NPC1 share x 244, left of the party.
            SendRunPositionAlly(0,325,136);
            SendRunPositionAllyLeader(1,345,119);
            SendRunPositionAllyLeader(2,350,172);
            SendRunPositionAllyLeader(3,375,144);
            SendRunPositionEnemyAbsolute(0,244,167);
            SendRunPositionEnemyAbsolute(1,244,122);
            SetUpCamera();
            break;
        // ============================================================================================================================  GTINSIDE3
        case "GhostTownInside3":
            // Runs with no condition. With NPC0 present, x spans 659 to 764, giving 711, and y
            // spans 605 to 654, giving 629 + 15 = 644.
            SendRunPositionAlly(0,659,610);
            SendRunPositionAllyLeader(1,688,606);
            SendRunPositionAllyLeader(2,722,605);
            SendRunPositionAllyLeader(3,764,612);
            SendRunPositionEnemyAbsolute(0,720,654);
            SetUpCamera();
            break;
        // ============================================================================================================================  GTINSIDE4
        case "GhostTownInside4":
            // Runs with no condition. NPC0 to NPC2 stand right of the party, and the camera comes
            // from the box.
            SendRunPositionAlly(0,287,144);
            SendRunPositionAllyLeader(1,277,175);
            SendRunPositionAllyLeader(2,268,197);
            SendRunPositionAllyLeader(3,258,154);
            SendRunPositionEnemyAbsolute(0,354,145);
            SendRunPositionEnemyAbsolute(1,342,166);
            SendRunPositionEnemyAbsolute(2,318,193);
            SetUpCamera();
            break;
        // ============================================================================================================================  GHOSTTOWNCAVE1
        case "GhostCave1":
            // Two arenas split by x, VR battles 185 and 186. NPC0 to NPC2 appear in the first and
            // NPC3 and NPC4 in the second.
            if(CheckWithin(281,1000,0,1000)||vrbattle==185)
            {
                SendRunPositionAlly(0,400,494);
                SendRunPositionAllyLeader(1,357,514);
                SendRunPositionAllyLeader(2,393,554);
                SendRunPositionAllyLeader(3,341,536);
                SendRunPositionEnemyAbsolute(0,510,513);
                SendRunPositionEnemyAbsolute(1,477,538);
                SendRunPositionEnemyAbsolute(2,475,488);
                SetUpCamera();
            }


            if(CheckWithin(0,280,0,1000)||vrbattle==186)
            {
                SendRunPositionAlly(0,213,711);
                SendRunPositionAllyLeader(1,257,722);
                SendRunPositionAllyLeader(2,282,746);
                SendRunPositionAllyLeader(3,264,775);
                SendRunPositionEnemyAbsolute(3,155,782);
                SendRunPositionEnemyAbsolute(4,125,746);
                SetUpCamera();
            }
            break;
        // ============================================================================================================================  GHOSTTOWNCAVE2
        case "GhostCave2":
           // Two arenas split by x at 700, VR battles 187 and 188. The second places only NPC3.
           if(CheckWithin(0,699,0,1000)||vrbattle==187)
           {
            SendRunPositionAlly(0,436,735);
                SendRunPositionAllyLeader(1,453,762);
                SendRunPositionAllyLeader(2,442,776);
                SendRunPositionAllyLeader(3,421,752);
                SendRunPositionEnemyAbsolute(0,430,680);
                SendRunPositionEnemyAbsolute(1,479,691);
                SendRunPositionEnemyAbsolute(2,495,750);
                SetUpCamera();
           }

           if(CheckWithin(700,1000,0,1000)||vrbattle==188)
           {
            SendRunPositionAlly(0,830,845);
                SendRunPositionAllyLeader(1,811,832);
                SendRunPositionAllyLeader(2,805,858);
                SendRunPositionAllyLeader(3,779,848);
                SendRunPositionEnemyAbsolute(3,906,830);
                SetUpCamera();
           }
            break;
        // ============================================================================================================================  GHOSTTOWNCAVE3
        case "GhostCave3":
            // Runs with no condition. NPC0 to NPC2 stand right of the party, and the camera comes
            // from the box.
            SendRunPositionAlly(0,204,605);
            SendRunPositionAllyLeader(1,175,619);
            SendRunPositionAllyLeader(2,173,640);
            SendRunPositionAllyLeader(3,193,660);
            SendRunPositionEnemyAbsolute(0,322,615);
            SendRunPositionEnemyAbsolute(1,264,639);
            SendRunPositionEnemyAbsolute(2,267,599);
            SetUpCamera();
            break;
        // ============================================================================================================================  GHOSTTOWNCAVE4
        case "GhostCave4":
            // Runs with no condition. With NPC0 present, x spans 397 to 469, giving 433, and y
            // spans 486 to 587, giving 536 + 15 = 551.
            SendRunPositionAlly(0,433,527);
            SendRunPositionAllyLeader(1,397,506);
            SendRunPositionAllyLeader(2,432,486);
            SendRunPositionAllyLeader(3,469,507);
            SendRunPositionEnemyAbsolute(0,433,587);
            SetUpCamera();
            break;
        }






    }











}
