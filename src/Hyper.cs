/*
 * Draws one node of a hyper gauge. The node's index comes from its object name, "Hyper0" to
 * "Hyper4", and it shows full while the character's HyperCurrent exceeds that index. For example,
 * a HyperCurrent of 3 fills Hyper0 through Hyper2.
 */
using UnityEngine;

public class Hyper : MonoBehaviour {
	tk2dSprite sprite;
	
	int slot;
	
	void Start () {
		sprite = GetComponent<tk2dSprite>();
		for (int i = 0; i < 5; i++) {
			if (name == "Hyper"+i)
				slot = i;
		}
	}
	
	public void UpdateVisual(string whichchar) {
		if (GameObject.Find(whichchar).GetComponent<MyCharacter>().HyperCurrent > slot)
			sprite.SetSprite("FullHyperNode1");
		else
			sprite.SetSprite("EmptyHyperNode1");
	}
}
