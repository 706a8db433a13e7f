/*
 * Displays the Energy of the character named by whichchar followed by a percent sign while active,
 * so 75 shows 75%. Update caches the MyCharacter lookup for each name and commits new text to the
 * mesh and its ShadowText child only when the value changes.
 */
using UnityEngine;

public class BattleEnergyDisplay : MonoBehaviour 
{
	private tk2dTextMesh textMesh;
	public string whichchar;

	private int lastenergy;
	private string lastchar;
	private bool isactive;
	
	private MyCharacter theCharacter;
	
	private ShadowText theShadowText;
	
	
	// Use this for initialization
	void Start () 
	{
		textMesh=GetComponent<tk2dTextMesh>();
		textMesh.text=string.Empty;
		textMesh.Commit();
		whichchar=string.Empty;
		// -1 makes the first active frame draw for any non-negative Energy.
		lastenergy=-1;
		theShadowText=GetComponentInChildren<ShadowText>();
	}
	
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled=true;
		GetComponentInChildren<ShadowText>().MakeVisible();
		isactive=true;
	}
	
	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled=false;
		GetComponentInChildren<ShadowText>().MakeInvisible();
		isactive=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isactive && whichchar!=string.Empty)
		{
			if(whichchar!=lastchar)
			{
				theCharacter=GameObject.Find(whichchar).GetComponent<MyCharacter>();
				lastchar=whichchar;
			}

			int temp=theCharacter.Energy;
		
			if(lastenergy!=temp)
			{
				textMesh.text=theCharacter.Energy.ToString()+"%";
				if(textMesh.text!=null)
				{
					textMesh.Commit();
					theShadowText.SetText(textMesh.text);
				}
				lastenergy=temp;
			}
		}
	}
}
