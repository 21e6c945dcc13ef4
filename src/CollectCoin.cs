/*
 * Player-tagged colliders entering this trigger notify their PlayerController, add one to the
 * stored Coin total and then remove this coin.
 */
using UnityEngine;

public class CollectCoin : MonoBehaviour {

	void Start () {
	
		}

	void OnTriggerEnter(Collider other) {

		if (other.CompareTag ("Player")) {
			PlayerController playerControl = other.gameObject.GetComponent <PlayerController>();
			playerControl.CollectCoin();
			// GetInt returns 0 for a missing key, so the first coin stores 1.
			int score = PlayerPrefs.GetInt("Coin");
			PlayerPrefs.SetInt("Coin",score+1);
			GameObjectUtil.Destroy(gameObject);
		}

	}

}
