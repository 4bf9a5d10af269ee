/*
 * Holds the game's shared static state and prepares it at launch. Awake counts the launch for the
 * rating prompt, loads saved progress or creates it on a first run, sets the selected skin index
 * and copies the menu texts for the device language into LocalText. Other scripts read mGameData,
 * ColorStyleNumb and LocalText, so this Awake has to run before their Start methods.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class corpration{

	/// <summary>
	/// Holds the store name, then the banner and interstitial ad unit ids, in the order the
	/// three-argument constructor fills them.
	/// </summary>
	public string ID;
	public string Banner;
	public string Inter;

	

	#region ctor

	public corpration ()
	{

	}

	public corpration (string name,string banner,string inter)
	{
		ID = name;
		Banner = banner;
		Inter = inter;
	}
	#endregion
}




public class GameDefine : MonoBehaviour {

	public static gamedata mGameData=new gamedata();
	public static localanguage lt=new localanguage();
	public static languagemember LocalText = new languagemember();

	public static int ColorStyleNumb = 0;

	public static int AdsCount = 0;

	public static int PLATFORM=0;//0 as Android;1 as ios

	public static bool isShowAds=true;
	public static int AdsShowTime=2;
	public static int ChannelID=3;

	public static corpration[] CORP=new corpration[]{
		#region Android
		new corpration 
		(
			 "Google Play",
			 "YOUR_ADMOB_BANNER_UNIT_ID_1",
			 "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_1"
		 ),
		
		new corpration 
		(
			 "Apple Store",
			 "YOUR_ADMOB_BANNER_UNIT_ID_1",
			 "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_1"
			),




	#endregion




	new corpration 
	 (
		 "CO_Andy",
		 "YOUR_ADMOB_BANNER_UNIT_ID_2",
		 "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_2"
		),
		#region OtherMarket


		new corpration 
		 (
			 "TapTap",
			 "YOUR_ADMOB_BANNER_UNIT_ID_1",
			 "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_1"
			)
		#endregion
	

	};

	


	// Use this for initialization
	void Awake () {


		PLATFORM = 0;



		Debug.Log ("这里是安卓设备^_^");

		#region Update Count

		// Adds one per launch, starting from 0, so the stored value counts app starts.
		PlayerPrefs.SetInt("RateCount", PlayerPrefs.GetInt("RateCount", 0) + 1);


		#endregion

		// No saved data means a first run: build eight skins where only id 0 is unlocked and
		// selected, keep gems and best score from the older save format if it exists, and write
		// the new data.
		if (JsonMana.LoadGameData () == null) {

			#region loadStyle

			List<refencenes> list=new List<refencenes>();

			for(int i=0;i<8;i++){
				refencenes refData=new refencenes();
				if(i<1){
					refData.id=i;
					if(i==0){
					refData.isSelected=1;
					}else{
					refData.isSelected=0;
					}
					refData.isUnlock=1;

				}else{
					refData.id=i;
					refData.isSelected=0;
					refData.isUnlock=0;
				}

				list.Add(refData);
			}




			#endregion

			if(JsonMana.LoadOldGameData()!=null){
				OldGameData oldGameData =	JsonMana.LoadOldGameData();
				mGameData.diamond = oldGameData.diamond;
				mGameData.record = oldGameData.record;
			}else{

				mGameData.diamond = 0;
				mGameData.record = 0;
			}
			mGameData.skinList=list.ToArray();

			JsonMana.CreateGamedata (mGameData);
			ColorStyleNumb = 0;


		} else {

			mGameData = JsonMana.LoadGameData ();

			// Restores which skin is in use from the saved list, or -1 if none is marked.
			ColorStyleNumb = SelectedID();


		}
	


		// Matches the enum name of the device language; any language not listed here falls back to
		// English.
		switch (Application.systemLanguage.ToString ()) {

		case "Portuguese":

			LocalText.BEST = lt.PT.BEST;
			LocalText.GAMENAME = lt.PT.GAMENAME;
			LocalText.SCORE = lt.PT.SCORE;
			LocalText.TAPTOSTART = lt.PT.TAPTOSTART;
			break;

		case "Russian":

			LocalText.BEST = lt.RU.BEST;
			LocalText.GAMENAME = lt.RU.GAMENAME;
			LocalText.SCORE = lt.RU.SCORE;
			LocalText.TAPTOSTART = lt.RU.TAPTOSTART;
			break;

			
		case "ChineseSimplified":

			LocalText.BEST = lt.CNS.BEST;
			LocalText.GAMENAME = lt.CNS.GAMENAME;
			LocalText.SCORE = lt.CNS.SCORE;
			LocalText.TAPTOSTART = lt.CNS.TAPTOSTART;
			break;

			
		case "ChineseTraditional":

			LocalText.BEST = lt.CNT.BEST;
			LocalText.GAMENAME = lt.CNT.GAMENAME;
			LocalText.SCORE = lt.CNT.SCORE;
			LocalText.TAPTOSTART = lt.CNT.TAPTOSTART;
			break;

			
		case "Spanish":

			LocalText.BEST = lt.ES.BEST;
			LocalText.GAMENAME = lt.ES.GAMENAME;
			LocalText.SCORE = lt.ES.SCORE;
			LocalText.TAPTOSTART = lt.ES.TAPTOSTART;
			break;
			
		case "German":

			LocalText.BEST = lt.DE.BEST;
			LocalText.GAMENAME = lt.DE.GAMENAME;
			LocalText.SCORE = lt.DE.SCORE;
			LocalText.TAPTOSTART = lt.DE.TAPTOSTART;
			break;
			
		default:

			LocalText.BEST = lt.EN.BEST;
			LocalText.GAMENAME = lt.EN.GAMENAME;
			LocalText.SCORE = lt.EN.SCORE;
			LocalText.TAPTOSTART = lt.EN.TAPTOSTART;
			break;


		}



	}

	/// <summary>
	/// Scans every skin and returns the id of the last one marked selected, or -1 when none is, as
	/// with an empty list.
	/// </summary>
	int SelectedID(){

		int selectedID =-1;
		
		for(int i=0;i<mGameData.skinList.Length;i++){
			
			refencenes refData=mGameData.skinList[i];

			if(refData.isSelected==1){

				selectedID=	refData.id;

			}
		}

		return selectedID;
	}





	public static Vector2 newCubeTopPoint;

}
