/*
 * FullHealth sets health back to maxHealth, which is 100 unless changed.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour {

	public int maxHealth = 100;
	public int health = 100;

	public void FullHealth () {
		health = maxHealth;
	}

}
