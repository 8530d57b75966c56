using UnityEngine;

//The input that MUI components read
public static class MUI_Input {
	// The mouse wheel
	public static float zoomVal { get { return Input.GetAxis("Mouse ScrollWheel"); } }
	public static bool zoom { get { return zoomVal != 0; } }
}
