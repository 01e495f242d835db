/*
 * Adds its value to the shared silver count and deactivates the bonus object.
 */
using UnityEngine;

public class Bonus : MonoBehaviour {
	public int value;
	void giveBonus () {
		Constants.Silver+=value;
		gameObject.SetActive(false);
	}
}
