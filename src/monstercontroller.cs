using UnityEngine;

/// <summary>
/// Per-map creature data, indexed by creature up to 200, with up to 10 allies and 100 move steps
/// each.
/// </summary>
public class MonsterController : MonoBehaviour
{
	public int[] whichsprite = new int[200];
	
	public Vector2[] startposition = new Vector2[200];
	public int[] battle = new int[200]; // For battle information and for sprite stuff
	public int[] dialogue = new int[200]; // For dialogue information and for sprite stuff
	/// <summary>
	/// monsterally and monstersprite share their second index, so ally n uses sprite sheet n.
	/// </summary>
	public int[,] monsterally = new int[200, 10]; // The ally enemies I guess
	public int[,] monstersprite = new int[200, 10]; // Spritesheet associated with the supporting enemy
	
	// For moving, sensing and chasing
	public string[,] whichmove = new string[200, 100];
	public Vector2[,] movelocation = new Vector2[200, 100];
	public float[,] movetimer = new float[200, 100];
	public int[] chasedistance = new int[200];
	public bool[] chasesight = new bool[200];
	public int[] chasespeed = new int[200];
	public int[] walkspeed = new int[200];
	
	public Transform[] NPCPrefab = new Transform[50];
	public GameObject[] MonsterObj = new GameObject[200];
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
