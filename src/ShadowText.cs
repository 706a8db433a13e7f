/*
 * Wraps a tk2dTextMesh. Start applies constanttext if it is set and leaves the text hidden unless
 * alwaysvisible is set. SetText commits new text only when it differs from the last text, so
 * repeated calls with the same string do not rebuild the mesh.
 */
using UnityEngine;

public class ShadowText : MonoBehaviour
{
	public bool alwaysvisible;

	public string constanttext;

	public int test;

	private tk2dTextMesh textMesh;

	private string lasttext;

	private void Start()
	{
		textMesh = GetComponent<tk2dTextMesh>();
		if (constanttext != string.Empty)
		{
			textMesh.text = constanttext;
			textMesh.Commit();
		}
		// Seeding lasttext from the mesh makes a SetText call with the text already shown do
		// nothing.
		lasttext = textMesh.text;
		MakeInvisible();
		if (alwaysvisible)
		{
			MakeVisible();
		}
	}
	public void ChangeWordWrap(int newsize)
	{
		textMesh.wordWrapWidth = newsize;
	}
	public void ChangeAnchor(string newanchor)
	{
		// Any other anchor name is ignored and leaves the anchor unchanged.
		switch (newanchor)
		{
		case "LowerLeft":
			textMesh.anchor = TextAnchor.LowerLeft;
			break;
		case "LowerRight":
			textMesh.anchor = TextAnchor.LowerRight;
			break;
		case "UpperLeft":
			textMesh.anchor = TextAnchor.UpperLeft;
			break;
		case "UpperCenter":
			textMesh.anchor = TextAnchor.UpperCenter;
			break;
		}
	}
	public void SetText(string thetext)
	{
		if (lasttext != thetext)
		{
			textMesh.text = thetext;
			textMesh.Commit();
			lasttext = thetext;
		}
	}
	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled = false;
	}
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled = true;
	}
	private void Update()
	{
	}
}
