/*
 * Each frame sets the material's texture offset from the object's position, so the texture shifts
 * as the object moves.
 */
using UnityEngine;

public class FollowUV : MonoBehaviour {

	public float parralax = 2f;

	void Update () {

		MeshRenderer meshRend = GetComponent<MeshRenderer>();
		Material mat = meshRend.material;
		Vector2 offset = mat.mainTextureOffset;
		
		// Example: x of 10, scale 1 and parralax 2 give offset 5, and a larger parralax scrolls
		// slower.
		offset.x = transform.position.x / transform.localScale.x / parralax;
		offset.y = transform.position.y / transform.localScale.y / parralax;
		
		mat.mainTextureOffset = offset;
	}
}
