/*
 * Component with empty Start and Update that stores or loads nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class MySaveLoadXBO : MonoBehaviour
{
	private void Start ()
	{
	}

	private void Update ()
	{
	}
}
