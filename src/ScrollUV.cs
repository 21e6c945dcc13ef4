/*
 * Each frame advances the material's horizontal texture offset by one tenth of the frame time, so
 * the texture scrolls continuously.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour {


	void Update () {

		MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
		Material mat = meshRenderer.material;
		Vector2 offset = mat.mainTextureOffset;

		// At 60 fps this adds about 0.0017 per frame, or 0.1 per second.
		offset.x += Time.deltaTime/10f ;	

	
		mat.mainTextureOffset = offset;
		
	}
}
