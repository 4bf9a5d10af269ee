/*
 * Shows the splash scene for 2.5 seconds, then a coroutine loads the scene named Main.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;

public class StartScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (WaitToNextSence (2.5f));
	}

	IEnumerator WaitToNextSence(float waitTime){
		yield return new WaitForSeconds (waitTime);
		SceneManager.LoadScene ("Main");
	}

}
