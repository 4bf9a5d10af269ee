/*
 * Closes the skin panel. If the chosen skin changed, it saves the choice first, and then it
 * reapplies the cube style.
 */
using UnityEngine;


public class bStyleBack : MonoBehaviour {

	public void Click(){
		
		SaveChoice ();
    }
    
    public static void SaveChoice(){
        // Example: with 2 last saved and 5 chosen, skin 5 becomes selected, skin 2 is cleared,
        // LastSelectedNum is set to 5 and the file is saved.
        if (StylePanel.LastSelectedNum!= GameDefine.ColorStyleNumb){
            GameDefine.mGameData.skinList[GameDefine.ColorStyleNumb].isSelected = 1;
            GameDefine.mGameData.skinList[StylePanel.LastSelectedNum].isSelected = 0;
            StylePanel.LastSelectedNum = GameDefine.ColorStyleNumb;
            JsonMana.SaveGameData(GameDefine.mGameData);
        }

        StylePanel.mScrollViewRoot.SetActive(false);
        ColorControl.CubeStyleInit();

    }
}
