/*
 * Fills a dialog's text lines, toggles its buttons and swaps its picture material; each
 * index-based setter ignores indexes outside its array.
 */
using UnityEngine;

public class MUI_DialogWindow : MonoBehaviour {
	public TextMesh[] textMesh;
	public GameObject[] button;
	public GameObject picture;	
	
	void Start () 
	{
		
	}
	
	void SetText0(string text) {
		SetText(0, text);
	}
	
	void SetText1(string text) {
		SetText(1, text);
	}
	
	void SetText2(string text) {
		SetText(2, text);
	}
	
	void SetText3(string text) {
		SetText(3, text);
	}
	
	void SetText(int index, string text) {
		if (index >= 0 && index < textMesh.Length) {
			textMesh[index].text = text;
			// Sent after the text changes, so any BreakNow receiver sees the new text; none is
			// required.
			textMesh[index].gameObject.SendMessage("BreakNow", SendMessageOptions.DontRequireReceiver);
		}
	}

	void ShowButton (int index) {
		if (index >= 0 && index < button.Length) {
			button[index].SetActive(true);
		}
	}
	
	void HideButton (int index) {
		if (index >= 0 && index < button.Length) {
			button[index].SetActive(false);
		}
	}
	
	void SetPictureMaterial ( Material mat ) {
		// Without a picture object, the material is ignored.
		if (picture) {
			picture.GetComponent<Renderer>().material = mat;
		}
	}
}
