/*
 * Checks each MUI component and the HomeNet start in the stub engine by building bare objects,
 * sending the engine's messages by name and asserting on fields, transforms and what the stub
 * writes on the console. Engine state is static, so each test sets the Screen, Time, Input,
 * Platform or data path values it needs itself rather than trusting what another test left, and
 * clears the wheel axis after use. A click's effect is read from a StringWriter that replaces the
 * console.
 */
using System;
using System.IO;
using System.Threading;
using HomeNet;
using UnityEngine;
using Xunit;

// One class, so xunit runs the tests one at a time, as the engine's state is static
public class JobTests {
	/// <summary>
	/// The object made here is not kept anywhere; the test holds it only through the returned
	/// component.
	/// </summary>
	static T Make<T> () where T : Component, new() {
		return new GameObject().AddComponent<T>();
	}

	/// <summary>
	/// Uses RequireReceiver, so a misspelled message name throws in the stub and fails the test
	/// instead of passing silently.
	/// </summary>
	static void Send (Component to, string message, object value = null) {
		to.gameObject.SendMessage(message, value);
	}

	readonly StringWriter console = new StringWriter();

	public JobTests () {
		// xunit makes a new instance for each test, so each test writes into its own fresh
		// StringWriter.
		Console.SetOut(console);
	}

	// What a click writes on the console
	string Click (Component button) {
		// Cleared first so the result holds only this click's output, which lets an empty string
		// prove a click did nothing.
		console.GetStringBuilder().Clear();
		Send(button, "Click");
		return console.ToString();
	}

	/// <summary>
	/// Nested, so it is a separate class from the example's Game, though both set music to true.
	/// </summary>
	class Game : MonoBehaviour {
		void SetDefaults () {
			MUI_data.checkbox["music"] = true;
		}
	}

	[Fact]
	public void MenuSettingsLoadTheSavedFileElseSetDefaultsAndCallTheGame () {
		// A fresh empty temp directory ensures no saved file exists at first, forcing the defaults
		// branch.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		string saved = Path.Combine(Application.persistentDataPath, "MUI_data.txt");
		MUI_Init init = Make<MUI_Init>();
		init.objectToCall = Make<Game>().gameObject;
		init.functionToCall = "SetDefaults";
		// The old key must be gone after Awake, which proves the settings are cleared before
		// Game.SetDefaults adds music.
		MUI_data.checkbox["old"] = true;
		Send(init, "Awake");
		Assert.Equal(new[] { "music" }, MUI_data.checkbox.Keys);

		File.WriteAllLines(saved, new[] { "sound=True", "voice=False" });
		Send(init, "Awake");
		// The saved file replaces everything, and music is absent, so the game is not called when
		// a file exists.
		Assert.Equal("[sound, True] [voice, False]", string.Join(" ", MUI_data.checkbox));

		File.Delete(saved);
		init.objectToCall = null;
		Send(init, "Awake");
		// With no file and no object to call, Awake leaves the settings empty rather than failing.
		Assert.Empty(MUI_data.checkbox);
	}

	[Fact]
	public void QuitButtonQuits () {
		Assert.Contains("Application.Quit", Click(Make<MUI_click_ApplicationQuit>()));
	}

	[Fact]
	public void SceneButtonLoadsItsSceneUnlessItIsEmpty () {
		MUI_click_LoadScene button = Make<MUI_click_LoadScene>();
		Assert.Equal("", Click(button));
		button.sceneName = "Level1";
		Assert.Contains("LoadScene Level1", Click(button));
	}

	[Fact]
	public void LinkButtonOpensItsUrlUnlessEmptyOrInALinuxSteamBuild () {
		MUI_click_OpenUrl link = Make<MUI_click_OpenUrl>();
		link.SetUrl("https://example.org");
		Assert.Contains("OpenURL https://example.org", Click(link));
		// Only both flags together suppress the link; each alone still opens it, as the next
		// asserts show.
		Platform.linuxStandalone = Platform.steam = true;
		Assert.Equal("", Click(link));
		Platform.linuxStandalone = false;
		Assert.Contains("OpenURL", Click(link));
		Platform.steam = false;
		link.SetUrl("");
		Assert.Equal("", Click(link));
	}

	[Fact]
	public void DialogWindowSetsTextsButtonsAndPictureAndIgnoresOtherIndexes () {
		MUI_DialogWindow window = Make<MUI_DialogWindow>();
		window.textMesh = new[] { Make<TextMesh>() };
		window.button = new[] { new GameObject() };
		window.picture = Make<Renderer>().gameObject;
		Send(window, "SetText0", "Hello");
		// The window has one text and one button, so index 1 messages must be ignored without
		// throwing.
		Send(window, "SetText1", "Past");
		Assert.Equal("Hello", window.textMesh[0].text);
		Send(window, "HideButton", 0);
		Send(window, "ShowButton", 1);
		Assert.False(window.button[0].activeSelf);
		Send(window, "ShowButton", 0);
		Assert.True(window.button[0].activeSelf);
		Material material = new Material();
		Send(window, "SetPictureMaterial", material);
		Assert.Same(material, window.picture.GetComponent<Renderer>().material);
	}

	[Fact]
	public void PulseFollowsTheCurveOverUnscaledTimeAndWraps () {
		MUI_effect_Pulse pulse = Make<MUI_effect_Pulse>();
		pulse.scale = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 2));
		pulse.time = 2;
		Time.deltaTime = 0.25f;
		Time.timeScale = 0.5f;
		Send(pulse, "Start");
		// Unscaled, 0.5 a frame: 1.25 at 0.5 and again once 2 has wrapped
		for (int i = 0; i < 6; i++) {
			Send(pulse, "Update");
			if (i == 1 || i == 5)
				Assert.Equal(1.25f, pulse.transform.localScale.x);
		}
		// Stopping puts the scale back to 1.
		Send(pulse, "StopPulse");
		Assert.Equal(1, pulse.transform.localScale.y);
	}

	[Fact]
	public void BlinkTogglesTheRenderersAndTheirInactiveChildrenUntilItsTime () {
		MUI_effect_Pulse pulse = Make<MUI_effect_Pulse>();
		Renderer own = pulse.gameObject.AddComponent<Renderer>();
		Renderer child = Make<Renderer>();
		child.transform.parent = pulse.transform;
		child.gameObject.SetActive(false);
		Time.deltaTime = 0.25f;
		Time.timeScale = 1;
		// Blinks for 0.75 seconds at 0.25 a frame: still shown after the first frame, hidden after
		// the second (the inactive child too), shown again once the time is up.
		Send(pulse, "StartBlinkTime", 0.75f);
		Send(pulse, "Update");
		Assert.True(own.enabled);
		Send(pulse, "Update");
		Assert.False(own.enabled || child.enabled);
		Send(pulse, "Update");
		Assert.True(own.enabled && child.enabled);
	}

	[Fact]
	public void AnchorScalesXWithTheAspectRatioAndHidesItsPlaceholder () {
		Screen.width = 1920;
		Screen.height = 1080;
		foreach (bool hide in new[] { true, false }) {
			MUI_setup_Anchor anchor = Make<MUI_setup_Anchor>();
			anchor.hideOnStart = hide;
			Renderer placeholder = anchor.gameObject.AddComponent<Renderer>();
			anchor.transform.localPosition = new Vector3(3, 1, 0);
			Send(anchor, "Awake");
			// Checked to 4 decimal places: at 1920 x 1080 an x of 3 becomes 4 and 6 becomes 8,
			// with or without a renderer to hide.
			Assert.Equal(4, anchor.transform.localPosition.x, 4);
			Assert.Equal(!hide, placeholder.enabled);
		}
		MUI_setup_Anchor bare = Make<MUI_setup_Anchor>();
		bare.transform.localPosition = new Vector3(6, 0, 0);
		Send(bare, "Awake");
		Assert.Equal(8, bare.transform.localPosition.x, 4);
	}

	[Fact]
	public void FontColorCopiesTheTextColorIntoTheMaterial () {
		TextMesh text = Make<TextMesh>();
		text.color = new Color(1, 0, 0, 1);
		foreach (Renderer renderer in new[] { text.gameObject.AddComponent<Renderer>(), Make<Renderer>() }) {
			Send(renderer.gameObject.AddComponent<MUI_setup_FontColor>(), "Start");
			// The second renderer has no TextMesh, so the expected value is the default colour,
			// which the stub's GetColor also gives for an unset name.
			Assert.Equal(renderer.GetComponent<TextMesh>()?.color ?? default, renderer.material.GetColor("_Color"));
		}
	}

	[Fact]
	public void ShowHideShowsOneListAndHidesTheOtherUnlessHiddenBeforeStart () {
		MUI_setup_ShowHide setup = Make<MUI_setup_ShowHide>();
		setup.objectToShow = new[] { new GameObject() };
		setup.objectToHide = new[] { new GameObject() };
		setup.objectToShow[0].SetActive(false);
		Send(setup, "Start");
		Assert.True(setup.objectToShow[0].activeSelf);
		Assert.False(setup.objectToHide[0].activeSelf);

		// Hiding all before Start keeps the show list hidden when Start runs again.
		Send(setup, "MUISetupHideAll", true);
		Send(setup, "Start");
		Assert.False(setup.objectToShow[0].activeSelf);
	}

	[Fact]
	public void TextScaleUndoesTheParentsStretchAndAutoResetsTheTextFirst () {
		MUI_setup_TextScale scale = Make<MUI_setup_TextScale>();
		scale.transform.parent = new GameObject().transform;
		scale.transform.parent.localScale = new Vector3(2, 1, 1);
		Send(scale, "Start");
		Assert.Equal("(0.5, 1, 1)", scale.transform.localScale.ToString());

		TextMesh text = scale.gameObject.AddComponent<TextMesh>();
		text.characterSize = 3;
		// The test expects the auto step to put characterSize back to 1 and fontSize to 30, with x
		// still half of y from the parent's stretch.
		scale.CalculateAuto();
		Assert.Equal(1, text.characterSize);
		Assert.Equal(30, text.fontSize);
		Assert.Equal("(0.1, 0.2, 1)", scale.transform.localScale.ToString());
	}

	[Fact]
	public void ZoomFollowsTheWheelBetweenMinAndMaxAndKeepsThePanelInItsScroll () {
		MUI_zoom zoom = Make<MUI_zoom>();
		zoom.mid = 1.25f;
		zoom.speed = 2.5f;
		MUI_Scroll scroll = zoom.gameObject.AddComponent<MUI_Scroll>();
		scroll.min = -20;
		scroll.max = 2;
		zoom.transform.localPosition = new Vector3(4, 10, 0);
		Send(zoom, "Awake");
		Send(zoom, "Start");
		Send(zoom, "Update");
		// x 4 times mid 1.25 gives 5, and y 10 is clamped to max 2 times the 1.25 scale, giving
		// 2.5.
		Assert.Equal("(5, 2.5, 0)", zoom.transform.localPosition.ToString());

		// Five frames of wheel up end at scale 1.5 (x 4 becomes 6), and five of wheel down end at
		// 0.5 (x becomes 2).
		foreach (float wheel in new[] { 1, -1 }) {
			Input.axes["Mouse ScrollWheel"] = wheel;
			for (int i = 0; i < 5; i++)
				Send(zoom, "Update");
			Assert.Equal(wheel > 0 ? 1.5f : 0.5f, zoom.transform.localScale.x);
			Assert.Equal(wheel > 0 ? 6 : 2, zoom.transform.localPosition.x, 4);
		}
		// Cleared so later tests read a still wheel from the static axes.
		Input.axes.Clear();
	}

	[Fact]
	public void NetworkStartReadiesTheThreadAndSocketOnce () {
		Send(Make<HomeNetInitialize>(), "Start");
		object socket = NetUdpSocket_Generic.socket;
		Assert.True(NetUdpSocket_Generic.socket.Client.IsBound);
		// Other code, on another thread
		Thread other = new Thread(HomeNetInitialize.Initialize);
		other.Start();
		other.Join();
		Assert.Same(socket, NetUdpSocket_Generic.socket);
		Assert.Same(Thread.CurrentThread, NetThread_Generic.mainThread);
	}
}
