/*
 * Wraps a tk2dTextMesh so that text set on it is committed to the mesh, and can mirror that text
 * and its visibility onto a ShadowText child. Showing and hiding work by switching the
 * MeshRenderer on or off.
 */
using UnityEngine;

public class StandardText : MonoBehaviour
{
	public bool receivingtext;

	private float timer;

	public tk2dTextMesh textMesh;

	public string constanttext;

	private void Start()
	{
		// The mesh starts empty unless constanttext holds a non-empty preset. Commit makes the
		// change show.
		this.textMesh = base.GetComponent<tk2dTextMesh>();
		this.receivingtext = false;
		this.timer = 0f;
		this.textMesh.text = string.Empty;
		if (this.constanttext != string.Empty)
		{
			this.textMesh.text = this.constanttext;
		}
		this.textMesh.Commit();
	}

	public void SetText(string thetext)
	{
		this.textMesh.text = thetext;
		if (this.textMesh.text != null)
		{
			this.textMesh.Commit();
		}
	}

	/// <summary>
	/// The child ShadowText gets the same text only when the text is non-null, so the shadow never
	/// falls out of step with a committed change.
	/// </summary>
	public void SetTextPlusShadow(string thetext)
	{
		this.textMesh.text = thetext;
		if (this.textMesh.text != null)
		{
			this.textMesh.Commit();
			base.GetComponentInChildren<ShadowText>().SetText(thetext);
		}
	}

	public void MakeVisiblePlusShadow()
	{
		base.GetComponent<MeshRenderer>().enabled = true;
		base.GetComponentInChildren<ShadowText>().MakeVisible();
	}

	public void MakeInvisiblePlusShadow()
	{
		base.GetComponent<MeshRenderer>().enabled = false;
		base.GetComponentInChildren<ShadowText>().MakeInvisible();
	}

	public void SetLocation(Vector3 location)
	{
		base.transform.position = location;
	}

	public void MakeVisible()
	{
		base.GetComponent<MeshRenderer>().enabled = true;
	}

	public void MakeInvisible()
	{
		base.GetComponent<MeshRenderer>().enabled = false;
	}

	/// <summary>
	/// Clears both the text and its shadow and turns receivingtext off.
	/// </summary>
	public void RemoveTextPlusShadow()
	{
		this.receivingtext = false;
		this.textMesh.text = string.Empty;
		this.textMesh.Commit();
		base.GetComponentInChildren<ShadowText>().SetText(string.Empty);
	}

	public void RemoveText()
	{
		this.receivingtext = false;
		this.textMesh.text = string.Empty;
		this.textMesh.Commit();
	}
}
