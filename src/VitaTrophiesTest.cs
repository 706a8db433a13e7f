/*
 * Declares only private fields: two flags, a trophy count, an index starting at 1, and a countdown
 * starting at the two-second delay.
 */
using UnityEngine;

public class VitaTrophiesTest : MonoBehaviour
{
	private bool m_NpIsInitialized = false;
	private bool m_TrophiesAreReady = false;
	private const int m_NumberOfTrophies = 15;
	private int m_TrophyIndex = 1;
	private const float m_Delay = 2.0f;
	private float m_Countdown = m_Delay;
}
