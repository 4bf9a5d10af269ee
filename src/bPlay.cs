/*
 * Play button. Click starts a round: it plays the start sound, sets the CubeControl flags, hides
 * the start group, shows the score text and begins the timed PlayGameTime analytics event.
 */
using UnityEngine;


public class bPlay : MonoBehaviour {

	public static GameObject gStart;
	public static GameObject buPlay;
  


	// Use this for initialization
	void Start () {
        buPlay = gameObject;
        // Looked up by name, so the group must exist and be active when Start runs.
        gStart = GameObject.Find ("GroupGameStart");

	}
	
	// Update is called once per frame
	void Update () {
       

    }


    public void Click(){
        AudioControl.PlayStartAudio();
        CubeControl.action = true;
		gStart.SetActive (false);
        UIControl.tScore.enabled = true;
        CubeControl.isClickPlay = true;
		Umeng.Analytics.EventBegin ("PlayGameTime");
    }

    

       
}
