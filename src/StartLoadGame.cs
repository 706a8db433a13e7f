/*
 * Loads the game after a short delay. About 0.1 s after the first frames, Update starts one
 * coroutine, guarded by gameisloaded so it runs only once. The coroutine loads Scene0 and then
 * LSMainMenu additively, one after the other, tells the camera to start, and destroys this object.
 */
using System;
using System.Collections;
using UnityEngine;

public class StartLoadGame : MonoBehaviour
{
	private float thetimer;

	private bool gameisloaded;

	public CameraControl theCamera;

	private AsyncOperation startgame;

	private AsyncOperation loadallportraits;

	private AsyncOperation preloadmenu;

	private void Start()
	{
		this.thetimer = 0f;
		this.gameisloaded = false;
	}

	public IEnumerator StartTheGame()
	{
		// Raises the background loading priority so the async scene loads are favoured.
		Application.backgroundLoadingPriority = ThreadPriority.High;
		this.startgame = Application.LoadLevelAdditiveAsync("Scene0");
		while (!this.startgame.isDone)
		{
			yield return null;
		}
		this.preloadmenu = Application.LoadLevelAdditiveAsync("LSMainMenu");
		while (!this.preloadmenu.isDone)
		{
			yield return null;
		}
		// Runs only after both loads are done. Destroying this object ends the coroutine, so
		// nothing follows it.
		this.theCamera.GameStart();
		UnityEngine.Object.Destroy(base.gameObject);
		yield break;
	}

	private void Update()
	{
		this.thetimer += Time.deltaTime;
		if (this.thetimer >= 0.1f && !this.gameisloaded)
		{
			this.gameisloaded = true;
			base.StartCoroutine(this.StartTheGame());
		}
	}
}
