/*
 * An empty MonoBehaviour: its Start, Update and constructor do nothing.
 */
using UnityEngine;

public class SaveLoad : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public SaveLoad()
	{
	}
}
