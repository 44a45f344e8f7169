/*
 * Drives a Unity scene's in-game canvas: pausing and resuming, reloading scenes, a shop that
 * spends saved "Reward" points to unlock three coloured buttons, and Unity Ads rewarded videos
 * that add points. All lasting state lives in PlayerPrefs keys ("Step", "Field", "Reward",
 * "BlueButton", "PurpleButton", "YellowButton"). Awake checks these keys, Buy and the ad callback
 * write them, and Update reads them every frame to refresh the UI. The static gameover flag works
 * as a one-shot signal: the next Update swaps the current field's flower group for its "slare"
 * group, disables pause, shows an interstitial, and then clears the flag. Scene objects are looked
 * up by name with GameObject.Find on every call, so renaming one breaks the methods that use it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Canvas_Script : MonoBehaviour
{
    /// <summary>
    /// Public and static, so any script can raise it. Update handles it once and sets it back to
    /// false in the same frame, and Awake clears it on every scene start, since static values
    /// outlive a scene load.
    /// </summary>
    public static bool gameover;

    private void Awake()
    {
        // "Step" is kept in 1..5 across sessions; a stored 6 or higher is treated like no saved
        // step and reset to 0.
        if ((PlayerPrefs.GetInt("Step") == 0) || (PlayerPrefs.GetInt("Step") > 5))
        {
            PlayerPrefs.SetInt("Step", 0);
        }
        if (PlayerPrefs.GetInt("Field") == 0)
        {
            PlayerPrefs.SetInt("Field", 0);
        }
        // Saved progress counts only when a field and a step are both stored and MainMenu.cont is
        // set. In that case the "continue" object gets a VUIDrag, which Continue later enables. In
        // every other case both keys are zeroed, so play starts fresh.
        if (((PlayerPrefs.GetInt("Field") > 0) && (PlayerPrefs.GetInt("Step") > 0)) && MainMenu.cont)
        {
            if (GameObject.Find("continue"))
            {
                GameObject.Find("continue").AddComponent<VUIDrag>();
            }
        }
        else
        {
            PlayerPrefs.SetInt("Step", 0);
            PlayerPrefs.SetInt("Field", 0);
        }
        Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
        gameover = false;
        // Time.timeScale is global and persists across scene loads, so a scene entered after Pause
        // set it to 0 would otherwise start frozen.
        Time.timeScale = 1f;
        // The interstitial is requested here, at scene start, ahead of the ShowInterstitial call
        // that Update makes at game over.
        GameObject.Find("CleaningLevel").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
    }

    private void Update()
    {
        // Once a colour has been bought (flag set to 1 by Buy), its button becomes clickable and
        // its children at indices 1, 2 and 3, plus the matching lock object, are hidden by scaling
        // them to zero. Each block is gated on finding the button, so scenes without the shop skip
        // it.
        if ((PlayerPrefs.GetInt("BlueButton") >= 1) && GameObject.Find("bluebutton"))
        {
            GameObject.Find("bluebutton").transform.GetChild(1).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("bluebutton").GetComponent<Button>().interactable = true;
            GameObject.Find("bluebutton").transform.GetChild(2).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("lock1").GetComponent<Transform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("bluebutton").transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
        }
        if ((PlayerPrefs.GetInt("PurpleButton") >= 1) && GameObject.Find("purplebutton"))
        {
            GameObject.Find("purplebutton").transform.GetChild(1).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("purplebutton").GetComponent<Button>().interactable = true;
            GameObject.Find("purplebutton").transform.GetChild(2).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("lock2").GetComponent<Transform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("purplebutton").transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
        }
        if ((PlayerPrefs.GetInt("YellowButton") >= 1) && GameObject.Find("yellowbutton"))
        {
            GameObject.Find("yellowbutton").transform.GetChild(1).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("yellowbutton").GetComponent<Button>().interactable = true;
            GameObject.Find("yellowbutton").transform.GetChild(2).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("lock3").GetComponent<Transform>().localScale = new Vector2(0f, 0f);
            GameObject.Find("yellowbutton").transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
        }
        // Field chooses which colour's objects react: 1 is red, 2 blue, 3 purple, 4 yellow. Any
        // other value, including 0, only disables pause and shows the interstitial.
        if (gameover)
        {
            if (PlayerPrefs.GetInt("Field") == 1)
            {
                GameObject.Find("slarered").transform.localScale = new Vector3(1f, 1f, 1f);
                GameObject.Find("redflowers").transform.localScale = new Vector3(0f, 0f, 0f);
                // The Step test does not depend on the index. At step 1 or 2, every child of the
                // group shrinks by 0.025 on each axis once per game over; for example, a child at
                // scale 1 becomes 0.975. At any other step the children keep their scale.
                for (int index = 0; index < GameObject.Find("slarered").transform.childCount; index++)
                {
                    if ((PlayerPrefs.GetInt("Step") == 1) || (PlayerPrefs.GetInt("Step") == 2))
                    {
                        if (GameObject.Find("slarered").transform.GetChild(index))
                        {
                            GameObject.Find("slarered").transform.GetChild(index).transform.localScale = new Vector3(GameObject.Find("slarered").transform.GetChild(index).transform.localScale.x - 0.025f, GameObject.Find("slarered").transform.GetChild(index).transform.localScale.y - 0.025f, GameObject.Find("slarered").transform.GetChild(index).transform.localScale.z - 0.025f);
                        }
                    }
                }
            }
            if (PlayerPrefs.GetInt("Field") == 2)
            {
                // Same handling as field 1, applied to the blue objects.
                GameObject.Find("slareblue").transform.localScale = new Vector3(1f, 1f, 1f);
                GameObject.Find("blueflowers").transform.localScale = new Vector3(0f, 0f, 0f);
                for (int index = 0; index < GameObject.Find("slareblue").transform.childCount; index++)
                {
                    if ((PlayerPrefs.GetInt("Step") == 1) || (PlayerPrefs.GetInt("Step") == 2))
                    {
                        if (GameObject.Find("slareblue").transform.GetChild(index))
                        {
                            GameObject.Find("slareblue").transform.GetChild(index).transform.localScale = new Vector3(GameObject.Find("slareblue").transform.GetChild(index).transform.localScale.x - 0.025f, GameObject.Find("slareblue").transform.GetChild(index).transform.localScale.y - 0.025f, GameObject.Find("slareblue").transform.GetChild(index).transform.localScale.z - 0.025f);
                        }
                    }
                }
            }
            if (PlayerPrefs.GetInt("Field") == 3)
            {
                GameObject.Find("purpleflowers").transform.localScale = new Vector3(0f, 0f, 0f);
                // Same handling as field 1, applied to the purple objects.
                GameObject.Find("slarepurple").transform.localScale = new Vector3(1f, 1f, 1f);
                for (int index = 0; index < GameObject.Find("slarepurple").transform.childCount; index++)
                {
                    if ((PlayerPrefs.GetInt("Step") == 1) || (PlayerPrefs.GetInt("Step") == 2))
                    {
                        if (GameObject.Find("slarepurple").transform.GetChild(index))
                        {
                            GameObject.Find("slarepurple").transform.GetChild(index).transform.localScale = new Vector3(GameObject.Find("slarepurple").transform.GetChild(index).transform.localScale.x - 0.025f, GameObject.Find("slarepurple").transform.GetChild(index).transform.localScale.y - 0.025f, GameObject.Find("slarepurple").transform.GetChild(index).transform.localScale.z - 0.025f);
                        }
                    }
                }
            }
            if (PlayerPrefs.GetInt("Field") == 4)
            {
                GameObject.Find("yellowflowers").transform.localScale = new Vector3(0f, 0f, 0f);
                // Same handling as field 1, applied to the yellow objects.
                GameObject.Find("slareyellow").transform.localScale = new Vector3(1f, 1f, 1f);
                for (int index = 0; index < GameObject.Find("slareyellow").transform.childCount; index++)
                {
                    if ((PlayerPrefs.GetInt("Step") == 1) || (PlayerPrefs.GetInt("Step") == 2))
                    {
                        if (GameObject.Find("slareyellow").transform.GetChild(index))
                        {
                            GameObject.Find("slareyellow").transform.GetChild(index).transform.localScale = new Vector3(GameObject.Find("slareyellow").transform.GetChild(index).transform.localScale.x - 0.025f, GameObject.Find("slareyellow").transform.GetChild(index).transform.localScale.y - 0.025f, GameObject.Find("slareyellow").transform.GetChild(index).transform.localScale.z - 0.025f);
                        }
                    }
                }
            }
            // Clearing the flag here makes the block above run once per game over. The pause
            // button is then disabled and the interstitial is shown.
            gameover = false;
            if (GameObject.Find("pausebutton"))
            {
                GameObject.Find("pausebutton").GetComponent<Button>().interactable = false;
            }
            GameObject.Find("CleaningLevel").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
        }
    }

    public void Pause()
    {
        // Freezing time stops scaled-time movement, physics and coroutines waiting on
        // WaitForSeconds. The panel is shown by moving it to the canvas centre rather than by
        // activating it.
        Time.timeScale = 0f;
        GameObject.Find("PausePanel").GetComponent<RectTransform>().localPosition = new Vector2(0f, 0f);
        // Invoke counts scaled time, so while timeScale is 0 the two-second delay only runs down
        // after Resume restarts time.
        Invoke("ShowAd", 2f);
        if (GameObject.Find("BgImage"))
        {
            GameObject.Find("BgImage").GetComponent<RectTransform>().localPosition = new Vector2(0f, 0f);
        }
    }

    public void Resume()
    {
        // Reverses Pause: time runs again, and the panel and the optional background are moved
        // from the centre to fixed positions, (-550, 550) and (1024, -1024).
        Time.timeScale = 1f;
        GameObject.Find("PausePanel").GetComponent<RectTransform>().localPosition = new Vector2(-550f, 550f);
        if (GameObject.Find("BgImage"))
        {
            GameObject.Find("BgImage").GetComponent<RectTransform>().localPosition = new Vector2(1024f, -1024f);
        }
    }

    public void Restart()
    {
        // Restart and Next both reload the current scene by index, and both reset timeScale first
        // so that a paused 0 does not carry into the reloaded scene.
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Next()
    {
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Menu()
    {
        // Loads build index 0 without touching timeScale. Awake sets timeScale back to 1 whenever
        // a scene with this script starts.
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Prices are blue 300, purple 600 and yellow 900 points. The check comes
    /// before the subtraction so "Reward" never goes below zero through a purchase. Example: 700
    /// points buys purple and leaves 100.
    /// </summary>
    public void Buy(string BtnName)
    {
        // Each branch is independent, so an unrecognised name does nothing. A failed price check
        // shows "notenoughcash", which WatchVideo and Later hide again.
        if (BtnName == "BuyBlue")
        {
            if (PlayerPrefs.GetInt("Reward") >= 300)
            {
                PlayerPrefs.SetInt("Reward", PlayerPrefs.GetInt("Reward") - 300);
                // This flag is what makes the unlock permanent: Update and BuyBlue read it in
                // later frames and later sessions.
                PlayerPrefs.SetInt("BlueButton", 1);
                GameObject.Find("bluebutton").transform.GetChild(2).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
                if (GameObject.Find("bluebutton").transform.GetChild(3))
                {
                    GameObject.Find("bluebutton").transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
                }
            }
            else
            {
                GameObject.Find("notenoughcash").GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
                Debug.Log("level");
            }
        }
        if (BtnName == "BuyPurple")
        {
            if (PlayerPrefs.GetInt("Reward") >= 600)
            {
                PlayerPrefs.SetInt("Reward", PlayerPrefs.GetInt("Reward") - 600);
                PlayerPrefs.SetInt("PurpleButton", 1);
                GameObject.Find("purplebutton").transform.GetChild(2).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
                if (GameObject.Find("purplebutton").transform.GetChild(3))
                {
                    GameObject.Find("purplebutton").transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
                }
            }
            else
            {
                GameObject.Find("notenoughcash").GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
                Debug.Log("level");
            }
        }
        if (BtnName == "BuyYellow")
        {
            if (PlayerPrefs.GetInt("Reward") >= 900)
            {
                PlayerPrefs.SetInt("Reward", PlayerPrefs.GetInt("Reward") - 900);
                PlayerPrefs.SetInt("YellowButton", 1);
                GameObject.Find("yellowbutton").transform.GetChild(2).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
                if (GameObject.Find("yellowbutton").transform.GetChild(3))
                {
                    GameObject.Find("yellowbutton").transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
                }
            }
            else
            {
                GameObject.Find("notenoughcash").GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
                Debug.Log("level");
            }
        }
    }

    public void BuyBlue()
    {
        // Only makes the button clickable when its purchase flag is set. It spends no points; only
        // Buy does that.
        if (PlayerPrefs.GetInt("BlueButton") >= 1)
        {
            GameObject.Find("bluebutton").GetComponent<Button>().interactable = true;
        }
    }

    public void BuyPurple()
    {
        // Same check as BuyBlue, for the purple flag and button.
        if (PlayerPrefs.GetInt("PurpleButton") >= 1)
        {
            GameObject.Find("purplebutton").GetComponent<Button>().interactable = true;
        }
    }

    public void BuyYellow()
    {
        // Same check as BuyBlue, for the yellow flag and button.
        if (PlayerPrefs.GetInt("YellowButton") >= 1)
        {
            GameObject.Find("yellowbutton").GetComponent<Button>().interactable = true;
        }
    }

    private void ReAnimator()
    {
        // Turns off the prompt's Animator, then hides the prompt by scaling it to zero.
        GameObject.Find("notenoughcash").GetComponent<Animator>().enabled = false;
        GameObject.Find("notenoughcash").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
    }

    public void Continue()
    {
        // Depends on Awake having added the VUIDrag component, which it does only when saved
        // progress was accepted.
        GameObject.Find("continue").GetComponent<VUIDrag>().enabled = true;
    }

    public void WatchVideo()
    {
        // The short-of-points prompt is hidden first. The callback is attached before Show, so
        // AdCallbackHandler decides any reward. If no rewarded video is ready, "failvideo" is
        // shown for four seconds instead, and nothing happens if that object is absent.
        GameObject.Find("notenoughcash").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackHandler;
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", options);
        }
        else if (GameObject.Find("failvideo"))
        {
            GameObject.Find("failvideo").transform.localScale = new Vector2(1f, 1f);
            StartCoroutine(HideAfterDelay(GameObject.Find("failvideo")));
        }
    }

    private void AdCallbackHandler(ShowResult result)
    {
        // Only a finished video pays; skipped or failed results give nothing. Example: 250 points
        // plus 100 gives 350, which is enough for the blue button at 300.
        if (result == ShowResult.Finished)
        {
            Debug.Log("Ad Finished. Rewarding player...");
            PlayerPrefs.SetInt("Reward", PlayerPrefs.GetInt("Reward") + 100);
            if (GameObject.Find("congo"))
            {
                GameObject.Find("congo").transform.localScale = new Vector2(1f, 1f);
                StartCoroutine(HideAfterDelay(GameObject.Find("congo")));
            }
        }
    }

    private IEnumerator HideAfterDelay(GameObject obj)
    {
        // WaitForSeconds uses scaled time, so while the game is paused the object stays visible
        // until time resumes. The object is captured when the coroutine starts, and the coroutine
        // stops if this component's GameObject is deactivated or destroyed first.
        yield return new WaitForSeconds(4f);
        obj.transform.localScale = new Vector2(0f, 0f);
    }

    public void Later()
    {
        // Dismisses the short-of-points prompt without spending or earning points.
        GameObject.Find("notenoughcash").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
    }

    public void ShowAd()
    {
        // Plays an ad from the default placement with no callback, so it never changes the points
        // total. Pause schedules it.
        Advertisement.Show();
    }

    public void Plus()
    {
        // PlusPanel is shown and hidden by scale, like the other prompts; Yes and No both hide it
        // again.
        GameObject.Find("PlusPanel").GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
    }

    public void Yes()
    {
        // The video is requested before the panel is hidden. Any reward arrives later through
        // AdCallbackHandler.
        WatchVideo();
        GameObject.Find("PlusPanel").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
    }

    public void No()
    {
        GameObject.Find("PlusPanel").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
    }
}
