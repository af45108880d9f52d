/*
 * Persistent service that survives scene loads, opens the menu scene and shows interstitial ads.
 * Start delays the menu load and the first AdMob request by 0.2 seconds, and ShowAd checks the
 * NoAdsDone purchase flag first.
 */
using UnityEngine;
using Prime31;

public class GameConfigs : MonoBehaviour {
	static public GameConfigs Instance;
	// Use this for initialization
	void Start () {
		Instance = this;
		DontDestroyOnLoad (this);
		Invoke ("LoadMenu", 0.2f);
		Invoke ("RequestAdmob", 0.2f);

	}


	// Update is called once per frame
	void Update () {
	
	}

	//========================================================================================================
	public void ShowMoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");

	}

	void LoadMenu ()
	{
		Application.LoadLevel ("MenuPage");	
	}
	
	//========================================================================================================

	void RequestAdmob ()
	{
		AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	}
	
	public void ShowAd ()
	{
		if (PlayerPrefs.GetInt ("NoAdsDone") != 1) {

			if (AdMobAndroid.isInterstitalReady ()) {
				AdMobAndroid.displayInterstital ();	
				// The next AdMob interstitial is requested 240 seconds after one is shown, and
				// until one is ready again, calls take the Unity Ads branch.
				Invoke("RequestAdmob",240f);
			} else {
				UnityEngine.Advertisements.Advertisement.Show();
			}
		}
	}
		
	//========================================================================================================

}
