/*
 * At Start, activates each object in objectToShow and deactivates each object in objectToHide.
 * MUISetupHideAll can later turn the show list off or back on.
 */
using UnityEngine;

public class MUI_setup_ShowHide : MonoBehaviour {

	public GameObject[] objectToShow;
	public GameObject[] objectToHide;

	private bool hideAllCall = false;

	void Start () {
		for (int i = 0; i < objectToShow.Length; i++) {
			objectToShow[i].SetActive(!hideAllCall);
		}
		
		for (int i = 0; i < objectToHide.Length; i++) {
			objectToHide[i].SetActive(false);
		}
	}

	void MUISetupHideAll(bool hide) {
		// This value is stored so that a call made before Start still leaves the show list hidden.
		hideAllCall = hide;
		for (int i = 0; i < objectToShow.Length; i++) {
			objectToShow[i].SetActive(!hide);
		}
		
		for (int i = 0; i < objectToHide.Length; i++) {
			objectToHide[i].SetActive(false);
		}
	}
}
