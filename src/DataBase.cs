/*
 * Stores the constant 3 under the PlayerPrefs key "score" and reads that key back, getting 0 when
 * it was never written.
 */
using UnityEngine;

public class DataBase : MonoBehaviour 
{
    //游戏中使用的 数据类型
    //key记录当前得分和历史最高得分
    public string KEY_SCORE_BEST;
    public int KEY_SCORE;
    public refencenes KEY_STYLE;

    //存储数据
    public static void SaveGameData()
    {
        PlayerPrefs.SetInt("score", 3);
    }
    //读取数据
    public static int ReadGameData()
    {
        return PlayerPrefs.GetInt("score");
    }
}
