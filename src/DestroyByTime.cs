/*
 * Destroys this object lifeTime seconds after Start through Unity's timed Destroy, which bypasses
 * pooling.
 */
using UnityEngine;

public class DestroyByTime : MonoBehaviour
{

	public float lifeTime;

	void Start ()
	{
		GameObjectUtil.Destroy (gameObject, lifeTime);
	}

}
