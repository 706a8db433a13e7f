using UnityEngine;

public class TextBoxChoiceBackground : MonoBehaviour 
{
	public tk2dClippedSprite sprite;
	GameObject theEdge;
	
	// Use this for initialization
	void Start () 
	{
		theEdge = GameObject.Find("MyTextBoxChoiceBoxEdgeBackground");
		sprite = GetComponent<tk2dClippedSprite>();
	}
	
	/// <summary>
	/// thepercent is the 0..1 share of the 471-wide strip shown; the edge is placed at its right
	/// end.
	/// </summary>
	public void SetPercent(float thepercent)
	{
		sprite.ClipRect = new Rect (0,0,thepercent,1);
		theEdge.transform.localPosition = new Vector3(thepercent*471.0f,0,0);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
