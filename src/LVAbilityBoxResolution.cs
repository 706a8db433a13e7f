/*
 * DetermineResolution anchors a 448-unit-wide box at the bottom left of the centered native area
 * and clips its width to fit. The edge object is moved to the clipped width.
 */
using UnityEngine;

public class LVAbilityBoxResolution : MonoBehaviour {
	public tk2dClippedSprite sprite;
	
	public float tempvisible;
	
	GameController theMain;
	
	GameObject theEdge;
	
	void Start () {
		sprite = GetComponent<tk2dClippedSprite>();
		
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		
		theEdge = GameObject.Find("LVAbilityBoxEdge");
	}
	
	public void DetermineResolution() {
		// Example at 426x240: x = 43 and y = 19, the visible width is 426+27-24-43 = 386, and the
		// clip is 386/448, about 0.86. At wider resolutions the clip is capped at 1 and the box is
		// shifted right by half the spare width.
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
	}
	
	void Update () {
		
	}
}
