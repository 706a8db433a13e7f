/*
 * Moves and tints one turn-order icon. TimeBar either places it with SetLocation, which jumps
 * there at once, or calls SetDestination, which leaves Update to slide the y position toward
 * destination at 280 units per second. ActivateTarget makes Update pulse the colour until
 * DeactivateTarget resets it to white.
 */
using UnityEngine;

public class TimeBarIcon : MonoBehaviour {
	tk2dSpriteAnimator anim;
	tk2dSprite sprite;

	public float destination;
	public int test;
	public bool istarget;
	bool isincreasing;
	public bool isenemy;
	float highlightvalue;
	float timer;

	// Use this for initialization
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		
		MakeInvisible();
		// Taking the current y as destination keeps Update from moving the icon before a position
		// is set.
		destination = transform.localPosition.y;

		test = 0;
	}
	
	// Update is called once per frame
	void Update () {

		if (istarget == true) {

			timer += Time.deltaTime;
			// At most one 0.017-second step runs per frame, so a fade from 1 to 0 takes 34 steps,
			// about 0.58 s at normal frame rates.
			if (timer >= 0.017f){
				timer -= 0.017f;

				// Fade back down to 0.
				if (isincreasing == false) {
					highlightvalue -= 0.03f;
					if (highlightvalue <= 0){
						highlightvalue = 0;
						isincreasing = true;
					}
				}else{
					// Fade back up to 1.
					highlightvalue += 0.03f;
					if (highlightvalue >= 1){
						isincreasing = false;
						highlightvalue = 1;
					}
				}

				// Enemies fade toward red by lowering green and blue; allies fade toward blue.
				if (isenemy == true){
					sprite.color = new Color(1, highlightvalue, highlightvalue, 1);
				}else{
					sprite.color = new Color(highlightvalue, highlightvalue, 1, 1);
				}
				
			}
		}





		if (destination != transform.localPosition.y) {
			int speed = 280;

			if (destination > transform.localPosition.y){
				transform.Translate (0, Time.deltaTime * speed, 0);
				// Snapping on overshoot makes y equal destination exactly, so the outer check
				// fails and movement stops.
				if (transform.localPosition.y >= destination){
					transform.localPosition = new Vector3(transform.localPosition.x, destination, transform.localPosition.z);
				}
			}

			if (destination < transform.localPosition.y){
				transform.Translate (0, -Time.deltaTime * speed, 0);
				if (transform.localPosition.y <= destination){
					transform.localPosition = new Vector3(transform.localPosition.x, destination, transform.localPosition.z);
				}
			}
		}
	}

	public void MakeInvisible(){
		GetComponent<tk2dSpriteAnimator> ().enabled = false;
		GetComponent<MeshRenderer> ().enabled = false;
	}

	public void MakeVisible(){
		GetComponent<tk2dSpriteAnimator> ().enabled = true;
		GetComponent<MeshRenderer> ().enabled = true;
	}

	public void SetIconPic(string name){
		if (anim.IsPlaying (name) == false) {
			anim.Play (name);
		}
	}

	/// <summary>
	/// Ally icons sit at x 6 and enemy icons at x 35. Position slot sits at y = 6 + 19 × slot, so
	/// slot 3 is at 63 and slot 9 at 177. Destination is set to the same y so nothing slides
	/// afterwards.
	/// </summary>
	public void SetLocation(bool isally, int slot){
		int destinationx;

		// Determine x coordinate.
		if (isally == true) {
			destinationx = 6;
		} else {
			destinationx = 35;
		}

		// Determine y coordinate.
		int destinationy = 6 + 19 * slot;

		// Set up the transformations.
		transform.localPosition = new Vector3 (destinationx, destinationy, transform.localPosition.z);
		destination = transform.localPosition.y;
		isenemy = !isally;
	}

	/// <summary>
	/// Sets only the target y and leaves x as it is. A hidden icon is first placed at slot 9's
	/// spot, and a target above the current y is jumped to at once, so only downward moves slide.
	/// </summary>
	public void SetDestination(bool isally, int slot) {
		int destinationx;

		// Determine x coordinate.
		if (isally == true) {
			destinationx = 6;
		} else {
			destinationx = 35;
		}

		// Determine y coordinate.
		int destinationy = 6 + 19 * slot;

		// Set up the transformations.
		destination = destinationy;

		if (GetComponent<MeshRenderer>().enabled == false){
			SetLocation(isally, 9);
			test ++;
		}

		if (destinationy > transform.localPosition.y){
			SetLocation(isally, slot);
			test ++;
		}
		isenemy = !isally;
	}

	/// <summary>
	/// Ignored while the icon is already targeted, so repeated calls do not restart the pulse.
	/// </summary>
	public void ActivateTarget(bool theisenemy){
		if (istarget == false) {
			isenemy = theisenemy;
			istarget = true;
			isincreasing = true;
			highlightvalue = 1;
			timer = 0;
		}
	}

	public void DeactivateTarget(){
		istarget = false;
		highlightvalue = 1;
		sprite.color = new Color (1f, 1f, 1f, 1f);
	}
}
