/*
 * Turns the object named by targetload into a configured NPC using this component's inspector
 * fields, and stays attached as its visual child. Initialize branches on
 * CharSprite.NPCHasCharacter. With a character, positioning and visuals go through MyCharacter;
 * without one, the parent is moved directly and any previous visual is discarded before
 * CharSprite.LoadVisual. The remaining fields set obstruction, dialogue, movement, facing and
 * z-layer on the parent's CharSprite and ZLevel, and MapStart runs last when enemy is zero.
 */
using UnityEngine;

public class NPCSetup : MonoBehaviour {
	
  public GameObject theParent;
  public string targetload;
  public int battle, enemy,battledistance;
  public bool enemywanders, specialdeath;
  public string battlemusic;
  public bool isobstruction;
  public Vector2 startposition;
  public float zpos;
  public Vector2 XObstruction, YObstruction;
  public string startplayanim;
  public int startfacingdirection;
  public string Interacttype;
  public int Interactdistance, Dialogue,Altdialogue,Altrequirement;
  public bool IsStoryEvent, FaceLeader;
  public int MoveRoutine;
  public string SpecialMapAnim;
  public bool disablezlayer;

	// Use this for initialization
	void Start () {
    Initialize();
	}

  /// <summary>
  /// Called on the previous visual by a new NPCSetup's Initialize; the parent's link is cleared
  /// before this object is destroyed.
  /// </summary>
  public void FinishNPCSprite() {
    theParent.GetComponent<CharSprite>().theVisual = null;
    Destroy(gameObject);
  }

  public void Initialize() {
    theParent = GameObject.Find(targetload);
    transform.parent = theParent.transform;
    // Sitting at the parent's local origin gives this object the parent's world z, which the
    // non-character branch reuses when zpos is zero.
    transform.localPosition = new Vector3(0, 0, 0);
    theParent.GetComponent<CharSprite>().walkstatus = 0;
    theParent.GetComponent<CharSprite>().ResetMove();
    if (theParent.GetComponent<CharSprite>().NPCHasCharacter) {
      theParent.GetComponent<MyCharacter>().DestroyPreviousNPC();
    }else {
      theParent.GetComponent<CharSprite>().isvisualloaded = false;
      theParent.GetComponent<CharSprite>().disabled = false;
      if (theParent.GetComponent<CharSprite>().theVisual != null) {
        theParent.GetComponent<CharSprite>().theVisual.GetComponent<NPCSetup>().FinishNPCSprite();
      }
    }
    if (theParent.GetComponent<CharSprite>().NPCHasCharacter) {
      // A zpos of 0 means keep the current depth, so the overload without z is used.
      if (zpos != 0) {
        theParent.GetComponent<MyCharacter>().SetUpPosition(startposition, zpos);
      }else {
        theParent.GetComponent<MyCharacter>().SetUpPosition(startposition);
      }
      theParent.GetComponent<MyCharacter>().LoadVisualNPC(gameObject);
      theParent.GetComponent<MyCharacter>().candie = specialdeath;
    }else {
      if (zpos != 0) {
        theParent.transform.position = new Vector3(startposition.x, startposition.y, zpos);
      }else {
        theParent.transform.position = new Vector3(startposition.x, startposition.y, transform.position.z);
      }
      theParent.GetComponent<CharSprite>().LoadVisual();
    }
    // A null battlemusic becomes an empty song; an empty string passes through unchanged.
    if (battlemusic != null) theParent.GetComponent<CharSprite>().song = battlemusic;
    else theParent.GetComponent<CharSprite>().song = string.Empty;
    if (theParent.GetComponent<CharSprite>().NPCHasCharacter) {
      if (battle == 0) {
        theParent.GetComponent<MyCharacter>().SetUpEnemy(0, 0, 0,false);
      }
    }
    // Equal x and y bounds in XObstruction mean no obstruction, so both ranges are reset to zero.
    if (XObstruction.x != XObstruction.y) {
      theParent.GetComponent<CharSprite>().SetObstruction(XObstruction, YObstruction);
    }else {
      theParent.GetComponent<CharSprite>().SetObstruction(new Vector2(0f,0f),new Vector2(0f,0f));
    }
    theParent.GetComponent<CharSprite>().isobstruction = isobstruction;
    theParent.GetComponent<CharSprite>().Interactdistance = Interactdistance;
    // dontchangeanim is cleared only when no start animation is given; when one is given, its
    // current value is left as it is.
    if (startplayanim != null && startplayanim != string.Empty) {
      theParent.GetComponent<CharSprite>().autoplayanim = startplayanim;
    }else {
      theParent.GetComponent<CharSprite>().autoplayanim = string.Empty;
      theParent.GetComponent<CharSprite>().dontchangeanim = false;
    }
    // A null or empty Interacttype clears the dialogue, with alternate requirement -1.
    if (Interacttype != null) {
      if (Interacttype != string.Empty) {
        theParent.GetComponent<CharSprite>().SetDialogue(Interacttype, Dialogue, Altdialogue, Altrequirement, IsStoryEvent, FaceLeader);
      }else {
        theParent.GetComponent<CharSprite>().SetDialogue(string.Empty, 0, 0, -1, false, false);
      }
    }else {
      theParent.GetComponent<CharSprite>().SetDialogue(string.Empty, 0, 0, -1, false, false);
    }
    if (MoveRoutine != 0) {
      theParent.GetComponent<CharSprite>().SetMoveRoutine(MoveRoutine);
    }
    theParent.GetComponent<CharSprite>().ResetNPCMovement();
    if (SpecialMapAnim != null) {
      theParent.GetComponent<CharSprite>().specialmapanim = SpecialMapAnim;
    }else {
      theParent.GetComponent<CharSprite>().specialmapanim = string.Empty;
    }
    // A startfacingdirection of 0 leaves facing as it was.
    if (startfacingdirection != 0) {
      theParent.GetComponent<CharSprite>().lastfacing = 5;
      theParent.GetComponent<CharSprite>().facing = startfacingdirection;
    }
    // ZLayerDisableInit runs before the component is disabled; otherwise ZLevel is enabled again,
    // undoing any earlier disable on the same parent.
    if (disablezlayer) {
      theParent.GetComponent<ZLevel>().ZLayerDisableInit();
      theParent.GetComponent<ZLevel>().enabled = false;
    }else {
      theParent.GetComponent<ZLevel>().enabled = true;
    }
    // MapStart runs last, after every field is applied, and only for NPCs whose enemy is 0.
    if (enemy == 0) {
      theParent.GetComponent<CharSprite>().MapStart();
    }
  }
	// Update is called once per frame
	void Update () {
	}
}
