/*
 * Removes this object when it stops rendering or its position drops below the main camera's bottom
 * screen edge.
 */
using UnityEngine;

public class DestroyCoins : MonoBehaviour {

	void OnBecameInvisible() {
		GameObjectUtil.Destroy (gameObject);
	
	}
	void Update(){
		if (Camera.main.WorldToScreenPoint (transform.position).y < 0) {
	
			GameObjectUtil.Destroy (gameObject);
		}
	}

}
