/*
 * DetermineResolution anchors a 448-unit-wide spoils box at the bottom left of the centered native
 * area and clips it to the visible width. For example, at 426x240 the clip is about 0.86. At wider
 * resolutions the clip is capped at 1 and the box is centered.
 */
using UnityEngine;

public class NewSpoilsBox : MonoBehaviour {
	public tk2dClippedSprite sprite;
	
	public float tempvisible;
	
	GameController theMain;
	
	GameObject theEdge;
	GameObject theConfirm;
	
	void Start () {
		sprite = GetComponent<tk2dClippedSprite>();
		
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		
		theEdge = GameObject.Find("SpoilsBoxEdge");
		theConfirm = GameObject.Find("PostBattleConfirm");
	}
	
	public void DetermineResolution() {
		float resizex = 16f+(480f-theMain.nativeres.x)*0.5f;
		float resizey = (270f-theMain.nativeres.y)*0.5f+4;
		
		transform.position = new Vector3(resizex, resizey, transform.position.z);
		tempvisible = theMain.nativeres.x+(480f-theMain.nativeres.x)*0.5f-24f-transform.position.x;
		
		float resizexadjusted = tempvisible/448f;
		
		if (resizexadjusted > 1f) {
			resizexadjusted = 1f;
			transform.position = new Vector3(resizex+((tempvisible-448f)*0.5f), transform.position.y, transform.position.z);
		}
		
		sprite.ClipRect = new Rect(0,0, resizexadjusted, 1f);
		theEdge.transform.localPosition = new Vector3(resizexadjusted*448f,0f,0f);
		// The confirm prompt follows the clipped right edge, 12 units inside it.
		theConfirm.transform.localPosition = new Vector3((resizexadjusted*448f)-12f,6f,-2f);
	}
	
	void Update () {
		
	}
}
