using UnityEngine;

//This component causes the application to quit when it is clicked
public class MUI_click_ApplicationQuit : MonoBehaviour {
	//On click, quit
	void Click(){
		// Has no effect in the Unity editor, so quitting only shows in a build.
		Application.Quit();
	}
}
