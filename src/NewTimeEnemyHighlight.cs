using UnityEngine;

/// <summary>
/// Lights the enemy marker while an enemy icon sits at the front position on a visible bar.
/// </summary>
public class NewTimeEnemyHighlight : MonoBehaviour {
	
	GameObject theTimeBar;
	GameObject[] theTime;
	
	bool lastvisible;
	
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
	
	// Use this for initialization
	void Start () {
		
		theTime = new GameObject[10];
		
		theTimeBar = GameObject.Find ("MyNewTimeBar");
		
		for(int A = 0; A < 10; A++)
		{
			theTime[A] = GameObject.Find ("TimeSlot" + A.ToString());
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		bool visible = false;
		if(theTimeBar.GetComponent<MeshRenderer>().enabled)
		{
			for(int A = 0; A < 10; A++)
			{
				//check visible is crucial all item icons have this for a check to make sure theyre still on screen
				if((theTime[A].transform.localPosition.y==6)&&(theTime[A].GetComponent<MeshRenderer>().enabled)&&
					(theTime[A].GetComponent<TimeBarIcon>().isenemy))
				{
					visible = true;
				}
			}
		}
		// Only toggles on a change, so the renderer is not set every frame.
		if(visible)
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
