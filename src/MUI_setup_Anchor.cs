/*
 * Stretches the local x position to the screen aspect in Awake and can hide the renderer.
 */
using UnityEngine;

public class MUI_setup_Anchor : MonoBehaviour {

	public bool hideOnStart = true;

	void Awake () {
		Vector3 pos = transform.localPosition;
		// For example, at 1600x900 the factor is 1200/900, so x 3 becomes 4.
		pos.x = pos.x * (MUI_Screen.width*0.75f / MUI_Screen.height);
		transform.localPosition = pos;
		
		Renderer ren = GetComponent<Renderer>();
		if (hideOnStart && ren)
			ren.enabled = false;
	}
}
