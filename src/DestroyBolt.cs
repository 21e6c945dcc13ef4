/*
 * Removes the parent object when this renderer stops being visible or its position falls below the
 * main camera's bottom screen edge.
 */
using UnityEngine;

public class DestroyBolt : MonoBehaviour {

	void OnBecameInvisible () {

		transform.position = transform.parent.position;
		
		GameObjectUtil.Destroy(transform.parent.gameObject);
	}
	void Update(){
		// A screen y below 0 lies under the bottom edge of the main camera's view.
		if (Camera.main.WorldToScreenPoint (transform.position).y < 0) {

			GameObjectUtil.Destroy (transform.parent.gameObject);
		}
	}

}
