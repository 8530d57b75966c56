// Does the engine's part for a small menu, as a scene load and a player would; a line a job.
using System;
using System.Collections.Generic;
using HomeNet;
using UnityEngine;

// Holds every object made through Add, so Send reaches them in the order they were added; objects
// made with new GameObject() directly are left out and get no messages.
List<GameObject> scene = new List<GameObject>();
// Gives each component its own new object, so a component's gameObject is always the last entry
// when Add returns.
T Add<T> () where T : Component, new() {
	scene.Add(new GameObject());
	return scene[^1].AddComponent<T>();
}
// DontRequireReceiver lets an object lacking the method be skipped; with the default option the
// stub's SendMessage would throw MissingMethodException.
void Send (string message) {
	foreach (GameObject go in scene)
		go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
}

MUI_Init init = Add<MUI_Init>();
// MUI_Init is told to call Game.SetDefaults by name; both fields must be set before Awake is sent
// below.
init.objectToCall = Add<Game>().gameObject;
init.functionToCall = "SetDefaults";
MUI_DialogWindow dialog = Add<MUI_DialogWindow>();
dialog.textMesh = new[] { Add<TextMesh>() };
dialog.button = new[] { new GameObject() };
MUI_effect_Pulse pulse = Add<MUI_effect_Pulse>();
pulse.scale = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 2));
// The renderer sits on the pulse's own object, which the blink test shows is toggled.
Renderer logo = pulse.gameObject.AddComponent<Renderer>();
MUI_setup_Anchor anchor = Add<MUI_setup_Anchor>();
// At 1920 x 1080 the anchor test expects an x of 3 to become 4.
anchor.transform.localPosition = new Vector3(3, 2, 0);
TextMesh label = Add<TextMesh>();
label.color = new Color(1, 0.5f, 0, 1);
label.gameObject.AddComponent<Renderer>();
label.gameObject.AddComponent<MUI_setup_FontColor>();
MUI_setup_ShowHide pages = Add<MUI_setup_ShowHide>();
pages.objectToShow = new[] { new GameObject() };
pages.objectToHide = new[] { new GameObject() };
MUI_setup_TextScale caption = Add<MUI_setup_TextScale>();
caption.transform.parent = new GameObject().transform;
// The parent stretches x by 2, so the text scale test expects the caption's scale to end as (0.5,
// 1, 1).
caption.transform.parent.localScale = new Vector3(2, 1, 1);
MUI_zoom zoom = Add<MUI_zoom>();
zoom.transform.localPosition = new Vector3(0, 8, 0);
// MUI_Scroll keeps y between min and max times the x scale, here 0 and 5 at scale 1, so y 8 cannot
// stay.
zoom.gameObject.AddComponent<MUI_Scroll>().max = 5;
Add<HomeNetInitialize>();

// A 1920 x 1080 screen, a blink that another script starts, and the mouse wheel turned for three frames
Screen.width = 1920;
Screen.height = 1080;
// Awake goes to every object before Start, as on a scene load; MUI_Init reads or defaults the
// settings in Awake.
Send("Awake");
Send("Start");
pulse.gameObject.SendMessage("StartBlinkTime", 1f);
// Three Update calls below cover 0.6 seconds, less than the 1 second blink.
Time.deltaTime = 0.2f;
Input.axes["Mouse ScrollWheel"] = 1;
for (int i = 0; i < 3; i++)
	Send("Update");

// Prints the saved MUI_data.txt from the current directory if one exists, else [music, True] from
// Game.SetDefaults.
Console.WriteLine("menu settings at start: " + string.Join(", ", MUI_data.checkbox));
Console.Write("quit button: ");
Add<MUI_click_ApplicationQuit>().gameObject.SendMessage("Click");
Console.Write("scene button: ");
// sceneName is set before the click, since the test shows an empty name loads nothing.
Add<MUI_click_LoadScene>().sceneName = "Level1";
scene[^1].SendMessage("Click");
Console.Write("link button: ");
Add<MUI_click_OpenUrl>().gameObject.SendMessage("Click");
dialog.gameObject.SendMessage("SetText0", "Quit the game?");
dialog.gameObject.SendMessage("HideButton", 0);
Console.WriteLine("dialog window: " + dialog.textMesh[0].text + " button shown " + dialog.button[0].activeSelf);
Console.WriteLine("pulse and blink: scale " + pulse.transform.localScale + ", shown " + logo.enabled);
Console.WriteLine("anchor: position " + anchor.transform.localPosition);
Console.WriteLine("font colour: _Color " + label.GetComponent<Renderer>().material.GetColor("_Color"));
pages.gameObject.SendMessage("MUISetupHideAll", true);
Console.WriteLine("show and hide: lists shown " + pages.objectToShow[0].activeSelf + " and " + pages.objectToHide[0].activeSelf);
Console.WriteLine("text scale: " + caption.transform.localScale);
Console.WriteLine("zoom: scale " + zoom.transform.localScale.x + ", position " + zoom.transform.localPosition);
// The endpoint shows the port the system picked, as the socket was opened with port 0.
Console.WriteLine("network start: UDP socket on " + NetUdpSocket_Generic.socket.Client.LocalEndPoint);

// Stands for the game, which sets its checkboxes when MUI_Init asks for the defaults
class Game : MonoBehaviour {
	void SetDefaults () {
		MUI_data.checkbox["music"] = true;
	}
}
