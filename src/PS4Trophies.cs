using UnityEngine;

/// <summary>
/// Empty stub so callers can report trophies; UnlockTrophy does nothing.
/// </summary>
public class PS4Trophies : MonoBehaviour {

	public PS4Trophies()
	{
	}

	// Use this for initialization
	void Awake () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void UnlockTrophy(int trophyIndex)
	{
	}
}
