/*
 * Zooms the view out at game over: Awake caches this object, the MainCamera and its stopped
 * animation in statics. After CubeControl reports game over, each physics step widens the camera
 * and lowers this object until it reaches a height set by the stack. RestoreCamera resets both
 * positions.
 */
using UnityEngine;

public class FirstCharacterControl : MonoBehaviour {

	public static Transform mTransform;
	public static Transform mCameraTransform;

	public static float cy=0;

	public static float mcx=0;
	public static float mcy=0;
	public static float mcz=0;
	public static bool isMoved=false;

	public static Animation mc;
	public static Camera cmc;

	// Use this for initialization
	void Awake () {

		mTransform = transform;
		mCameraTransform = GameObject.Find ("MainCamera").transform;

		cy = mTransform.position.y;

		mcx = mCameraTransform.position.x;
		mcy = mCameraTransform.position.y;
		mcz = mCameraTransform.position.z;

		cmc = GameObject.Find ("MainCamera").GetComponent<Camera> ();

		mc = GameObject.Find ("MainCamera").GetComponent<Animation> ();

		mc.Stop ();

	}

	void Start () {
		
	}

	void FixedUpdate(){

		if (CubeControl.isGameOver && !isMoved) {
			
			MoveScreen ();

		} 

	}

	void MoveScreen(){


		// The stop height is cube count × cube Y scale × 0.7, so 10 cubes of scale 0.5 stop at
		// 3.5; with a fixedDeltaTime of 0.02 each step adds 0.36 to the size and moves down 0.16.
		if(mTransform.position.y > CubeControl.mCubeNumber*CubeControl.mCubeScaleY*0.7f){

			cmc.orthographicSize += 0.4f - Time.fixedDeltaTime*2;


			mTransform.Translate(0,-8 * Time.fixedDeltaTime,0);

		}else{

			// Latches so FixedUpdate stops calling this method.
			isMoved=true;
		}





	}

	public static void RestoreCamera(){


		mTransform.position = new Vector3 (0, 0, 0);
		mCameraTransform.position = new Vector3(mcx, mcy, mcz);

	}

	






}
