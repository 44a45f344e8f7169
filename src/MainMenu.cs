/*
 * Drives the main menu: it prepares and shows interstitial ads, enables the continue button only
 * when saved progress exists, shows the saved coin total, and routes play and continue to scenes.
 * Progress and coins live in the PlayerPrefs keys Step, Round and Reward, and the static cont is
 * cleared on each menu start and set only when Continue loads a scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class MainMenu : MonoBehaviour {
	
	public static bool cont;

	/// <summary>
	/// Requesting here runs before Start, which shows the cached interstitial.
	/// </summary>
	void Awake(){
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
		GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
	}
	// Use this for initialization
	void Start () {

		for (int i = 0; i < GameObject.FindGameObjectsWithTag ("Particles").Length; i++) {
			GameObject.FindGameObjectsWithTag ("Particles") [i].GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 500;
		}
		Time.timeScale = 1;
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);

		// A missing Step key reads as 0, which disables continue.
		if (PlayerPrefs.GetInt ("Step") < 1) {
			GameObject.Find ("continue").GetComponent<UnityEngine.UI.Button> ().interactable = false;
		} else
			GameObject.Find ("continue").GetComponent<UnityEngine.UI.Button> ().interactable = true;

		cont = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (GameObject.Find ("Coins")) {

			GameObject.Find ("Coins").GetComponent<UnityEngine.UI.Text> ().text = PlayerPrefs.GetInt ("Reward").ToString ();
			Debug.Log(PlayerPrefs.GetInt ("Reward"));
		}	
	}

	public void Play(){

			GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		
		// Round is 0 only until the first play, so scene 2 loads once and later plays go straight
		// to scene 1.
		if (PlayerPrefs.GetInt ("Round") == 0) {
			Application.LoadLevel (2);
			PlayerPrefs.SetInt ("Round", 1);

		} else
			Application.LoadLevel (1);
	}
	public void Rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.priritix.MyGarden.Gardener.Game.Free");
	}

		public void More(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Kids+pririTix");
		}


	public void Continue(){
		
		if (PlayerPrefs.GetInt ("Step") > 0) {
			Application.LoadLevel (1);
		
			cont = true;
		} else {
			Debug.Log("nothing happens");
		}
	}

	public void ShowAd (){
		ShowOptions opt = new ShowOptions ();
		opt.resultCallback = AdCallbackHandler;

		// Without a ready video, the failvideo panel is shown by scaling it to full size and
		// hidden again 4 seconds later.
		if (Advertisement.IsReady ("rewardedVideo")) 
		{
			Advertisement.Show("rewardedVideo",opt);   }
		else if (GameObject.Find ("failvideo")) {
			GameObject.Find("failvideo").GetComponent<RectTransform>().localScale = new Vector2(1,1);
			StartCoroutine(HideAfterDelay(GameObject.Find("failvideo")));
		}
	}

	private void AdCallbackHandler (ShowResult result)
	{
		// Only a finished view pays; skipped or failed results give nothing. For example, 300
		// coins becomes 400.
		if (result == ShowResult.Finished) 
		{
			Debug.Log("Ad Finished. Rewarding player...");
			PlayerPrefs.SetInt("Reward",PlayerPrefs.GetInt("Reward") + 100);

			if(GameObject.Find("congo"))
			{

				GameObject.Find("congo").GetComponent<RectTransform>().localScale = new Vector2(1,1);
				StartCoroutine(HideAfterDelay(GameObject.Find("congo")));
			}
		}
	}

	IEnumerator HideAfterDelay(GameObject obj)
	{
		yield return new WaitForSeconds(4f);

		obj.GetComponent<RectTransform>().localScale = new Vector2(0,0);
	}
	
}
