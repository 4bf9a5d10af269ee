/*
 * Holds the game's sound sources in static fields so any script can play them. Awake finds each
 * source under the Audio object by path and collects the children of Audio/Score in hierarchy
 * order. The Play methods check the isMute flag, which is read from the isound preference and
 * changed by the sound button.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioControl : MonoBehaviour {
    public static AudioSource aSuccess;
    public static AudioSource aButton;
    public static AudioSource aPlay;
    public static AudioSource aGameStart;
    public static AudioSource aBuys;
    public static AudioSource aBuyf;
    public static AudioSource aCut = null;
    public static GameObject mScoreAudio;

    public static int an;
    public static int lastn;
    public static List<AudioSource> sa;
    /// <summary>
    /// 0 means sound on and any other value means muted. The value is stored under the isound
    /// preference.
    /// </summary>
    public static int isMute;

    void Awake()
    {
        sa = new List<AudioSource>();
        isMute = PlayerPrefs.GetInt("isound", 0);
       

        aCut = GameObject.Find("Audio/Cut").transform.GetComponent<AudioSource>();
        aButton = GameObject.Find("Audio/Button").transform.GetComponent<AudioSource>();
        aPlay = GameObject.Find("Audio/Play").transform.GetComponent<AudioSource>();
        aGameStart = GameObject.Find("Audio/GameStart").transform.GetComponent<AudioSource>();
        aBuyf = GameObject.Find("Audio/Buyf").transform.GetComponent<AudioSource>();
        aBuys = GameObject.Find("Audio/Buys").transform.GetComponent<AudioSource>();
        mScoreAudio = GameObject.Find("Audio/Score");

        // List position follows child order, so PlayScoreAudio(n) plays the nth child of
        // Audio/Score.
        foreach (Transform child in mScoreAudio.transform)
        {
            AudioSource aS = child.GetComponent<AudioSource>();
            sa.Add(aS);
        }

    }

    public static void PlayCutAudio()
    {
        if (isMute == 0)
        {
            aCut.Play();
        }


    }

    public static void PlayScoreAudio(int n)
    {
        if (isMute == 0)
        {
            // n must be less than the number of Score children, or the indexer throws.
            sa[n].Play();
        }
    }

    public static void PlayStartAudio()
    {
        if (isMute == 0)
        {
            aPlay.Play();
        }
    }
}
