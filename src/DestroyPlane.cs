/*
 * Removes this object through the pool-aware destroy once its renderer is no longer visible to any
 * camera.
 */
using UnityEngine;

public class DestroyPlane : MonoBehaviour {

	void OnBecameInvisible () {

		GameObjectUtil.Destroy(gameObject);
	}

}
