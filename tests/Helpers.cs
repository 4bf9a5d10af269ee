/*
 * What the tests share: a data folder of their own, everything printed, and the host's scenes,
 * frame loop and input commands. The scripts keep their statics from one test to the next, as the
 * game does, so the tests run one at a time and Load resets what a new launch would.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Play
{
	public static readonly string Folder = Path.Combine (Path.GetTempPath (), "stack-tests-" + Environment.ProcessId);
	public static string Data { get { return Path.Combine (Folder, "persistent"); } }
	static readonly StringWriter log = new StringWriter ();

	/// <summary>Everything printed since the tests began.</summary>
	public static string Log { get { return log.ToString (); } }

	[ModuleInitializer]
	internal static void Init ()
	{
		Environment.SetEnvironmentVariable ("GAME_PERSISTENT_DATA_PATH", Data);
		Console.SetOut (log);
		Host.Register ();
	}

	/// <summary>Empties the data folder, as on a phone where the game was never run.</summary>
	public static void Fresh ()
	{
		foreach (string file in Directory.GetFiles (Application.persistentDataPath)) {
			File.Delete (file);
		}
	}

	/// <summary>
	/// Launches a scene in the given device language, returning what it printed; Main's scripts
	/// then run their Start.
	/// </summary>
	public static string Load (string scene, string culture = "en-US")
	{
		int mark = log.GetStringBuilder ().Length;
		CultureInfo.CurrentCulture = new CultureInfo (culture);
		CubeControl.action = false;
		EffectControl.isPlayRate = false;
		EffectControl.isRateShow = false;
		StylePanel.mStyleSelected.Clear ();
		SceneManager.LoadScene (scene);
		if (scene == "Main") {
			ColorControl.mMainCamera = Find ("MainCamera").GetComponent<Camera> ();
			Run ("wait 0.02");
		}
		return log.ToString ().Substring (mark);
	}

	/// <summary>A fresh launch of Main, started and showing its start screen.</summary>
	public static void Launch ()
	{
		Fresh ();
		Load ("Main");
	}

	/// <summary>Runs host commands and returns what they printed.</summary>
	public static string Run (params string[] commands)
	{
		int mark = log.GetStringBuilder ().Length;
		foreach (string command in commands) {
			Host.Command (command);
		}
		return log.ToString ().Substring (mark);
	}

	public static GameObject Find (string path)
	{
		return GameObject.Find (path);
	}

	public static string Start ()
	{
		return Run ("click CanvasUI/GroupGameStart/ButtonPlay", "wait 0.02");
	}

	/// <summary>Plays and stacks 14 cubes perfectly, waiting until the camera has risen with them.</summary>
	public static void Tower ()
	{
		Start ();
		for (int i = 0; i < 14; i++) {
			Drop (0.05f);
		}
		Run ("wait 6");
	}

	/// <summary>
	/// Taps, then, before the drop is judged in the next frame, places the moving cube at offset
	/// from the one below on the axis it slides along.
	/// </summary>
	public static string Drop (float offset)
	{
		int n = CubeControl.mCubeNumber;
		Transform moving = Find ("NewCube" + (n - 1)).transform;
		Vector3 below = Find ("NewCube" + (n - 2)).transform.position;
		string printed = Run ("tap");
		Vector3 p = moving.position;
		moving.position = n % 2 == 0 ? new Vector3 (below.x + offset, p.y, p.z) : new Vector3 (p.x, p.y, below.z + offset);
		return printed + Run ("wait 0.02");
	}

	/// <summary>Checks that file is a PNG image of width by height pixels.</summary>
	public static void AssertPng (string file, int width, int height)
	{
		byte[] png = File.ReadAllBytes (file);
		Xunit.Assert.Equal (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82 }, png [0..16]);
		Xunit.Assert.Equal (width, System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (16)));
		Xunit.Assert.Equal (height, System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (20)));
	}

	public static void Assert (Color expected, Color actual)
	{
		Xunit.Assert.True (expected == actual, "expected " + expected + ", got " + actual);
	}

	public static void WriteData (string json, string file = "GameData_2.json")
	{
		File.WriteAllText (Path.Combine (Data, file), json);
	}

	public static string ReadData ()
	{
		return File.ReadAllText (Path.Combine (Data, "GameData_2.json"));
	}

	public static string Skins (int selected, params int[] unlocked)
	{
		string[] skins = new string[8];
		for (int i = 0; i < 8; i++) {
			skins [i] = "{\"id\": " + i + ",\"isSelected\": " + (i == selected ? 1 : 0) + ",\"isUnlock\": " + (Array.IndexOf (unlocked, i) >= 0 ? 1 : 0) + "}";
		}
		return "[" + string.Join (",", skins) + "]";
	}
}
