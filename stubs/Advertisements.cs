// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service is reached; showing a video
// ad only says so.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show () { Console.WriteLine ("Unity Ads: video ad shown"); }
	}
}
