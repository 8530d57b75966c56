/*
 * Opens the stored URL on Click, except on Linux standalone Steam builds.
 */
using UnityEngine;

public class MUI_click_OpenUrl : MonoBehaviour {
	public string url = "https://play.google.com/store/apps/developer?id=Example+Studio";
	
	void Click() {
		if (url != "") {
			if (Platform.linuxStandalone && Platform.steam)
				return;

			Application.OpenURL(url);
		}
	}
	
	public void SetUrl(string val) {
		url = val;
	}
}
