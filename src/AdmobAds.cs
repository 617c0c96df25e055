/*
 * Wraps the Google Mobile Ads calls behind one object that lives across scenes, and reads
 * per-level values from arrays set in the inspector. ilkgiris must run first: it starts the ad
 * library, hooks the reward and interstitial-closed events, starts loading both ads and creates
 * the bottom banner. The reklamsatinalindimi flag, set from a saved key or by
 * reklamsatinalindiyap, stops banner and interstitial showing. When a reward arrives,
 * kacincibolum, set through bolumayarla, picks which screen's handler is told.
 */
using UnityEngine;
using SA.Common.Pattern;

public class AdmobAds : MonoBehaviour {

	private int kacincibolum = 2;
	public int[] bolumksdk;
	public int[] bolumsure;
	private GoogleMobileAdBanner banner;
	private bool googleplaybaglandimi;
	public static AdmobAds Instance;
	private bool reklamsatinalindimi;
	public int[] bolumkackm;
	/// <summary>
	/// The first instance becomes Instance and survives scene loads, and any later copy destroys
	/// itself.
	/// </summary>
	void Awake () {
		if (Instance == null) {
			
			Instance = this;
			DontDestroyOnLoad (this.gameObject);
		} else if (Instance != this) {
			
			Destroy (gameObject);    
		}
	}
	public int bolumsureal(int kacincilevel)
	{
		// Levels are 1-based, so level 1 reads index 0; level 0 or past the array length throws.
		return bolumsure [kacincilevel - 1];
	}
	public int bolumkmal(int kacincilevel)
	{
		return bolumkackm [kacincilevel - 1];
	}
	public void bannerac ()
	{
		if (reklamsatinalindimi == false) {
			// banner only exists after ilkgiris has created it.
			banner.Show ();
		}
	}
	public void bannerkapat ()
	{
		if (reklamsatinalindimi == false) {
			banner.Hide ();
		}
	}
	void Start()
	{




	}
    public void reklamsatinalindiyap()
    {
        reklamsatinalindimi = true;
        banner.Hide();




    }
	public void GooglePlayBaglan()
	{
		GooglePlayConnection.Instance.Connect ();
	}
	public void ilkgiris()
	{

		
		GoogleMobileAd.Init ();



		GoogleMobileAd.OnRewarded += OnRewardedmethod;
		GoogleMobileAd.LoadRewardedVideo ();



		GoogleMobileAd.OnInterstitialClosed += OnInterstisialsClosed;
		GoogleMobileAd.LoadInterstitialAd ();





		if(reklamsatinalindimi==false)
		banner = GoogleMobileAd.CreateAdBanner (TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
		if(reklamsatinalindimi==false)
		banner.ShowOnLoad = false;

		// This check runs after the banner is created, so the saved key only blocks later show
		// calls.
		if (PlayerPrefs.HasKey ("removeadsmi")) {

			reklamsatinalindimi = true;



		}




	}
	public void reklamisagasagiayarla()
	{

	}
	public void reklamiortayaasagiayarla()
	{
	}
	public void reklamiyukariayarla()
	{
	}
	public void interstialyukle()
	{

	}
	public void interstialgoster()
	{
		if (GoogleMobileAd.IsInterstitialReady) {

			if (reklamsatinalindimi == false) {
				GoogleMobileAd.ShowInterstitialAd ();
			}
		}
	}
	void OnInterstisialsClosed(){
		
		// Loads the next interstitial so interstialgoster has one ready.
		GoogleMobileAd.LoadInterstitialAd ();
		
	}
	public bool interstialhazirmi()
	{
		return true;

	}
	public void rewardedgoster()
	{
		ShowRewardedAd ();

	}
	public void rewardedyukle()
	{
		GoogleMobileAd.LoadRewardedVideo ();
	}
	void OnRewardedVideoLoaded()
	{

	}
	public bool rewardedhazirmi()
	{



		if (GoogleMobileAd.IsRewardedVideoReady) {
		
			return true;

		}
		return false;
	}

	public void bolumayarla(int sayi)
    {
        kacincibolum = sayi;
	
	}


	public void ShowRewardedAd()
	{
		if (GoogleMobileAd.IsRewardedVideoReady) {
			GoogleMobileAd.ShowRewardedVideo ();


		}

	}

	void OnRewardedmethod (string odulturu, int odulmiktari)
	{

        // With the default 2 the menu is told and another video loads; with 0 the velocitytest
        // handler runs; other values do nothing.
        if (kacincibolum == 2)
        {
            UIManagerMenu.Instance.videoizlendiadmobad();

            GoogleMobileAd.LoadRewardedVideo();
        }
        else if (kacincibolum == 0)
        {
            velocitytest.Instance.videoizlendiadmobad();
        }
        

	}

}
