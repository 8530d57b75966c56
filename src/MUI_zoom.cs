/*
 * Zooms this object uniformly within min..max from per-frame MUI_Input zoom input, or once at
 * start to mid, scaling its position along and notifying any attached MUI_Scroll.
 */
using UnityEngine;

public class MUI_zoom : MonoBehaviour {
	private MUI_Scroll scroll; 

	public bool hideOnStart = true;
	
	public float min = 0.5f;
	public float max = 1.5f;
	public float mid = 1.0f;
	
	public float speed = 1.0f;
	
	void Awake() {
		// On awaking we hide our config object
		Renderer thisRenderer = GetComponent<Renderer>();
		if (hideOnStart && thisRenderer) thisRenderer.enabled = false;
		scroll = GetComponent<MUI_Scroll>();
	}
	
	void Start(){
		// Skipped when mid is 1, which leaves the scale set in the scene unchanged.
		if (mid != 1.0f) { SetZoom(mid); }
	}
	
	void Update(){
		if (MUI_Input.zoom){
			float scale = transform.localScale.x;
			// Position is unscaled by the old factor, then rescaled by the new one; for example, 4
			// at scale 2 becomes 6 at scale 3.
			transform.localPosition /= scale;
			scale = Mathf.Clamp(scale + (MUI_Input.zoomVal*speed*0.1f), min, max);
			transform.localPosition *= scale;
			transform.localScale = new Vector3(scale, scale, scale);
			if(scroll)scroll.UpdateZoom();
		}
	}
	
	private void SetZoom( float z){
		float scale = transform.localScale.x;
		transform.localPosition /= scale;
		scale = Mathf.Clamp(z, min, max);
		transform.localPosition *= scale;
		transform.localScale = new Vector3(scale, scale, scale);
		if(scroll)scroll.UpdateZoom();
	}
}
