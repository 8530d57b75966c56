/*
 * Copies the TextMesh color into this renderer's material _Color at start.
 */
using UnityEngine;

public class MUI_setup_FontColor : MonoBehaviour {

	void Start () {
		TextMesh tmesh = gameObject.GetComponent<TextMesh>();
		if (tmesh) {
			GetComponent<Renderer>().material.SetColor("_Color", tmesh.color);
		}
	}
}
