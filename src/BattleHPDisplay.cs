/*
 * Displays the plain HP number of the character named by whichchar once MakeVisible has activated
 * it; MakeInvisible hides the renderer and its ShadowText and stops updates. Text is redrawn only
 * when HP differs from the last drawn value.
 */
using UnityEngine;

public class BattleHPDisplay : MonoBehaviour 
{
	private tk2dTextMesh textMesh;
	public string whichchar;

	public bool isactive;
	private int lastHP;
	private string lastchar;
	
	private MyCharacter theCharacter;
	
	// Use this for initialization
	void Start () 
	{
		textMesh=GetComponent<tk2dTextMesh>();
		textMesh.text=string.Empty;
		textMesh.Commit();
		whichchar=string.Empty;
		lastchar=string.Empty;
		// -1 makes the first active frame draw for any non-negative HP.
		lastHP=-1;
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
			// The name lookup is repeated only when whichchar changes, so each frame otherwise
			// reads HP from the cached component.
			if(whichchar!=lastchar)
			{
				theCharacter=GameObject.Find(whichchar).GetComponent<MyCharacter>();
				lastchar=whichchar;
			}
			int temp=theCharacter.HP;
			
		
			if(lastHP!=temp)
			{
				textMesh.text=temp.ToString();
				if(textMesh.text!=null)
				{
					textMesh.Commit();
					GetComponentInChildren<ShadowText>().SetText(textMesh.text);
				}
				lastHP=temp;
			}
		}
	}
}
