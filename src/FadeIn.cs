/*
 * Fades a 2D Toolkit text mesh's alpha. FadeOut lowers alpha by 0.01 per frame above 0.5 and by
 * 0.005 per frame below it. FeadeIn raises alpha the opposite way until it clamps at 1 and stops.
 * The steps are per frame, not per second, so speed depends on frame rate.
 */
using UnityEngine;

public class FadeIn : MonoBehaviour 
{
	
	private Color fadeColor;
	private tk2dTextMesh textMesh;
	bool isfadeout;
	bool isfadein;
	string[] tempstring = new string[5];
	
	// Use this for initialization
	void Start () 
	{
		textMesh=GetComponent<tk2dTextMesh>();
		fadeColor=textMesh.color;
		fadeColor.a=1.0f;
		textMesh.color=fadeColor;
		textMesh.Commit();
		isfadeout=false;
		isfadein=false;
	}
	
	public void FadeOut()
	{
		isfadeout=true;
	}
	
	public void FeadeIn()
	{
		isfadein=true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Fading out is checked first, so while isfadeout is set, FeadeIn has no effect.
		if (isfadeout)
		{
			if (fadeColor.a>0.5f)
			{
				fadeColor.a-=0.01f;
				textMesh.color=fadeColor;
				textMesh.Commit();
			}
			else
			{
				if (fadeColor.a>0.0f)
				{
					fadeColor.a-=0.005f;
					textMesh.color=fadeColor;
					textMesh.Commit();			
				}
			}
		}
		else if (isfadein)
		{
			// Rereads the mesh colour, so a fade-in starts from whatever alpha the text has now.
			fadeColor=textMesh.color;
			if (fadeColor.a<0.5f)
			{
				fadeColor.a+=0.005f;
				textMesh.color=fadeColor;
				textMesh.Commit();
			}
			else
			{
				if (fadeColor.a<1.0f)
				{
					fadeColor.a+=0.01f;
					textMesh.color=fadeColor;
					textMesh.Commit();			
				}
				else
				{
					fadeColor.a=1.0f;
					textMesh.color=fadeColor;
					textMesh.Commit();	
					isfadein=false;					
				}
			}
		}
	}	
}
