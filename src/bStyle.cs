/*
 * Skin button. Start moves it when ads are shown, and Click opens the skin panel and logs the
 * event.
 */
using UnityEngine;


public class bStyle : MonoBehaviour {


    public static GameObject buStyle;


	// Use this for initialization
	void Start () {
        buStyle = gameObject;
		if (GameDefine.isShowAds) {
			buStyle.transform.localPosition = new Vector2 (-200.0f, -700.0f);
		}


	}


    public void Click(){
		StylePanel.mScrollViewRoot.SetActive(true);
		Umeng.Analytics.Event ("ChangeSkin");
    }
}
