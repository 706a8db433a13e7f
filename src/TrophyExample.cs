using UnityEngine;

/// <summary>
/// Trophies go out one at a time from index 1, up to m_NumberOfTrophies, with m_Delay seconds
/// between them.
/// </summary>
public class TrophyExample : MonoBehaviour {
	private const int m_NumberOfTrophies = 15; // The number of trophies 

	private int m_TrophyIndex = 1;
	/// <summary>
	/// A const field may be used before it is declared, so this starts at 2.
	/// </summary>
	private float m_Countdown = m_Delay;  // Count down for providing trophies
	
	private const float m_Delay = 2;  // Wait for 2 seconds to give a trophy award
	
	bool m_NpIsInitialized = false;   
	bool m_TrophiesAreReady = false;
}
