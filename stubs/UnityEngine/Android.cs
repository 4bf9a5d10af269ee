/*
 * Stand-in for the Unity engine's Java bridge on Android. There is no Java here: UnityPlayer's
 * currentActivity is an activity whose getPackageName() gives the package name (the setting
 * GAME_PACKAGE_NAME, com.example.game by default), and any other static call, such as
 * ShareManager.share, prints its class, method and arguments.
 */
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;

		public AndroidJavaObject (string className)
		{
			this.className = className;
		}

		public T Call<T> (string methodName, params object[] args)
		{
			object result = null;
			if (className == "android.app.Activity" && methodName == "getPackageName") {
				result = new AndroidJavaObject ("java.lang.String:" + (Environment.GetEnvironmentVariable ("GAME_PACKAGE_NAME") ?? "com.example.game"));
			} else if (className.StartsWith ("java.lang.String:") && methodName == "toString") {
				result = className.Substring ("java.lang.String:".Length);
			}
			return (T)result;
		}

		public override string ToString ()
		{
			return className;
		}

		public void Dispose ()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public T GetStatic<T> (string fieldName)
		{
			object result = className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? new AndroidJavaObject ("android.app.Activity") : null;
			return (T)result;
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Console.WriteLine ("java " + className + "." + methodName + " " + string.Join (", ", args.Select (a => "\"" + a + "\"")));
		}
	}
}
