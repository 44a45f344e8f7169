/*
 * Checks what the gameover command does on a level. With a saved field, that field's flowers are
 * replaced by its finished layout. In every case the pause button is disabled and an interstitial
 * is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests : SceneTest
{
	void GameOver (int field, int step)
	{
		Run ("pref Field " + field, "pref Step " + step, "load 0", "click Menu Continue", "wait 1");
		// Discards what loading printed, so the interstitial line checked later can only come from
		// gameover.
		Printed ();
		Run ("gameover");
	}

	[Fact]
	public void GameOverSwitchesTheFieldToItsFinishedLayout ()
	{
		GameOver (2, 1);
		Assert.Equal (1, Scale ("slareblue").x);
		Assert.Equal (0, Scale ("blueflowers").x);
		Transform finished = GameObject.Find ("slareblue").transform;
		for (int i = 0; i < finished.childCount; i++)
			Assert.Equal (new Vector3 (0.975f, 0.975f, 0.975f), finished.GetChild (i).localScale);
		Assert.False (Find<Button> ("pausebutton").interactable);
		Assert.Contains ("AdMob: interstitial shown", Printed ());
		// The gameover flag reads false again once the command has run.
		Assert.False (Canvas_Script.gameover);

		// The same field at step 3 leaves the finished children at full scale instead of 0.975, so
		// their size follows the saved step.
		GameOver (2, 3);
		finished = GameObject.Find ("slareblue").transform;
		Assert.Equal (1, Scale ("slareblue").x);
		for (int i = 0; i < finished.childCount; i++)
			Assert.Equal (new Vector3 (1, 1, 1), finished.GetChild (i).localScale);
	}

	[Fact]
	public void WithNoFieldNothingSwitchesButThePauseButtonAndTheInterstitialStillGo ()
	{
		Run ("load 1", "gameover");
		foreach (string colour in new[] { "red", "blue", "purple", "yellow" })
			Assert.Equal (0, Scale ("slare" + colour).x);
		Assert.False (Find<Button> ("pausebutton").interactable);
		Assert.Contains ("AdMob: interstitial shown", Printed ());
	}
}
