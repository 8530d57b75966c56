using UnityEngine;

//This component loads the saved settings if there are any
//Otherwise, the MUI_data.Init function is called to set default settings, and the configured function is called on the configured GameObject
public class MUI_Init : MonoBehaviour {
	[Tooltip("GameObject to call \nto initialize MUI_data \n(game checkboxes)")]
	// Handle to the object used to call initialization of MUI_data
	public GameObject objectToCall;
	// Name of the function used to call initialization of MUI_data
	[Tooltip("function to call \nto initialize MUI_data \n(game checkboxes)")] 
	public string functionToCall;
	
	/// <summary>
	/// Runs in Awake so settings are loaded or defaulted before any component's Start.
	/// </summary>
	void Awake() {
		// Check if there are saved settings to load
		if (MUI_data.CanLoad())
			MUI_data.Load();
		else {
			// Defaults are set before the message so the called function works on initialized
			// data.
			MUI_data.Init();
			
			// If there is anything to call, send the message
			if (objectToCall)
				objectToCall.SendMessage(functionToCall);
		}			
	}
}
