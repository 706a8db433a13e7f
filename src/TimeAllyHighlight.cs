/*
 * Shows this highlight while the time bar is visible and any of the four ally markers is both
 * visible and at local y 6, hiding it otherwise; lastvisible remembers the renderer state so it is
 * only toggled on a change.
 */
using UnityEngine;

public class TimeAllyHighlight : MonoBehaviour {
	private GameObject theTimeBar;
	private GameObject[] theAlly;
	private bool lastvisible;
	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled = false;
		lastvisible = false;
	}	
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled = true;
		lastvisible = true;
	}
	void Start () {
		theTimeBar = GameObject.Find ("MyTimeBar");
		theAlly = new GameObject[4];
		for(int i = 0; i < 4; i++)
		{
			theAlly[i] = GameObject.Find("Time" + i + "Ally0");
		}
	}
	
	// Update is called once per frame
	void Update () {
		bool isfound = false;
		if(theTimeBar.GetComponent<MeshRenderer>().enabled)
		{
			for(int i = 0; i < 4; i++)
			{
				// The comparison is exact, so a marker not sitting precisely at 6 does not count.
				if(theAlly[i].transform.localPosition.y == 6f &&theAlly[i].GetComponent<MeshRenderer>().enabled)
				{
					isfound = true;
				}
			}
		}
		if(isfound)
		{
			if(!lastvisible)
			{
				MakeVisible();
			}
		}
		else
		{
			if(lastvisible)
			{
				MakeInvisible();
			}
		}
	}
}
