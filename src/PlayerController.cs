/*
 * Counts pickups: each CollectCoin call adds one to coins.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	public int coins;

	public void CollectCoin () {
		coins++;
	}

}
