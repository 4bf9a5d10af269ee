/*
 * Builds the skin picker: Start collects its entries, hides the lock and background images on
 * unlocked skins, marks the current skin and hides the panel. It reads GameDefine.mGameData and
 * ColorStyleNumb, so those must be loaded first.
 */
using UnityEngine;
using System.Collections.Generic;

public class StylePanel : MonoBehaviour
{

	public static GameObject mScrollViewRoot;
	public static GameObject mScrollView;
	public static GameObject mScrollContent;

	public static int LastSelectedNum;

	public static List<GameObject> mStyleSelected=new List<GameObject> ();
	
	
	void Start ()
	{
		mScrollViewRoot = GameObject.Find("StyleScreen");
		
		mScrollContent = GameObject.Find("ViewContent");

		mScrollView=this.gameObject;
		
		for (int i = 0; i < mScrollContent.transform.childCount; i++) {

			mStyleSelected.Add (mScrollContent.transform.GetChild (i).gameObject);

			GameObject is_unlock=mStyleSelected[i].gameObject.transform.FindChild("Image_isUnlock").gameObject;
			GameObject is_BG=mStyleSelected[i].gameObject.transform.FindChild("Image_BG").gameObject;

			// Entries are matched to skinList by child order, so the i-th child stands for the
			// skin at index i.
			if(GameDefine.mGameData.skinList[i].isUnlock==1){

				is_unlock.SetActive(false);
				is_BG.SetActive(false);

			}

		}
		

		LastSelectedNum=GameDefine.ColorStyleNumb;
		ShowSelectedIcon (GameDefine.ColorStyleNumb);
		
		mScrollViewRoot.SetActive (false);



	
		
	}
	
	void Update(){
		
		// Treats the Android back key as a request to save the choice.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) {
			bStyleBack.SaveChoice(); 
		}

	}
	
	void onPanelOnDrag(){
		
	}
	


	/// <summary>
	/// Enables the selected marker only on child n; an n outside the range, such as -1, clears
	/// every marker.
	/// </summary>
	public static void ShowSelectedIcon(int n){
		
		
		for (int i = 0; i < mStyleSelected.Count; i++) {

			GameObject selectedItem=mScrollContent.transform.GetChild(i).gameObject;
			
			if(i==n){

				selectedItem.transform.FindChild("Image_isSelected").gameObject.GetComponent<UnityEngine.UI.RawImage>().enabled=true;
				
				
			}else{

				selectedItem.transform.FindChild("Image_isSelected").gameObject.GetComponent<UnityEngine.UI.RawImage>().enabled=false;

				
			}
			
		}
		
	}
	

	
	public void OnViewChange(){
		

	}
	
}
