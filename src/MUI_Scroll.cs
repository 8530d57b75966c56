using UnityEngine;

//This component keeps a zoomable panel within its scroll limits
public class MUI_Scroll : MonoBehaviour {
	// The limits of the panel's y position at zoom 1
	public float min = 0.0f;
	public float max = 0.0f;

	public void UpdateZoom() {
		float scale = transform.localScale.x;
		Vector3 pos = transform.localPosition;
		pos.y = Mathf.Clamp(pos.y, min * scale, max * scale);
		transform.localPosition = pos;
	}
}
