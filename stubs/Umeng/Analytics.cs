/*
 * Stand-in for the Umeng analytics SDK: each call that src/ makes prints one line
 * "umeng <call> <arguments>" instead of reporting to the analytics service.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Umeng
{
	public class Analytics
	{
		protected static void Print (string call, params object[] args)
		{
			Console.WriteLine ("umeng " + call + (args.Length > 0 ? " " + string.Join (" ", args) : ""));
		}

		public static void StartWithAppKeyAndChannelId (string appKey, string channelId)
		{
			Print ("StartWithAppKeyAndChannelId", appKey, channelId);
		}

		public static void SetLogEnabled (bool value)
		{
			Print ("SetLogEnabled", value);
		}

		public static void Event (string eventId)
		{
			Print ("Event", eventId);
		}

		public static void Event (string eventId, string label)
		{
			Print ("Event", eventId, label);
		}

		public static void Event (string eventId, Dictionary<string, string> attributes)
		{
			Print ("Event", eventId, string.Join (" ", attributes.Select (a => a.Key + "=" + a.Value)));
		}

		public static void EventBegin (string eventId)
		{
			Print ("EventBegin", eventId);
		}

		public static void EventEnd (string eventId)
		{
			Print ("EventEnd", eventId);
		}

		public static void onPause ()
		{
			Print ("onPause");
		}

		public static void onResume ()
		{
			Print ("onResume");
		}

		public static void onKillProcess ()
		{
			Print ("onKillProcess");
		}
	}

	public class GA : Analytics
	{
		public static void StartLevel (string level)
		{
			Print ("StartLevel", level);
		}

		public static void FinishLevel (string level)
		{
			Print ("FinishLevel", level);
		}

		public static void FailLevel (string level)
		{
			Print ("FailLevel", level);
		}
	}
}
