/*
 * Enters the level through the menu's Continue with saved prefs, or loads it directly. It checks
 * how the level lays itself out for the saved field and step: which plants, bars, buttons and step
 * labels show, where the camera ends up, and which grass or insect children are active. Other
 * tests cover buying colours with reward points, pausing and its delayed ad, the rewarded-video
 * panel, the walking animal and insect, and the reset of field and step when the first round
 * loads. The helpers read state by object name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>The menu's Continue with a saved field and step.</summary>
	static void Resume (int field, int step)
	{
		// Field and Step must be saved before scene 0 loads, so that the menu's Continue finds a
		// saved step and moves to the level.
		Run ("pref Field " + field, "pref Step " + step, "load 0", "click Menu Continue");
	}

	static float Alpha (string label)
	{
		return Find<Text> (label).color.a;
	}

	static Vector3 Camera ()
	{
		return GameObject.Find ("Main Camera").transform.localPosition;
	}

	/// <summary>
	/// Exactly one step label, the one numbered label, is opaque and the rest have alpha 0. Exactly
	/// one ordinal marker has x-scale 3 and the others 0. The two can differ from the saved step:
	/// field 1 at step 2 shows label 3 with "3rd".
	/// </summary>
	static void AssertVisibleStep (int label, string marker)
	{
		for (int i = 1; i <= 5; i++)
			Assert.Equal (i == label ? 1 : 0, Alpha ("step" + i));
		foreach (string m in new[] { "1st", "2nd", "3rd", "4th", "5th" })
			Assert.Equal (m == marker ? 3 : 0, Scale (m).x);
	}

	/// <summary>
	/// The group itself keeps scale 1, while each plant is shrunk to the given scale, stays visible
	/// and has its collider off.
	/// </summary>
	static void AssertPlants (string group, float scale)
	{
		Transform flowers = GameObject.Find (group).transform;
		Assert.Equal (1, flowers.localScale.x);
		for (int i = 0; i < flowers.childCount; i++) {
			Assert.Equal (scale, flowers.GetChild (i).localScale.x);
			Assert.False (flowers.GetChild (i).GetComponent<BoxCollider> ().enabled);
			Assert.True (flowers.GetChild (i).GetComponent<MeshRenderer> ().enabled);
		}
	}

	[Fact]
	public void ContinueRestoresTheSavedFieldAndStep ()
	{
		// Field 1 at step 2 shows red flowers at 0.15, an empty seed bar and the inner bar at 0.7.
		// The seeding button stays on its last sprite with its tween disabled.
		Resume (1, 2);
		Assert.NotNull (Find<VUIDrag> ("continue"));
		AssertPlants ("redflowers", 0.15f);
		Assert.Equal (0, Scale ("seedbar").x);
		Assert.Equal (0.7f, Scale ("innerbar").x);
		Assert.False (Find<PlayButtonTween> ("seedingbutton").enabled);
		Assert.Equal ("seedingbutton10", Find<Image> ("seedingbutton").sprite.name);
		AssertVisibleStep (3, "3rd");
		// Right after loading, the camera has not yet reached this field's position; one second
		// later it rests there.
		Assert.NotEqual (new Vector3 (234, 15, 255), Camera ());
		Run ("wait 1");
		Assert.Equal (new Vector3 (234, 15, 255), Camera ());
		Assert.False (GameObject.Find ("Grass").transform.GetChild (0).gameObject.activeSelf);

		// Field 3 at step 2 uses purple flowers and the water bar, keeps seeding non-interactable,
		// shows label 2, and leaves only the third grass child active.
		Resume (3, 2);
		AssertPlants ("purpleflowers", 0.15f);
		Assert.Equal (0, Scale ("seedbar").x);
		Assert.Equal (0.7f, Scale ("waterbar").x);
		Assert.False (Find<Button> ("seedingbutton").interactable);
		AssertVisibleStep (2, "2nd");
		Transform grass = GameObject.Find ("Grass").transform;
		for (int i = 0; i < 4; i++)
			Assert.Equal (i == 2, grass.GetChild (i).gameObject.activeSelf);
		Run ("wait 1");
		Assert.Equal (new Vector3 (240, 15, 275), Camera ());
	}

	[Fact]
	public void AtStepFiveTheFieldsInsectComesTwoSecondsLater ()
	{
		// With field 2 at step 5, insect child 1 is still inactive at 1.95 seconds and active at
		// 2.0, while the other three children stay inactive.
		Resume (2, 5);
		Transform insects = GameObject.Find ("Insects").transform;
		Run ("wait 1.95");
		Assert.False (insects.GetChild (1).gameObject.activeSelf);
		Run ("wait 0.05");
		for (int i = 0; i < 4; i++)
			Assert.Equal (i == 1, insects.GetChild (i).gameObject.activeSelf);
	}

	[Fact]
	public void WithoutContinueTheSavedStepAndFieldAreCleared ()
	{
		// With Round already set, Play loads scene 1 directly and resets both Step and Field to 0.
		Run ("pref Field 2", "pref Step 3", "pref Round 1", "load 0", "click Menu Play");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (0, PlayerPrefs.GetInt ("Step"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Field"));
		Assert.Null (Find<VUIDrag> ("continue"));
		// Saving step 6 and pressing Continue still leaves both prefs at 0, and continue carries
		// no VUIDrag.
		Resume (2, 6);
		Assert.Equal (0, PlayerPrefs.GetInt ("Field"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Step"));
		Assert.Null (Find<VUIDrag> ("continue"));
	}

	[Fact]
	public void ColoursAreBoughtWithPointsAndTheBuyPromptCloses ()
	{
		// Purple costs 600 points here: 700 leaves 100, unlocks the button and hides lock2.
		Run ("pref Reward 700", "load 1", "click Canvas Buy BuyPurple");
		Assert.Equal (100, PlayerPrefs.GetInt ("Reward"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PurpleButton"));
		Assert.True (Find<Button> ("purplebutton").interactable);
		Assert.Equal (0, Scale ("lock2").x);

		// With 200 points blue is refused. Reward stays the same, and notenoughcash shows until
		// Later or ReAnimator hides it; ReAnimator also disables its Animator.
		Run ("pref Reward 200", "click Canvas Buy BuyBlue");
		Assert.Equal (200, PlayerPrefs.GetInt ("Reward"));
		Assert.Equal (1, Scale ("notenoughcash").x);
		Assert.False (Find<Button> ("bluebutton").interactable);
		Run ("click Canvas Later");
		Assert.Equal (0, Scale ("notenoughcash").x);
		Run ("click Canvas Buy BuyBlue", "click Canvas ReAnimator");
		Assert.Equal (0, Scale ("notenoughcash").x);
		Assert.False (Find<Animator> ("notenoughcash").enabled);

		// Calling BuyPurple again after the colour is owned makes the button interactable again.
		Find<Button> ("purplebutton").interactable = false;
		GameObject.Find ("Canvas").SendMessage ("BuyPurple");
		Assert.True (Find<Button> ("purplebutton").interactable);
	}

	[Fact]
	public void PauseFreezesTheGameAndTheAdWaitsForResume ()
	{
		// Pause sets timeScale to 0 and moves the pause panel to the origin. The ad plays 2
		// seconds after Resume, not at 1.9, even though 3 seconds were waited while paused.
		Run ("load 1", "click Canvas Pause");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (new Vector3 (0, 0, 0), GameObject.Find ("PausePanel").transform.localPosition);
		Run ("wait 3");
		Printed ();
		Run ("click Canvas Resume", "wait 1.9");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (new Vector3 (-550, 550, 0), GameObject.Find ("PausePanel").transform.localPosition);
		Assert.DoesNotContain ("an ad played", Printed ());
		Run ("wait 0.1");
		Assert.Contains ("Unity Ads: an ad played", Printed ());

		// Restart and Next each reload scene 1, so the old Canvas is destroyed and reads as false;
		// Menu goes to scene 0.
		foreach (string method in new[] { "Restart", "Next" }) {
			GameObject canvas = GameObject.Find ("Canvas");
			Run ("click Canvas " + method);
			Assert.False (canvas);
			Assert.Equal (1, Application.loadedLevel);
		}
		Run ("click Canvas Menu");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void PlusPanelYesPlaysTheRewardedVideoAndNoClosesIt ()
	{
		// Yes in the plus panel pays 100 points (50 becomes 150), closes the panel and shows congo
		// for 4 seconds. No closes the panel without paying.
		Run ("pref Reward 50", "load 1", "click Canvas Plus");
		Assert.Equal (1, Scale ("PlusPanel").x);
		Run ("click Canvas Yes");
		Assert.Equal (150, PlayerPrefs.GetInt ("Reward"));
		Assert.Equal (0, Scale ("PlusPanel").x);
		Assert.Equal (1, Scale ("congo").x);
		Run ("wait 4");
		Assert.Equal (0, Scale ("congo").x);
		Run ("click Canvas Plus", "click Canvas No");
		Assert.Equal (0, Scale ("PlusPanel").x);
		Assert.Equal (150, PlayerPrefs.GetInt ("Reward"));
	}

	[Fact]
	public void ContinueOnTheLevelEnablesVUIDrag ()
	{
		Resume (1, 1);
		Find<VUIDrag> ("continue").enabled = false;
		Run ("click Canvas Continue");
		Assert.True (Find<VUIDrag> ("continue").enabled);
	}

	[Fact]
	public void TheAnimalWalksOutTurnsWalksBackAndGoesAgain ()
	{
		// The animal starts facing 90 degrees and reaches x 245 by 5 seconds. It turns to 270 by 7
		// seconds and walks back to 225 by 11.5. By 12.5 seconds it faces 90 again and is heading
		// out.
		Run ("load 1");
		Transform animal = GameObject.Find ("Animal").transform;
		Assert.Equal (90, animal.localEulerAngles.y, 0.01f);
		Run ("wait 5");
		Assert.Equal (245, animal.localPosition.x, 0.01f);
		Run ("wait 2");
		Assert.Equal (270, animal.localEulerAngles.y, 0.01f);
		Run ("wait 4.5");
		Assert.Equal (225, animal.localPosition.x, 0.01f);
		Run ("wait 1");
		Assert.Equal (90, animal.localEulerAngles.y, 0.01f);
		Assert.InRange (animal.localPosition.x, 225.5f, 245);
	}

	[Fact]
	public void AReleasedInsectWalksItsWaypointsOnTheTerrainUntilDeath ()
	{
		// At field 1, step 5, the insect released after 2 seconds is followed for 300 frames. It
		// stays at the terrain's height, comes within 2.1 units of some waypoint and plays walk.
		// Setting death then stops it where it stands.
		Resume (1, 5);
		Run ("wait 2");
		GameObject insect = GameObject.Find ("Insects").transform.GetChild (0).gameObject;
		Transform points = GameObject.Find ("Waypoints").transform;
		float nearest = float.MaxValue;
		for (int frame = 0; frame < 300; frame++) {
			Engine.Step ();
			for (int i = 0; i < points.childCount; i++)
				nearest = Math.Min (nearest, (points.GetChild (i).position - insect.transform.position).magnitude);
			Assert.Equal (Terrain.activeTerrain.transform.position.y, insect.transform.position.y);
		}
		Assert.True (nearest < 2.1f);
		Assert.Equal ("walk", insect.transform.GetComponentInChildren<Animation> ().playing);
		insect.GetComponent<InsectMovement> ().death = true;
		Vector3 before = insect.transform.position;
		Run ("wait 1");
		Assert.Equal (before, insect.transform.position);
	}

	[Fact]
	public void TheFirstRoundStartsAtFieldOneStepZero ()
	{
		// Loading scene 2 directly resets Field to 1 and Step to 0, whatever was saved before.
		Run ("pref Field 3", "pref Step 4", "load 2");
		Assert.Equal (1, PlayerPrefs.GetInt ("Field"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Step"));
	}
}
