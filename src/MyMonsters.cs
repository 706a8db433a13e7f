using UnityEngine;

/// <summary>
/// Empty component with no start-up or per-frame behaviour yet.
/// </summary>
public class MyMonsters : MonoBehaviour
{
	// Use this for initialization
	private void Start ()
	{
	
	}
	
	// Update is called once per frame
	private void Update ()
	{
	
	}
}
