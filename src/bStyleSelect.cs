/*
 * Handles a tap on one skin in the style panel. An unlocked skin is selected at once. A locked
 * skin is bought for 200 diamonds when the player has enough, which unlocks it, swaps its icons,
 * saves the data and shows the cost; otherwise the fail sound plays. The choice of skin is saved
 * later by bStyleBack.
 */
using UnityEngine;
using System.Collections.Generic;

public class bStyleSelect : MonoBehaviour {
    

    public void Click()
    {
        // The button's index in mStyleSelected is used as the skin index, so that list must follow
        // skinList order and must contain this button.
        int idx = StylePanel.mStyleSelected.IndexOf(gameObject);
        if (GameDefine.mGameData.skinList[idx].isUnlock==1)
        {
            StylePanel.ShowSelectedIcon(idx);
            GameDefine.ColorStyleNumb = idx;
            AudioControl.aButton.Play();
            Dictionary <string,string > nums = new Dictionary<string ,string >();
            nums["Skin"] = idx.ToString();
            Umeng.Analytics.Event("ChangeSkinSucess", nums);
        }
        else if (GameDefine.mGameData.diamond >= 200)
        {
            GameObject imgLock = gameObject.transform.FindChild("Image_isUnlock").gameObject;
            GameObject imgStyle = gameObject.transform.FindChild("Image_StyleIcon").gameObject;
            GameObject imgBG = gameObject.transform.FindChild("Image_BG").gameObject;
			
            // Example: 250 diamonds become 50, and the skin is unlocked before the data is saved.
            GameDefine.mGameData.diamond -= 200;
            GameDefine.mGameData.skinList[idx].isUnlock = 1;
            StylePanel.ShowSelectedIcon(idx);
            imgStyle.SetActive(true);
            imgBG.SetActive(false);
            imgLock.SetActive(false);
            JsonMana.SaveGameData(GameDefine.mGameData);
            GameDefine.ColorStyleNumb = idx;
			UIControl.tDiamonds.text = GameDefine.mGameData.diamond.ToString ();
			UIControl.tAddDiamonds.text = "◆ -200";
			EffectControl.ead.Play();
			AudioControl.aBuys.Play();
            Dictionary<string, string> nums = new Dictionary<string, string>();
            nums["Skin"] = idx.ToString();
            Umeng.Analytics.Event("BuySkinSuccess", nums);

        }
        else
        {
            AudioControl.aBuyf.Play();
            Umeng.Analytics.Event("BuySkinFail");
        }

    }
}
