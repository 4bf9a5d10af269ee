/*
 * Rate button on the game-over screen. Start places it, and Click opens the store review page for
 * the current platform, plays the button sound and logs an analytics event.
 */
using UnityEngine;

public class bLike : MonoBehaviour {

	public static GameObject buLike;

	void Start () {
		buLike = gameObject;
		buLike.transform.localPosition = new Vector2 (-200.0f, -800.0f);
	}



	
	public void Click(){
        // PLATFORM 0 opens the Google Play page for this package. Any other value opens the App
        // Store reviews page.
        if (GameDefine.PLATFORM == 0)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id="+AndroidAPI.getPackageName());
        }
        else
        {
            string str = string.Format("itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id={0}", "1208915737");
            Application.OpenURL(str);
        }
        AudioControl.aButton.Play ();
		Umeng.Analytics.Event ("Rate_GameEnd");
	}
}
