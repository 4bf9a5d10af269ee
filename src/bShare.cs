/*
 * Share button on the game-over screen. Click builds a message holding the current score text,
 * plays the button sound and logs the event. It then captures the full screen and hands the
 * message and the saved image path to the Android share call.
 */
using UnityEngine;
using System.Collections;

public class bShare : MonoBehaviour {


	public static GameObject buShare;
	string sharestr;

	// Use this for initialization
	void Start () {
		buShare = gameObject;
		buShare.transform.localPosition = new Vector2 (200.0f, -800.0f);
	}


	
    public void Click(){
		sharestr = "I have got " + UIControl.tScore.text 
			+ " scores in Stack Tower, wanna challenge me now? Free download from: https://play.google.com/store/apps/details?id=" + AndroidAPI.getPackageName ();
		AudioControl.aButton.Play ();
		Umeng.Analytics.Event ("Share_GameEnd");
		// The rect covers the whole screen, starting from its lower-left corner.
		Texture2D texture = GUIControl.CaptureScreenshot2(new Rect(Screen.width * (0.0f), Screen.height * (0.0f), Screen.width * (1.0f) , Screen.height * (1.0f)));
		if(texture != null)
		{
			// Passes the path that CaptureScreenshot2 wrote to, not the texture itself.
			AndroidAPI.Share(sharestr, Application.persistentDataPath + "/Screenshot.png");
		}

		
        
	}
}
