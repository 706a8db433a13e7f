/*
 * Keyboard controls for a sprite. A tints it red and S restores white; P jumps to a fixed
 * position, holding I, J, K or L moves it, and Escape quits the application.
 */
using UnityEngine;

public class SpriteChangeColors : MonoBehaviour
{
	private tk2dSprite sprite;

	private void Start()
	{
		sprite = GetComponent<tk2dSprite>();
	}
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
			sprite.color = Color.red;
		}
		if (Input.GetKeyDown(KeyCode.S))
		{
			sprite.color = Color.white;
		}
		if (Input.GetKeyDown(KeyCode.Q))
		{
		}
		if (Input.GetKeyDown(KeyCode.P))
		{
			base.transform.position = new Vector3(420f, 127f, 80f);
		}
		// GetKey fires on every frame the key is held, so movement is one unit per frame and its
		// speed depends on frame rate.
		if (Input.GetKey(KeyCode.I))
		{
			base.transform.Translate(0f, 1f, 0f);
		}
		if (Input.GetKey(KeyCode.J))
		{
			base.transform.Translate(-1f, 0f, 0f);
		}
		if (Input.GetKey(KeyCode.L))
		{
			base.transform.Translate(1f, 0f, 0f);
		}
		if (Input.GetKey(KeyCode.K))
		{
			base.transform.Translate(0f, -1f, 0f);
		}
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
