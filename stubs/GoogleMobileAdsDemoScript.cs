// Stand-in for GoogleMobileAdsDemoScript, Google's ad script, a plain ad service: a requested
// interstitial is loaded, and a show prints and uses it up.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	bool loaded;

	public void RequestInterstitial ()
	{
		loaded = true;
		Console.WriteLine ("AdMob: interstitial loaded");
	}

	public void ShowInterstitial ()
	{
		if (loaded)
			Console.WriteLine ("AdMob: interstitial shown");
		loaded = false;
	}

	/// <summary>The message that Init sends to its own object.</summary>
	void IntializeADS () { RequestInterstitial (); }
}
