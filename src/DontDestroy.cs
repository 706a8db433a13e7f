/*
 * Empty component: its constructor and Start do nothing.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
	public DontDestroy() {
	}

	void Start () {
	}
}
