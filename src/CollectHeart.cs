/*
 * Player-tagged colliders entering this trigger get FullHealth on their PlayerHealth and a
 * CollectCoin call, then this pickup is removed.
 */
using UnityEngine;

public class CollectHeart : MonoBehaviour
{

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("Player")) {
			PlayerHealth playerHealth = other.gameObject.GetComponent <PlayerHealth>();
			playerHealth.FullHealth();

			PlayerController playerControl = other.gameObject.GetComponent <PlayerController>();
			playerControl.CollectCoin();

			GameObjectUtil.Destroy (gameObject);
		}
	
	}

}
