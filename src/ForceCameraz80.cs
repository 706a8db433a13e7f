using UnityEngine;

public class ForceCameraz80 : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Keeps the camera at depth zero every frame.
		if(transform.position.z != 0)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		}
	}
}
