/*
 * DetermineResolution places the object 110 units left of the right edge and 65 below the top edge
 * of the centered native area. At 480x270 this gives (370, 205).
 */
using UnityEngine;

public class LVUpRightResolution : MonoBehaviour {
	GameController theMain;
	
	void Start () {
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
	}
	
	public void DetermineResolution() {
		float resizex = theMain.nativeres.x+(480f-theMain.nativeres.x)*0.5f;
		float resizey = (270f-theMain.GetComponent<GameController>().nativeres.y)*0.5f;
		
		transform.position = new Vector3(resizex-110f, theMain.GetComponent<GameController>().nativeres.y+resizey-65,transform.position.z);
	}
	
	void Update () {
		
	}
}
