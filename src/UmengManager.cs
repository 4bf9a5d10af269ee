/*
 * Keeps this object alive across scene loads and forwards application pause, resume and quit to
 * the analytics session.
 */
using UnityEngine;
using Umeng;

public class UmengManager : MonoBehaviour 
{
	public UmengManager()
	{
	}

	void Awake()
	{
		//不要销毁该gameObject
		DontDestroyOnLoad(transform.gameObject);
	}

	
	void OnApplicationPause(bool isPause)
	{
		if (isPause)
		{
			Umeng.Analytics.onPause();
		}
		else
		{
			Umeng.Analytics.onResume();
		}
	}
	
	void OnApplicationQuit()
	{
		Umeng.Analytics.onKillProcess();
	}
}
