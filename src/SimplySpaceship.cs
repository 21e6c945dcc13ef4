/*
 * Moves this object along its local up axis at 10 units per second.
 */
using UnityEngine;

public class SimplySpaceship : MonoBehaviour {
	
	float speed = 10f;
	void Update () {
	
		transform.Translate (new Vector3 (0f * speed,1f*speed,0f) * Time.deltaTime);


	
	}
}
