/*
 * Checks the main menu scene. The continue button and the coin text follow the saved prefs, and
 * Play and Continue load the right scene. Rate and More open store pages, the rewarded video
 * either pays or shows failvideo, the one-day reminder text follows Step, and the interstitial is
 * loaded on start.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void ContinueIsInteractableOnlyWithASavedStepAndCoinsShowReward ()
	{
		// With no Step saved, continue is not interactable, and a saved step 2 makes it
		// interactable; Coins shows Reward as text.
		Run ("pref Reward 250", "load 0");
		Assert.False (Find<Button> ("continue").interactable);
		Assert.Equal ("250", Find<Text> ("Coins").text);
		Run ("pref Step 2", "load 0");
		Assert.True (Find<Button> ("continue").interactable);
	}

	[Fact]
	public void PlayShowsTheInterstitialAndLoadsTheFirstRoundOnlyTheFirstTime ()
	{
		Run ("load 0");
		Printed ();
		// The first Play sets Round to 1 and loads scene 2; once Round is set, Play loads scene 1.
		Run ("click Menu Play");
		Assert.Contains ("AdMob: interstitial shown", Printed ());
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, PlayerPrefs.GetInt ("Round"));
		Run ("load 0", "click Menu Play");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void ContinueResumesOnlyWithASavedStep ()
	{
		// Without a saved step, Continue stays on scene 0 and leaves MainMenu.cont false.
		Run ("load 0", "click Menu Continue");
		Assert.Equal (0, Application.loadedLevel);
		Assert.False (MainMenu.cont);
		Run ("pref Field 1", "pref Step 3", "load 0", "click Menu Continue");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (MainMenu.cont);
	}

	[Fact]
	public void RateAndMoreOpenTheirStoreAddresses ()
	{
		Run ("load 0", "click Menu Rate", "click Menu More");
		string printed = Printed ();
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", printed);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=", printed);
	}

	[Fact]
	public void AFinishedVideoPaysAndShowsCongoForFourSeconds ()
	{
		// A finished video adds 100 to Reward, and congo is still shown at 3.9 seconds and gone at
		// 4.
		Run ("pref Reward 300", "load 0", "click Menu ShowAd");
		Assert.Equal (400, PlayerPrefs.GetInt ("Reward"));
		Assert.Equal (1, Scale ("congo").x);
		Run ("wait 3.9");
		Assert.Equal (1, Scale ("congo").x);
		Run ("wait 0.1");
		Assert.Equal (0, Scale ("congo").x);
	}

	[Fact]
	public void WithNoVideoReadyFailvideoShowsForFourSecondsAndNothingIsPaid ()
	{
		Run ("pref Reward 300", "load 0");
		// With isInitialized cleared no video can play, so nothing is paid and failvideo shows for
		// 4 seconds instead of congo.
		Advertisement.isInitialized = false;
		Run ("click Menu ShowAd");
		Assert.Equal (300, PlayerPrefs.GetInt ("Reward"));
		Assert.Equal (1, Scale ("failvideo").x);
		Assert.Equal (0, Scale ("congo").x);
		Run ("wait 4");
		Assert.Equal (0, Scale ("failvideo").x);
	}

	[Fact]
	public void TheOneDayReminderFollowsStep ()
	{
		// Each of steps 0 to 5 picks a reminder text scheduled 86400 seconds (one day) ahead;
		// steps 3 and 5 share the same text.
		string[] texts = { "Fields are waiting for your seeds", "Water the seeds", "Grass is there to destroy", "is fun, lets have some", "Insects are ruining", "is fun, lets have some" };
		for (int step = 0; step < texts.Length; step++) {
			Run ("pref Step " + step, "load 0");
			string notification = Printed ().Split ("Notification 1 in 86400 s: ") [1];
			Assert.Contains (texts [step], notification.Split ('\n') [0]);
		}
	}

	[Fact]
	public void InitsIntializeADSReachesTheAdScriptOnItsObject ()
	{
		Run ("load 0");
		string printed = Printed ();
		// Two interstitial loads are printed on start, and no sent message lacked a receiver.
		Assert.Equal (2, printed.Split ("AdMob: interstitial loaded").Length - 1);
		Assert.DoesNotContain ("no receiver", printed);
	}
}
