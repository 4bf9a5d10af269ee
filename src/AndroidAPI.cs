/*
 * Bridges Unity code to Android Java through Unity's JNI wrappers. One method passes text and a
 * file path, together with the current Unity activity, to a static Java share method. The other
 * reads the app's package name from that activity.
 */
using UnityEngine;

public class AndroidAPI : MonoBehaviour
{
    public static void Share(string content, string filepath)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("game.valmerio.com.u3dlib.ShareManager"))
        {
            using (AndroidJavaClass jc2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc2.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // The Java static share method receives the arguments in this order: activity,
                    // text, then file path.
                    object[] parameters = new object[3];
                    parameters[0] = jo;
                    parameters[1] = content;
                    parameters[2] = filepath;
                    jc.CallStatic("share", parameters);
                }
            }
        }
    }

    public static string getPackageName()
    {
        AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activitObject = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageObject = activitObject.Call<AndroidJavaObject>("getPackageName");
        // getPackageName is fetched as a wrapped Java object, so toString yields the C# string
        // before the references are disposed.
        string packageName = packageObject.Call<string>("toString");
        packageObject.Dispose();
        activitObject.Dispose();
        unityPlayerClass.Dispose();
        return packageName;
    }
}
