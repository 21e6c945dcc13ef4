/*
 * Once this renderer becomes invisible, removes its grandparent, two levels up, through the
 * pool-aware destroy.
 */
using UnityEngine;

public class DestroyHelicopter : MonoBehaviour
{
	void OnBecameInvisible ()
	{
		GameObjectUtil.Destroy (gameObject.transform.parent.gameObject.transform.parent.gameObject);
		
	}
}
