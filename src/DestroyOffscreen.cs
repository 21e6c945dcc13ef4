/*
 * When this renderer becomes invisible, climbs to the highest ancestor that is not parented to a
 * Pool-tagged object, then removes it.
 */
using UnityEngine;

public class DestroyOffscreen : MonoBehaviour
{

	void OnBecameInvisible ()
	{
		GameObject obj = gameObject;
		// Stopping below a Pool parent keeps the pool container itself from being removed.
		while (obj.transform.parent && !obj.transform.parent.CompareTag("Pool")) {
			obj = obj.transform.parent.gameObject;
		}
		
		GameObjectUtil.Destroy (obj);
	
	}

}
