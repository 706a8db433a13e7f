/*
 * Sets depth from height. Outside parallax mode, z keeps its integer layer and gets a fraction of
 * 0.00001 times y. For example, y=200 and z=5 gives z=5.002. In parallax mode, LateUpdate scales
 * each movement since the last frame by parx and pary.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ZLevel : MonoBehaviour {
	public int test;
	private tk2dSprite sprite;
	private float lasty;
	public bool snapxy;
	public Vector3 lastposition;
	public bool isparallax;
	
	public float parx;
	public float pary;
	private float xvariation;
	private float yvariation;
	
	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
		if (snapxy) {
			// The casts cut x and y toward zero.
			transform.position = new Vector3((int)transform.position.x, (int)transform.position.y, transform.position.z);
		}
	}
	
	public void ZLayerDisableInit() {
		if (transform.position.y > 0) {
            lasty = transform.position.y;
            transform.position = new Vector3(transform.position.x, lasty, Mathf.Floor(transform.position.z) + .00001f*lasty);
        }
	}
	
	// Update is called once per frame
	void Update () {		
		if (!isparallax) {
			
			// An integer z means the fraction has not been applied yet, so the depth is worked out
			// again even when y is unchanged.
			if (lasty != transform.position.y || (int)transform.position.z == transform.position.z) {
				if (transform.position.y > 0) {
					lasty = transform.position.y;
					transform.position = new Vector3(transform.position.x, lasty, Mathf.Floor(transform.position.z) + .00001f*lasty);
				}
			}
		}
	}
	void LateUpdate() {
		if (isparallax) {
			if (lastposition != transform.position) {
				
				xvariation = transform.position.x - lastposition.x;
				yvariation = transform.position.y - lastposition.y;
			
				// For example, a move of 10 in x with parx 0.5 adds 5 more, for 15 in total. A
				// parx of -1 cancels the move.
				xvariation = xvariation * parx;
				yvariation = yvariation * pary;
			
				transform.position = new Vector3(transform.position.x+xvariation, transform.position.y+yvariation, transform.position.z);
				// The adjusted position is stored, so the added offset is not counted as movement
				// in the next frame.
				lastposition = transform.position;
			}
		}
	}
}
