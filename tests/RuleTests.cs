/*
 * The rules that the jobs rest on: the miss test, trimming and aligning, combos, gems, the record,
 * the rating prompt, saved data, language and the skins' colours.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the numeric rules under the game's jobs, each test setting up saved data, preferences or
/// drops through the Play helpers and reading static fields, saved files and printed lines. The
/// trimming test traces overlaps on both axes with worked positions, Prompted plays one game at a
/// chosen launch count to see whether the rating prompt appears, and the data, language and colour
/// tests call the saving code, load under a culture or set a style directly.
/// </summary>
public class RuleTests
{
	[Fact]
	public void MissTest_TouchingEdgesStillOverlap_ClearOfTheCubeBelowMisses ()
	{
		Play.Launch ();
		Play.Start ();
		// An offset of 2 on a width-2 cube leaves the edges just touching, an overlap of zero,
		// which still lands.
		Play.Drop (2f);
		Assert.False (CubeControl.isGameOver);
		// The next cube slides on z and, at -2.01, clears the one below by 0.01, so it misses.
		Play.Drop (-2.01f);
		Assert.True (CubeControl.isGameOver);
	}

	[Fact]
	public void CutAndAlign_KeepTheOverlapOnEachSideAndAxis_PieceClearOfTheCube ()
	{
		Play.Launch ();
		Play.Start ();
		// From the base at 0, a 0.5 offset keeps -0.5 to 1, width 1.5 at 0.25; a 0.5 piece
		// touching the edge at 1 would sit at 1.25, so 1.45 leaves a gap of 0.2.
		Play.Drop (0.5f);
		Transform cube = Play.Find ("NewCube1").transform;
		Transform piece = Play.Find ("CutCubeRoot").transform.GetChild (0);
		Assert.Equal (1.5f, cube.localScale.x, 3);
		Assert.Equal (0.25f, cube.position.x, 3);
		Assert.Equal (1.45f, piece.position.x, 3);

		// On z the same overlap gives width 1.5 at -0.25 while x keeps 1.5, and the piece keeps
		// the cube's x of 0.25 and sits 0.2 clear at -1.45.
		Play.Drop (-0.5f);
		cube = Play.Find ("NewCube2").transform;
		piece = Play.Find ("CutCubeRoot").transform.GetChild (1);
		Assert.Equal (1.5f, cube.localScale.z, 3);
		Assert.Equal (1.5f, cube.localScale.x, 3);
		Assert.Equal (-0.25f, cube.position.z, 3);
		Assert.Equal (0.5f, piece.localScale.z, 3);
		Assert.Equal (-1.45f, piece.position.z, 3);
		Assert.Equal (0.25f, piece.position.x, 3);

		// The cube below spans -0.5 to 1 and the moving one at -0.05 spans -0.8 to 0.7, so the
		// overlap is -0.5 to 0.7, width 1.2 at 0.1; the 0.3 piece sits 0.2 beyond -0.65, and the
		// next cube starts at x 0.1.
		Play.Drop (-0.3f);
		cube = Play.Find ("NewCube3").transform;
		Assert.Equal (1.2f, cube.localScale.x, 3);
		Assert.Equal (0.1f, cube.position.x, 3);
		Assert.Equal (-0.85f, Play.Find ("CutCubeRoot").transform.GetChild (2).position.x, 3);
		Assert.Equal (0.1f, Play.Find ("NewCube4").transform.position.x, 3);
	}

	[Fact]
	public void Combo_CountsPerfectDropsInARow_ResetsOnATrimAndAfterNine ()
	{
		Play.Launch ();
		Play.Start ();
		// Two perfect drops give an 1 and lastn 3; a trim then reports the combo as level 2 and
		// resets both to 0.
		Play.Drop (0.05f);
		Play.Drop (0.05f);
		Assert.Equal (1, CubeControl.an);
		Assert.Equal (3, CubeControl.lastn);
		string printed = Play.Drop (0.5f);
		Assert.Contains ("umeng Event Combo ComboLevel=2", printed);
		Assert.Equal (0, CubeControl.an);
		Assert.Equal (0, CubeControl.lastn);
		// Ten perfect drops count an from 0 to 9; the eleventh wraps back to 0 and plays the first
		// score sound.
		for (int i = 0; i < 10; i++) {
			Play.Drop (0.05f);
			Assert.Equal (i, CubeControl.an);
		}
		Assert.Contains ("sound Score0", Play.Drop (0.05f));
		Assert.Equal (0, CubeControl.an);
	}

	[Fact]
	public void Gems_TheTenthCubeGivesOneEvenOnAMiss_ExactlyTwoHundredBuysASkin ()
	{
		Play.Fresh ();
		Play.WriteData ("{\"diamond\": 200,\"record\": 0,\"skinList\":" + Play.Skins (0, 0) + "}");
		Play.Load ("Main");
		// Exactly 200 gems buy skin 7, leaving 0.
		Play.Run ("click CanvasUI/GroupGameStart/ButtonStyle", "click StyleScreen/ScrollView/ViewContent/Skin7", "click StyleScreen/ButtonBack");
		Assert.Equal (0, GameDefine.mGameData.diamond);
		Assert.Equal (1, GameDefine.mGameData.skinList [7].isUnlock);

		Play.Start ();
		// Trimmed drops up to cube 10 earn no gems; the missed drop after them still earns one,
		// shown as +1.
		while (CubeControl.mCubeNumber < 10) {
			Play.Drop (0.2f);
		}
		Assert.Equal (0, GameDefine.mGameData.diamond);
		Play.Drop (3f);
		Assert.True (CubeControl.isGameOver);
		Assert.Equal (1, GameDefine.mGameData.diamond);
		Assert.Equal ("◆ +1", UIControl.tAddDiamonds.text);
	}

	[Fact]
	public void Record_OnlyRises ()
	{
		Play.Fresh ();
		Play.WriteData ("{\"diamond\": 0,\"record\": 5,\"skinList\":" + Play.Skins (0, 0) + "}");
		Play.Load ("Main");
		Play.Start ();
		// One trimmed drop and a miss score 1, below the saved record 5, which stays in the file
		// and on the label.
		Play.Drop (0.5f);
		Play.Drop (3f);
		Play.Run ("wait 0.02");
		Assert.Contains ("\"record\": 5", Play.ReadData ());
		Assert.Equal ("BEST: 5", UIControl.tRecord.text);
	}

	/// <summary>
	/// Loading counts one launch, so RateCount is set one below launches; the result is whether the
	/// prompt is up 0.6 s after a missed drop ends a game.
	/// </summary>
	static bool Prompted (int launches, int rated)
	{
		Play.Fresh ();
		PlayerPrefs.SetInt ("RateCount", launches - 1);
		PlayerPrefs.SetInt ("isRate", rated);
		Play.Load ("Main");
		Play.Start ();
		Play.Drop (3f);
		Play.Run ("wait 0.6");
		return UIControl.mRateUs.activeSelf;
	}

	[Fact]
	public void RatingPrompt_OnEveryFifthLaunchUnlessRated_OncePerLaunch ()
	{
		// Launch 6 is not a fifth launch, a player who rated is not asked at launch 5, and launch
		// 10 prompts.
		Assert.False (Prompted (6, 0));
		Assert.False (Prompted (5, 1));
		Assert.True (Prompted (10, 0));
		// After dismissing the prompt and restarting on the same launch, the next game over brings
		// no prompt.
		Play.Run ("wait 1", "click RateUsScreen/StartGroup/NotYetButton", "tap", "wait 0.02");
		Play.Start ();
		Play.Drop (3f);
		Play.Run ("wait 0.6");
		Assert.True (CubeControl.isGameOver);
		Assert.False (UIControl.mRateUs.activeSelf);
	}

	[Fact]
	public void SavedData_MissingEmptyCreateSaveAndLoad ()
	{
		Play.Fresh ();
		string file = Path.Combine (Play.Data, "GameData_2.json");
		// With no files both loads return null and saving fails without creating the file;
		// creating succeeds once, then fails because the file exists.
		Assert.Null (JsonMana.LoadGameData ());
		Assert.Null (JsonMana.LoadOldGameData ());
		gamedata data = new gamedata { diamond = 4, record = 2, skinList = new[] { new refencenes { id = 0, isSelected = 1, isUnlock = 1 } } };
		Assert.False (JsonMana.SaveGameData (data));
		Assert.False (File.Exists (file));
		Assert.True (JsonMana.CreateGamedata (data));
		Assert.False (JsonMana.CreateGamedata (data));
		// Saving over the created file round-trips gems, record and skins, and an empty file loads
		// as null.
		data.diamond = 6;
		Assert.True (JsonMana.SaveGameData (data));
		gamedata loaded = JsonMana.LoadGameData ();
		Assert.Equal (6, loaded.diamond);
		Assert.Equal (2, loaded.record);
		Assert.Equal (1, loaded.skinList [0].isSelected);
		File.WriteAllText (file, "");
		Assert.Null (JsonMana.LoadGameData ());
	}

	[Theory]
	[InlineData ("ru-RU", "РЕКОРД")]
	[InlineData ("zh-Hans", "最高纪录")]
	[InlineData ("zh-Hant", "最高紀錄")]
	[InlineData ("es-ES", "REGISTROS")]
	[InlineData ("de-DE", "REKORD")]
	[InlineData ("fr-FR", "BEST")]
	public void Language_PicksTheDeviceLanguageElseEnglish (string culture, string best)
	{
		Play.Fresh ();
		// fr-FR has no texts of its own and falls back to English.
		Play.Load ("Main", culture);
		Assert.Equal (best, UIControl.tRecord.text);
	}

	[Fact]
	public void ColorControl_EachSkinColoursTheCubesAndPicksItsBackgrounds ()
	{
		Play.Launch ();
		// Each row holds a style number, the colour expected on the base cube and DCube, and the
		// background set the camera colour must come from.
		object[][] skins = {
			new object[] { 1, new Color (55 / 255f, 55 / 255f, 55 / 255f, 0.1f), ColorDefine.BGColor_BLACKWHITE },
			new object[] { 2, new Color (15 / 255f, 204 / 255f, 1, 0.1f), ColorDefine.BGColor_SEA },
			new object[] { 3, new Color (1, 140 / 255f, 0, 0.1f), ColorDefine.BGColor_FIRE },
			new object[] { 4, new Color (155 / 255f, 155 / 255f, 155 / 255f, 0.1f), ColorDefine.BGColor_SILVER },
			new object[] { 5, new Color (218 / 255f, 0, 0, 1), ColorDefine.BGColor_BLACKWHITE },
			new object[] { 7, new Color (1, 105 / 255f, 172 / 255f, 0.1f), ColorDefine.BGColor_PINKHEART },
		};
		foreach (object[] skin in skins) {
			GameDefine.ColorStyleNumb = (int)skin [0];
			ColorControl.CubeStyleInit ();
			Play.Assert ((Color)skin [1], Play.Find ("NewCube0").GetComponent<Renderer> ().material.color);
			Play.Assert ((Color)skin [1], Play.Find ("DCube").GetComponent<Renderer> ().material.color);
			Assert.Contains ((Color32[])skin [2], c => (Color)c == ColorControl.mMainCamera.backgroundColor);
		}

		GameDefine.ColorStyleNumb = 0;
		// Style 0 with nbc at 100 grey and these cturn and cs values colours the cube 7, 7 and 15
		// above nbc.
		ColorControl.nbc = new Color (100 / 255f, 100 / 255f, 100 / 255f, 1);
		ColorControl.cturn = "b";
		ColorControl.cs = true;
		ColorControl.CubeStyleInit ();
		Play.Assert (new Color (107 / 255f, 107 / 255f, 115 / 255f, 0.1f), Play.Find ("NewCube0").GetComponent<Renderer> ().material.color);
		Assert.Contains (ColorDefine.BGColor_RAINBOW, c => (Color)c == ColorControl.mMainCamera.backgroundColor);

		// Style 6 picks one of three opaque colours, so any of them is accepted.
		GameDefine.ColorStyleNumb = 6;
		ColorControl.CubeStyleInit ();
		Color clown = Play.Find ("NewCube0").GetComponent<Renderer> ().material.color;
		Assert.Contains (clown, new[] { new Color (0, 32 / 255f, 170 / 255f, 1), new Color (170 / 255f, 0, 0, 1), new Color (1, 1, 1, 1) });
		Assert.Contains (ColorDefine.BGColor_CLOWN, c => (Color)c == ColorControl.mMainCamera.backgroundColor);
	}
}
