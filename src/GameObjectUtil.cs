/*
 * Routes object creation and removal through per-prefab pools. Prefabs that carry a
 * RecycleGameObject get an ObjectPool, created on first use and keyed by that component; prefabs
 * without one fall back to Unity's Instantiate and Destroy. Instantiate asks the pool for its next
 * object, and Destroy calls Shutdown on recyclable objects instead of destroying them. The pool
 * map is static, so it survives scene loads until InitPools replaces it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameObjectUtil
{
	/// <summary>
	/// Keyed by the prefab's RecycleGameObject component rather than by the prefab GameObject.
	/// </summary>
	static Dictionary<RecycleGameObject, ObjectPool> pools = new Dictionary<RecycleGameObject, ObjectPool>();

	// call this between unity levels, since the object pools are static
	public static void InitPools()
	{
		pools = new Dictionary<RecycleGameObject, ObjectPool>();
	}

	public static GameObject Instantiate(GameObject prefab, Vector3 pos, Quaternion angle)
	{
		GameObject newGameObject = null;

		RecycleGameObject recycleScript = prefab.GetComponent<RecycleGameObject>();
		if (recycleScript != null)
		{
			ObjectPool pool = GetObjectPool(recycleScript);

			// The prefab's local scale is passed along with the position and rotation.
			newGameObject = pool.NextObject(pos, angle, prefab.transform.localScale).gameObject;
		}
		else
		{
			newGameObject = GameObject.Instantiate(prefab, pos, angle);
		}

		return newGameObject;
	}

	// use in place of Unity's Destroy(GameObject) function
	public static void Destroy(GameObject gameObject)
	{
		RecycleGameObject recycleScript = gameObject.GetComponent<RecycleGameObject>();
		if (recycleScript != null)
		{
			recycleScript.Shutdown();
		}
		else
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	// use in place of Unity's Destroy(GameObject, float) function
	public static void Destroy(GameObject gameObject, float time)
	{
		// Unlike the one-argument overload, this one never checks for RecycleGameObject, so pooled
		// objects are destroyed outright.
		UnityEngine.Object.Destroy(gameObject, time);
	}

	public static ObjectPool GetObjectPool(RecycleGameObject reference)
	{
		ObjectPool pool = null;
		if (pools.ContainsKey(reference))  // already exists
		{
			pool = pools[reference];
		}
		else  // create a new pool
		{
			// Each new pool gets its own container object named after the prefab.
			GameObject newParent = new GameObject(reference.gameObject.name + "ObjectPool");
			// The Pool tag is what DestroyOffscreen checks to stop its walk up the parent chain.
			newParent.tag = "Pool";
			pool = newParent.AddComponent<ObjectPool>();

			pool.prefab = reference;

			pools.Add(reference, pool);
		}

		return pool;
	}
}
