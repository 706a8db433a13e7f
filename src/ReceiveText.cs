/*
 * Shows text on a tk2dTextMesh, either set in one call or typed out over frames from the
 * TextManager found on the "MyTextManager" object. While receivingtext is true, Update pulls
 * characters from that manager and copies the growing text to a child ShadowText, and
 * DisplayAllText drains the rest at once. lasttext holds the last string committed, so the setters
 * skip text that is already shown.
 */
using UnityEngine;

public class ReceiveText : MonoBehaviour {
	public bool receivingtext = false;
	private float timer = 0;
	public tk2dTextMesh textMesh;
	public string constanttext;
	private TextManager theTextManager;
	
	public string lasttext;
	
	private void Start(){
		textMesh = GetComponent<tk2dTextMesh>();
		receivingtext = false;
		timer = 0;
		textMesh.text = string.Empty;
		if (constanttext != string.Empty){
			textMesh.text = constanttext;
		}
		textMesh.Commit();
		lasttext = textMesh.text;
		theTextManager = GameObject.Find("MyTextManager").GetComponent<TextManager>();
	}
	
	public void SetText(string thetext){
		// Comparing with lasttext avoids re-committing the mesh when the same string is sent every
		// frame.
		if (thetext != lasttext){
			textMesh.text = thetext;
			if (textMesh.text != null){
				textMesh.Commit();
			}
			lasttext = thetext;
		}
	}
	
	public void SetTextPlusShadow(string thetext){
		if (thetext != lasttext){
			textMesh.text = thetext;
			if (textMesh.text != null){
				textMesh.Commit();
				GetComponentInChildren<ShadowText>().SetText(thetext);
			}
			lasttext = thetext;
		}
	}
	
	public void MakeVisiblePlusShadow(){
		GetComponent<MeshRenderer>().enabled = true;
		GetComponentInChildren<ShadowText>().MakeVisible();
	}
	
	public void MakeInvisiblePlusShadow(){
		GetComponent<MeshRenderer>().enabled = false;
		GetComponentInChildren<ShadowText>().MakeInvisible();
	}
	
	public void SetLocation(Vector3 location){
		transform.position = location;
	}
	
	public void MakeVisible(){
		GetComponent<MeshRenderer>().enabled = true;
	}
	
	public void MakeInvisible(){
		GetComponent<MeshRenderer>().enabled = false;
	}
	
	public void RemoveTextPlusShadow(){
		// Unlike RemoveText, this stops typing even when nothing has been shown yet.
		this.receivingtext = false;
		if (lasttext != string.Empty){
			textMesh.text = string.Empty;
			textMesh.Commit();
			GetComponentInChildren<ShadowText>().SetText(string.Empty);
			lasttext = string.Empty;
		}
	}
	
	public void RemoveText(){
		if (lasttext != string.Empty){
			this.receivingtext = false;
			textMesh.text = string.Empty;
			textMesh.Commit();
			lasttext = string.Empty;
		}
	}
	
	public void DisplayAllText(){
		bool drained = false;
		// Appends one NextCharacter() result per pass and exits only once the manager's
		// textremaining reads empty; the mesh and shadow are committed once, after the loop.
		while (!drained){
			if (theTextManager.textremaining != string.Empty){
				textMesh.text += theTextManager.NextCharacter();
			} else {
				receivingtext = false;
				timer = 0;
				drained = true;
			}
		}
		lasttext = textMesh.text;
		textMesh.Commit();
		GetComponentInChildren<ShadowText>().SetText(textMesh.text);
	}
	
	void Update () {
		if (receivingtext == true){
			timer += Time.deltaTime;
			if (theTextManager.textremaining != string.Empty){
				// The number of characters requested is (int)(timer*100), about 100 per second
				// whatever the frame rate: a 0.033 s frame asks for 3 characters, while a 0.004 s
				// frame asks for none and the timer keeps adding.
				if (timer >= 0.01f){
					textMesh.text += theTextManager.NextCharacter((int)(timer*100));
					lasttext = textMesh.text;
					textMesh.Commit();
					GetComponentInChildren<ShadowText>().SetText(textMesh.text);
					timer = 0;
				}
			} else {
				receivingtext = false;
				timer = 0;
			}
		}
	}
}
