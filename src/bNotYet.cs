/*
 * Closes the rate prompt and clears the shown flag, without storing the isRate preference that
 * bRate sets.
 */
using UnityEngine;

public class bNotYet : MonoBehaviour {

	public static GameObject buNotYet;

	void Start () {
		buNotYet = gameObject;

	}


	public void Click(){

		UIControl.mRateBG.SetActive (false);
		UIControl.mRateUs.SetActive (false);
		EffectControl.isRateShow = false;
		Umeng.Analytics.Event ("NotYet_Tutorial");
	}
}
