/*
 * Rate button in the rate prompt. Click hides the prompt, records isRate as 1 in PlayerPrefs,
 * clears the shown flag, logs the event and opens the store page for the platform.
 */
using UnityEngine;


public class bRate : MonoBehaviour {

	public static GameObject buRate;

	void Start () {
		buRate = gameObject;

	}

	public void Click(){
		
		UIControl.mRateBG.SetActive (false);
		UIControl.mRateUs.SetActive (false);
		PlayerPrefs.SetInt ("isRate", 1);
		EffectControl.isRateShow = false;
		Umeng.Analytics.Event ("Rate_Tutorial");
        // Same platform choice as bLike: 0 means Google Play, and any other value means the App
        // Store.
        if (GameDefine.PLATFORM == 0)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=" + AndroidAPI.getPackageName());
        }
        else
        {
            string str = string.Format("itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id={0}", "1208915737");
            Application.OpenURL(str);
        }
    }
}
