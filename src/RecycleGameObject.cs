/*
 * Shutdown deactivates the object, which lets ObjectPool hand it out again.
 */
using UnityEngine;

public class RecycleGameObject : MonoBehaviour {

	public void Shutdown () {
		gameObject.SetActive (false);
	}

}
