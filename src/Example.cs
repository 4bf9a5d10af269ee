/*
 * Demonstrates the analytics calls: Start begins a session with an app key and channel and turns
 * on logging, and two on-screen buttons report the start and finish of a level.
 */
using UnityEngine;
using Umeng;

/// <summary>
/// 这里是测试和演示API接口使用
/// </summary>
public class Example : MonoBehaviour
{
	void Start()
	{
		//第二个channelId是渠道的标识符，可以传入null, 默认是"App Store"
		Umeng.Analytics.StartWithAppKeyAndChannelId("app key", "App Store");
		
		Umeng.Analytics.SetLogEnabled(true);
	}
	
	void OnGUI() 
	{   
		//控制游戏级别
		if (GUI.Button(new Rect(150, 100, 500, 100), "StartLevel"))
		{
			Umeng.GA.StartLevel("your level name");
		}
		
		if (GUI.Button(new Rect(150, 300, 500, 100), "FinishLevel"))
		{
			Umeng.GA.FinishLevel("your level name");
		}
	}

	
}
