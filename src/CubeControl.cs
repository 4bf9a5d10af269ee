/*
 * Runs the whole game loop of the stack game. Update turns a tap into a drop request (the action
 * flag) or a restart. FixedUpdate handles one drop per request: it tests for a miss, trims the
 * cube through CutCube and AlignCube, then spawns the next cube at the edge of the slide range.
 * Between drops it moves that cube back and forth and raises the camera. Cubes are always found by
 * the name "NewCube" plus their index, and the counters shared through static fields are also read
 * by EffectControl, AudioControl and the UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Umeng;

public class CubeControl : MonoBehaviour {

	public static Transform mTransform;									//创建Transform
	public static Transform mDTransform;
	/// <summary>
	/// Set only when a drop misses; Gameinit clears it, and EffectControl runs its star timer while
	/// it is true.
	/// </summary>
	public static bool isGameOver;										//判断游戏结束，并把管理游戏结束界面的变量提过来

	/// <summary>
	/// Update sets it on a tap and FixedUpdate handles exactly one drop per true value before
	/// clearing it, so several taps between two fixed steps count once.
	/// </summary>
	public static bool action = false;									//action控制FixedUpde的开关，
	private bool isForward = false;										//判断目前游戏主角的方向
	private float mCubeScaleX;											//游戏物体的缩放
	/// <summary>
	/// Layer height: cube n sits at mCubePositionY + n * mCubeScaleY, and EffectControl uses it to
	/// place the combo rings.
	/// </summary>
	public static float mCubeScaleY;
	private float mCubeScaleZ;
	private float mCubePositionY;										//坐标
	private float mSpeedInc = 0.001f;                                   //加速速度
	private float mSpeedMax = 7f;                                      //最大加速速度
	private float mSpeed;												//设置原本的运动速度
	/// <summary>
	/// Half-width of the slide range; the moving cube turns round after passing ±mMoveInc, and each
	/// new cube starts at +mMoveInc on its axis.
	/// </summary>
	private float mMoveInc;												//边缘变换
	/// <summary>
	/// Index of the next cube to create: the moving cube is NewCube(mCubeNumber - 1), the one under
	/// it NewCube(mCubeNumber - 2), and the shown score is mCubeNumber - 2.
	/// </summary>
	public static int mCubeNumber;										//方块个数计算
	private GameObject mCubeRoot;										//目前生成的方块
	private GameObject mCutCubeRoot;									//被切掉的物体
	private float mCutInc = 0.001f;										//切掉的增加值
	/// <summary>
	/// Tolerance for a perfect drop on both x and z; it starts at 0.1 and falls by 0.001 on every
	/// tap made while an is 0.
	/// </summary>
	private float mCutLevel;											//切掉的水平量
	private Color mNewColor;											//颜色
	public static int mColorChangeTime = 20;							//设置换色时间

	/// <summary>
	/// What a drop leaves behind: the size and centre of the trimmed cube, which the next cube
	/// copies.
	/// </summary>
	public struct AfterCutScale												//处理被切掉的物体的结构
	{
		public float scalex, scalez, positionx, positionz;
	}

	/// <summary>
	/// Combo step from 0 to 9. It is 0 on the first perfect drop of a run and rises by 1 on each
	/// following one. It goes back to 0 after 9 or on any trim, and it picks the sound and the ring
	/// count.
	/// </summary>
	public static int an = 0;													//一个用来决定特效的变量
	public static int lastn = 0;												//记录上一个的连击数
	/// <summary>
	/// mCubeNumber at the last combo boost, used to undo the boost two drops later.
	/// </summary>
	private int SpeedUpNum;													//每次对速度有改变时的mCubeNumber值
	public bool isCombo = false;												//判断是否连击

	/// <summary>
	/// When an reaches this value, the cube just placed widens by ChangeScale, speed rises by
	/// ChangeSpeed and the slide range by ChangeScale.
	/// </summary>
	private int ChangeSpeedNum = 7;											//设定当an值为Num时改变const speed
	private float ChangeSpeed = 0.04f;										//设定change时使const speed增加/减少多少
	private float ChangeScale = 0.5f;										//设定change时使cube local scale增加多少 

	public static audiostatus mStatus = new audiostatus ();						//构造一个声音控制的对象
	public static bool isClickPlay = false;										//判断用不用对方块刷新

	void Awake()
	{
	    if (GameDefine.isShowAds)
	    {
	        Ads.start();
	    }
    }

	void Start () 
	{
	    Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", GameDefine.CORP[GameDefine.ChannelID].ID);
        Analytics.SetLogEnabled(false);
        mTransform = transform;
		mDTransform = GameObject.Find ("DCube").transform;										//用mTransform提取方块的位置坐标
		// Gameinit plays EffectControl.cu and es, so EffectControl.Start must already have
		// assigned them.
		Gameinit ();																			//页面初始化
	}
	
	void Update () 
	{
		//Touch
		if (!action)	
		{    
		    // Taps are ignored while a drop is still waiting for FixedUpdate.
		    if (Input.GetMouseButtonDown(0))										//点击屏幕时产生事件
			{																				//点击按钮时
				// Taps on the sound or style button belong to the button and never count as drops.
				if (GUIControl.isClickButton (bSound.buSound, 0.1f)) return;
				if (GUIControl.isClickButton (bStyle.buStyle, 0.1f)) return;
				// 点击界面时
				if (!isGameOver) 																//未游戏结束
				{
					// During play a tap only queues a drop once isClickPlay is true; Gameinit
					// clears it.
					if (isClickPlay) action = true;
				}
				else if (isGameOver) 															//游戏结束
				{
					// After game over, a tap does nothing while the rating prompt is up or when it
					// lands on like or share. Any other tap resets the game, zooms the camera back
					// and swaps the end panel for the start button.
					if (EffectControl.isRateShow) return;
					if (GUIControl.isClickButton (bLike.buLike, 0.1f)) return;
					if (GUIControl.isClickButton (bShare.buShare, 0.1f)) return;
					Gameinit ();
					FirstCharacterControl.cmc.orthographicSize = 4f;
					UIControl.mGameEnd.SetActive (false);
					bPlay.gStart.SetActive (true);
				}
			}
		}
		//每mColorChangeTime个cube换一次背景
		if ((mCubeNumber + 2) % mColorChangeTime == 0)
		{
			// Set on every frame while (mCubeNumber + 2) is a multiple of 20, e.g. mCubeNumber 18
			// or 38, so the background lerp keeps running until a drop changes the count.
			ColorControl.isBgColorChange = true;
		}
	}

	void FixedUpdate()
	{	
		if (action)
		{
			// A drop request that arrives after game over restarts the game instead.
			if (isGameOver)
			{
				Gameinit ();
				return;
			}
			//每10个方块增加钻石
			if (mCubeNumber % 10 == 0 && mSpeed < mSpeedMax)
			{
				// Checked before the drop is judged, so a tap at mCubeNumber 10, 20, ... gives a
				// diamond even if it then misses; this stops once mSpeed reaches 7.
				GameDefine.mGameData.diamond = GameDefine.mGameData.diamond + 1;
				UIControl.tAddDiamonds.text = "◆ +1";
				EffectControl.ead.Play ();
			}

			// Outside a combo each tap adds 0.001 to the speed and tightens the perfect tolerance
			// by 0.001; during a combo speed grows by a third of that.
			if (an == 0) {
				mSpeed = mSpeed + mSpeedInc;
				mCutLevel = mCutLevel - mCutInc;
			}
			else { mSpeed = mSpeed + mSpeedInc / 3; }

			//每mColorChangeTime个cube换一次背景
			if ((mCubeNumber + 2) % mColorChangeTime == 0)
			{			
				ColorControl.nbc = ColorControl.RandBGColor2 ();
			}

			AfterCutScale ACS;						//临时变量存储、提取 方块切之后的大小和位置
			//被提取切之后的大小和位置
			GameObject ThisCube = GameObject.Find("NewCube" + (mCubeNumber - 1).ToString ());
			GameObject OldCube = GameObject.Find ("NewCube" + (mCubeNumber - 2).ToString ());
			//当前方块与下方方块完全不重叠时游戏结束
			if (mCubeNumber > 1 && ThisCube && OldCube) 
			{
				// Miss test: the moving cube's extent lies wholly to one side of the lower cube's,
				// on x or on z. Touching edges still count as overlap.
				if (ThisCube.transform.position.x - ThisCube.transform.localScale.x/2
					> OldCube.transform.position.x + OldCube.transform.localScale.x/2  
					|| 
					ThisCube.transform.position.x + ThisCube.transform.localScale.x/2 
					< OldCube.transform.position.x  - OldCube.transform.localScale.x/2
					||  
					ThisCube.transform.position.z - ThisCube.transform.localScale.z/2  
					> OldCube.transform.position.z + OldCube.transform.localScale.z/2 
					|| 
					ThisCube.transform.position.z + ThisCube.transform.localScale.z/2 
					< OldCube.transform.position.z - OldCube.transform.localScale.z/2
					)
				{
					//游戏结束
					if (ThisCube)
					{
						ThisCube.AddComponent<Rigidbody>().useGravity = true;
					}

					// The record equals the shown score: for example, mCubeNumber 12 stores 10 if
					// that beats the old record.
					if(mCubeNumber > GameDefine.mGameData.record + 2) GameDefine.mGameData.record = mCubeNumber - 2;

					JsonMana.SaveGameData(GameDefine.mGameData);
					UIControl.mGameEnd.SetActive (true);
					Ads.RemoveBanner();

					isGameOver = true;

                    if (GameDefine.isShowAds)
                    {
                        // An interstitial is shown on every AdsShowTime-th game over, after a 0.5
                        // s delay.
                        GameDefine.AdsCount++;
                        if (GameDefine.AdsCount % GameDefine.AdsShowTime == 0)
                        {
                            StartCoroutine (ShowAds (0.5f));
                        }
                    }

					// GetInt returns 0 for a missing key and 0 % 5 is 0, so the prompt shows while
					// RateCount is unset, unless isRate is nonzero or it has already played.
					if (PlayerPrefs.GetInt("RateCount") % 5 == 0 && isGameOver && !EffectControl.isPlayRate 
                        && PlayerPrefs.GetInt("isRate", 0) == 0)
                    {
						StartCoroutine (ShowRate (0.5f));
					}
				}
			}
		
			if (!isGameOver)
			{
				//切掉方块
				if (mCubeNumber > 1)
				{
					// The first drop (mCubeNumber 1) has nothing below it, so the cube keeps the
					// start size, centred at 0.
					ACS = CutCube (ThisCube, OldCube);
				}
				else																					
				{
					ACS.scalex = mCubeScaleX;
					ACS.scalez = mCubeScaleZ;
					ACS.positionx = 0;
					ACS.positionz = 0;
				}
				float a, b;

				// Parity picks the axis. At an even count the next cube keeps the x centre just
				// cut and starts at z = mMoveInc, sliding along z once the count turns odd. At an
				// odd count it keeps z and starts at x = mMoveInc.
				if (mCubeNumber % 2 == 0 ) 
				{
					a = ACS.positionx;
					b = mMoveInc;
					//每次切的值x
					mCubeScaleX = ACS.scalex;

					if (an == ChangeSpeedNum)
					{		
						// The boost widens the axis that is not cut this turn, both on the cube
						// just placed and on every cube after it.
						mCubeScaleZ += ChangeScale;
						GameObject pobj = GameObject.Find ("NewCube" + (mCubeNumber - 1).ToString ());

						pobj.transform.localScale = new Vector3(pobj.transform.localScale.x, pobj.transform.localScale.y, mCubeScaleZ);
						mSpeed += ChangeSpeed;
						mMoveInc += ChangeScale;

						SpeedUpNum = mCubeNumber; 
					}
				}
					
				else
				{
					a = mMoveInc;
					b = ACS.positionz;
					//每次切的值Z
					mCubeScaleZ = ACS.scalez;

					if (an == ChangeSpeedNum)
					{
						GameObject pobj = GameObject.Find ("NewCube" + (mCubeNumber - 1).ToString ());

						mCubeScaleX = mCubeScaleX + ChangeScale;
						pobj.transform.localScale = new Vector3(mCubeScaleX, pobj.transform.localScale.y, pobj.transform.localScale.z);
						mSpeed += ChangeSpeed;
						mMoveInc += ChangeScale;

						SpeedUpNum = mCubeNumber;
					}
				}

				// Undoes the boost two drops later, e.g. a boost at mCubeNumber 9 is removed at
				// 11. The mCubeNumber > 7 test stops the initial SpeedUpNum of 0 from firing at
				// mCubeNumber 2.
				if(((mCubeNumber - SpeedUpNum) == 2) && (mCubeNumber > ChangeSpeedNum))
				{
					mSpeed -= ChangeSpeed;
					mMoveInc -= ChangeScale;
				}

				mNewColor = ColorControl.CubeColor (GameDefine.ColorStyleNumb);

				// The height is index times layer height, so the tower grows by exactly
				// mCubeScaleY per cube.
				GameObject pa = CreateCube (new Vector3 (a, mCubePositionY + mCubeScaleY * mCubeNumber, b), mNewColor);
				pa.transform.localScale = new Vector3(mCubeScaleX, mCubeScaleY, mCubeScaleZ);
				pa.transform.name = "NewCube" + mCubeNumber.ToString();
				pa.transform.parent = mCubeRoot.transform;


				// The count is raised after naming, so the name index is the count before the
				// increment.
				mCubeNumber++;
				UIControl.tScore.text = (mCubeNumber - 2).ToString();  
			}

			action = false;
			ColorControl.isBgColorChange = false;

			if (isClickPlay) 
			{
				// Level names reuse the count. After a good drop mCubeNumber has already been
				// raised, so mCubeNumber - 2 names the finished layer and mCubeNumber - 1 the next
				// one. On a miss there is no increment, so mCubeNumber - 1 names the missed layer.
				if (mCubeNumber > 1) {
					if (isGameOver) {
						GA.FailLevel ("Level" + (mCubeNumber - 1).ToString ());
						Analytics.Event("GameOver", "Level" + (mCubeNumber - 1).ToString());
						Analytics.EventEnd("PlayGameTime");
					}
					else if (mCubeNumber > 2) {
						GA.FinishLevel ("Level" + (mCubeNumber - 2).ToString ());
					}
				}
				if (!isGameOver)
					GA.StartLevel ("Level" + (mCubeNumber - 1).ToString ());
			}
		}
			
		//变换背景颜色
		if (ColorControl.isBgColorChange)
		{
			ColorControl.LerpColor (ColorControl.mMainCamera.backgroundColor, ColorControl.nbc);
		}

		if (!isGameOver)
		{
			GameObject ObjectCube = GameObject.Find("NewCube" + (mCubeNumber - 1).ToString ());
			if (ObjectCube && mCubeNumber > 1)
			{
				//游戏方块进行移动的方向判断
				if (mCubeNumber % 2 == 0) 
				{
					// The direction flips only once the centre is past ±mMoveInc. isForward is
					// shared, so the new cube starts with whatever direction the previous one had.
					if (ObjectCube.transform.position.x > mMoveInc) 			//超出屏幕范围
					{
						isForward = false;
					}
					if (ObjectCube.transform.position.x < -mMoveInc)
					{
						isForward = true;
					}
					//往不同方向移动方块
					if (isForward) ObjectCube.transform.Translate (new Vector3(mSpeed, 0, 0));
					else ObjectCube.transform.Translate (new Vector3(-mSpeed, 0, 0));
				}
				else 
				{
					if (ObjectCube.transform.position.z > mMoveInc) 
					{
						isForward = false;
					}
					if (ObjectCube.transform.position.z < -mMoveInc)
					{
						isForward = true;
					}
					if (isForward) ObjectCube.transform.Translate (new Vector3(0, 0, mSpeed));
					else ObjectCube.transform.Translate (new Vector3(0, 0, -mSpeed));
				}
				//方块增高时的相机视角变化
				if (FirstCharacterControl.mTransform.position.y < ObjectCube.transform.position.y - mMoveInc*0.6f)
				{
					// The camera rises 1 unit per second while it is lower than the cube minus 0.6
					// * mMoveInc, for example 1.62 below at the start range of 2.7.
					FirstCharacterControl.mTransform.Translate (new Vector3(0, 1f*Time.fixedDeltaTime, 0));
				}
			}
		}
	}
		
	void Gameinit ()
	{
		// Resets a fresh game; it runs at start, on a restart tap and on a drop request after game
		// over. Base size and height come from this object's own transform.
		StartCoroutine (PlayStartMusic (0.5f));                     //游戏开始音乐

		// Init
		mStatus.Cut = false;
		mStatus.Score = false;
		mStatus.Backgroud = false;
		UIControl.tScore.text = "0";
		UIControl.tScore.enabled = false;
		FirstCharacterControl.cmc.orthographic = true;
		SpeedUpNum = 0;
		an = 0;
		lastn = 0;
		mSpeed = 0.055f;
		mMoveInc = 2.7f;
		mCutLevel = 0.1f;
		isGameOver = false;
		isClickPlay = false;

		ColorControl.BackgroundIni ();
		ColorControl.CubeStyleInit ();

		FirstCharacterControl.isMoved = false;
		// The first cube created is NewCube1, and after the first drop the score mCubeNumber - 2
		// reads 0.
		mCubeNumber = 1;
        mCubeScaleX = transform.localScale.x;
		mCubeScaleY = transform.localScale.y;
		mCubeScaleZ = transform.localScale.z;
		mCubePositionY = mTransform.position.y;
		mCubeRoot = GameObject.Find ("CubeRoot");
		mCutCubeRoot = GameObject.Find ("CutCubeRoot");

		FirstCharacterControl.RestoreCamera();
		// Keeps the first two children of CubeRoot and clears every trimmed piece.
		DestroyRoot (mCubeRoot, 2);
		DestroyRoot (mCutCubeRoot, 0);
		EffectControl.cu.Play ();							//播放动画
		EffectControl.es.Play ();

		if (GameDefine.isShowAds)
		{
		    Ads.loadInterstitial();
		    Ads.showBanner();
		}
       
	}

	//销毁场景中的cube
	void DestroyRoot(GameObject obj, int j)
	{
		// Children are counted in order and every one from index j on is destroyed; e.g. j = 2
		// keeps children 0 and 1.
		int i = 0;
		foreach (Transform t in obj.transform)
		{
			if (i >= j) Destroy (t.gameObject);
			i++;
		}
	} 

	//生成方块
	public static GameObject CreateCube (Vector3 position, Color color)
	{
		// The caller sets scale, name and parent; the name is what GameObject.Find looks up later.
		GameObject a = GameObject.CreatePrimitive (PrimitiveType.Cube);									//创建方块				
		a.transform.position = new Vector3 (position.x, position.y, position.z);						//a的位移
		a.GetComponent<Renderer> ().material.color = color;
		return a;
	}

	//切掉方块
	public AfterCutScale CutCube (GameObject thisobj, GameObject oldobj)
	{
		// If the drop is within mCutLevel on both axes, it snaps thisobj exactly onto oldobj and
		// advances the combo. Otherwise it trims thisobj to the overlap on its slide axis, aligns
		// it and drops the overhang as a falling piece.
		AfterCutScale re;						//临时变量存储、提取 方块切之后的大小和位置
		re = new AfterCutScale();

		float tx, ty, tz, tTranslatex, tTranslatez, oldtx, oldtz, oldsx, oldsz, sx, sz;
		tx = thisobj.transform.position.x;
		ty = thisobj.transform.position.y;
		tz = thisobj.transform.position.z;
		
		oldtx = oldobj.transform.position.x;
		oldtz = oldobj.transform.position.z;
		oldsx = oldobj.transform.localScale.x;
		oldsz = oldobj.transform.localScale.z;

		sx = thisobj.transform.localScale.x;
		sz = thisobj.transform.localScale.z;

		if (thisobj && oldobj)
		{
			//误差在mCutLevel以内视为完美放置
			if (Math.Abs(tx - oldtx) < mCutLevel && Math.Abs(tz - oldtz) < mCutLevel) 
			{
				re.positionx = oldtx;
				re.positionz = oldtz;
				re.scalex = oldsx;
				re.scalez = oldsz;
				isCombo = true;
				mStatus.Score = true;
				EffectControl.isEffect = true;

				thisobj.transform.position = new Vector3 (oldtx, ty, oldtz);
				if (mStatus.Score)
				{
					// lastn is 0 after any trim, so the first perfect drop gives an = 0. The next
					// one, at mCubeNumber = lastn + 1, gives 1, and so on up to 9.
					if (an >= 9 || mCubeNumber - lastn > 1) an = 0;
					else an += 1;
					lastn = mCubeNumber;
					AudioControl.PlayScoreAudio (an);
					EffectControl.ShowEffect (an);
					mStatus.Score = false;
				}
				// an = ChangeSpeedNum (7) means the eighth perfect drop in a row.
				if (an == ChangeSpeedNum)
				{
					GameDefine.mGameData.diamond = GameDefine.mGameData.diamond + 10;
					UIControl.tAddDiamonds.text = "◆ +10";
					EffectControl.ead.Play ();
				}
			}
			else
			{
				if (isCombo)
				{
					// When a run of perfect drops ends, its length an + 1 is logged.
					Dictionary<string, string> phraMap = new Dictionary<string, string>();
					phraMap.Add("ComboLevel", (an + 1).ToString());
					Analytics.Event("Combo", phraMap);
				}
				isCombo = false;
				mStatus.Cut = true;
				if (mStatus.Cut)
				{
					AudioControl.PlayCutAudio ();
					mStatus.Cut = false;
					an = 0;
					lastn = 0;
				}

				// This is the overlap when both cubes have the same width: old at x 0 and new at
				// 0.5, both 2 wide, gives 0 + 2 - 0.5 = 1.5; new at -0.5 gives -0.5 + 2 - 0 = 1.5.
				if (tx > oldtx)
				{
					tTranslatex = oldtx + oldsx - tx;
				}
				else 
				{
					tTranslatex = tx + sx - oldtx;
				}

				if (tz > oldtz)
				{
					tTranslatez = oldtz + oldsz - tz;
				}
				else 
				{
					tTranslatez = tz + sz - oldtz;
				}

				GameObject newObjectCube = GameObject.CreatePrimitive (PrimitiveType.Cube);
				newObjectCube.transform.parent = mCutCubeRoot.transform;
				newObjectCube.GetComponent<Renderer> ().material.color = mNewColor;
				newObjectCube.AddComponent<CustomMaterial> ();

				if (mCubeNumber % 2 == 0) 
				{
					thisobj.transform.localScale = new Vector3 (tTranslatex, mCubeScaleY, mCubeScaleZ);
					AlignCube (oldobj, thisobj,"x");
					re.scalex = tTranslatex;
					re.scalez = mCubeScaleZ;
					re.positionx = thisobj.transform.position.x;
					re.positionz = thisobj.transform.position.z;

					// The falling piece is the cut-off width, e.g. 2 - 1.5 = 0.5.
					newObjectCube.transform.localScale = new Vector3 (oldsx - tTranslatex, mCubeScaleY, re.scalez);
					float a;
					// The 0.2 gap puts the piece clear of the trimmed cube, on the side that hung
					// over.
					float gap = 0.2f;
					if (thisobj.transform.position.x < oldobj.transform.position.x) 
					{
						a = thisobj.transform.position.x - sx / 2 - gap;
					}
					else
					{
						a = thisobj.transform.position.x + sx / 2 + gap;
					}
					newObjectCube.transform.position = new Vector3 (a, ty, tz);
				}
				else 
				{
					thisobj.transform.localScale = new Vector3 (mCubeScaleX, mCubeScaleY, tTranslatez);
					AlignCube (oldobj, thisobj,"z");
					re.scalex = mCubeScaleX;
					re.scalez = tTranslatez;
					re.positionx = thisobj.transform.position.x;
					re.positionz = thisobj.transform.position.z;

					newObjectCube.transform.localScale = new Vector3 (re.scalex, mCubeScaleY, oldsz - tTranslatez);
					float a;
					float gap = 0.2f;
					if (thisobj.transform.position.z < oldobj.transform.position.z) 
					{
						a = thisobj.transform.position.z - sz / 2 - gap;
					}
					else
					{
						a = thisobj.transform.position.z + sz / 2 + gap;
					}
					newObjectCube.transform.position = new Vector3 (tx, ty, a);
				}

				// The piece falls under gravity and is destroyed after 2 s.
				newObjectCube.AddComponent<Rigidbody>().useGravity = true;
				Destroy (newObjectCube, 2f);
			}
		}
		return re;
	}

	//对齐方块
	void AlignCube (GameObject obj1, GameObject obj2, string xy)
	{
		// Moves obj2 so its edge lines up with obj1's edge on the side it overhung. For example,
		// obj1 at 0 and 2 wide with obj2 1.5 wide on the right gives 0 + 0.25, so both right edges
		// sit at 1.
		Vector3 c = obj1.transform.position;
		Vector3 tc = obj2.transform.position;
		Vector3 s = obj1.transform.localScale;
		Vector3 ts = obj2.transform.localScale;

		switch (xy)
		{
			case "x":
				float a;
				if (tc.x < c.x)
				{
					a = - (s.x - ts.x) / 2 +c.x;
				}
				else
				{
					a = (s.x - ts.x) / 2 + c.x;
				}
				obj2.transform.position = new Vector3 (a, tc.y, tc.z);
				break;
			case "z":
				float b;
				if (tc.z < c.z)
				{
					b = - (s.z - ts.z) / 2 + c.z;
				}
				else
				{
					b = (s.z - ts.z) / 2 + c.z;
				}
				obj2.transform.position = new Vector3 (tc.x, tc.y, b);
				break;
			default:
				break;
		}

	}

	IEnumerator PlayStartMusic(float waitTime)
	{
		// The start music plays only when AudioControl.isMute is 0.
		if (AudioControl.isMute == 0)
		{
			yield return new WaitForSeconds (waitTime);
			AudioControl.aGameStart.Play ();
		}
	}
	IEnumerator ShowAds(float waitTime)					//控制ads播放时间
	{
	    yield return new WaitForSeconds(waitTime);
	    Analytics.Event("ShowAds_CY");
        Ads.showInterstitial();
	}
		
	IEnumerator ShowRate(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);

		Analytics.Event("RateScreenShow");
		UIControl.mRateBG.SetActive (true);
		UIControl.mRateUs.SetActive (true);
		// Child i appears 0.2 * (i + 1) s after the prompt opens, so the stars pop in one by one.
		float a = 0.2f;
		for (int i = 0; i < EffectControl.tRateStar.Count; i++)
		{
			StartCoroutine (ShowRateUs (a, i));
			a = a + 0.2f;
		}
	}

	IEnumerator ShowRateUs(float waitTime, int n)
	{
		yield return new WaitForSeconds (waitTime);
		EffectControl.tRateStar [n].gameObject.SetActive (true);
		// The two buttons are shown without playing an animation.
		if (EffectControl.tRateStar[n].name != "RateButton" && EffectControl.tRateStar[n].name != "NotYetButton")
		{
			EffectControl.tRateStar [n].gameObject.GetComponent<Animation> ().Play ();
		}
		// These flags block restart taps and any further rating prompt.
		EffectControl.isPlayRate = true;
		EffectControl.isRateShow = true;
	}
}
