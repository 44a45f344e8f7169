// Stand-in for the Chartboost SDK, a plain ad service: a cached interstitial is remembered, and a
// show prints when one was cached.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation> ();

		public static void cacheInterstitial (CBLocation location) { cached.Add (location); }

		public static void showInterstitial (CBLocation location)
		{
			if (cached.Contains (location))
				Console.WriteLine ("Chartboost: interstitial shown");
		}
	}
}
