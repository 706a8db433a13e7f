/*
 * UnlockTrophy has an empty body, so calling it has no effect.
 */
using UnityEngine;

public class VitaTrophies : MonoBehaviour
{
	public void UnlockTrophy ( int trophyIndex )	
	{
	}
}
