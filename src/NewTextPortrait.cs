/*
 * Shows a portrait sprite, and an optional codec sprite mirrored alongside it, at a spot derived
 * from the game's native resolution. SetPortrait arms a per-frame fade-in in Update: the sprite
 * snaps to 90% scale in black, then grows by 0.01 and brightens by 0.02 each frame until both
 * reach 1. SetPortraitInstant shows it fully at once instead. RemoveTextPortrait hides both
 * sprites and resets the brightness state, so the next SetPortrait replays the fade.
 */
using UnityEngine;

public class NewTextPortrait : MonoBehaviour {

	public GameObject theParent;

	public int targetload;

	tk2dSprite sprite;

	bool isvisible;

	public bool comingonscreen;

	bool istesting;

	float timer;

	/// <summary>
	/// Despite the name, this drives RGB brightness while alpha stays 1; 0 means idle, and values
	/// strictly between 0 and 1 keep the fade running.
	/// </summary>
	float mytransparency;

	float mysize;

	public GameObject thecodec;

	public GameController theMain;
	// Use this for initialization
	void Start () {
	
		sprite = GetComponent<tk2dSprite>();

		theMain = GameObject.Find ("GameControl").GetComponent<GameController> ();

	}
	
	public void RemoveTextPortrait(){
		comingonscreen = false;
		sprite.scale = new Vector3 (0f, 0f, sprite.scale.z);
		sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, 0f);
		// Zeroing this lets the next SetPortrait start the fade again, since Update only begins it
		// when the value is 0.
		mytransparency = 0f;

		if (thecodec != null) {
			thecodec.GetComponent<BasicAnimation>().sprite.scale = new Vector3 (0f, 0f, thecodec.GetComponent<BasicAnimation>().sprite.scale.z);
			thecodec.GetComponent<BasicAnimation>().sprite.color = new Color (thecodec.GetComponent<BasicAnimation>().sprite.color.r, thecodec.GetComponent<BasicAnimation>().sprite.color.g, thecodec.GetComponent<BasicAnimation>().sprite.color.b, 0f);
		}
	}

	public void MakeInvisibleCodec()
	{
		if (thecodec != null) {
			thecodec.GetComponent<Visible>().MakeInvisible();
		}
	}

	public void MakeVisibleCodec()
	{
		if (thecodec != null) {
			thecodec.GetComponent<Visible>().MakeVisible();
		}
	}

	public void SetPortraitInstant(string whichportrait){

		// Example: with nativeres (400, 240), x = 400 + 40 = 440 and y = 15.
		float newx = theMain.nativeres.x + (480f-theMain.nativeres.x)*.5f;

		float newy = (270 - theMain.nativeres.y)*.5f;
		Vector3 oldpos = gameObject.transform.position;

		oldpos.x = newx;
		oldpos.y = newy;

		gameObject.transform.position = new Vector3 (oldpos.x,oldpos.y, oldpos.z);

		sprite.SetSprite (whichportrait);

		sprite.scale = new Vector3 (1f, 1f, sprite.scale.z);
		sprite.color = new Color (1f, 1f, 1f, 1f);

	}

	public void SetPortrait(string whichportrait){

		float newx = theMain.nativeres.x + (480f-theMain.nativeres.x)*.5f;

		float newy = (270 - theMain.nativeres.y)*.5f;
		Vector3 oldpos = gameObject.transform.position;
		
		oldpos.x = newx;
		oldpos.y = newy;
		
		gameObject.transform.position = new Vector3 (oldpos.x,oldpos.y, oldpos.z);

		sprite.SetSprite (whichportrait);

		comingonscreen = true;

	}

	public void Finish(){
		Destroy (this.gameObject);
	}
	// Update is called once per frame
	void Update () {
		if (comingonscreen) {

			timer+=Time.deltaTime;
			// timer is never reset, so only the first fade waits past 0.02 s; later ones begin on
			// the next frame.
			if(timer > .02 && mytransparency == 0f){
				sprite.scale = new Vector3 (.9f, .9f, sprite.scale.z);
				sprite.color = new Color (0f, 0f, 0f, 1f);
				mytransparency = .3f;

				mysize=.9f;

				if (thecodec != null) {
					thecodec.GetComponent<BasicAnimation>().sprite.scale = new Vector3 (.9f, .9f, sprite.scale.z);
					thecodec.GetComponent<BasicAnimation>().sprite.color = new Color (0f, 0f, 0f, 1f);
				}
			}
		}

		// Starting from 0.3 and 0.9 this runs about 35 frames: size reaches 1 after about 10 and
		// clears comingonscreen, while brightness keeps rising until it clamps at 1.
		if (mytransparency > 0f & mytransparency < 1f) {
			if(mysize < 1f){
				mysize += .01f;
				if(mysize > 1f){
					mysize = 1f;
				}
				sprite.scale = new Vector3 (mysize, mysize, sprite.scale.z);

				if (thecodec != null) {
					thecodec.GetComponent<BasicAnimation>().sprite.scale = new Vector3 (mysize, mysize, sprite.scale.z);
				}	
			}
			else{
				comingonscreen = false;
			}

			mytransparency += .02f;
			if(mytransparency > 1f){
				mytransparency = 1f;
			}
			sprite.color = new Color (mytransparency, mytransparency, mytransparency, 1f);

			if (thecodec != null) {
				thecodec.GetComponent<BasicAnimation>().sprite.color = new Color (mytransparency, mytransparency, mytransparency, 1f);
			}		
		}
	}
}
