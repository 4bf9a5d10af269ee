/*
 * Helper routines for touch hit tests and screenshots. Each capture method reads pixels into a new
 * texture and writes it as Screenshot.png in the persistent data folder, overwriting the previous
 * file. The share button then sends that file by its path.
 */
using UnityEngine;
using System.IO;

public class GUIControl : MonoBehaviour {

    public GUIControl()
    {

    }

    public static bool isClickButton(GameObject obj,float inc)
    {
        bool isClick = false;
        // A button whose parent group is hidden never counts as clicked.
        if(!obj.transform.parent.gameObject.activeSelf)
        {
            return false;
        }
        Camera MainCamera = GameObject.Find("MainCamera").GetComponent<Camera>();
        // Needs at least one active touch, because GetTouch(0) throws otherwise.
        Vector2 p = MainCamera.ScreenToViewportPoint(Input.GetTouch(0).position);
        Vector2 oP = MainCamera.ScreenToViewportPoint(obj.transform.position);
        // The hit area is a square of half-width inc in viewport units around the object. With inc
        // 0.1, a touch at 0.55,0.5 hits an object at 0.5,0.5.
        if (p.x > oP.x-inc && p.x < oP.x+inc && p.y > oP.y-inc && p.y < oP.y+inc)
        {
            isClick = true;
        }

        return isClick;
    }



	public  static Texture2D CaptureScreenshot2(Rect rect)//从屏幕左下角开始截取
	{

		// Reads from the current render target starting at the rect's lower-left corner. A
		// full-screen rect gives a texture the size of the screen.
		Texture2D screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
			screenShot.ReadPixels(rect, 0, 0);
			screenShot.Apply();
			
			byte[] bytes = screenShot.EncodeToPNG();
			string newPath = Application.persistentDataPath + "/Screenshot.png";
			File.WriteAllBytes(newPath, bytes);
			
			Debug.Log(string.Format("截屏了一张图片: {0}", newPath));
			
			return screenShot;
	}


    public static Texture2D CaptureCamera(Camera camera, Rect rect)  
    {  
    // 创建一个RenderTexture对象  
        RenderTexture rt = new RenderTexture((int)rect.width, (int)rect.height, 0);
    // 临时设置相关相机的targetTexture为rt, 并手动渲染相关相机  
        camera.targetTexture = rt;  
        // Renders the camera once into rt, outside the normal frame loop.
        camera.Render();  

    // 激活这个rt, 并从中中读取像素。  
        RenderTexture.active = rt;  
        Texture2D screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);   
        screenShot.ReadPixels(rect, 0, 0);//注：这个时候，它是从RenderTexture.active中读取像素  
        screenShot.Apply();

    //重置相关参数，以使用camera继续在屏幕上显示  
        camera.targetTexture = null;  
        // Both the camera target and the active texture are cleared, so the camera draws to the
        // screen again and later ReadPixels calls read the screen.
        RenderTexture.active = null;  
        Destroy(rt);  
    //最后将这些纹理数据，成一个png图片文件 
        byte[] bytes = screenShot.EncodeToPNG();  
        string filename = Application.persistentDataPath + "/Screenshot.png";  
        System.IO.File.WriteAllBytes(filename, bytes);  
        Debug.Log(string.Format("截屏了一张照片: {0}", filename));  

    return screenShot;  

    }  
}
