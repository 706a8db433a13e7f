/*
 * Scans the first 1000 name entries for an exact match, returning its index, or -1 if none
 * matches.
 */
using UnityEngine;

public partial class AbilityData : MonoBehaviour {

	public int FindAbility(string findname){
		int whichability = -1;
		for(int i = 0; i < 1000; i++)
		{
			if(name[i] == findname)
			{
				whichability = i;
				i = 999;
			}
		}
		return whichability;		
	}
	
				
	void Update () {
	
	}
}
