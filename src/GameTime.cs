/*
 * Counts playing time in seconds every frame and shows it as HH:MM:SS only when DetermineTime or
 * ResetTime is called. The display stops at 99:59:59 once hours pass 99.
 */
using UnityEngine;

public class GameTime : MonoBehaviour {
	public float gametimer;
	public string hours;
	public string minutes;
	public string seconds;
	tk2dTextMesh textMesh;
	// Use this for initialization
	void Start () {
		textMesh = GetComponent<tk2dTextMesh>();
		gametimer = 0;
		textMesh.text = "00:00:00";
		textMesh.Commit();
	}
	
	public void SetText(string thetext){
		textMesh.text = thetext;
		if(textMesh.text != null){
			textMesh.Commit();
			// Assumes a ShadowText child exists.
			GetComponentInChildren<ShadowText>().SetText(thetext);
		}
	}
	public void ResetTime(){
		gametimer = 0;
		DetermineTime();
	}
	public void DetermineTime(){
		int temptimer;
		// For example, a gametimer of 3725.4 gives 5 seconds, then 2 minutes, then 1 hour, which
		// displays as "01:02:05".
		temptimer = (int)(gametimer %60);
		if(temptimer < 10){
			seconds = "0"+temptimer.ToString();
		}
		else{
			seconds = temptimer.ToString();
		}
		temptimer = (int)((gametimer/60) % 60);
		if(temptimer < 10){
			minutes = "0"+temptimer.ToString();
		}
		else{
			minutes = temptimer.ToString();
		}
		temptimer = (int)(gametimer/3600);
		// 99 hours still display normally. The cap applies from 100 hours.
		if(temptimer > 99){
			SetText("99:59:59");
		}
		else{
			if(temptimer < 10){
				hours = "0"+temptimer.ToString();
			}
			else{
				hours = temptimer.ToString();
			}
			SetText(hours+":"+minutes+":"+seconds);
		}
	}
	// Update is called once per frame
	void Update () {
		gametimer += Time.deltaTime;
	}
}
