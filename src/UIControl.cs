/*
 * Wires up the in-game text: Start finds the labels, sets their localized strings from
 * GameDefine.LocalText and hides the score, best-score, game-end and rating groups. Update shows
 * the best score only after CubeControl reports game over and redraws the gem count every frame
 * from mGameData.
 */
using UnityEngine;
using UnityEngine.UI;


public class UIControl : MonoBehaviour {


	public static Text tScore;
	public static Text tDiamonds;

	public static Text tAddDiamonds;

	public static Text tTaptoStart;
	public static RawImage iDiamonds;
	public static Text tRecord;

	public static Text tLog;

	public static GameObject mGameEnd;

	public static GameObject mRateUs;
	public static GameObject mRateBG;


	// Use this for initialization
	void Start () {

		#region AndroidUI



		tScore=GameObject.Find("CanvasUI/GroupGameSceen/Text_Score").GetComponent<Text>();
		
		tScore.fontSize=240;
		RectTransform rt= tScore.GetComponent<RectTransform>();
		
		rt.transform.localPosition=new Vector2(0,600);

		tScore.enabled = false;

		tDiamonds=GameObject.Find("CanvasUI/Text_Diamond").GetComponent<Text>();
		// Shows the saved gems at start; if nothing is saved, the label keeps its scene text until
		// Update overwrites it.
		gamedata gd = JsonMana.LoadGameData();
		if(gd!=null)
		tDiamonds.text=gd.diamond.ToString();


		tAddDiamonds=GameObject.Find("CanvasUI/AddDiamond").GetComponent<Text>();

		tRecord = GameObject.Find("CanvasUI/GroupGameSceen/Text_Record").GetComponent<Text>();

		tRecord.text = GameDefine.LocalText.BEST;

		tRecord.enabled = false;

		tTaptoStart = GameObject.Find("CanvasUI/GroupGameEnd/Text_TapToStart").GetComponent<Text>();

		tTaptoStart.text = GameDefine.LocalText.TAPTOSTART;




		#endregion

		mGameEnd = GameObject.Find("GroupGameEnd");

		mGameEnd.SetActive(false);


		mRateUs = GameObject.Find("RateUsScreen/StartGroup");
		mRateBG = GameObject.Find("RateBG");

		mRateBG.SetActive(false);
		mRateUs.SetActive(false);



	}
	
	// Update is called once per frame
	void Update () {

		

		if (!CubeControl.isGameOver) {


			// Unity objects convert to false when missing or destroyed, so these checks skip
			// absent UI.
			if(mGameEnd){

				mGameEnd.SetActive(false);
			
			}

			if(tRecord){

				tRecord.enabled = false;
			}
		} else {


			// A record of 42 shows as the BEST text followed by ": 42".
			tRecord.text = GameDefine.LocalText.BEST +": "+GameDefine.mGameData.record.ToString();
			
			tRecord.enabled = true;
		}

		tDiamonds.text = GameDefine.mGameData.diamond.ToString ();



	}
	


}
