/*
 * Reuses copies of one prefab. NextObject returns the first inactive copy, or instantiates a new
 * one and keeps it under this object. Either way it then places, turns, scales and activates the
 * copy.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool : MonoBehaviour {

	public RecycleGameObject prefab;

	List<RecycleGameObject> poolInstances = new List<RecycleGameObject> ();

	public RecycleGameObject NextObject (Vector3 pos, Quaternion angle, Vector3 scale) {

		RecycleGameObject instance = poolInstances.Find (i => !i.gameObject.activeSelf);
		if (instance == null) {
			instance = GameObject.Instantiate (prefab.gameObject, pos, angle).GetComponent<RecycleGameObject> ();
			instance.transform.parent = transform;
			poolInstances.Add (instance);
		}

		// Applied to reused and new copies alike, so no placement from a copy's earlier use
		// carries over.
		instance.transform.position = pos;
		instance.transform.rotation = angle;
		instance.transform.localScale = scale;
		instance.gameObject.SetActive (true);
		return instance;
	}

}
