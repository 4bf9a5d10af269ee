/*
 * One test for each job the game does, started where the job starts: the host's scenes, frame loop
 * and input commands.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game end to end through the Play helpers: most tests prepare the data folder or saved
/// preferences, launch a scene, feed host commands such as clicks, taps and waits, and then check
/// scene objects, static fields and the lines printed since a mark. Drop places the sliding cube at
/// a chosen offset from the cube below, so each trimmed, perfect or missed drop is exact rather
/// than timed. The scripts' statics carry over between tests, and Load resets only some of them, so
/// a test that sets a static it depends on sets it before loading or playing.
/// </summary>
public class JobTests
{
	/// <summary>
	/// The line printed when the game opens its store page; the share test drops its first five
	/// characters, "open ", to get the bare link.
	/// </summary>
	const string Store = "open https://play.google.com/store/apps/details?id=com.example.game";

	[Fact]
	public void Launch_LoadsMainAfterTheSplashAndKeepsAnalytics ()
	{
		Play.Fresh ();
		Play.Load ("Splash");
		// After 2.48 s of splash the main scene is not loaded yet, and 0.02 s more loads it, so
		// the switch falls between 2.48 and 2.5 s.
		Play.Run ("wait 2.48");
		Assert.Null (Play.Find ("CubeRoot"));
		Play.Run ("wait 0.02");
		Assert.NotNull (Play.Find ("CubeRoot"));
		Assert.Null (Play.Find ("StartScreen"));
		// The analytics manager is still found after the scene switch, so it outlives the splash
		// scene.
		Assert.NotNull (Play.Find ("UmengManager"));
		// Pausing and resuming print exactly these two analytics lines and nothing else.
		Assert.Equal ("umeng onPause\numeng onResume\n", Play.Run ("pause", "resume"));
		// Marking the log first keeps only what quitting prints.
		int mark = Play.Log.Length;
		Player.Quit ();
		Assert.Contains ("umeng onKillProcess", Play.Log.Substring (mark));
	}

	[Fact]
	public void SavedProgressAndLanguage_FirstRunCarriesOldDataLaterRunRestoresTheSkin ()
	{
		Play.Fresh ();
		// A file under the older name and layout, whose gems and record the first launch must
		// carry over.
		Play.WriteData ("{\"diamond\": 7, \"record\": 3, \"skinList\": [{\"name\": \"classic\", \"id\": 0}]}", "GameData.json");
		Play.Load ("Main", "pt-BR");
		// RateCount counts launches, so the first launch leaves 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("RateCount"));
		// The new file keeps the old gems and record but gets all eight skins, with only skin 0
		// unlocked and selected; the old skin entry is not carried over.
		Assert.Equal ("{\"diamond\": 7,\"record\": 3,\"skinList\":" + Play.Skins (0, 0) + "}", Play.ReadData ());
		// The device language pt-BR picks the Portuguese texts.
		Assert.Equal ("MELHOR REGISTO", UIControl.tRecord.text);
		Assert.Equal ("T O Q U E    P A R A    I N I C I A R", UIControl.tTaptoStart.text);

		// A second launch, now in English, reads the new file: skin 2 selected gives style 2, and
		// the saved 9 gems are shown.
		Play.WriteData ("{\"diamond\": 9,\"record\": 4,\"skinList\":" + Play.Skins (2, 0, 2) + "}");
		Play.Load ("Main");
		Assert.Equal (2, PlayerPrefs.GetInt ("RateCount"));
		Assert.Equal (2, GameDefine.ColorStyleNumb);
		Assert.Equal ("9", UIControl.tDiamonds.text);
		Assert.Equal ("T A P    T O    R E S T A R T", UIControl.tTaptoStart.text);
	}

	[Fact]
	public void Play_HidesTheStartGroupAndSlidesTheFirstCubeFromTheEdge ()
	{
		Play.Launch ();
		string printed = Play.Run ("click CanvasUI/GroupGameStart/ButtonPlay");
		// Starting a game plays the start sound and begins the timed analytics event.
		Assert.Contains ("sound Play\numeng EventBegin PlayGameTime", printed);
		Assert.False (bPlay.gStart.activeSelf);
		Assert.True (UIControl.tScore.enabled);
		Play.Run ("wait 0.02");
		// The first moving cube is NewCube1; sampling it in two frames gives its per-frame step.
		Transform cube = Play.Find ("NewCube1").transform;
		float x = cube.position.x;
		Play.Run ("wait 0.02");
		float step = x - cube.position.x;
		// A positive step means the cube moves toward smaller x.
		Assert.True (step > 0);
		// With a constant step, the position one frame before the first sample is x + step, so the
		// cube began at 2.7; for example, a step of 0.05 puts the first sample at 2.65.
		Assert.Equal (2.7f, x + step, 3);
	}

	[Fact]
	public void DropAndTrim_TrimsAlignsDropsThePieceAndRaisesTheCamera ()
	{
		Play.Launch ();
		Play.Start ();
		// Drop(0.5) moves NewCube1 along x, 0.5 off the base cube: of the width 2 it keeps the
		// overlap from -0.5 to 1, width 1.5 centred at 0.25, and cuts off a 0.5 piece.
		string printed = Play.Drop (0.5f);
		Transform cube = Play.Find ("NewCube1").transform;
		Assert.Equal (1.5f, cube.localScale.x, 3);
		Assert.Equal (0.25f, cube.position.x, 3);
		Assert.Contains ("sound Cut", printed);
		Assert.Equal ("1", UIControl.tScore.text);
		GameObject piece = Play.Find ("CutCubeRoot").transform.GetChild (0).gameObject;
		Assert.NotNull (piece.GetComponent<CustomMaterial> ());
		// The cut piece falls under gravity.
		Assert.True (piece.GetComponent<Rigidbody> ().useGravity);
		Assert.Equal (0.5f, piece.transform.localScale.x, 3);
		// The piece has a material of its own, not the base cube's, yet the same colour as the
		// trimmed cube it came from.
		Assert.NotSame (Play.Find ("NewCube0").GetComponent<Renderer> ().material, piece.GetComponent<Renderer> ().material);
		Play.Assert (cube.GetComponent<Renderer> ().material.color, piece.GetComponent<Renderer> ().material.color);
		Transform next = Play.Find ("NewCube2").transform;
		// The next cube starts lined up with the trimmed cube on x and, one frame after it
		// appears, is between 2.5 and 2.7 on z, the axis it slides along.
		Assert.Equal (0.25f, next.position.x, 3);
		Assert.InRange (next.position.z, 2.5f, 2.7f);

		// Counting the 0.02 s inside Drop, the piece still exists 1.98 s after the cut and is gone
		// at 2 s; a destroyed object converts to false.
		Play.Run ("wait 1.96");
		Assert.True (piece);
		Play.Run ("wait 0.02");
		Assert.False (piece);
		// After four more trimmed drops and half a second, the camera root has risen above 0.
		for (int i = 0; i < 4; i++) {
			Play.Drop (0.2f);
		}
		Play.Run ("wait 0.5");
		Assert.True (FirstCharacterControl.mTransform.position.y > 0);
	}

	[Fact]
	public void PerfectDrops_SnapComboSoundsRingsGemsWideningAndBackground ()
	{
		Play.Launch ();
		Play.Start ();
		// The starting background is kept to check that it stays unchanged while the tower is low.
		Color background = ColorControl.mMainCamera.backgroundColor;
		// An opaque black nbc lets the later background change show up as less red or green.
		ColorControl.nbc = new Color (0, 0, 0, 1);
		for (int i = 0; i < 8; i++) {
			string printed = Play.Drop (0.05f);
			Assert.Contains ("sound Score" + i, printed);
			Assert.Equal (i, CubeControl.an);
			// Active rings grow by one every second perfect drop, capped at four: drop 0 shows 1,
			// drop 2 shows 2, drops 6 and 7 show 4.
			Assert.Equal (System.Math.Min (i / 2 + 1, 4), EffectControl.tList.Count (t => t.gameObject.activeSelf));
		}
		// Although dropped 0.05 off, the cube snapped to x = 0, the base cube's centre.
		Assert.Equal (0f, Play.Find ("NewCube1").transform.position.x, 3);
		// Starting from no gems, eight perfect drops in a row leave 10, shown as a single gain.
		Assert.Equal (10, GameDefine.mGameData.diamond);
		Assert.Equal ("◆ +10", UIControl.tAddDiamonds.text);
		// The streak has widened NewCube8 past the width 2 the tower started with, to 2.5.
		Assert.Equal (2.5f, Play.Find ("NewCube8").transform.localScale.x, 3);
		// The next drop adds one gem, and NewCube10 enters beyond z 3, farther out than NewCube2
		// did.
		Play.Drop (0.05f);
		Assert.Equal (11, GameDefine.mGameData.diamond);
		Assert.True (Play.Find ("NewCube10").transform.position.z > 3f);
		Play.Drop (0.05f);
		Play.Drop (0.05f);
		// Two drops later the entry point is back in the usual range.
		Assert.InRange (Play.Find ("NewCube12").transform.position.z, 2.6f, 2.8f);

		// Up to cube 18 the background must not change on any drop; after a short wait it has
		// begun to change.
		while (CubeControl.mCubeNumber < 18) {
			Play.Drop (0.05f);
			Play.Assert (background, ColorControl.mMainCamera.backgroundColor);
		}
		Play.Run ("wait 0.1");
		Assert.True (ColorControl.mMainCamera.backgroundColor.r < background.r || ColorControl.mMainCamera.backgroundColor.g < background.g);
	}

	[Fact]
	public void GameOver_SavesTheRecordAndShowsEndPanelAdPromptZoomAndStars ()
	{
		Play.Fresh ();
		// RateCount 4 before loading makes this the fifth launch, which brings up the rating
		// prompt after the game over.
		PlayerPrefs.SetInt ("RateCount", 4);
		Play.Load ("Main");
		// At AdsCount 1 this game over shows an interstitial; the ads test shows that 0 does not.
		GameDefine.AdsCount = 1;
		Play.Tower ();
		float height = FirstCharacterControl.mTransform.position.y;
		// A 3-unit offset misses the cube below, ending the game with 14 cubes stacked; the missed
		// NewCube15 falls and the failed level is reported as 15.
		string printed = Play.Drop (3f);
		Assert.True (CubeControl.isGameOver);
		Assert.True (Play.Find ("NewCube15").GetComponent<Rigidbody> ().useGravity);
		Assert.Contains ("\"record\": 14", Play.ReadData ());
		Assert.True (UIControl.mGameEnd.activeSelf);
		Assert.Contains ("admob banner defaultBanner removed", printed);
		Assert.Contains ("umeng FailLevel Level15\numeng Event GameOver Level15", printed);
		// The end panel, the banner removal and the failed-level events come at once, but the
		// rating prompt waits.
		Assert.False (UIControl.mRateUs.activeSelf);

		// Half a second later the interstitial is shown, the prompt appears, the best score is
		// labelled, and the camera zooms out past size 4 and moves down.
		printed = Play.Run ("wait 0.5");
		Assert.Contains ("admob interstitial shown", printed);
		Assert.True (UIControl.mRateUs.activeSelf);
		Assert.Equal ("BEST: 14", UIControl.tRecord.text);
		Assert.True (FirstCharacterControl.cmc.orthographicSize > 4);
		Assert.True (FirstCharacterControl.mTransform.position.y < height);
		// The stars start animating only after a further 1.6 s.
		Assert.False (EffectControl.tStar [0].GetComponent<Animation> ().isPlaying);
		Play.Run ("wait 1.6");
		Assert.True (EffectControl.tStar [0].GetComponent<Animation> ().isPlaying);
	}

	[Fact]
	public void Restart_ClearsTheTowerAndRestoresTheCamera_NotOnLikeOrWhileRating ()
	{
		Play.Fresh ();
		PlayerPrefs.SetInt ("RateCount", 4);
		Play.Load ("Main");
		Play.Tower ();
		Play.Drop (3f);
		// Once the prompt is up, a tap does not restart the game.
		Play.Run ("wait 1.6", "tap");
		Assert.True (CubeControl.isGameOver);
		// Dismissing the prompt and then tapping at these two screen points still leaves the game
		// over.
		Play.Run ("click RateUsScreen/StartGroup/NotYetButton", "tap 340 160", "tap 740 160");
		Assert.True (CubeControl.isGameOver);

		// A plain tap restarts: only the base cube and DCube remain under CubeRoot, and the camera
		// is back at size 4, root height 0 and camera height 5.
		Play.Run ("tap", "wait 0.02");
		Assert.False (CubeControl.isGameOver);
		Transform cubes = Play.Find ("CubeRoot").transform;
		Assert.Equal (new[] { "NewCube0", "DCube" }, Enumerable.Range (0, cubes.childCount).Select (i => cubes.GetChild (i).name));
		Assert.Equal (4f, FirstCharacterControl.cmc.orthographicSize);
		Assert.Equal (0f, FirstCharacterControl.mTransform.position.y);
		Assert.Equal (5f, FirstCharacterControl.mCameraTransform.position.y);
		Assert.False (UIControl.mGameEnd.activeSelf);
		Assert.True (bPlay.gStart.activeSelf);
	}

	[Fact]
	public void SoundOff_SwapsImagesSilencesTheGameAndLasts ()
	{
		Play.Launch ();
		// The sound button swaps its image for the muted one.
		Play.Run ("click CanvasUI/GroupGameStart/ButtonSound");
		Assert.False (bSound.buSoundImage.activeSelf);
		Assert.True (bSound.buSoundImageMute.activeSelf);
		// A whole game with a trim and a perfect drop prints no sound line while muted.
		string printed = Play.Start () + Play.Drop (0.5f) + Play.Drop (0.05f);
		Assert.DoesNotContain ("sound Play", printed);
		Assert.DoesNotContain ("sound Cut", printed);
		Assert.DoesNotContain ("sound Score", printed);

		// Mute survives a relaunch as isMute 1, with the muted image shown.
		Play.Load ("Main");
		Assert.Equal (1, AudioControl.isMute);
		Assert.True (bSound.buSoundImageMute.activeSelf);
		Assert.False (bSound.buSoundImage.activeSelf);
	}

	[Fact]
	public void Skins_BuyRefusePickAndRecolourOnBack ()
	{
		Play.Fresh ();
		// 399 gems are enough for one 200-gem skin, leaving 199, one short of a second.
		Play.WriteData ("{\"diamond\": 399,\"record\": 0,\"skinList\":" + Play.Skins (0, 0) + "}");
		Play.Load ("Main");
		Play.Run ("click CanvasUI/GroupGameStart/ButtonStyle");
		Assert.True (StylePanel.mScrollViewRoot.activeSelf);
		// Buying skin 3 plays the success sound, shows -200 and saves at once, unlocked but not
		// yet selected in the file.
		Assert.Contains ("sound Buys", Play.Run ("click StyleScreen/ScrollView/ViewContent/Skin3"));
		Assert.Equal ("◆ -200", UIControl.tAddDiamonds.text);
		Assert.Equal ("{\"diamond\": 199,\"record\": 0,\"skinList\":" + Play.Skins (0, 0, 3) + "}", Play.ReadData ());
		// Skin 5 is refused at 199 gems and stays locked, while skin 3 remains the chosen style in
		// memory.
		Assert.Contains ("sound Buyf", Play.Run ("click StyleScreen/ScrollView/ViewContent/Skin5"));
		Assert.Equal (0, GameDefine.mGameData.skinList [5].isUnlock);
		Assert.Equal (3, GameDefine.ColorStyleNumb);

		// Going back closes the panel, saves skin 3 as selected and recolours the base cube and
		// DCube to the fire colour, with a background from the fire set.
		Play.Run ("click StyleScreen/ButtonBack");
		Assert.False (StylePanel.mScrollViewRoot.activeSelf);
		Assert.Equal ("{\"diamond\": 199,\"record\": 0,\"skinList\":" + Play.Skins (3, 0, 3) + "}", Play.ReadData ());
		Play.Assert (new Color (1, 140 / 255f, 0, 0.1f), Play.Find ("NewCube0").GetComponent<Renderer> ().material.color);
		Play.Assert (new Color (1, 140 / 255f, 0, 0.1f), Play.Find ("DCube").GetComponent<Renderer> ().material.color);
		Assert.Contains (ColorDefine.BGColor_FIRE, c => (Color)c == ColorControl.mMainCamera.backgroundColor);

		// The device back command closes the panel and saves the selection just as the back button
		// does.
		Play.Run ("click CanvasUI/GroupGameStart/ButtonStyle", "click StyleScreen/ScrollView/ViewContent/Skin0", "back");
		Assert.False (StylePanel.mScrollViewRoot.activeSelf);
		Assert.Equal ("{\"diamond\": 199,\"record\": 0,\"skinList\":" + Play.Skins (0, 0, 3) + "}", Play.ReadData ());
	}

	[Fact]
	public void RatingPrompt_RateStoresAndOpensTheStore_NotYetOnlyHides ()
	{
		Play.Fresh ();
		PlayerPrefs.SetInt ("RateCount", 4);
		Play.Load ("Main");
		// One missed drop ends the game on this fifth launch, and 1.6 s later the prompt is up.
		Play.Start ();
		Play.Drop (3f);
		Play.Run ("wait 1.6");
		// Rating opens the store, stores isRate 1 and hides the prompt, its background and the
		// shown flag.
		string printed = Play.Run ("click RateUsScreen/StartGroup/RateButton");
		Assert.Contains (Store, printed);
		Assert.Equal (1, PlayerPrefs.GetInt ("isRate"));
		Assert.False (UIControl.mRateUs.activeSelf);
		Assert.False (UIControl.mRateBG.activeSelf);
		Assert.False (EffectControl.isRateShow);

		// isRate is cleared and RateCount 9 makes the next load the tenth launch, which prompts
		// again.
		PlayerPrefs.SetInt ("isRate", 0);
		PlayerPrefs.SetInt ("RateCount", 9);
		Play.Load ("Main");
		Play.Start ();
		Play.Drop (3f);
		Play.Run ("wait 1.6");
		// Not yet opens nothing and leaves isRate at 0, but hides the prompt too.
		Assert.DoesNotContain ("open ", Play.Run ("click RateUsScreen/StartGroup/NotYetButton"));
		Assert.Equal (0, PlayerPrefs.GetInt ("isRate"));
		Assert.False (UIControl.mRateUs.activeSelf);
		Assert.False (UIControl.mRateBG.activeSelf);
	}

	[Fact]
	public void LikeAndShare_OpenTheStoreAndShareTheScreenshot ()
	{
		Play.Launch ();
		Play.Start ();
		Play.Drop (3f);
		Play.Run ("wait 0.02");
		// On platform 0 the like button opens the store line.
		Assert.Contains (Store, Play.Run ("click CanvasUI/GroupGameEnd/ButtonLike"));
		// Platform 1 opens another link; the platform is set back to 0 because Load does not reset
		// it.
		GameDefine.PLATFORM = 1;
		Assert.Contains ("open itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=1208915737", Play.Run ("click CanvasUI/GroupGameEnd/ButtonLike"));
		GameDefine.PLATFORM = 0;
		// Sharing writes a 1080 by 1920 screenshot to the data folder and passes it, a message and
		// the bare store link to the Java share call, leaving the game over.
		string printed = Play.Run ("click CanvasUI/GroupGameEnd/ButtonShare");
		string png = Path.Combine (Play.Data, "Screenshot.png");
		Play.AssertPng (png, 1080, 1920);
		Assert.Contains ("java game.valmerio.com.u3dlib.ShareManager.share \"android.app.Activity\", \"I have got 0 scores in ", printed);
		Assert.Contains ("Free download from: " + Store.Substring (5) + "\", \"" + png + "\"", printed);
		Assert.True (CubeControl.isGameOver);
	}

	[Fact]
	public void Ads_InitBannerEachGameRemovedAtGameOverInterstitialEverySecond ()
	{
		Play.Fresh ();
		string printed = Play.Load ("Main");
		// Ad setup is checked against the whole log, while the banner showing and its analytics
		// event are checked in this launch's output.
		Assert.Contains ("admob init banner YOUR_ADMOB_BANNER_UNIT_ID_1, interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID_1", Play.Log);
		Assert.Contains ("admob banner defaultBanner shown\numeng Event ShowAds_Banner", printed);
		// With AdsCount 0 the first game over removes the banner but shows no interstitial.
		GameDefine.AdsCount = 0;
		printed = Play.Start () + Play.Drop (3f) + Play.Run ("wait 0.5");
		Assert.Contains ("admob banner defaultBanner removed", printed);
		Assert.DoesNotContain ("admob interstitial shown", printed);

		// Restarting shows the banner again, and the next game over shows and reports the
		// interstitial, so one comes every second game.
		printed = Play.Run ("tap", "wait 0.02");
		Assert.Contains ("admob banner defaultBanner shown", printed);
		printed = Play.Start () + Play.Drop (3f) + Play.Run ("wait 0.5");
		Assert.Contains ("admob interstitial shown\numeng Event ShowAds_Interstitial", printed);
	}

	[Fact]
	public void AnalyticsDemo_StartsASessionAndReportsLevels ()
	{
		// In the analytics demo scene a tap at (400, 1770) starts a session and a level, one at
		// (400, 1570) finishes the level, and a tap elsewhere prints nothing.
		Play.Load ("Example");
		Assert.Equal ("umeng StartWithAppKeyAndChannelId app key App Store\numeng SetLogEnabled True\numeng StartLevel your level name\n", Play.Run ("tap 400 1770"));
		Assert.Equal ("umeng FinishLevel your level name\n", Play.Run ("tap 400 1570"));
		Assert.Equal ("", Play.Run ("tap 100 100"));
	}

	[Fact]
	public void Align_LinesUpCubeTest2OnZ ()
	{
		// One frame after loading, the align scene has moved CubeTest2 to 0.5 on both x and z.
		Play.Load ("Align");
		Play.Run ("wait 0.02");
		Vector3 p = Play.Find ("CubeTest2").transform.position;
		Assert.Equal (0.5f, p.z, 4);
		Assert.Equal (0.5f, p.x, 4);
	}

	[Fact]
	public void DataBase_StoresThreeUnderScore ()
	{
		// Reading from an empty data folder gives 0; saving stores 3, which the next read returns.
		Play.Fresh ();
		Assert.Equal (0, DataBase.ReadGameData ());
		DataBase.SaveGameData ();
		Assert.Equal (3, DataBase.ReadGameData ());
	}

	[Fact]
	public void Cubecolor_RainbowCyclesBlackWhiteAlternates ()
	{
		// Each RAINBOW call advances one step: the first two add 7, 7 and 15 to the red, green and
		// blue bytes, and the fifteenth call gives 83, 91 and 202.
		cubecolor colors = new cubecolor ();
		Play.Assert (new Color (7 / 255f, 7 / 255f, 15 / 255f, 0.1f), colors.RAINBOW ());
		Play.Assert (new Color (14 / 255f, 14 / 255f, 30 / 255f, 0.1f), colors.RAINBOW ());
		for (int i = 3; i <= 14; i++) {
			colors.RAINBOW ();
		}
		Play.Assert (new Color (83 / 255f, 91 / 255f, 202 / 255f, 0.1f), colors.RAINBOW ());
		// BLACKWHITE follows mCubeNumber: an even count gives opaque white, an odd one dark grey.
		CubeControl.mCubeNumber = 2;
		Play.Assert (new Color (1, 1, 1, 1), colors.BLACKWHITE ());
		CubeControl.mCubeNumber = 3;
		Play.Assert (new Color (0.2f, 0.2f, 0.2f, 1), colors.BLACKWHITE ());
		// FIRE and DIAMONDS return fixed colours.
		Play.Assert (new Color (0.5f, 0.5f, 0.5f, 0.5f), colors.FIRE ());
		Play.Assert (new Color (0.1f, 0.1f, 0.1f, 0.1f), colors.DIAMONDS ());
	}

	[Fact]
	public void CameraCapture_WritesAPngOfTheRectsSize ()
	{
		// Capturing a 64 by 32 rect returns a texture, leaves the camera's target and the active
		// render texture unset, and writes a PNG of that size.
		Play.Launch ();
		Camera camera = Play.Find ("MainCamera").GetComponent<Camera> ();
		Assert.NotNull (GUIControl.CaptureCamera (camera, new Rect (0, 0, 64, 32)));
		Assert.Null (camera.targetTexture);
		Assert.Null (RenderTexture.active);
		Play.AssertPng (Path.Combine (Application.persistentDataPath, "Screenshot.png"), 64, 32);
	}
}
