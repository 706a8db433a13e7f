using UnityEngine;

/// <summary>
/// Spawns particle clones each frame while isactive is true, and the generatortype string picks the
/// effect. Most types fire once and then switch themselves off. "Pick Me Up", "Frog Bubble" and
/// "Flamethrower" keep spawning every frame until Deactivate is called.
/// </summary>
public class ParticleGenerator : MonoBehaviour {
    public bool canface; //Check this if the effect needs to update direction.
    /// <summary>
    /// Facing code copied from the grandparent's CharSprite: 2, 4, 6 and 8 select down, left, right
    /// and up in the switches below. It is refreshed only when canface is true; otherwise it keeps
    /// its field default of 0, and no case matches.
    /// </summary>
    private int facing;
    public Vector2 down; //local position in parent for facing: DOWN
    public Vector2 left; //local position in parent for facing: LEFT
    public Vector2 up; //local position in parent for facing: UP
    /// <summary>
    /// Local position in parent used when facing is 6 (RIGHT).
    /// </summary>
    public Vector2 right;

    public bool isactive; //If off, do not update script.
    public string generatortype; //Control which particle system to use.
    public int numberpercycle; //Number of particles per cycle. (AKA type of effect)
    /// <summary>
    /// Every branch instantiates this. All types except Flamethrower then read a ParticleBehavior
    /// from the clone, and Flamethrower reads a FlameThrower, so the prefab must carry the matching
    /// component.
    /// </summary>
    public GameObject myparticle; //Should only be set if this is a prefab.
    /// <summary>
    /// Holds only the most recent clone; earlier clones from the same frame or loop are not kept.
    /// </summary>
    public GameObject myclone; //Any production clone by this generator goes here.

    /// <summary>
    /// Up to ten spawn or aim points. An x of -100 marks an empty slot, which the per-target loops
    /// skip.
    /// </summary>
    public Vector2[] target;

    public string test;
    /// <summary>
    /// Bumped once per frame, again while active, and again on each "Mini Mech Laser" frame;
    /// nothing in this class reads it.
    /// </summary>
    public int testint;

    void Awake() {
        // Must run before either SetUp, since both write indexes 0 to 9 directly, and every loop
        // below assumes exactly ten slots.
        target = new Vector2[10]; //Max number of directionals!
    }

    //Use this to check if I need to do something.
    public void Activate() {
        // Only sets the flag; the next Update reuses whatever type and targets the last SetUp
        // stored.
        isactive = true;
    }

    //Deactivation
    public void Deactivate() {
        isactive = false;
    }

    //This setup function is for directionals.
    public void SetUp(string whichtype, int numberpercycles, Vector2 myDown, Vector2 myLeft, Vector2 myRight, Vector2 myUp,
                      Vector2 mytarget0, Vector2 mytarget1, Vector2 mytarget2, Vector2 mytarget3, Vector2 mytarget4, Vector2 mytarget5, Vector2 mytarget6, Vector2 mytarget7, Vector2 mytarget8, Vector2 mytarget9) { //In case there's multiple targets for any reason, well, I cover it. 10 directions.
        // Stores all ten slots as given, so each slot whose x is not -100 gets its own clone in
        // the per-target effects. It also sets isactive, so the very next Update fires.
        generatortype = whichtype;
        numberpercycle = numberpercycles;
        down = myDown;
        left = myLeft;
        right = myRight;
        up = myUp;
        isactive = true;
        target[0] = mytarget0;
        target[1] = mytarget1;
        target[2] = mytarget2;
        target[3] = mytarget3;
        target[4] = mytarget4;
        target[5] = mytarget5;
        target[6] = mytarget6;
        target[7] = mytarget7;
        target[8] = mytarget8;
        target[9] = mytarget9;
    }

    //Another setup overload for non-directionals.
    public void SetUp(string whichtype, int numberpercycles, Vector2 myDown, Vector2 myLeft, Vector2 myRight, Vector2 myUp,
                      Vector2 mytarget) {
        generatortype = whichtype;
        numberpercycle = numberpercycles;
        down = myDown;
        left = myLeft;
        right = myRight;
        up = myUp;
        isactive = true;
        // Resets every slot to the -100 sentinel so that only slot 0 is live. For example, passing
        // (12, 30) leaves one target at (12, 30) and nine skipped slots.
        for(int i=0; i<10; i++) {
            target[i] = new Vector2(-100,-100);
        }
        target[0] = mytarget;
    }

    void Update() {
        testint = testint + 1;
        if(isactive == true) {
            //Update my position if I'm active.
            if(canface == true) {
                // Needs a CharSprite on the grandparent. The chosen offset is applied in the
                // parent's local space, and the current z is kept.
                facing = transform.parent.parent.gameObject.GetComponent<CharSprite>().facing;
                switch(facing) {
                case 2:
                    transform.localPosition = new Vector3(down.x,down.y,transform.localPosition.z);
                    break;
                case 4:
                    transform.localPosition = new Vector3(left.x,left.y,transform.localPosition.z);
                    break;
                case 6:
                    transform.localPosition = new Vector3(right.x,right.y,transform.localPosition.z);
                    break;
                case 8:
                    transform.localPosition = new Vector3(up.x,up.y,transform.localPosition.z);
                    break;
                }
            }

            testint = testint + 1;
            //Execute effect:
            float myvelX = 0;
            float myvelY = 0;
            int myheight = 0;

            // Looks up, by name and on every active frame, the object named in the grandparent
            // MyCharacter's target[0], then reads its CharSprite height. GameObject.Find returns
            // null when no active object has that name, and GetComponent then throws. The height
            // is fetched even for types that ignore it, such as Flamethrower.
            myheight = GameObject.Find(transform.parent.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height;

            switch(facing) {
            case 2:
                myvelX = down.x;
                myvelY = down.y;
                break;
            case 4:
                myvelX = left.x;
                myvelY = left.y;
                break;
            case 6:
                myvelX = right.x;
                myvelY = right.y;
                break;
            case 8:
                myvelX = up.x;
                myvelY = up.y;
                break;
            }

            // Spawns one clone at this position, lowered by myheight, at z 80. The offset is
            // written back into target[0]: with myheight 10 and y 50, the stored y becomes 39. A
            // later Activate without a fresh SetUp therefore lowers it again.
            if(generatortype == "Blaster") {
                myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x,transform.position.y-myheight,80), Quaternion.identity);
                target[0].y = target[0].y - myheight - 1;
                myclone.GetComponent<ParticleBehavior>().SetTarget(transform.parent.parent.name, "Alyssa Blaster", target[0], 360, myheight);
                isactive = false;
            }
            // Same as Blaster, except that it aims 16 units above the lowered target and passes
            // 240 instead of 360.
            if(generatortype == "Slime Sludge") {
                myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x,transform.position.y-myheight,80), Quaternion.identity);
                target[0].y = target[0].y - myheight - 1;
                myclone.GetComponent<ParticleBehavior>().SetTarget(transform.parent.parent.name, "Slime Sludge", new Vector2(target[0].x,target[0].y+16), 240, myheight);
                isactive = false;
            }
            // Same as Blaster apart from the label handed to SetTarget.
            if(generatortype == "Flood") {
                myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x,transform.position.y-myheight,80), Quaternion.identity);
                target[0].y = target[0].y - myheight - 1;
                myclone.GetComponent<ParticleBehavior>().SetTarget(transform.parent.parent.name, "Alyssa Flood", target[0], 360, myheight);
                isactive = false;
            }
            if(generatortype == "Pistol Right") {
                // Places one clone on each live slot rather than at this object. With the
                // non-directional SetUp, only target[0] spawns; if its x is -100 nothing spawns,
                // yet the generator still switches off.
                for(int i=0; i<10; i++) {
                    if(target[i].x != -100) {
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(target[i].x,target[i].y-myheight,80), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetNoTarget(transform.parent.parent.name, "Pistol Right", 0.7f, myheight);
                    }
                }
                isactive = false;
            }
            if(generatortype == "Pistol Left") {
                for(int i=0; i<10; i++) {
                    if(target[i].x != -100) {
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(target[i].x,target[i].y-myheight,80), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetNoTarget(transform.parent.parent.name, "Pistol Left", 0.7f, myheight);
                    }
                }
                isactive = false;
            }
            // Same per-slot pattern as the Pistol types, with 2.33 passed instead of 0.7.
            if(generatortype == "Torch Right") {
                for(int i=0; i<10; i++) {
                    if(target[i].x != -100) {
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(target[i].x,target[i].y-myheight,80), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetNoTarget(transform.parent.parent.name, "Torch Right", 2.33f, myheight);
                    }
                }
                isactive = false;
            }
            // Unlike the Pistol and Torch types, this branch never clears isactive, so it respawns
            // a clone on every live slot each frame until Deactivate is called.
            if(generatortype == "Pick Me Up") {
                for(int i=0; i<10; i++) {
                    if(target[i].x != -100) {
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(target[i].x,target[i].y-myheight,80), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetNoTarget(transform.parent.parent.name, "Pick Me Up", 2.2f, myheight);
                    }
                }
            }
            // Mirror of "Torch Right", differing only in its label.
            if(generatortype == "Torch Left") {
                for(int i=0; i<10; i++) {
                    if(target[i].x != -100) {
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(target[i].x,target[i].y-myheight,80), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetNoTarget(transform.parent.parent.name, "Torch Left", 2.33f, myheight);
                    }
                }
                isactive = false;
            }
            if(generatortype == "Frog Bubble") {
                // Spawns numberpercycle clones per frame, repeating every frame because isactive
                // is left on. A zero or negative count spawns nothing, and so does a facing
                // outside 2, 4, 6 and 8.
                for(int i=0; i<numberpercycle; i++) {
                    switch(facing) {
                    case 2:
                        // Integer Random.Range excludes its upper bound, so the start y jitters by
                        // -2 to +1 and the aim offset runs from -10 to 9. Facing down or up
                        // spreads the aim sideways, while left or right spreads it vertically.
                        // Facing up spawns at z 80 instead of 79, and the name passed is the
                        // parent's, not the grandparent's.
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x, transform.position.y + Random.Range(0,4) - 2, 79), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetTarget(transform.parent.transform.name, "Frog Bubble", new Vector2(target[0].x + Random.Range(-10, 10), target[0].y + 16), 120, myheight);
                        break;
                    case 4:
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x, transform.position.y + Random.Range(0,4) - 2, 79), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetTarget(transform.parent.transform.name, "Frog Bubble", new Vector2(target[0].x, target[0].y + Random.Range(-10,10) + 16), 120, myheight);
                        break;
                    case 6:
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x, transform.position.y + Random.Range(0,4) - 2, 79), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetTarget(transform.parent.transform.name, "Frog Bubble", new Vector2(target[0].x, target[0].y + Random.Range(-10,10) + 16), 120, myheight);
                        break;
                    case 8:
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x, transform.position.y + Random.Range(0,4) - 2, 80), Quaternion.identity);
                        myclone.GetComponent<ParticleBehavior>().SetTarget(transform.parent.transform.name, "Frog Bubble", new Vector2(target[0].x + Random.Range(-10, 10), target[0].y + 16), 120, myheight);
                        break;
                    }
                }
            }

            if(generatortype == "Mini Mech Laser") {
                testint = testint+1;
                // Positions come from an object named "NPC3", found by name, not from this
                // generator: one clone 30 units left of it and one 30 units right, both 50 units
                // above. They are labelled "Left" and "Right".
                myclone = (GameObject)Instantiate(myparticle, new Vector3(GameObject.Find("NPC3").transform.position.x - 30, GameObject.Find("NPC3").transform.position.y + 50, 80), Quaternion.identity);
                myclone.GetComponent<ParticleBehavior>().SetNoTarget(transform.parent.parent.name, "Left", 2f, myheight);
                myclone = (GameObject)Instantiate(myparticle, new Vector3(GameObject.Find("NPC3").transform.position.x + 30, GameObject.Find("NPC3").transform.position.y + 50, 80), Quaternion.identity);
                myclone.GetComponent<ParticleBehavior>().SetNoTarget(transform.parent.parent.name, "Right", 2f, myheight);
                isactive = false;
            }
            if(generatortype == "Flamethrower") {
                // Spawns numberpercycle clones every frame while active. Each clone aims 40 units
                // from its own spawn point in the facing direction: facing 4 from x 100 aims at x
                // 60 with y unchanged. The 15 is passed straight through to
                // FlameThrower.SetTarget.
                for(int i=0; i<numberpercycle; i++) {
                    switch(facing) {
                    case 2:
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x, transform.position.y + Random.Range(0,4) - 2, 79), Quaternion.identity);
                        myclone.GetComponent<FlameThrower>().SetTarget(new Vector2(myclone.transform.position.x, myclone.transform.position.y - 40), 15);
                        break;
                    case 4:
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x, transform.position.y + Random.Range(0,4) - 2, 79), Quaternion.identity);
                        myclone.GetComponent<FlameThrower>().SetTarget(new Vector2(myclone.transform.position.x - 40, myclone.transform.position.y), 15);
                        break;
                    case 6:
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x, transform.position.y + Random.Range(0,4) - 2, 79), Quaternion.identity);
                        myclone.GetComponent<FlameThrower>().SetTarget(new Vector2(myclone.transform.position.x + 40, myclone.transform.position.y), 15);
                        break;
                    case 8:
                        myclone = (GameObject)Instantiate(myparticle, new Vector3(transform.position.x, transform.position.y + Random.Range(0,4) - 2, 80), Quaternion.identity);
                        myclone.GetComponent<FlameThrower>().SetTarget(new Vector2(myclone.transform.position.x, myclone.transform.position.y + 40), 15);
                        break;
                    }
                }
            }
        }
    }
}
