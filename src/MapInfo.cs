using UnityEngine;

/// <summary>
/// Per-map settings read once at scene start; NPCTotal is how many of the 40 scene NPC slots this
/// map uses.
/// </summary>
public class MapInfo : MonoBehaviour
{
	public int NPCTotal;
	public int treasuretotal;
	public int width;
	public int height;
	public string enemyFX;
	public string ambient;
	public string enemydata;

	void Start ()
	{
		// Find the camera, pass the width and height to it
		GameObject.Find("tk2dCamera").GetComponent<CameraControl>().SetSize(width-1, height-1);
		
		// Destroy the extra NPC gameobjects
		for (int a=NPCTotal; a<40; a++)
		{
			// Slots NPCTotal..39 are switched off through SetUpEnemy with zeroed values; every
			// NPC0..NPC39 object must exist or Find returns null here.
			GameObject.Find("NPC" + a).GetComponent<MyCharacter>().SetUpEnemy(0, 0, 0, false);
		}
	}
	
	void Update ()
	{
	}
}
