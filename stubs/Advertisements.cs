// Stand-in for the Unity Ads package (UnityEngine.Advertisements), a plain ad service that plays
// nothing: Initialize makes it ready, and a show prints that an ad played and reports it finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>A test may set it back to false to reach the scripts' "no video" branch.</summary>
		public static bool isInitialized;

		public static void Initialize (string gameId, bool testMode) { isInitialized = true; }

		/// <summary>Every placement is ready once the service is.</summary>
		public static bool IsReady (string placementId) { return isInitialized; }

		public static void Show () { Console.WriteLine ("Unity Ads: an ad played"); }

		public static void Show (string placementId, ShowOptions showOptions)
		{
			Console.WriteLine ("Unity Ads: a " + placementId + " ad played");
			showOptions.resultCallback (ShowResult.Finished);
		}
	}
}
