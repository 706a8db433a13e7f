/*
 * Keeps a queue of up to 20 pending effects for one battle character in parallel arrays, with slot
 * 0 as the current effect and an empty type string marking a free slot. The Add methods fill the
 * first free slot. Activate or DetermineEffect applies slot 0 through MyCharacter and shows the
 * result on a SpriteText, and Next shifts the queue down and applies the new head. Update reports
 * readytoact when the head is empty or "Done", and skips a "Done" head once something real is
 * queued behind it. Start creates the arrays, so it must run before any Add call.
 */
using UnityEngine;

public class IncomingEffects : MonoBehaviour {

  public string[] incomingtype;
  public int[] incomingvalue;
  public int[] incomingduration;
  public string[] incomingtext;
  public bool startdisplaying;
  public float timeuntilnext;
  public float[] phystype, magtype;
  public int[] morerandomhits;
  public bool[] isfire, isaqua, iswind, isearth, isphys, isdark;
  public float[] healdeath;

  /// <summary>
  /// The ten target checks and powers are not stored per slot: they apply to whichever damage entry
  /// is at the head, and each call of the long AddDamage overload replaces them.
  /// </summary>
  public string[] mytargetcheck;
  public float[] mytargetpower;

  public int testint;

  /// <summary>
  /// When isally is set, numbers are shown on thetext; otherwise the first SpriteText among the
  /// children is used.
  /// </summary>
  public bool readytoact,isally;
  public SpriteText thetext;
  public bool alreadyhealed, isactive;
	// Use this for initialization
	void Start () {
    incomingtype = new string[20];
    incomingvalue = new int[20];
    incomingduration = new int[20];
    incomingtext = new string[20];
    mytargetcheck = new string[10];
    mytargetpower = new float[10];
    isfire = new bool[20];
    isaqua = new bool[20];
    iswind = new bool[20];
    isphys = new bool[20];
    isdark = new bool[20];
    isearth = new bool[20];
    phystype = new float[20];
    magtype = new float[20];
    morerandomhits = new int[20];
    healdeath = new float[20];
    alreadyhealed = false;
    for (int i = 0; i < 20; i++) {
      Reset(i);
    }
	}

  /// <summary>
  /// Looks only at slot 1, since slot 0 is the effect currently being shown.
  /// </summary>
  public bool HasMore() {
    bool hasany = false;
    if (incomingtype[1] != string.Empty) hasany = true;
    return hasany;
  }

  public void ResetAll() {
    for (int i = 0; i < 20; i++) {
      Reset(i);
    }
    for (int i = 0; i < 10; i++) {
      mytargetcheck[i] = string.Empty;
      mytargetpower[i] = -1;
    }
    alreadyhealed = false;
  }

  public void Reset(int which) {
    incomingtype[which] = string.Empty;
    incomingvalue[which] = 0;
    incomingduration[which] = 0;
    incomingtext[which] = string.Empty;
    isfire[which] = false;
    isaqua[which] = false;
    iswind[which] = false;
    isphys[which] = false;
    isdark[which] = false;
    isearth[which] = false;
    phystype[which] = 0;
    magtype[which] = 0;
    morerandomhits[which] = 0;
    healdeath[which] = 0;
  }

  /// <summary>
  /// Resets all ten target slots to empty with power -1, stores the given pairs in order a to j,
  /// then queues the damage like the short overload.
  /// </summary>
  public void AddDamage(int thedamage, bool thephys, bool thedark, bool thefire, bool theaqua, bool thewind, bool theearth, string thetargetchecka, float thetargetpowera, string thetargetcheckb, float thetargetpowerb, string thetargetcheckc, float thetargetpowerc, string thetargetcheckd, float thetargetpowerd, string thetargetchecke, float thetargetpowere, string thetargetcheckf, float thetargetpowerf, string thetargetcheckg, float thetargetpowerg, string thetargetcheckh, float thetargetpowerh, string thetargetchecki, float thetargetpoweri, string thetargetcheckj, float thetargetpowerj) {
    for (int i = 0; i < 10; i++) {
      mytargetcheck[i] = string.Empty;
      mytargetpower[i] = -1;
    }
    mytargetcheck[0] = thetargetchecka;
    mytargetcheck[1] = thetargetcheckb;
    mytargetcheck[2] = thetargetcheckc;
    mytargetcheck[3] = thetargetcheckd;
    mytargetcheck[4] = thetargetchecke;
    mytargetcheck[5] = thetargetcheckf;
    mytargetcheck[6] = thetargetcheckg;
    mytargetcheck[7] = thetargetcheckh;
    mytargetcheck[8] = thetargetchecki;
    mytargetcheck[9] = thetargetcheckj;
    mytargetpower[0] = thetargetpowera;
    mytargetpower[1] = thetargetpowerb;
    mytargetpower[2] = thetargetpowerc;
    mytargetpower[3] = thetargetpowerd;
    mytargetpower[4] = thetargetpowere;
    mytargetpower[5] = thetargetpowerf;
    mytargetpower[6] = thetargetpowerg;
    mytargetpower[7] = thetargetpowerh;
    mytargetpower[8] = thetargetpoweri;
    mytargetpower[9] = thetargetpowerj;
    AddDamage(thedamage, thephys, thedark, thefire, theaqua, thewind, theearth);
  }

  /// <summary>
  /// Plain damage with no element, as a poison tick deals it.
  /// </summary>
  public void AddDamage(int thedamage) {
    AddDamage(thedamage, false, false, false, false, false, false);
  }

  public void AddDamage(int thedamage, bool thephys, bool thedark, bool thefire, bool theaqua, bool thewind, bool theearth) {
    int findspace = 0;
    bool foundspace = false;
    // Takes the lowest free slot, as every Add method does; with all 20 slots used, findspace
    // stays 0 and the head entry is overwritten.
    for (int i = 0; i < 20; i++) {
      if (!foundspace && incomingtype[i] == string.Empty) {
        findspace = i;
        foundspace = true;
      }
    }
    incomingtype[findspace] = "Damage";
    incomingvalue[findspace] = thedamage;
    isfire[findspace] = thefire;
    isaqua[findspace] = theaqua;
    iswind[findspace] = thewind;
    isphys[findspace] = thephys;
    isdark[findspace] = thedark;
    isearth[findspace] = theearth;
  }

  /// <summary>
  /// deathheal is stored and later passed as GainHP's second argument when this heal reaches the
  /// head.
  /// </summary>
  public void AddHeal(int theheal, float deathheal) {
    int findspace = 0;
    bool foundspace = false;
    for (int i = 0; i < 20; i++) {
      if (!foundspace && incomingtype[i] == string.Empty) {
        findspace = i;
        foundspace = true;
      }
    }
    incomingtype[findspace] = "Heal";
    incomingvalue[findspace] = theheal;
    healdeath[findspace] = deathheal;
  }

  /// <summary>
  /// The ailment name becomes the entry type; DetermineEffect recognises the nine names it lists
  /// and sends them to TakeAilment.
  /// </summary>
  public void AddAilment(string ailment, int damage) {
    int findspace = 0;
    bool foundspace = false;
    for (int i = 0; i < 20; i++) {
      if (!foundspace && incomingtype[i] == string.Empty) {
        findspace = i;
        foundspace = true;
      }
    }
    incomingtype[findspace] = ailment;
    incomingvalue[findspace] = damage;
  }

  public void AddEffect(string thetype, int thevalue, int theduration, string thetext) {
    int findspace = 0;
    bool foundspace = false;
    for (int i = 0; i < 20; i++) {
      if (!foundspace && incomingtype[i] == string.Empty) {
        findspace = i;
        foundspace = true;
      }
    }
    incomingtype[findspace] = thetype;
    incomingvalue[findspace] = thevalue;
    incomingduration[findspace] = theduration;
    incomingtext[findspace] = thetext;
  }

  /// <summary>
  /// A head already marked "Done" is removed first, so the next queued effect is the one applied.
  /// </summary>
  public void Activate() {
    if (incomingtype[0] == "Done") Next();
    DetermineEffect();
  }

  public void DetermineEffect() {
    if (incomingtype[0] != string.Empty) {
    switch(incomingtype[0]){
      case "Damage":
        // Shows the amount TakeDamage returns, not the queued value, in white.
        int incomingdamage = GetComponent<MyCharacter>().TakeDamage(incomingvalue[0], isphys[0], isdark[0], isfire[0], isaqua[0], iswind[0], isearth[0], mytargetcheck[0], mytargetpower[0], mytargetcheck[1], mytargetpower[1], mytargetcheck[2], mytargetpower[2], mytargetcheck[3], mytargetpower[3], mytargetcheck[4], mytargetpower[4], mytargetcheck[5], mytargetpower[5], mytargetcheck[6], mytargetpower[6], mytargetcheck[7], mytargetpower[7], mytargetcheck[8], mytargetpower[8], mytargetcheck[9], mytargetpower[9]);
        if (isally) {
          thetext.SetText(incomingdamage.ToString(), new Color(1.0f, 1.0f, 1.0f, 1.0f));
        }else {
          GetComponentInChildren<SpriteText>().SetText(incomingdamage.ToString(), new Color(1.0f, 1.0f, 1.0f, 1.0f));
        }
      break;
      case "Heal":
          // alreadyhealed stops a heal from being applied twice while it stays at the head; Next,
          // ResetAll and Update clear it.
          if (!alreadyhealed) {
            GetComponent<MyCharacter>().test += 11;
            int incominghealing = GetComponent<MyCharacter>().GainHP(incomingvalue[0], healdeath[0]);
            if (isally) {
              thetext.SetText(incominghealing.ToString(), new Color(35.0f/255.0f, 228.0f/255.0f, 68.0f/255.0f, 1.0f));
            }else {
              GetComponentInChildren<SpriteText>().SetText(incominghealing.ToString(), new Color(35.0f/255.0f, 228.0f/255.0f, 68.0f/255.0f, 1.0f));
            }
          alreadyhealed = true;
        }
      break;
      case "Test":
        if (isally) thetext.SetText("Stunned!", new Color(1.0f, 1.0f, 1.0f, 1.0f));
        else GetComponentInChildren<SpriteText>().SetText("Stunned!", new Color(1.0f, 1.0f, 1.0f, 1.0f));
      break;
      case "Message":
        if (isally) thetext.SetText(incomingtext[0], new Color(1.0f, 1.0f, 1.0f, 1.0f));
        else GetComponentInChildren<SpriteText>().SetText(incomingtext[0], new Color(1.0f, 1.0f, 1.0f, 1.0f));
      break;
    }
    // An empty string from TakeAilment means there is nothing to show, so the queue advances at
    // once; this recurses through Next until a head produces text or the queue empties.
    if (incomingtype[0] == "Stun" || incomingtype[0] == "Charm" || incomingtype[0] == "Vulnerable" || incomingtype[0] == "Poison" || incomingtype[0] == "Curse" || incomingtype[0] == "Enrage" || incomingtype[0] == "Disarm" || incomingtype[0] == "Rust" || incomingtype[0] == "Insane") {
      string takeailment = GetComponentInChildren<MyCharacter>().TakeAilment(incomingtype[0], incomingvalue[0]);
      if (takeailment != string.Empty) {
        if (isally) {
          thetext.SetText(takeailment, new Color(1.0f, 1.0f, 1.0f, 1.0f));
        }else {
          GetComponentInChildren<SpriteText>().SetText(takeailment, new Color(1.0f, 1.0f, 1.0f, 1.0f));
        }
      }else Next();
    }
      // isactive reports whether any effect was at the head when this ran.
      isactive = true;
    }else isactive = false;
  }

  public void Next() {
    MoveDown();
    DetermineEffect();
    // Cleared after DetermineEffect, so the new head still sees the previous value of
    // alreadyhealed.
    alreadyhealed = false;
  }
  /// <summary>
  /// Marks which of the ten enemy tags or four party tags on the Battle object name a character
  /// with nonzero HP. It then draws random indices 0 to 9 until one is valid; with no valid entry
  /// the draw loop is skipped.
  /// </summary>
  void DetermineRandom(bool isenemy) {
    string findpartytag = string.Empty;
    bool[] isvalid = new bool[10];
    for (int i = 0; i < 10; i++) isvalid[i] = false;
    if (isenemy) {
      for (int i = 0; i < 10; i++) {
        isvalid[i] = false;
        findpartytag = GameObject.Find("MyBattle").GetComponent<Battle>().enemytag[i];
        if (findpartytag != string.Empty && GameObject.Find(findpartytag).GetComponent<MyCharacter>().HP != 0) isvalid[i] = true;
      }
    }else {
      for (int i = 0; i < 4; i++) {
        findpartytag = GameObject.Find("MyBattle").GetComponent<Battle>().partytag[i];
        if (findpartytag != string.Empty && GameObject.Find(findpartytag).GetComponent<MyCharacter>().HP != 0) isvalid[i] = true;
      }
    }
    bool validtarget = true;
    for (int i = 0; i < 10; i++) {
      if (isvalid[i]) validtarget = false;
    }

    if (!validtarget) {
      while(!validtarget) {
        int randint = Random.Range(0,10);
        if (isvalid[randint]) {
          validtarget = true;
        }
      }
    }
  }
  void MoveDown() {
    bool isenemy = true;
    // Objects named "Sprite0" to "Sprite19" count as allies; any other name counts as an enemy.
    if (morerandomhits[0] != 0) {
      for (int i = 0; i < 20; i++) {
        if (name == "Sprite"+i) isenemy = false;
      }
      DetermineRandom(isenemy);
    }
    // Each slot i is cleared and then given slot i+1's data, and slot 19 is cleared last, so after
    // the shift the last slot is free.
    for (int i = 0; i < 19; i++) {
      Reset(i);
      incomingtype[i] = incomingtype[i + 1];
      incomingvalue[i] = incomingvalue[i + 1];
      incomingduration[i] = incomingduration[i + 1];
      incomingtext[i] = incomingtext[i + 1];
      phystype[i] = phystype[i+1];
      magtype[i] = magtype[i+1];
      morerandomhits[i] = morerandomhits[i+1];
      isfire[i] = isfire[i+1];
      isaqua[i] = isaqua[i+1];
      iswind[i] = iswind[i+1];
      isphys[i] = isphys[i+1];
      isdark[i] = isdark[i+1];
      isearth[i] = isearth[i+1];
      healdeath[i] = healdeath[i+1];
    }
    Reset(19);
    // When the character is at 0 HP and givelife is not set, the new head is discarded and Cure is
    // called.
    if (GetComponent<MyCharacter>().givelife) {
    }else if (GetComponent<MyCharacter>().HP == 0) {
      Reset(0);
      GetComponent<MyCharacter>().Cure();
    }
  }

  /// <summary>
  /// A "Done" head is kept while nothing real follows it, so readytoact stays true; otherwise Next
  /// advances the queue.
  /// </summary>
  void RemoveDone() {
    if (incomingtype[0] == "Done") {
      if (incomingtype[1] == "Done" || incomingtype[1] == string.Empty) {
      }else {
        Next();
      }
    }
  }
	
	// Update is called once per frame
  void Update () {
    if (!readytoact) RemoveDone();
    // Ready means nothing is pending or the head has finished.
    if (incomingtype[0] == string.Empty || incomingtype[0] == "Done") {readytoact = true;
      alreadyhealed = false;
    }
    else readytoact = false;
	}
}
