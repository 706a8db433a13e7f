/*
 * Shows the selected character's chickenmulti as a percentage above or below 1, but only when
 * isbaba is set and the display is active: 1.25 shows 25% and 0.8 shows -20%. MakeVisible and
 * MakeInvisible toggle the renderer, its ShadowText child and the active flag, and Update redraws
 * only when the formatted text changes.
 */
using UnityEngine;

public class BattleChickenDisplay : MonoBehaviour 
{
	public bool isbaba;
	
	private tk2dTextMesh textMesh;
	public string whichchar;
	public bool isactive;
	
	private string chicken;
	private string lastchicken;
	private string lastchar;
	
	public int temp;
	
	/// <summary>
	/// Cached component, looked up by name again only when whichchar changes.
	/// </summary>
	private MyCharacter theCharacter;
	
	// Use this for initialization
	void Start () 
	{
		textMesh=GetComponent<tk2dTextMesh>();
		textMesh.text=string.Empty;
		textMesh.Commit();
		whichchar=string.Empty;
		lastchar=string.Empty;
		
		chicken=string.Empty;
		lastchicken=string.Empty;
		
	}
	
	public void MakeVisible()
	{
		if(isbaba)
		{
			GetComponent<MeshRenderer>().enabled=true;
			GetComponentInChildren<ShadowText>().MakeVisible();
			isactive=true;
		}
	}
	
	public void MakeInvisible()
	{
		if(isbaba)
		{
			GetComponent<MeshRenderer>().enabled=false;
			GetComponentInChildren<ShadowText>().MakeInvisible();
			isactive=false;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isbaba && isactive && whichchar!=string.Empty)
		{
			if(whichchar!=lastchar)
			{
				theCharacter=GameObject.Find(whichchar).GetComponent<MyCharacter>();
				lastchar=whichchar;
			}
			
			// The cast truncates toward zero before 100 is subtracted, so 1.256 shows 25%.
			temp=(int)(theCharacter.chickenmulti*100f);
			temp-=100;
			chicken=temp.ToString()+"%";
		
			if(lastchicken!=chicken)
			{
				textMesh.text=chicken;
				if(textMesh.text!=null)
				{
					textMesh.Commit();
					GetComponentInChildren<ShadowText>().SetText(textMesh.text);
				}
				lastchicken=chicken;
			}
		}
	}
}
