/*
 * Looks up a code for a map tile from an obstruction texture. Start copies the texture's pixels
 * into SpotColor. CheckPixel compares the tile's pixel against a fixed colour table and returns 0
 * for black, 1 for white, 2 to 30 for other listed colours and -1 for anything else.
 */
using UnityEngine;

public class DungeonObstruct : MonoBehaviour {
	public Texture2D obstructionmap;
	/// <summary>
	/// Holds 1024 entries until Start replaces it with the texture's pixel array, whose length then
	/// bounds valid indices.
	/// </summary>
	Color32[] SpotColor = new Color32[1024];
	// Use this for initialization
	public DungeonObstruct() {
	}

	void Start () {
		SpotColor = obstructionmap.GetPixels32();
	}
	
	public int CheckPixel(int whichx, int whichy)
	{
		// Row-major index with 16 pixels per row: tile (3,2) reads entry 35. GetPixels32 lists
		// rows bottom first, so y 0 is the bottom row. An x of 16 or more spills into the next
		// row, and an index outside the array throws.
		int checkthis = whichx + 16*whichy;
		// Stays -1 when the colour matches none of the entries below.
		int canwalk = -1;
		// Only exact red, green and blue values are compared, and alpha is ignored. All listed
		// colours differ, so at most one test succeeds and the order of tests does not change the
		// result.
		if(SpotColor[checkthis].r == 0 && SpotColor[checkthis].g == 0 && SpotColor[checkthis].b == 0)
		{
			canwalk = 0;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 255 && SpotColor[checkthis].b == 255)
		{
			canwalk = 1;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 105 && SpotColor[checkthis].b == 180)
		{
			canwalk = 2;
		}
		if(SpotColor[checkthis].r == 147 && SpotColor[checkthis].g == 0 && SpotColor[checkthis].b == 255)
		{
			canwalk = 3;
		}
		if(SpotColor[checkthis].r == 147 && SpotColor[checkthis].g == 147 && SpotColor[checkthis].b == 255)
		{
			canwalk = 4;
		}
		if(SpotColor[checkthis].r == 147 && SpotColor[checkthis].g == 255 && SpotColor[checkthis].b == 255)
		{
			canwalk = 5;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 215 && SpotColor[checkthis].b == 57)
		{
			canwalk = 6;
		}
		if(SpotColor[checkthis].r == 75 && SpotColor[checkthis].g == 0 && SpotColor[checkthis].b == 176)
		{
			canwalk = 7;
		}
		if(SpotColor[checkthis].r == 0 && SpotColor[checkthis].g == 180 && SpotColor[checkthis].b == 15)
		{
			canwalk = 8;
		}
		if(SpotColor[checkthis].r == 243 && SpotColor[checkthis].g == 34 && SpotColor[checkthis].b == 34)
		{
			canwalk = 9;
		}
		if(SpotColor[checkthis].r == 128 && SpotColor[checkthis].g == 128 && SpotColor[checkthis].b == 128)
		{
			canwalk = 10;
		}
		if(SpotColor[checkthis].r == 0 && SpotColor[checkthis].g == 191 && SpotColor[checkthis].b == 255)
		{
			canwalk = 11;
		}
		if(SpotColor[checkthis].r == 70 && SpotColor[checkthis].g == 191 && SpotColor[checkthis].b == 255)
		{
			canwalk = 12;
		}
		if(SpotColor[checkthis].r == 140 && SpotColor[checkthis].g == 191 && SpotColor[checkthis].b == 255)
		{
			canwalk = 13;
		}
		if(SpotColor[checkthis].r == 210 && SpotColor[checkthis].g == 191 && SpotColor[checkthis].b == 255)
		{
			canwalk = 14;
		}
		if(SpotColor[checkthis].r == 210 && SpotColor[checkthis].g == 105 && SpotColor[checkthis].b == 30)
		{
			canwalk = 15;
		}
		if(SpotColor[checkthis].r == 210 && SpotColor[checkthis].g == 120 && SpotColor[checkthis].b == 30)
		{
			canwalk = 16;
		}
		if(SpotColor[checkthis].r == 210 && SpotColor[checkthis].g == 140 && SpotColor[checkthis].b == 30)
		{
			canwalk = 17;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 230 && SpotColor[checkthis].b == 255)
		{
			canwalk = 18;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 210 && SpotColor[checkthis].b == 255)
		{
			canwalk = 19;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 190 && SpotColor[checkthis].b == 255)
		{
			canwalk = 20;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 170 && SpotColor[checkthis].b == 255)
		{
			canwalk = 21;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 150 && SpotColor[checkthis].b == 255)
		{
			canwalk = 22;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 130 && SpotColor[checkthis].b == 255)
		{
			canwalk = 23;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 110 && SpotColor[checkthis].b == 255)
		{
			canwalk = 24;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 90 && SpotColor[checkthis].b == 255)
		{
			canwalk = 25;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 70 && SpotColor[checkthis].b == 255)
		{
			canwalk = 26;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 50 && SpotColor[checkthis].b == 255)
		{
			canwalk = 27;
		}
		if(SpotColor[checkthis].r == 0 && SpotColor[checkthis].g == 255 && SpotColor[checkthis].b == 0)
		{
			canwalk = 28;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 146 && SpotColor[checkthis].b == 255)
		{
			canwalk = 29;
		}
		if(SpotColor[checkthis].r == 255 && SpotColor[checkthis].g == 255 && SpotColor[checkthis].b == 0)
		{
			canwalk = 30;
		}
		return canwalk;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
