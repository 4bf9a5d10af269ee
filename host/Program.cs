/*
 * The start, doing Unity's part: it builds the scenes in code (there are no scene files and no
 * art), loads the one named on the command line (Splash by default) and runs frames, reading one
 * command a line from standard input: wait S, tap [X Y], click PATH, back, pause, resume, show.
 * At the end of input the app quits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds every scene in code and turns each input line into player frames, touches, keys or
/// printouts. LoadScene looks the scene's builder up in SceneManager.builders, so Register must
/// fill that table before the first load.
/// </summary>
public static class Host
{
	public static void Main (string[] args)
	{
		Register ();
		// With no argument the Splash builder runs. A name that Register did not add throws
		// KeyNotFoundException from the builders dictionary.
		SceneManager.LoadScene (args.Length > 0 ? args [0] : "Splash");
		string line;
		// ReadLine gives null only at the end of input, which ends the loop. Quit then sends
		// OnApplicationQuit to each script that is still registered.
		while ((line = Console.ReadLine ()) != null) {
			Command (line);
		}
		Player.Quit ();
	}

	public static void Register ()
	{
		SceneManager.builders ["Splash"] = BuildSplash;
		SceneManager.builders ["Main"] = BuildMain;
		SceneManager.builders ["Example"] = BuildExample;
		SceneManager.builders ["Align"] = BuildAlign;
	}

	/// <summary>Runs one input command.</summary>
	public static void Command (string line)
	{
		// RemoveEmptyEntries drops extra spaces, so "tap  10 20" still gives three words. A blank
		// line gives no words and is skipped.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words [0]) {
		case "wait":
			// The seconds are parsed in the invariant culture, so the decimal mark is always a
			// dot. Run turns them into whole frames of 0.02 s: "wait 0.5" runs 25 frames and "wait
			// 0.03" runs 2. Without a number, words[1] throws.
			Player.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			break;
		case "tap":
			// With both coordinates, the touch falls at that screen point. With fewer, it falls at
			// the integer screen centre, (540, 960) for 1080 by 1920. Either way the touch lasts
			// one frame.
			Player.Frame (words.Length > 2 ? new Vector2 (float.Parse (words [1], CultureInfo.InvariantCulture), float.Parse (words [2], CultureInfo.InvariantCulture)) : new Vector2 (Screen.width / 2, Screen.height / 2));
			break;
		case "click":
			Click (words.Length > 1 ? words [1] : "");
			break;
		case "back":
			// Runs one frame with Escape down, which Input.GetKeyDown sees only during that frame.
			Player.Frame (null, KeyCode.Escape);
			break;
		case "pause":
		case "resume":
			// The two words share one case, and only "pause" passes true.
			Player.Pause (words [0] == "pause");
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	/// <summary>What a UI button does: a touch at its screen position, then its script's Click().</summary>
	static void Click (string path)
	{
		// Find matches only active objects, either by name or by a path whose last names match,
		// such as "GroupGameStart/ButtonPlay".
		GameObject button = GameObject.Find (path);
		// The object's truth test is false for null or destroyed objects.
		// GetComponent<MonoBehaviour> gives the first script on the object, and only that script
		// is searched for a public Click.
		MonoBehaviour script = button ? button.GetComponent<MonoBehaviour> () : null;
		MethodInfo click = script == null ? null : script.GetType ().GetMethod ("Click");
		// Reached when the path matches nothing or when that first script has no Click method.
		if (click == null) {
			Console.WriteLine ("no button on screen at " + path);
			return;
		}
		// The touch frame runs first, so scripts see a touch at the button's world position during
		// that frame. Click is then called after the frame, outside it.
		Player.Frame (button.transform.position);
		click.Invoke (script, null);
	}

	/// <summary>
	/// Joins names from the root down with "/", as in "CanvasUI/GroupGameStart/ButtonPlay", which
	/// is the same form that click accepts.
	/// </summary>
	static string PathOf (Transform t)
	{
		return t.parent == null ? t.name : PathOf (t.parent) + "/" + t.name;
	}

	/// <summary>Prints each active object that shows something.</summary>
	public static void Show ()
	{
		// Skips an object if its own flag or any ancestor's is off. An object that adds no part
		// prints nothing.
		foreach (GameObject go in Player.Objects ().Where (o => o.activeInHierarchy)) {
			List<string> parts = new List<string> ();
			Text text = go.GetComponent<Text> ();
			RawImage image = go.GetComponent<RawImage> ();
			Renderer renderer = go.GetComponent<Renderer> ();
			Camera camera = go.GetComponent<Camera> ();
			Animation animation = go.GetComponent<Animation> ();
			// Text and images count only while enabled, and animations only while playing.
			// Renderers and cameras are always printed.
			if (text != null && text.enabled) parts.Add ("text \"" + text.text + "\"");
			if (image != null && image.enabled) parts.Add ("image");
			if (renderer != null) parts.Add ("cube at " + go.transform.position + " scale " + go.transform.localScale + " colour " + renderer.material.color);
			if (camera != null) parts.Add ("camera at " + go.transform.position + " size " + camera.orthographicSize + " background " + camera.backgroundColor);
			if (animation != null && animation.isPlaying) parts.Add ("playing");
			if (parts.Count > 0) Console.WriteLine ("  " + PathOf (go.transform) + ": " + string.Join (", ", parts));
		}
	}

	/// <summary>
	/// With ui set, the object gets a RectTransform as its transform. The parent is set before the
	/// local position, so x, y and z are offsets from the parent: MainCamera at (0, 5, -10) under
	/// CameraRoot at the origin ends at world (0, 5, -10).
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool ui = false)
	{
		GameObject go = ui ? new GameObject (name, typeof (RectTransform)) : new GameObject (name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	static GameObject UI (string name, GameObject parent, float x = 0, float y = 0)
	{
		return Make (name, parent, x, y, 0, true);
	}

	/// <summary>
	/// Unlike Make, the position is set as a world position after parenting, so it does not depend
	/// on where the parent is. CreatePrimitive supplies the MeshRenderer that show prints as a
	/// cube.
	/// </summary>
	static GameObject Cube (string name, GameObject parent, Vector3 position, Vector3 scale)
	{
		GameObject cube = GameObject.CreatePrimitive (PrimitiveType.Cube);
		cube.name = name;
		if (parent != null) cube.transform.parent = parent.transform;
		cube.transform.position = position;
		cube.transform.localScale = scale;
		return cube;
	}

	public static void BuildSplash ()
	{
		new GameObject ("StartScreen").AddComponent<StartScreen> ();
		new GameObject ("UmengManager").AddComponent<UmengManager> ();
	}

	public static void BuildExample ()
	{
		new GameObject ("Example").AddComponent<Example> ();
	}

	public static void BuildAlign ()
	{
		Cube ("CubeTest1", null, new Vector3 (0, 0, 0), new Vector3 (2, 1, 2));
		Cube ("CubeTest2", null, new Vector3 (0.5f, 1, 0.8f), new Vector3 (1, 1, 1));
		new GameObject ("Align").AddComponent<Align> ();
	}

	/// <summary>
	/// Every object is made and placed before any script is added, because AddComponent runs a
	/// script's Awake at once.
	/// </summary>
	public static void BuildMain ()
	{
		GameObject game = Make ("Game");
		GameObject cameraRoot = Make ("CameraRoot");
		GameObject mainCamera = Make ("MainCamera", cameraRoot, 0, 5, -10);
		Camera camera = mainCamera.AddComponent<Camera> ();
		camera.orthographic = true;
		camera.orthographicSize = 4;
		mainCamera.AddComponent<Animation> ();
		GameObject cubeRoot = Make ("CubeRoot");
		cubeRoot.AddComponent<Animation> ();
		// NewCube0 later takes CubeControl. DCube's top, at -2.75 + 5/2 = -0.25, meets NewCube0's
		// bottom at 0 - 0.5/2.
		GameObject cube0 = Cube ("NewCube0", cubeRoot, new Vector3 (0, 0, 0), new Vector3 (2, 0.5f, 2));
		Cube ("DCube", cubeRoot, new Vector3 (0, -2.75f, 0), new Vector3 (2, 5, 2));
		Make ("CutCubeRoot");
		GameObject effect = Make ("Effect");
		GameObject effectStar = Make ("EffectStar");
		// Creates Ring0 to Ring3 under Effect and Star0 to Star3 under EffectStar, each with its
		// own Animation.
		for (int i = 0; i < 4; i++) {
			Cube ("Ring" + i, effect, new Vector3 (0, 0, 0), new Vector3 (1, 0.2f, 1)).AddComponent<Animation> ();
			Make ("Star" + i, effectStar).AddComponent<Animation> ();
		}
		GameObject audio = Make ("Audio");
		foreach (string sound in new[] { "Cut", "Button", "Play", "GameStart", "Buyf", "Buys" }) {
			Make (sound, audio).AddComponent<AudioSource> ();
		}
		// Score sits under Audio and holds ten sources, Score0 to Score9.
		GameObject score = Make ("Score", audio);
		for (int i = 0; i < 10; i++) {
			Make ("Score" + i, score).AddComponent<AudioSource> ();
		}

		// The canvas sits at the screen centre, (540, 960), and UI children add their offsets to
		// it. ButtonPlay, at (0, -300) under GroupGameStart, which sits on the canvas, ends at
		// (540, 660).
		GameObject canvas = UI ("CanvasUI", null, Screen.width / 2, Screen.height / 2);
		UI ("Text_Diamond", canvas, 400, 850).AddComponent<Text> ().text = "0";
		GameObject addDiamond = UI ("AddDiamond", canvas, 400, 780);
		addDiamond.AddComponent<Text> ();
		addDiamond.AddComponent<Animation> ();
		GameObject groupGameSceen = UI ("GroupGameSceen", canvas);
		UI ("Text_Score", groupGameSceen).AddComponent<Text> ();
		UI ("Text_Record", groupGameSceen, 0, 400).AddComponent<Text> ();
		GameObject groupGameStart = UI ("GroupGameStart", canvas);
		GameObject buttonPlay = UI ("ButtonPlay", groupGameStart, 0, -300);
		buttonPlay.AddComponent<Animation> ();
		GameObject buttonSound = UI ("ButtonSound", groupGameStart, 200, -700);
		UI ("On", buttonSound).AddComponent<RawImage> ();
		UI ("Off", buttonSound).AddComponent<RawImage> ();
		GameObject buttonStyle = UI ("ButtonStyle", groupGameStart, -200, -700);
		GameObject groupGameEnd = UI ("GroupGameEnd", canvas);
		UI ("Text_TapToStart", groupGameEnd, 0, -400).AddComponent<Text> ();
		GameObject buttonLike = UI ("ButtonLike", groupGameEnd, -200, -800);
		GameObject buttonShare = UI ("ButtonShare", groupGameEnd, 200, -800);

		UI ("RateBG", null, Screen.width / 2, Screen.height / 2).AddComponent<RawImage> ();
		// RateUsScreen is made inline as StartGroup's parent. It and RateBG are roots, outside the
		// canvas.
		GameObject startGroup = UI ("StartGroup", UI ("RateUsScreen", null, Screen.width / 2, Screen.height / 2));
		for (int i = 0; i < 3; i++) {
			// Places the stars at x of -200, 0 and 200 within StartGroup.
			UI ("RateStar" + i, startGroup, -200 + 200 * i, 200).AddComponent<Animation> ();
		}
		GameObject rateButton = UI ("RateButton", startGroup, -200, -200);
		GameObject notYetButton = UI ("NotYetButton", startGroup, 200, -200);

		GameObject styleScreen = UI ("StyleScreen", null, Screen.width / 2, Screen.height / 2);
		GameObject scrollView = UI ("ScrollView", styleScreen);
		GameObject viewContent = UI ("ViewContent", scrollView);
		List<GameObject> skins = new List<GameObject> ();
		for (int i = 0; i < 8; i++) {
			// Lays the skins out in two rows of four: i % 4 picks the column and i / 4 the row, so
			// Skin5 sits at (-100, 100) within ViewContent.
			GameObject skin = UI ("Skin" + i, viewContent, -300 + 200 * (i % 4), 400 - 300 * (i / 4));
			foreach (string part in new[] { "Image_isUnlock", "Image_BG", "Image_StyleIcon", "Image_isSelected" }) {
				UI (part, skin).AddComponent<RawImage> ();
			}
			skins.Add (skin);
		}
		GameObject buttonBack = UI ("ButtonBack", styleScreen, 0, -500);

		// Scripts go on once every object is there, in this order: GameDefine's Awake before
		// every Start, UIControl and then EffectControl starting before CubeControl.
		game.AddComponent<GameDefine> ();
		game.AddComponent<AudioControl> ();
		game.AddComponent<UIControl> ();
		game.AddComponent<EffectControl> ();
		cameraRoot.AddComponent<FirstCharacterControl> ();
		cube0.AddComponent<CubeControl> ();
		buttonPlay.AddComponent<bPlay> ();
		buttonSound.AddComponent<bSound> ();
		buttonStyle.AddComponent<bStyle> ();
		buttonLike.AddComponent<bLike> ();
		buttonShare.AddComponent<bShare> ();
		rateButton.AddComponent<bRate> ();
		notYetButton.AddComponent<bNotYet> ();
		scrollView.AddComponent<StylePanel> ();
		// Each of the eight skins gets its own bStyleSelect, added after StylePanel on ScrollView.
		foreach (GameObject skin in skins) {
			skin.AddComponent<bStyleSelect> ();
		}
		buttonBack.AddComponent<bStyleBack> ();
	}
}
