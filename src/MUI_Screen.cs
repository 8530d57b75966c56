using UnityEngine;

//The screen size that MUI components lay out for
public static class MUI_Screen {
	public static int width { get { return Screen.width; } }
	public static int height { get { return Screen.height; } }
}
