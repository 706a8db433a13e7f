/*
 * Moves a sprite down past the camera once each time Activate is called. Activate places and shows
 * it, and Update moves it down until it passes the target height, then hides it. Start must run
 * first because it finds the camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TestFlood : MonoBehaviour {
    private bool isactivated;
	private int targety;
	private GameObject theCamera;
	
	public void Activate() {
		transform.position = new Vector3(theCamera.transform.position.x, theCamera.transform.position.y + 280, 40);
		// The target is 435 below the start, which is 155 below the camera's y. At 550 units per
		// second the sweep takes about 0.8 seconds.
		targety = (int)(transform.position.y - 435);
		
		this.GetComponent<Visible>().MakeVisible();
		
		isactivated = true;
	}
	// Use this for initialization
	void Start () {
		isactivated = false;
		theCamera = GameObject.Find("tk2dCamera");
	}
	
	// Update is called once per frame
	void Update () {
		if (isactivated) {
			int speed = 550;
			float deltatime = 0;
			deltatime = Time.deltaTime;
			float delta = -1 * speed * deltatime;
			
			transform.Translate(0, delta, 0);
			if (transform.position.y < targety) {
				this.GetComponent<Visible>().MakeInvisible();
				isactivated = false;
			}
			
			
		}
	}
}
