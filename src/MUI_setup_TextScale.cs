/*
 * Rescales this object so its x and y match in world space despite non-uniform ancestor scaling;
 * CalculateAuto first resets the TextMesh sizing and the local height.
 */
using UnityEngine;

public class MUI_setup_TextScale : MonoBehaviour {
	
	void Start () {
		Calculate();
	}
	
	public void Calculate() {
		Vector3 finalscale = new Vector3(transform.localScale.y, transform.localScale.y, 1);
		Vector3 parentScale = new Vector3(1,1,1);
		Transform par = transform.parent;
		
		while (par) {
			parentScale.x *= par.localScale.x;
			parentScale.y *= par.localScale.y;
			par = par.parent;
		}
		
		// Example: ancestors scaled x=2, y=1 give a ratio of 0.5, so local x becomes y*0.5 and
		// world x equals world y.
		finalscale.x *= (parentScale.y/parentScale.x);
		transform.localScale = finalscale;
	}
	
	public void CalculateAuto() {
		
		TextMesh tm = gameObject.GetComponent<TextMesh>();
		
		tm.characterSize = 1.0f; 
		tm.fontSize = 30;
		
		Vector3 normalizedscale = new Vector3(transform.localScale.y, transform.localScale.y, 1);
		normalizedscale.y = 0.2f;
		transform.localScale = normalizedscale;
		Calculate();
	}

}
