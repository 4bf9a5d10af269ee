/*
 * Sound toggle button. Awake finds its On and Off images, and Start moves the button when ads are
 * shown and shows the image that matches AudioControl.isMute. ToggleSound flips the state, logs
 * the change and saves it under the isound preference.
 */
using UnityEngine;


public class bSound : MonoBehaviour {

    public static GameObject buSound;
    public static GameObject buSoundImage;
    public static GameObject buSoundImageMute;

	void Awake () {
        buSound = gameObject;
       
        buSoundImage = GameObject.Find("CanvasUI/GroupGameStart/ButtonSound/On");
        buSoundImageMute = GameObject.Find("CanvasUI/GroupGameStart/ButtonSound/Off");
    }
	
	void Start(){
		if (GameDefine.isShowAds) {
			buSound.transform.localPosition = new Vector2 (200.0f, -700.0f);
		}
		if (AudioControl.isMute == 0) {
			buSoundImage.SetActive (true);
			buSoundImageMute.SetActive (false);
		} else {
			buSoundImage.SetActive (false);
			buSoundImageMute.SetActive (true);

		}
	}


    
	public void Click(){
        ToggleSound();
    }

	public static void ToggleSound(){
        // The visible image decides the current state, not isMute, so Start must have synced the
        // two first.
        if(buSoundImage.activeSelf)
        {
            
            buSoundImage.SetActive(false);
            buSoundImageMute.SetActive(true);
            AudioControl.isMute = 1;
			Umeng.Analytics.Event ("SoundOff");
        }
        else
        {
            // The click sound plays only when sound is being turned on. It calls the source
            // directly, before isMute is cleared.
            AudioControl.aButton.Play();
            buSoundImage.SetActive(true);
            buSoundImageMute.SetActive(false);
            AudioControl.isMute = 0;
			Umeng.Analytics.Event ("SoundOn");
        }
        PlayerPrefs.SetInt("isound", AudioControl.isMute);
    }
}
