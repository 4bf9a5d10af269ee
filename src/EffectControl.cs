/*
 * Drives the visual effects. Start collects the combo rings, the stars and the rating-prompt
 * children into static lists, and stops the three shared animations. CubeControl calls ShowEffect
 * on each perfect drop, while FixedUpdate replays star animations at fixed intervals during game
 * over. Start reads UIControl.mRateUs, so that field must be set first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Umeng;

public class EffectControl : MonoBehaviour {

	public static Animation cu;
	public static Animation es;
	public static Animation ead;
	public static List<Transform> tList;
	public static List<Transform> tStar;
	public static List<Transform> tRateStar;
	private float t;
	public static bool isEffect = false;

	private Animation aRate;
	public static bool isPlayRate = false;
	public static bool isRateShow = false;

	void Start () 
	{
		GameObject fcn = GameObject.Find ("Effect");
		GameObject st = GameObject.Find ("EffectStar");
		tList = new List<Transform> ();
		tStar = new List<Transform> ();
		tRateStar = new List<Transform> ();

		// The rings start hidden and ShowEffect activates them.
		foreach (Transform t in fcn.transform)
		{
			t.gameObject.SetActive (false);
			tList.Add (t);
		}
		foreach (Transform t in st.transform)
		{
			tStar.Add (t);
		}
		foreach (Transform t in UIControl.mRateUs.transform)
		{
			t.gameObject.SetActive (false);
			tRateStar.Add (t);
		}

		cu = GameObject.Find ("CubeRoot").GetComponent<Animation> ();
		cu.Stop ();
		es = GameObject.Find ("ButtonPlay").GetComponent<Animation> ();
		es.Stop ();
		ead = GameObject.Find ("AddDiamond").GetComponent<Animation> ();
		ead.Stop ();
	}

	void FixedUpdate()
	{
		if (CubeControl.isGameOver)
		{
			// t is whole after its first step, so adding a fixed step below 1 and rounding up adds
			// exactly 1. At a 0.02 s step, 100 counts is 2 s; t is never reset.
			t = (float)Math.Ceiling (t + Time.fixedDeltaTime);
			if (t % 100 == 0)
			{
				// Every 100 steps stars 0 and 2 play, and every 200 steps stars 1 and 3 play as
				// well.
				StartCoroutine (ShowStar (0.1f));
				StartCoroutine (ShowStar3 (0.5f));
			}
			if (t % 200 == 0)
			{
				StartCoroutine (ShowStar2 (0.1f));
				StartCoroutine (ShowStar4 (0.5f));
			}
		}
	}
		
	public static void ShowEffect(int n)
	{
		//特效播放的中心位置
		GameObject ThisCube = GameObject.Find("NewCube" + (CubeControl.mCubeNumber - 2).ToString ());
		float py, px, pz, sx, sz;
		if (ThisCube)
		{
			py = (CubeControl.mCubeNumber - 1) * CubeControl.mCubeScaleY + 0.5f;
			px = ThisCube.transform.position.x;
			pz = ThisCube.transform.position.z;
			sx = ThisCube.transform.localScale.x / 10 + 0.015f;
			sz = ThisCube.transform.localScale.z / 10 + 0.015f;
		}
		else 
		{
			py = 0.5f;
			px = 0f;
			pz = 0f;
			sx = 0.21f;
			sz = 0.21f;
		}

		float newpy = 0f;
		for (int i = 0; i < tList.Count; i++) 
		{
			// Each ring is 0.02 wider than the last and sized to a tenth of the cube plus 0.015.
			tList [i].transform.localScale = new Vector3 (sx + newpy, 0.2f, sz + newpy);
			tList [i].transform.position = new Vector3 (px, py, pz);
			newpy += 0.02f; 
		}

		// The ring count grows with the combo: an of 0–1 shows 1, 2–3 shows 2, 4–5 shows 3 and
		// higher shows 4, so tList needs at least four children.
		switch(n)
		{
		case 0:
			for (int i = 0; i <= n; i++) 
			{
				tList [i].gameObject.SetActive (true);
				tList [i].GetComponent<Animation> ().Play ();
			}
			break;
		case 1:
			for (int i = 0; i <= 0; i++) 
			{
				tList [i].gameObject.SetActive (true);
				tList [i].GetComponent<Animation> ().Play ();
			}
			break;
		case 2:
			for (int i = 0; i <= 1; i++) 
			{
				tList [i].gameObject.SetActive (true);
				tList [i].GetComponent<Animation> ().Play ();
			}
			break;
		case 3:
			for (int i = 0; i <= 1; i++) 
			{
				tList [i].gameObject.SetActive (true);
				tList [i].GetComponent<Animation> ().Play ();
			}
			break;
		case 4:
			for (int i = 0; i <= 2; i++) 
			{
				tList [i].gameObject.SetActive (true);
				tList [i].GetComponent<Animation> ().Play ();
			}
			break;
		case 5:
			for (int i = 0; i <= 2; i++) 
			{
				tList [i].gameObject.SetActive (true);
				tList [i].GetComponent<Animation> ().Play ();
			}
			break;
		default:
			for (int i = 0; i <= 3; i++) 
			{
				tList [i].gameObject.SetActive (true);
				tList [i].GetComponent<Animation> ().Play ();
			}
			break;
		}
		isEffect = false;

	}

	IEnumerator ShowStar(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		tStar [0].gameObject.SetActive (true);
		tStar [0].gameObject.GetComponent<Animation> ().Play ();
	}
	IEnumerator ShowStar2(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		tStar [1].gameObject.SetActive (true);
		tStar [1].gameObject.GetComponent<Animation> ().Play ();
	}
	IEnumerator ShowStar3(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		tStar [2].gameObject.SetActive (true);
		tStar [2].gameObject.GetComponent<Animation> ().Play ();
	}
	IEnumerator ShowStar4(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		tStar [3].gameObject.SetActive (true);
		tStar [3].gameObject.GetComponent<Animation> ().Play ();
	}
}
