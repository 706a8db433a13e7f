/*
 * Shows or hides its renderer each frame, along with its animator when hasanimator is set, based
 * on the story flag at index storytrigger. With defaultstate set the object is visible until that
 * flag is true; otherwise it stays hidden until the flag is true. The isvisible guard means
 * repeated calls change nothing.
 */
using UnityEngine;

public class MapObject : MonoBehaviour {
	
  public bool isvisible,defaultstate,hasanimator;
  public int storytrigger;
  GameController theMain;
  // Use this for initialization
	void Start () {
    if (GetComponent<MeshRenderer>().enabled) isvisible = true;
    else isvisible = false;
    theMain = GameObject.Find("GameControl").GetComponent<GameController>();
	}


  public void MakeVisible() {
    if (!isvisible) {
      GetComponent<MeshRenderer>().enabled = true;
      if (hasanimator) GetComponent<tk2dSpriteAnimator>().enabled = true;
      isvisible = true;
    }
  }

  public void MakeInvisible() {
    if (isvisible) {
      GetComponent<MeshRenderer>().enabled = false;
      if (hasanimator) GetComponent<tk2dSpriteAnimator>().enabled = false;
      isvisible = false;
    }
  }
	// Update is called once per frame
	void Update () {
    if (defaultstate) {
      if (theMain.story[storytrigger]) MakeInvisible();
      else MakeVisible();
    }else {
      if (theMain.story[storytrigger]) MakeVisible();
      else MakeInvisible();
    }
	}
}
