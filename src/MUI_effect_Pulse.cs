/*
 * Scales the object by an animation curve in a loop and can blink its renderers on and off, either
 * indefinitely or for a set time. Both effects are driven from Update, and StopPulse and StopBlink
 * restore the original scale and visibility.
 */
using UnityEngine;

public class MUI_effect_Pulse : MonoBehaviour {
	
	public AnimationCurve scale;
	private float currentTime = 0.0f;
	public float time = 3.0f;
	private bool pulse = false;
	public bool startPulsing = true;
	private Vector3 localScale;
	private bool initialized = false;
	
	private bool blink = false;
	public float blinkFrequency = 0.5f;
	private float blinkTime = 0;
	private float blinkCurrTime = 0;
	private bool isRendererEnabled = true;

	void Start () {
		localScale = transform.localScale;
		initialized = true;
		pulse = startPulsing;
	}
	
	void StopPulse () {
		pulse = false;
		currentTime = 0;
		// The original scale is only known once Start has run.
		if (initialized) {
			transform.localScale = localScale;	
		}
	}
	
	void StartPulse () {
		pulse = true;
	}
	
	void Update () {
		if (pulse) {
			// The curve is sampled over 0 to 1 across each period of length time.
			transform.localScale = localScale * scale.Evaluate(currentTime/time);
			if (Time.timeScale > 0)
				currentTime += Time.deltaTime / Time.timeScale;
			if (currentTime > time)
				currentTime -= time;
		}
		if (blink) {
			if (Time.timeScale > 0)
				blinkCurrTime += Time.deltaTime / Time.timeScale;
			if (blinkCurrTime >= blinkFrequency) {
				blinkCurrTime -= blinkFrequency;
				SetRendererEnabled (!isRendererEnabled);
			}

			// A blinkTime of 0 means blink until StopBlink is called; the countdown itself uses
			// scaled time.
			if (blinkTime > 0) {
				blinkTime -= Time.deltaTime;
				if (blinkTime <= 0) {
					StopBlink ();
				}
			}
		}
	}
	
	void StartBlink () {
		blink = true;
		blinkTime = 0;
		blinkCurrTime = 0;
	}
	
	void StopBlink () {
		blink = false;
		blinkTime = 0;
		blinkCurrTime = 0;
		SetRendererEnabled (true);
	}
				
	void StartBlinkTime (float time) {
		blink = true;
		blinkTime = time;
		blinkCurrTime = 0;
	}

	void SetRendererEnabled (bool set) {
		isRendererEnabled = set;
		
		Renderer[] renderers = GetComponents<Renderer>();
		foreach(Renderer rend in renderers) {
			rend.enabled = isRendererEnabled;
		}
		
		// The true argument makes inactive children get toggled too.
		renderers = GetComponentsInChildren<Renderer>(true);
		foreach(Renderer rend in renderers) {
			rend.enabled = isRendererEnabled;
		}
	}
}
