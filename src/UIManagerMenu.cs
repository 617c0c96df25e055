/*
 * Runs the main menu of a Unity car game. Awake restores saved progress from PlayerPrefs, and
 * after that the UI button callbacks drive the garage, the paint shop, map and city selection,
 * settings, sharing, rewards, a fortune wheel, in-app purchases and a multiplayer lobby with a
 * coin stake. Coins, unlocked cars (a 17-digit string of '0' and '1') and per-car paint unlocks
 * (an 8-digit string) are written to PlayerPrefs, and the in-memory copies are either updated
 * alongside or rebuilt when the scene reloads. The open panel is tracked by hangimenu, sonmenu,
 * hanginext and hangiileri, and the Animator clips each handler plays must stay paired with those
 * values. Update runs the wheel spin, the multiplayer countdown and the first-touch intro, while
 * InvokeRepeating drives the six-hour spin timer and the flashing lights.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System;
using System.Net;
using System.IO;
using SA.Common.Pattern;
using SocialGate;
using UnityEngine.Advertisements;

/// <summary>
/// Exposes the running menu as the static Instance, which Awake assigns, so other scripts can call
/// its public methods. The static fields, hangiaraba among them, keep their values across scene
/// loads.
/// </summary>
public class UIManagerMenu : MonoBehaviour {
	/// <summary>
	/// Records which of the two video buttons garagebutton chose: false means menuvideobutton and
	/// true means menuvideobuttongercek. backbutton and arabadegistir read it to show the same
	/// button again.
	/// </summary>
	private bool hangivideobuttonacildi;
	public GameObject menuvideobuttongercek;
	private bool butunarabalaracikmi;
	/// <summary>
	/// Holds the menu-entry count that Awake reads before the stored value is incremented.
	/// garagebutton offers the rating prompt when it equals 5 or 20.
	/// </summary>
	private int menukacincigiris=0;
	public GameObject ratepleaseobject;
	public Text gpskacincisehir;
	public Text kilitgpssayi;
	private bool menukameraanimilkdefa=true;
	/// <summary>
	/// Number of cars. It sizes the unlock arrays and is the highest valid value of the 1-based
	/// hangiaraba, so the saved unlock string needs this many digits.
	/// </summary>
	private int kacarabavar=17;
	public GameObject[] ambulanspolisisiklari;
	private bool polisisiklaribool;
	/// <summary>
	/// Stays true until one rewarded video has been watched or dismissed in this menu instance.
	/// Once it is false, the video buttons stay hidden or disabled.
	/// </summary>
	private bool videoreklambikere = true;
	/// <summary>
	/// Reward multiplier for a coin video: videoizle sets 1 and videoizle3000 sets 3, giving 1000
	/// or 3000 coins in videoizlendiadmobad.
	/// </summary>
	private int hangivideoizlendi=1;
	/// <summary>
	/// Stake chosen in multiplayerbutton. The fee deducted when the countdown ends is 1000 times
	/// this value, e.g. 2 costs 2000 coins.
	/// </summary>
	private int kacparalikmulti=1;
	private bool googleplaybaglimi;
	public GameObject iconplaygamesobject;
	public Text nameplaygames;
	private int multiplayeroyunmu=2; //0=bolum, 1=multiplayeroyun, 2=garaj
	/// <summary>
	/// Seconds left in the multiplayer countdown. Update decreases it while digeroyuncugeldimi is
	/// set, and multiplayerbitir puts it back to 20.
	/// </summary>
	private float digeroyuncuzaman=20;
	private bool digeroyuncugeldimi=false;
	public GameObject arabaikivideobutton;
	public GameObject haritaarkaplan;
	public GameObject hediyevideobutton;
	public GameObject inappvideobutton;
	/// <summary>
	/// False on the entry screen and true once the garage is open. A second garagebutton press
	/// while it is true moves on to map selection.
	/// </summary>
	private bool hangiileri=false;
	private AdmobAds admobscript;
	private GameObject AdMobadobject;
	public GameObject hediyebuttonobject;
	public GameObject menuvideobutton;
	/// <summary>
	/// True while the player is on the entry screen rather than in the garage. bolumegirisdeneme
	/// and backbutton choose their animations and volume changes from it.
	/// </summary>
	private bool hanginext=true;
	/// <summary>
	/// Tells videoizlendiadmobad whether the finished video was for unlocking the shown car (true)
	/// or for coins (false).
	/// </summary>
	private bool arabavideosumuizlendi=false;
	/// <summary>
	/// Highest unlocked city, 1-based. City n counts as completed when n is below this value, and a
	/// car needs (hangiaraba-1)*3 completed cities before it can be bought.
	/// </summary>
	private int kacinciharitaacik=1;
	private bool menuvideohazirmi=false;
	private bool internetvarmi=false;
	private bool shareiconacikmi=false;
	/// <summary>
	/// Wheel rotation per frame in degrees. It drops by deltaTime/5 each frame, so starting from 3
	/// the wheel stops after 15 seconds.
	/// </summary>
	private float wheelfortunehiz=3;
	/// <summary>
	/// Paint unlocks for the shown car, one character per paid colour, from index 0 used by
	/// siyahrenk to index 7 used by sarirenk. A '1' means bought.
	/// </summary>
	private string aracrenkleristring="00000000";
	private bool muzikacikmi=true;
	private bool sesacikmi=true;
	private bool goruntukalitesiiyimi=true;
	/// <summary>
	/// Index into both haritalar and ulkebutonlar of the map currently shown. It starts at 7, the
	/// index haritaturkey also uses.
	/// </summary>
	private int haritakacta=7;
	private bool digersesler=true;
	public GameObject loadingbar;
	public GameObject supercarlogo;
	public GameObject solbuton;
	public GameObject sagbuton;
	private bool videoizlendimi=false;
	private bool inappbikere=false;
	public GameObject videoimagebuy;
	public GameObject goldimagebuy;
	public Text videoimagetext;
    public Text textvideoust;
	private int kacvideoizlendi=0;
	private bool waitingimageacikmi=false;
	public GameObject backbuttonmultiplayer;
	public GameObject inappbuttonmultiplayer;
	public GameObject waitingimage;
	public bool multiplayerprogressbikere =false;
	public Text waitingtext;
	public GameObject inappobject;
	public GameObject countdownmultiplayer;
	public GameObject nexttext;
	private int hangimenu=0; //0=garaj, 1=haritalar, 2=sharemenusu
	public GameObject boyabutton;
	public GameObject accimage;
	public GameObject touchimage;
	public Sprite[] dilflags;
	public string[] dilcodes;
	public GameObject dilbutton;
	private int dilkacta;
	public GameObject[] sehirkilitleri;
	public Sprite playsprite;
	public Sprite gpssprite;
	public GameObject youtubebutton;
	public GameObject facebookbutton;
	public GameObject wheelfortuneici;
	public GameObject wheelfortune;
	public GameObject kucukwheelfortune;
	public Text[] localizetextler;
	public GameObject multiplayerdireksiyon;
	public Animator nextbutton2;
	public Animator multiplayeranim;
	public Animator inappplusanim;
	public Animator moneyanimation;
	public Animator anim;
	public Animator anim2;
	public Animator solbutonsaga;
	public Animator sagbutonsola;
	public Animator panel2setting;
	public Animator panel1trasparan;
	public Animator coloranim;
	public Animator nextanim;
	public Animator backbutonanim;
	public Animator renkanim;
	public Animator manevraanim;
	public Animator reflectiveanim;
	public Animator kornaanim;
	public Animator gunlukgirisanim;
	public Animator hediyeanim;
	public Animator gunlukpanelanim;
	public Animator menukameraanim;
	public Animator hediyepanelianim;
	public Animator sharebuttonanim;
	public Animator zartextanim;
	public Animator scroolviewanim;
	public Animator sharebutton2anim;
	public GameObject[] renkkilitleri;
	private int[] aracrenkleriacikolanlar;
	public Text moregametext;
	private bool wheelfortunehazirmi=false;
	/// <summary>
	/// Set in Update to the wheel slice, 1 to 16, on which the wheel stopped.
	/// </summary>
	private int kacinciwheelfortune;
	public int[] arabafiyatlari;
	public GameObject[] haritalar;
	private int dakika = 0;
	private int saat = 0;
	private int saniye = 0;
	private string gerisayimtext;
	/// <summary>
	/// Seconds elapsed since the last spin, computed in Awake from the saved clock time and date.
	/// </summary>
	private int gerisayimsaniye;
	/// <summary>
	/// Seconds until the wheel can be spun again: 21600 (six hours) minus the elapsed seconds.
	/// sayim counts it down and treats zero or below as ready.
	/// </summary>
	private int gerisayim;
	private string sistemsaati;
	private string sistemtarihi;
	private string eskisistemsaati;
	private string eskisistemtarihi;
	public Text gerisayimtextcanvas;
	public Button gerisayimbutton;
	public AudioSource cashsound;
	public AudioSource clicksound;
	public AudioSource errorsound;
	public AudioSource casinosound;
	public AudioSource award1sound;
	public AudioSource award2sound;
	/// <summary>
	/// 1-based index of the car shown in the garage. Because it is static it survives scene loads,
	/// and Awake uses it to pick which car's paint string to load.
	/// </summary>
	public static int hangiaraba=1;
	public GameObject touchtostart;
	/// <summary>
	/// Becomes 1 once the title screen is dismissed, so that later touches in Update do not replay
	/// the intro animations.
	/// </summary>
	private int bikeregirismenu=0;
	/// <summary>
	/// Open side panel: 0 none, 1 the renkanim and reflectiveanim panel, 2 the manevraanim panel, 3
	/// the kornaanim panel. Each panel button closes the previous one before opening its own.
	/// </summary>
	private int sonmenu=0;
	public Material[] arabarenkmaterials;
	public Color reflectivecolor;
	public static UIManagerMenu Instance { get; private set;}
	public LensFlare solfar;
	public LensFlare sagfar;
	public Slider hSlider ;
	public Slider mSlider ;
	public Slider sSlider ;
	private GameObject[] farlar;
	private GameObject[] farizleri;
	public GameObject kameratakip;
	private bool faryansinmi;
	public GameObject musicobject;
	/// <summary>
	/// Static source for the menu music. Volume changes in the garage are applied as quarter and
	/// fourfold steps on it.
	/// </summary>
	static AudioSource music;
	private int kacincidil;
	public int money=0;
	public Text moneytext;
	public GameObject aracfiyatlaritextobject;
	/// <summary>
	/// Per-car unlock flags (0 or 1), indexed by hangiaraba-1. Each change is saved by joining all
	/// entries into one digit string.
	/// </summary>
	private static int[] hangiarabalaracik;
	private static string hangiarabalaracikstring;
	/// <summary>
	/// Car chosen for play, 0-based. backbutton sets hangiaraba back to this value plus one.
	/// </summary>
	private static int kullanilanaraba;
	public static GameObject kilitresmiobject;
	public static Text aracfiyatlaritext;
	/// <summary>
	/// Price labels shown on the lock overlay. buybutton compares coins against arabafiyatlari from
	/// the Inspector, so the two lists must agree.
	/// </summary>
	private static string[] aracfiyatlari;
	public Button[] ulkebutonlar;

	/// <summary>
	/// Restores all saved menu state. Nearly every handler reads these fields, so this must run
	/// before any button callback.
	/// </summary>
	private void Awake (){
		// Every menu load resets the saved mode to 2 (garage) and the saved car to 1. The paths
		// that load a level overwrite both first.
		PlayerPrefs.SetInt ("multiplayeroyunmu", 2);
		PlayerPrefs.SetInt ("kacinciaraba", 1);
		if(!PlayerPrefs.HasKey("money")){
			PlayerPrefs.SetInt ("money", 0);
		}
		Instance = this;
		aracfiyatlaritext = aracfiyatlaritextobject.GetComponent<Text>();
		// Needs exactly kacarabavar entries, because arabadegistir indexes it by hangiaraba-1.
		aracfiyatlari = new string[kacarabavar];
		aracfiyatlari [0] = "0";
		aracfiyatlari [1] = "4.000";
		aracfiyatlari [2] = "7.000";
		aracfiyatlari [3] = "10.000";
		aracfiyatlari [4] = "13.000";
		aracfiyatlari [5] = "20.000";
		aracfiyatlari [6] = "30.000";
		aracfiyatlari [7] = "35.000";
		aracfiyatlari [8] = "50.000";
		aracfiyatlari [9] = "60.000";
		aracfiyatlari [10] = "70.000";
		aracfiyatlari [11] = "90.000";
		aracfiyatlari [12] = "110.000";
		aracfiyatlari [13] = "120.000";
		aracfiyatlari [14] = "150.000";
		aracfiyatlari [15] = "200.000";
		aracfiyatlari [16] = "250.000";
		kilitresmiobject = GameObject.FindGameObjectWithTag("kilitresmi");
		hangiarabalaracik = new int[kacarabavar];
		// First run with no saved string: only the first car is unlocked.
		if(!PlayerPrefs.HasKey("hangiarabalaracik")){
			hangiarabalaracik [0] = 1;
			for(int i=1;i < kacarabavar;i++){
				hangiarabalaracik [i] = 0;
			}
		}else{
			// A saved string shorter than kacarabavar is padded with '0' so every index parses.
			// For example, a 15-digit string gains two zeros and cars 16 and 17 start locked. The
			// padded string is not written back here.
			if (PlayerPrefs.GetString ("hangiarabalaracik").Length < kacarabavar) {
				hangiarabalaracikstring=PlayerPrefs.GetString("hangiarabalaracik");
				for(int i=0;i < (kacarabavar-PlayerPrefs.GetString("hangiarabalaracik").Length);i++){
					// Adding the int 0 to a string appends the character '0'.
					hangiarabalaracikstring += 0;
				}
				for(int i=0;i < kacarabavar;i++){
					hangiarabalaracik [i] = int.Parse(hangiarabalaracikstring.Substring(i, 1));
				}
			} else {
				hangiarabalaracikstring=PlayerPrefs.GetString("hangiarabalaracik");
				for(int i=0;i < kacarabavar;i++){
					hangiarabalaracik [i] = int.Parse(hangiarabalaracikstring.Substring(i, 1));
				}
			}
		}
		// Mirrors the saved balance in memory and on screen. The key always exists at this point
		// because of the check at the start of Awake.
		if(PlayerPrefs.HasKey("money")){
			money=PlayerPrefs.GetInt("money");
			moneytext.text=money.ToString();
		}
		if(PlayerPrefs.HasKey("muzikacikmi")){
			if(PlayerPrefs.GetInt("muzikacikmi")==0){
				muzikacikmi=false;
			}else{
				muzikacikmi=true;
			}
		}
		if(PlayerPrefs.HasKey("sesacikmi")){
			if(PlayerPrefs.GetInt("sesacikmi")==0){
				sesacikmi=false;
			}else{
				sesacikmi=true;
			}
		}
		if(PlayerPrefs.HasKey("goruntukalitesiiyimi")){
			if(PlayerPrefs.GetInt("goruntukalitesiiyimi")==0){
				goruntukalitesiiyimi=false;
			}else{
				goruntukalitesiiyimi=true;
			}
		}
		// Loads the paint unlocks of the currently shown car, then hides the lock icon of every
		// bought colour. Without a saved string all eight colours stay locked.
		aracrenkleriacikolanlar = new int[8];
		if(PlayerPrefs.HasKey("aracrenkleri"+hangiaraba.ToString())){
			aracrenkleristring=PlayerPrefs.GetString("aracrenkleri"+hangiaraba.ToString());
			for(int i=0;i < 8;i++){
				aracrenkleriacikolanlar [i] = int.Parse(aracrenkleristring.Substring(i, 1));
			}
		}else{
			for(int i=0;i < 8;i++){
				aracrenkleriacikolanlar [i] = 0;
			}
		}
		for(int i=0;i < 8;i++){
			if(aracrenkleriacikolanlar[i]==1){
				renkkilitleri [i].SetActive (false);
			}
		}
		if(PlayerPrefs.HasKey("kacinciharitaacik")){
			kacinciharitaacik=PlayerPrefs.GetInt("kacinciharitaacik");
			// Shows the number of completed cities, e.g. 2 when kacinciharitaacik is 3.
			gpskacincisehir.text = (kacinciharitaacik-1).ToString();
			print (kacinciharitaacik.ToString());
		}
		// Completed cities get the gps sprite and the next city the play sprite. For example,
		// kacinciharitaacik 3 marks indexes 0 and 1 as done and index 2 as playable.
		// sehirkilitleri needs at least kacinciharitaacik entries.
		for(int i=0;i < kacinciharitaacik-1;i++){
			sehirkilitleri [i].GetComponent<Image> ().sprite = gpssprite;
		}
		sehirkilitleri [kacinciharitaacik-1].GetComponent<Image> ().sprite = playsprite;
		// Any stored value counts. The flag only changes which video button garagebutton,
		// backbutton and arabadegistir show.
		if(PlayerPrefs.HasKey("butunarabalaracildimi")){
			butunarabalaracikmi=true;
		}
		if (PlayerPrefs.HasKey ("kullanilanaraba")) {
			kullanilanaraba=PlayerPrefs.GetInt("kullanilanaraba");
		}
		kilitresmiobject.SetActive (false);
		music = musicobject.GetComponent<AudioSource> ();
		// Fixed-width formats let the Substring offsets 0, 3 and 6 below pick out hours, minutes
		// and seconds.
		sistemsaati = System.DateTime.Now.ToString("HH:mm:ss");
		sistemtarihi = System.DateTime.Now.ToString("MM/dd/yyyy");
		if(PlayerPrefs.HasKey("eskisistemsaati")){
			eskisistemsaati=PlayerPrefs.GetString("eskisistemsaati");
			eskisistemtarihi=PlayerPrefs.GetString("eskisistemtarihi");

			// Time since the last spin is worked out in three cases. More than one calendar day
			// apart counts as the full six hours. A different date otherwise adds the time left
			// until midnight to today's time. The same date subtracts the two clock times.
			if((System.DateTime.ParseExact(sistemtarihi, "MM/dd/yyyy", null)-System.DateTime.ParseExact(eskisistemtarihi, "MM/dd/yyyy", null)).Days>1){
				gerisayimsaniye=6*60*60;
			}else if(sistemtarihi!=eskisistemtarihi){
				// Example: saved 22:00:00 (79200 s) and now 01:00:00 (3600 s) the next day give
				// 86400-79200+3600 = 10800, so three of the six hours remain.
				gerisayimsaniye=24*60*60-(int.Parse(eskisistemsaati.Substring(0,2))*3600+int.Parse(eskisistemsaati.Substring(3,2))*60+int.Parse(eskisistemsaati.Substring(6,2)))+(int.Parse(sistemsaati.Substring(0,2))*3600+int.Parse(sistemsaati.Substring(3,2))*60+int.Parse(sistemsaati.Substring(6,2)));
			}else{ gerisayimsaniye=(int.Parse(sistemsaati.Substring(0,2))*3600+int.Parse(sistemsaati.Substring(3,2))*60+int.Parse(sistemsaati.Substring(6,2)))-(int.Parse(eskisistemsaati.Substring(0,2))*3600+int.Parse(eskisistemsaati.Substring(3,2))*60+int.Parse(eskisistemsaati.Substring(6,2)));}
		}else{
			// With no saved time, the current time is stored and the full six-hour wait starts
			// now.
			gerisayimsaniye = 0;

			PlayerPrefs.SetString("eskisistemsaati", System.DateTime.Now.ToString("HH:mm:ss"));
			PlayerPrefs.SetString("eskisistemtarihi", System.DateTime.Now.ToString("MM/dd/yyyy"));
		}
		// This is negative when more than six hours have passed on the same day, which sayim
		// treats as ready.
		gerisayim = 21600 - gerisayimsaniye;
		// sayim ticks the countdown once a second after a one-second delay. polisisikackapat flips
		// the lights every 0.3 s after two seconds.
		InvokeRepeating ("sayim", 1f, 1f);
		InvokeRepeating ("polisisikackapat", 2f, 0.3f);
		// Labels are filled using whatever language the Language class currently has; the flag
		// sprite is then set from the saved language index.
		dilayarla ();
		if(PlayerPrefs.HasKey("language")){
			kacincidil=PlayerPrefs.GetInt("language");
			dilbutton.GetComponent<Image>().sprite = dilflags[kacincidil];
		}else{
		}
		// Applies saved slider volumes to the sources and the slider handles. The six effect
		// sources share one value.
		if (PlayerPrefs.HasKey ("mSlider")) {
			music.volume = PlayerPrefs.GetFloat ("mSlider");
			mSlider.value = PlayerPrefs.GetFloat ("mSlider");
		}
		if (PlayerPrefs.HasKey ("sSlider")) {
			cashsound.volume = PlayerPrefs.GetFloat ("sSlider");
			clicksound.volume = PlayerPrefs.GetFloat ("sSlider");
			errorsound.volume = PlayerPrefs.GetFloat ("sSlider");
			casinosound.volume = PlayerPrefs.GetFloat ("sSlider");
			award1sound.volume = PlayerPrefs.GetFloat ("sSlider");
			award2sound.volume = PlayerPrefs.GetFloat ("sSlider");
			sSlider.value = PlayerPrefs.GetFloat ("sSlider");
		}
		// The orange highlight marks the saved control mode: 0 means touch, anything else
		// accelerometer.
		if (PlayerPrefs.HasKey ("kontrolsensor")) {
			if (PlayerPrefs.GetInt ("kontrolsensor") == 0) {
				touchimage.GetComponent<Image> ().color = new Color32 (251, 165, 0, 255);
				accimage.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			} else {
				touchimage.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
				accimage.GetComponent<Image> ().color = new Color32 (251, 165, 0, 255);
			}
		}
		// With 100 or more watched videos, car 14 (index 13) is unlocked and the rebuilt string is
		// saved. This runs on every load, so the unlock is reapplied each time.
		if (PlayerPrefs.HasKey ("kacvideo")) {
			kacvideoizlendi=PlayerPrefs.GetInt("kacvideo");
			textvideoust.text = kacvideoizlendi.ToString();
			if(kacvideoizlendi>=100){
				hangiarabalaracik [13] = 1;
				hangiarabalaracikstring = string.Empty;
				for (int i=0; i<kacarabavar; i++) {
					hangiarabalaracikstring += hangiarabalaracik [i].ToString();
				}
				PlayerPrefs.SetString ("hangiarabalaracik", hangiarabalaracikstring);
			}
		} else {
			PlayerPrefs.SetInt("kacvideo", 0);
		}
		// GetInt returns 0 for a missing key, so the first menu entry reads 0 and stores 1.
		menukacincigiris = PlayerPrefs.GetInt ("menukacincigiris");
		PlayerPrefs.SetInt ("menukacincigiris", menukacincigiris + 1);
		
        
        // The handlers are subscribed before Connect so the setup result has a listener when it
        // arrives.
        AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
        AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
        AndroidInAppPurchaseManager.Client.Connect();


	}

    /// <summary>
    /// Runs once because it unsubscribes itself. On a successful setup it requests the product
    /// details.
    /// </summary>
    private void OnBillingConnected(BillingResult result)
    {
        AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
        if (result.IsSuccess)
        {

            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
            AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
           
        }

    }

    /// <summary>
    /// Only detaches itself. refresh later reads purchase state from the client's Inventory.
    /// </summary>
    private void OnRetrieveProductsFinised(BillingResult result)
    {
        AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;
    }
    /// <summary>
    /// Credits a completed purchase by SKU. inappbikere allows only one coin or all-cars grant per
    /// menu instance; those grants reload scene 1, which creates a fresh instance. removeads is
    /// handled on every call.
    /// </summary>
    void OnProductPurchased(BillingResult result) {
		if(result.IsSuccess){
			
			// These SKU strings must match the ones passed to Purchase in inapp2 to inapp5,
			// inappallcars, noadsbutton and wheel slice 13.
			switch(result.Purchase.SKU) {
				case "50.000gold":
				if(!inappbikere){
					Analytics.Instance.sendSystemInfoEvent("clicks","(inapp)50.000gold",null,-1);
					inapp2tamam();
					inappbikere=true;
				}
				break;
				
				case "100.000gold":
				if(!inappbikere){
					Analytics.Instance.sendSystemInfoEvent("clicks","(inapp)100.000gold",null,-1);
					inapp3tamam();
					inappbikere=true;
				}
				break;
				
				case "500.000gold":
				if(!inappbikere){
					Analytics.Instance.sendSystemInfoEvent("clicks","(inapp)500.000gold",null,-1);
					inapp4tamam();
					inappbikere=true;
				}
				break;
				
				case "1.000.000gold":
				if(!inappbikere){
					Analytics.Instance.sendSystemInfoEvent("clicks","(inapp)1.000.000gold",null,-1);
					inapp5tamam();
					inappbikere=true;
				}
				break;
				
				case "allcars":
				if(!inappbikere){
					Analytics.Instance.sendSystemInfoEvent("clicks","(inapp)allcars",null,-1);
					inapp7tamam();
					inappbikere=true;
				}
				break;
				
				// Both all-cars products grant the same unlock.
				case "allcars5dollar":
				if(!inappbikere){
					Analytics.Instance.sendSystemInfoEvent("clicks","(inapp)allcars5dollar",null,-1);
					inapp7tamam();
					inappbikere=true;
				}
				break;
				
				case "removeads":
				Analytics.Instance.sendSystemInfoEvent("clicks","(inapp)removeads",null,-1);
				inappremoveadstamam();
				break;
			}
			
		} else {
		}
		
	}

	/// <summary>
	/// The first menu visit stores starttobeginmi as 2. Later visits find it and skip the title
	/// screen, playing the intro panel animations directly.
	/// </summary>
	void Start(){
		if(PlayerPrefs.GetInt("starttobeginmi")==2){
			supercarlogo.SetActive(false);
			touchtostart.SetActive (false);
			anim.Play ("girispanelduzu");
			anim2.Play ("ustimageduzu");
			nextanim.Play ("nextbuttonduzu");
			hediyeanim.Play ("hediyebuttonduzu");
			bikeregirismenu = 1;
		}else{
			PlayerPrefs.SetInt("starttobeginmi", 2);
		}
		// Needs an object tagged admobads that carries AdmobAds. The banner is hidden on the entry
		// screen.
		AdMobadobject = GameObject.FindGameObjectWithTag("admobads");
		admobscript = AdMobadobject.GetComponent<AdmobAds>();
		admobscript.bannerkapat ();
		// When Google Play is signed in, shows the player's icon and name. The icon texture is
		// turned into a full-size sprite with a centred pivot.
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			googleplaybaglimi=true;
			if (Singleton<GooglePlayManager>.Instance.player.icon!=null){
				iconplaygamesobject.SetActive (true);
				var texture = Singleton<GooglePlayManager>.Instance.player.icon;
				iconplaygamesobject.GetComponent<Image> ().sprite = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
			}
			if (Singleton<GooglePlayManager>.Instance.player.name!=null){
				nameplaygames.text = Singleton<GooglePlayManager>.Instance.player.name;
			}

		}

		// Reports a menu screen view to analytics.
		Analytics.gua.beginHit(GoogleUniversalAnalytics.HitType.Screenview);
		Analytics.gua.addScreenName("menu");
		Analytics.gua.sendHit();
	}

	/// <summary>
	/// Each frame: advances the multiplayer countdown, spins the decorative icons, runs the wheel
	/// and pays its result, starts the intro on first touch, and decides whether headlights may
	/// flare.
	/// </summary>
	void Update (){
		if (digeroyuncugeldimi){
			digeroyuncuzaman -= Time.deltaTime;
			if(digeroyuncuzaman>=0){
				// The countdown shows whole seconds, e.g. 7.6 is shown as "7".
				countdownmultiplayer.GetComponent<Text>().text=((int)digeroyuncuzaman).ToString();
			}else{
				// When the countdown runs out, the match starts in mode 3. It uses the shown car
				// if unlocked, otherwise car 1, deducts the stake and loads scene 8.
				admobscript.bolumayarla(3);
				multiplayeroyunmu=3;
				PlayerPrefs.SetInt("multiplayeroyunmu", 3);
				if(hangiarabalaracik[hangiaraba-1]==1){
					PlayerPrefs.SetInt ("kacinciaraba", hangiaraba);
				}else{
					PlayerPrefs.SetInt ("kacinciaraba", 1);
				}
				digeroyuncugeldimi = false;
				moneydatabaseeksilt(1000*kacparalikmulti);
				// Random.Range with ints excludes the upper bound, so the level index is 3 to 7,
				// the same range that citybuttons produces.
				PlayerPrefs.SetInt("hangibolumyuklenecek", UnityEngine.Random.Range(3, 8));
				SceneManager.LoadSceneAsync (8);
			}
		}
		kucukwheelfortune.transform.Rotate(0,0,2);
		multiplayerdireksiyon.transform.Rotate(0,0,2);
		if (wheelfortunehazirmi) {
			// Slows the wheel a little each frame. Once the speed reaches zero, the final z angle
			// chooses the prize.
			wheelfortunehiz-=Time.deltaTime/5;
			wheelfortuneici.transform.Rotate(0,0,wheelfortunehiz);
			if(wheelfortunehiz<=0){
				// The 16 slices are each 22.5 degrees wide. Slice 16 wraps through zero, covering
				// above 349.1 or up to 11.6. For example, stopping at 100 degrees falls in 79.1 to
				// 101.6, slice 4, worth 10000 coins.
				if (wheelfortuneici.transform.localEulerAngles.z>349.1f || wheelfortuneici.transform.localEulerAngles.z<=11.6f){
					kacinciwheelfortune=16;
					award1sound.Play ();
					moneydatabase(2500);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>11.6f && wheelfortuneici.transform.localEulerAngles.z<=34.1f){
					kacinciwheelfortune=1;
					award1sound.Play ();
					moneydatabase(1500);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>34.1f && wheelfortuneici.transform.localEulerAngles.z<=56.6f){
					kacinciwheelfortune=2;
					award1sound.Play ();
					moneydatabase(2000);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>56.6f && wheelfortuneici.transform.localEulerAngles.z<=79.1f){
					kacinciwheelfortune=3;
					award1sound.Play ();
					moneydatabase(3000);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>79.1f && wheelfortuneici.transform.localEulerAngles.z<=101.6f){
					kacinciwheelfortune=4;
					award1sound.Play ();
					moneydatabase(10000);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>101.6f && wheelfortuneici.transform.localEulerAngles.z<=124.1f){
					kacinciwheelfortune=5;
					award1sound.Play ();
					moneydatabase(5000);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>124.1f && wheelfortuneici.transform.localEulerAngles.z<=146.6f){
					kacinciwheelfortune=6;
					award1sound.Play ();
					moneydatabase(500);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>146.6f && wheelfortuneici.transform.localEulerAngles.z<=169.1f){
					kacinciwheelfortune=7;
					award1sound.Play ();
					moneydatabase(5000);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>169.1f && wheelfortuneici.transform.localEulerAngles.z<=191.6f){
					kacinciwheelfortune=8;
					award1sound.Play ();
					moneydatabase(1000);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>191.6f && wheelfortuneici.transform.localEulerAngles.z<=214.1f){
					kacinciwheelfortune=9;
					award1sound.Play ();
					moneydatabase(50);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>214.1f && wheelfortuneici.transform.localEulerAngles.z<=236.6f){
					kacinciwheelfortune=10;
					award1sound.Play ();
					moneydatabase(300);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>236.6f && wheelfortuneici.transform.localEulerAngles.z<=259.1f){
					kacinciwheelfortune=11;
					award1sound.Play ();
					moneydatabase(20000);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>259.1f && wheelfortuneici.transform.localEulerAngles.z<=281.6f){
					kacinciwheelfortune=12;
					award1sound.Play ();
					moneydatabase(1000);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>281.6f && wheelfortuneici.transform.localEulerAngles.z<=304.1f){
					// Slice 13 pays no coins; instead it opens the purchase flow for the
					// allcars5dollar product.
					kacinciwheelfortune=13;
					award2sound.Play ();
					AndroidInAppPurchaseManager.Client.Purchase("allcars5dollar");
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>304.1f && wheelfortuneici.transform.localEulerAngles.z<=326.6f){
					kacinciwheelfortune=14;
					award1sound.Play ();
					moneydatabase(900);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				else if (wheelfortuneici.transform.localEulerAngles.z>326.6f && wheelfortuneici.transform.localEulerAngles.z<=349.1f){
					kacinciwheelfortune=15;
					award1sound.Play ();
					moneydatabase(10);
					wheelfortune.SetActive(false);
					wheelfortunehazirmi=false;
				}
				// Runs whatever the slice, undoing the mute set in zarbutton.
				music.mute=false;
				wheelfortunehazirmi=false;
			}
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {

			
		}
		// Any touch that begins on the title screen plays the intro once; bikeregirismenu blocks
		// repeats.
		if (Input.touchCount != 0){
			for(int i=0;i<Input.touchCount;i++){
				Touch touch = Input.touches[i];
				
				if(touch.phase == TouchPhase.Began){
					if(bikeregirismenu==0){
						supercarlogo.SetActive(false);
						touchtostart.SetActive (false);
						anim.Play ("girispanelduzu");
						anim2.Play ("ustimageduzu");
						nextanim.Play ("nextbuttonduzu");
						hediyeanim.Play ("hediyebuttonduzu");
						bikeregirismenu = 1;
					}
				}
			}
		}
		// far may flare the lights only while the yaw of kameratakip is below 70 or above 290
		// degrees.
		if (kameratakip.transform.localEulerAngles.y<70 || kameratakip.transform.localEulerAngles.y>290){
			faryansinmi=true;
		}else{
			faryansinmi=false;
		}
	}
	/// <summary>
	/// Two-step button. The first press enters the garage; the second goes on to map selection
	/// through bolumegirisdeneme and may offer the rating prompt.
	/// </summary>
	public void garagebutton(){
		if (!hangiileri) {
			if (!butunarabalaracikmi) {
				if (videoreklambikere){
					// Random.Range(0,100) returns 0 to 99, and 49 of those values exceed 50, so
					// menuvideobutton appears about 49% of the time.
					if (UnityEngine.Random.Range (0, 100) > 50) {
						menuvideobutton.SetActive (true);
						hangivideobuttonacildi = false;
					} else {
						menuvideobuttongercek.SetActive (true);
						hangivideobuttonacildi = true;
					}
				}else{
					menuvideobutton.SetActive (true);
					hangivideobuttonacildi = false;
				}
			} else {
				// With all cars unlocked, only menuvideobuttongercek can appear, and only when a
				// rewarded ad is ready.
				if (admobscript.rewardedhazirmi () && videoreklambikere) {
                	menuvideobuttongercek.SetActive (true);
                	hangivideobuttonacildi = true;
				}
			}
			// The left arrow starts disabled, the same state arabadegistir sets for car 1.
			solbuton.GetComponent<Button> ().interactable = false;
			sagbuton.GetComponent<Button> ().interactable = true;
			hangimenu = 0;
			hanginext=false;
			// Music drops to a quarter in the garage. Every exit path multiplies it by 4, so these
			// steps must stay paired or the volume drifts.
			music.volume = music.volume/4;
			clicksound.Play ();
			solbutonsaga.Play ("solbutonsagaduzu");
			sagbutonsola.Play ("sagbutonsoladuzu");
			coloranim.Play ("colorbuttonduzu");
			anim.Play ("girispaneltersi");
			hediyeanim.Play ("hediyebuttontersi");
			backbutonanim.Play ("backbuttonduzu");
			sharebuttonanim.Play ("sharebuttonduzu");
			menuaracsesleri.Instance.ilkmotorsesi ();
			hangiileri = true;
			iconplaygamesobject.SetActive(false);
		} else {
			admobscript.bannerkapat();
			menuvideobuttongercek.SetActive (false);
			menuvideobutton.SetActive (false);
			bolumegirisdeneme ();
			// The count is taken before this load's increment, so 5 means the sixth menu load.
			// Closing the prompt raises the in-memory count, so the check fails for the rest of
			// this visit.
			if(menukacincigiris==5 ||menukacincigiris==20){
				if(!PlayerPrefs.HasKey ("rateyapildimi")){
					ratepleaseobject.SetActive(true);
				}
			}
		}
	}


	/// <summary>
	/// Opens the settings panel and shows the banner while it is open. settingbutontersi reverses
	/// each animation.
	/// </summary>
	public void settingbuton(){
		admobscript.bannerac();
		clicksound.Play ();
		panel2setting.Play ("panel2settingsduzu");
		anim.Play ("girispaneltersi");
		anim2.Play ("ustimagetersi");
		nextanim.Play ("nextbuttontersi");
		hediyeanim.Play ("hediyebuttontersi");
	}
	public void settingbutontersi(){
		admobscript.bannerkapat();
		clicksound.Play ();
		panel2setting.Play ("panel2settingstersi");
		anim.Play ("girispanelduzu");
		anim2.Play ("ustimageduzu");
		nextanim.Play ("nextbuttonduzu");
		hediyeanim.Play ("hediyebuttonduzu");
	}
	/// <summary>
	/// Opens the wheel only once the timer has run out; otherwise it plays a hint and the error
	/// sound. Opening also shows an interstitial, sets a random start angle, mutes music until
	/// Update stops the wheel, and restarts the six-hour timer at once.
	/// </summary>
	public void zarbutton(){
		if (gerisayim>0) {
			zartextanim.Play("zartextduzu");
			errorsound.Play();
		} else {
			Analytics.Instance.sendSystemInfoEvent("clicks","wheelfortuneacildi",null,-1);
			AdmobAds.Instance.interstialgoster();
			wheelfortuneici.transform.Rotate(0,0,UnityEngine.Random.Range(0, 360));
			casinosound.Play ();
			clicksound.Play ();
			music.mute = true;
			wheelfortune.SetActive(true);
			wheelfortunehazirmi=true;
			gunlukgiristakemoney();
		}
	}
	/// <summary>
	/// Goes one level back according to hangimenu, and always returns the mode to 2.
	/// </summary>
	public void backbutton(){
		PlayerPrefs.SetInt("multiplayeroyunmu", 2);
		multiplayeroyunmu=2;
		// Garage back to the entry screen: restores volume and camera, shows the car in use again,
		// hides the lock overlay and closes any side panel.
		if (hangimenu == 0) {
			haritaarkaplan.SetActive(false);
			menuvideobuttongercek.SetActive (false);
			menuvideobutton.SetActive (false);
			admobscript.bannerkapat();
			menukameraanim.Play ("menukameraanimationtersi");
			hanginext=true;
			music.volume = music.volume * 4;
			clicksound.Play ();
			solbutonsaga.Play ("solbutonsagatersi");
			sagbutonsola.Play ("sagbutonsolatersi");
			coloranim.Play ("colorbuttontersi");
			nextanim.Play ("nextbuttonduzu");
			anim.Play ("girispanelduzu");
			backbutonanim.Play ("backbuttontersi");
			hediyeanim.Play ("hediyebuttonduzu");
			hangiileri = false;
			sharebuttonanim.Play ("sharebuttontersi");
			// Browsing in the garage does not change the car in use, so the shown car and
			// hangiaraba return to kullanilanaraba.
			clicksolsag.Instance.kullanilanaraciayarla (kullanilanaraba);
			menuaracsesleri.Instance.motorsesikapat();
			hangiaraba=kullanilanaraba+1;
			kilitresmiobject.SetActive(false);
			menuaracsesleri.Instance.aracsayisi(hangiaraba);
			if (sonmenu == 1) {
				renkanim.Play ("renklertersi");
				reflectiveanim.Play ("reflectivetersi");
			} else if (sonmenu == 2) {
				manevraanim.Play ("manevratersi");
			} else if (sonmenu == 3) {
				kornaanim.Play ("kornatersi");
			}
			sonmenu=0;
			boyabutton.GetComponent<Button> ().interactable = true;
			if (googleplaybaglimi){
				iconplaygamesobject.SetActive (true);
			}
		} else if (hangimenu == 1) {
			// Maps back to the garage when the maps were reached from the garage (hanginext
			// false); otherwise back to the entry screen.
			if(!hanginext){
				clicksound.Play ();
				haritalar[haritakacta].SetActive(false);
				haritaarkaplan.SetActive(false);
				scroolviewanim.Play ("scroolviewtersi");
				nextbutton2.Play ("scroolviewtersi");

				if (!butunarabalaracikmi) {
					if (!hangivideobuttonacildi) {
						menuvideobutton.SetActive (true);

					} else {
						if (videoreklambikere)
						menuvideobuttongercek.SetActive (true);
					}
				} else {
					if (admobscript.rewardedhazirmi () && videoreklambikere) {
						menuvideobuttongercek.SetActive (true);
				}
				}
                
				hangimenu = 0;
				menuaracsesleri.Instance.ilkmotorsesi();
				// Re-entering the garage lowers the music again, because bolumegirisdeneme raised
				// it.
				music.volume = music.volume / 4;
				solbutonsaga.Play ("solbutonsagaduzu");
				sagbutonsola.Play ("sagbutonsoladuzu");
				coloranim.Play ("colorbuttonduzu");
				sharebuttonanim.Play("sharebuttonduzu");
				nextanim.Play ("nextbuttonduzu");
				anim2.Play("ustimageduzu");
			} else {
				clicksound.Play ();
				haritalar[haritakacta].SetActive(false);
				haritaarkaplan.SetActive(false);
				scroolviewanim.Play ("scroolviewtersi");
				nextbutton2.Play ("scroolviewtersi");
				hangimenu = 0;
				backbutonanim.Play ("backbuttontersi");
				nextanim.Play ("nextbuttonduzu");
				anim2.Play("ustimageduzu");
				anim.Play("girispanelduzu");
				hediyeanim.Play ("hediyebuttonduzu");
			}
			boyabutton.GetComponent<Button> ().interactable = true;
			
		} else if (hangimenu == 2) {
			// Share screen back to the garage, showing the same video button as before.
			supercarlogo.SetActive(false);
			haritaarkaplan.SetActive(false);
			if(!butunarabalaracikmi){
				if(!hangivideobuttonacildi){
					menuvideobutton.SetActive(true);
				}else{
					if(videoreklambikere)
					menuvideobuttongercek.SetActive(true);
				}
			}else{
				if (admobscript.rewardedhazirmi () && videoreklambikere) {
					menuvideobuttongercek.SetActive(true);
			}
			}
            
			// When the share icons were open they slide out. boyabutton is re-enabled only on the
			// other path.
			if(shareiconacikmi){
			sharebutton2anim.Play("sharebutton2tersi");
			shareiconacikmi=false;
			}else{
				boyabutton.GetComponent<Button> ().interactable = true;
			}
			hangimenu = 0;
			solbutonsaga.Play ("solbutonsagaduzu");
			sagbutonsola.Play ("sagbutonsoladuzu");
			coloranim.Play ("colorbuttonduzu");
			sharebuttonanim.Play ("sharebuttonduzu");
			nextanim.Play ("nextbuttonduzu");
			anim2.Play("ustimageduzu");
		}
	}
	/// <summary>
	/// Opens the paint panel after closing the manevraanim or kornaanim panel; motorbutton and
	/// farbutton follow the same pattern for their own panels.
	/// </summary>
	public void renkbutton(){
		clicksound.Play ();
		if (sonmenu == 2) {
			manevraanim.Play ("manevratersi");
		} else if (sonmenu == 3) {
			kornaanim.Play ("kornatersi");
		}
		sonmenu = 1;
		renkanim.Play ("renklerduzu");
		reflectiveanim.Play ("reflectiveduzu");
	}
	public void motorbutton(){
		clicksound.Play ();
		if (sonmenu == 1) {
			renkanim.Play ("renklertersi");
			reflectiveanim.Play ("reflectivetersi");
		} else if (sonmenu == 3) {
			kornaanim.Play ("kornatersi");
		}
		sonmenu = 2;
		manevraanim.Play ("manevraduzu");
	}
	public void farbutton(){
		clicksound.Play ();
		if (sonmenu == 1) {
			renkanim.Play ("renklertersi");
			reflectiveanim.Play ("reflectivetersi");
		} else if (sonmenu == 2) {
			manevraanim.Play ("manevratersi");
		}
		sonmenu = 3;
		kornaanim.Play ("kornaduzu");
	}
	/// <summary>
	/// White is free and saved as arabarengi 1. The paid colours use codes 2 to 9.
	/// </summary>
	public void beyazrenk(){
		clicksound.Play ();
		arabarenkmaterials[hangiaraba-1].SetColor ("_Color",Color.white);
		PlayerPrefs.SetInt("arabarengi", 1);
	}
	/// <summary>
	/// The pattern shared by all paid colours: if owned, apply it. If affordable, hide the lock,
	/// set the colour's character, save the car's string, deduct the price and apply it. Otherwise
	/// open the shop with the error sound. Here the price is 200.
	/// </summary>
	public void siyahrenk(){
		if (aracrenkleriacikolanlar [0] == 1) {
			clicksound.Play ();
			arabarenkmaterials [hangiaraba - 1].SetColor ("_Color", new Color32 (71, 71, 71, 255));
			PlayerPrefs.SetInt ("arabarengi", 2);
		} else if (money >= 200) {
			cashsound.Play ();
			renkkilitleri [0].SetActive (false);
			// A char plus a string joins as a string. This replaces index 0, so "00000000" becomes
			// "10000000".
			aracrenkleristring = ('1' + aracrenkleristring.Substring (1, 7));
			PlayerPrefs.SetString ("aracrenkleri" + hangiaraba.ToString (), aracrenkleristring);
			aracrenkleriacikolanlar [0] = 1;
			arabarenkmaterials [hangiaraba - 1].SetColor ("_Color", new Color32 (71, 71, 71, 255));
			moneydatabaseeksilt (200);
			PlayerPrefs.SetInt ("arabarengi", 2);
		} else if (money < 200) {
			inappbutton ();
			errorsound.Play ();
		}
	}
	public void turuncurenk(){
		if (aracrenkleriacikolanlar [1] == 1) {
			clicksound.Play ();
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(212,118,0,255));
			PlayerPrefs.SetInt("arabarengi", 3);
		} else if (money >= 300) {
			cashsound.Play ();
			renkkilitleri [1].SetActive (false);
			// Replaces index 1, e.g. "00000000" becomes "01000000"; price 300.
			aracrenkleristring = aracrenkleristring.Substring(0,1) + '1' + aracrenkleristring.Substring(2,6);
			PlayerPrefs.SetString ("aracrenkleri" + hangiaraba.ToString (), aracrenkleristring);
			aracrenkleriacikolanlar [1] = 1;
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(212,118,0,255));
			moneydatabaseeksilt (300);
			PlayerPrefs.SetInt("arabarengi", 3);
		} else if (money < 300) {
			inappbutton ();
			errorsound.Play ();
		}
	}
	public void pemberenk(){
		if (aracrenkleriacikolanlar [2] == 1) {
			clicksound.Play ();
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(212,0,153,255));
			PlayerPrefs.SetInt("arabarengi", 4);
		} else if (money >= 400) {
			cashsound.Play ();
			renkkilitleri [2].SetActive (false);
			// Replaces index 2; price 400.
			aracrenkleristring = aracrenkleristring.Substring(0,2) + '1' + aracrenkleristring.Substring(3,5);
			PlayerPrefs.SetString ("aracrenkleri" + hangiaraba.ToString (), aracrenkleristring);
			aracrenkleriacikolanlar [2] = 1;
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(212,0,153,255));
			moneydatabaseeksilt (400);
			PlayerPrefs.SetInt("arabarengi", 4);
		} else if (money < 400) {
			inappbutton ();
			errorsound.Play ();
		}
	}
	public void kirmizirenk(){
		if (aracrenkleriacikolanlar [3] == 1) {
			clicksound.Play ();
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(240,0,0,255));
			PlayerPrefs.SetInt("arabarengi", 5);
		} else if (money >= 500) {
			cashsound.Play ();
			renkkilitleri [3].SetActive (false);
			// Replaces index 3; price 500.
			aracrenkleristring = aracrenkleristring.Substring(0,3) + '1' + aracrenkleristring.Substring(4,4);
			PlayerPrefs.SetString ("aracrenkleri" + hangiaraba.ToString (), aracrenkleristring);
			aracrenkleriacikolanlar [3] = 1;
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(240,0,0,255));
			moneydatabaseeksilt (500);
			PlayerPrefs.SetInt("arabarengi", 5);
		} else if (money < 500) {
			inappbutton ();
			errorsound.Play ();
		}
	}
	public void mavirenk(){
		if (aracrenkleriacikolanlar [4] == 1) {
			clicksound.Play ();
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(96,17,233,255));
			PlayerPrefs.SetInt("arabarengi", 6);
		} else if (money >= 600) {
			cashsound.Play ();
			renkkilitleri [4].SetActive (false);
			// Replaces index 4; price 600.
			aracrenkleristring = aracrenkleristring.Substring(0,4) + '1' + aracrenkleristring.Substring(5,3);
			PlayerPrefs.SetString ("aracrenkleri" + hangiaraba.ToString (), aracrenkleristring);
			aracrenkleriacikolanlar [4] = 1;
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(96,17,233,255));
			moneydatabaseeksilt (600);
			PlayerPrefs.SetInt("arabarengi", 6);
		} else if (money < 600) {
			inappbutton ();
			errorsound.Play ();
		}
	}
	public void turkuazrenk(){
		if (aracrenkleriacikolanlar [5] == 1) {
			clicksound.Play ();
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(13,202,219,255));
			PlayerPrefs.SetInt("arabarengi", 7);
		} else if (money >= 700) {
			cashsound.Play ();
			renkkilitleri [5].SetActive (false);
			// Replaces index 5; price 700.
			aracrenkleristring = aracrenkleristring.Substring(0,5) + '1' + aracrenkleristring.Substring(6,2);
			PlayerPrefs.SetString ("aracrenkleri" + hangiaraba.ToString (), aracrenkleristring);
			aracrenkleriacikolanlar [5] = 1;
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(13,202,219,255));
			moneydatabaseeksilt (700);
			PlayerPrefs.SetInt("arabarengi", 7);
		} else if (money < 700) {
			inappbutton ();
			errorsound.Play ();
		}
	}
	public void yesilrenk(){
		if (aracrenkleriacikolanlar [6] == 1) {
			clicksound.Play ();
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(24,234,104,255));
			PlayerPrefs.SetInt("arabarengi", 8);
		} else if (money >= 900) {
			cashsound.Play ();
			renkkilitleri [6].SetActive (false);
			// Replaces index 6; price 900.
			aracrenkleristring = aracrenkleristring.Substring(0,6) + '1' + aracrenkleristring.Substring(7,1);
			PlayerPrefs.SetString ("aracrenkleri" + hangiaraba.ToString (), aracrenkleristring);
			aracrenkleriacikolanlar [6] = 1;
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(24,234,104,255));
			moneydatabaseeksilt (900);
			PlayerPrefs.SetInt("arabarengi", 8);
		} else if (money < 900) {
			inappbutton ();
			errorsound.Play ();
		}
	}
	public void sarirenk(){
		if (aracrenkleriacikolanlar [7] == 1) {
			clicksound.Play ();
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(223,234,24,255));
			PlayerPrefs.SetInt("arabarengi", 9);
		} else if (money >= 800) {
			cashsound.Play ();
			renkkilitleri [7].SetActive (false);
			// Replaces the last index, 7; price 800.
			aracrenkleristring = aracrenkleristring.Substring(0,7) + '1';
			PlayerPrefs.SetString ("aracrenkleri" + hangiaraba.ToString (), aracrenkleristring);
			aracrenkleriacikolanlar [7] = 1;
			arabarenkmaterials[hangiaraba-1].SetColor ("_Color", new Color32(223,234,24,255));
			moneydatabaseeksilt (800);
			PlayerPrefs.SetInt("arabarengi", 9);
		} else if (money < 800) {
			inappbutton ();
			errorsound.Play ();
		}
	}
	/// <summary>
	/// Shows car sayi (1-based) in the garage. If it is locked, the matching unlock overlay
	/// appears; if owned, its paint locks load. Any open side panel is closed.
	/// </summary>
	public void arabadegistir (int sayi){
		if (!butunarabalaracikmi) {
			if (!hangivideobuttonacildi){
			menuvideobutton.SetActive(true);
			}else{
				if(videoreklambikere)
				menuvideobuttongercek.SetActive(true);
			}
		} else {
			if (admobscript.rewardedhazirmi () && videoreklambikere) {
				menuvideobuttongercek.SetActive(true);
		}
		}
		clicksound.Play ();
		hangiaraba = sayi;
		// Car 15 plays the camera animation. Later switches away play it in reverse, but only
		// after it has run once.
		if (hangiaraba == 15) {
			menukameraanim.Play ("menukameraanimationduzu");
			menukameraanimilkdefa=false;
		} else if(!menukameraanimilkdefa){
			menukameraanim.Play ("menukameraanimationtersi");
		}
		// Car 1 disables the left arrow and car 17 the right one. Any other car enables both.
		if (hangiaraba == 1) {
			solbuton.GetComponent<Button> ().interactable = false;
		} else if (hangiaraba == kacarabavar) {
			sagbuton.GetComponent<Button> ().interactable = false;
		} else {
			solbuton.GetComponent<Button> ().interactable = true;
			sagbuton.GetComponent<Button> ().interactable = true;
		}
		if (hangiarabalaracik [hangiaraba - 1] == 0) {
			// Car 14 cannot be bought; the overlay shows video progress, e.g. "37/100".
			if (hangiaraba == 14) {
				arabaikivideobutton.SetActive (false);
				videoimagebuy.SetActive (true);
				goldimagebuy.SetActive (false);
				kilitresmiobject.SetActive (true);
				videoimagetext.text=kacvideoizlendi.ToString()+"/100";
				coloranim.Play ("colorbuttontersi");
				nextanim.Play ("nextbuttontersi");
				sharebuttonanim.Play ("sharebuttontersi");
				nextanim.Play ("nextbuttontersi");
			}else if(hangiaraba==2){
				if(admobscript.rewardedhazirmi()){
					if(videoreklambikere){
				videoimagebuy.SetActive (false);
				arabaikivideobutton.SetActive (true);
				goldimagebuy.SetActive (false);
				kilitresmiobject.SetActive (true);
				coloranim.Play ("colorbuttontersi");
				nextanim.Play ("nextbuttontersi");
				sharebuttonanim.Play ("sharebuttontersi");
				nextanim.Play ("nextbuttontersi");
				}else{
					videoimagebuy.SetActive (false);
					arabaikivideobutton.SetActive (false);
					goldimagebuy.SetActive (true);
					kilitresmiobject.SetActive (true);
					aracfiyatlaritext.text=aracfiyatlari[hangiaraba-1];
					coloranim.Play ("colorbuttontersi");
					nextanim.Play ("nextbuttontersi");
					sharebuttonanim.Play ("sharebuttontersi");
					nextanim.Play ("nextbuttontersi");
					// Shows the cities required, e.g. car 5 needs (5-1)*3 = 12.
					kilitgpssayi.text = ((hangiaraba-1)*3).ToString();
				}
				}else{
					videoimagebuy.SetActive (false);
					arabaikivideobutton.SetActive (false);
					goldimagebuy.SetActive (true);
					kilitresmiobject.SetActive (true);
					aracfiyatlaritext.text=aracfiyatlari[hangiaraba-1];
					coloranim.Play ("colorbuttontersi");
					nextanim.Play ("nextbuttontersi");
					sharebuttonanim.Play ("sharebuttontersi");
					nextanim.Play ("nextbuttontersi");
					kilitgpssayi.text = ((hangiaraba-1)*3).ToString();
				}
			} else {
				videoimagebuy.SetActive (false);
				arabaikivideobutton.SetActive (false);
				goldimagebuy.SetActive (true);
				kilitresmiobject.SetActive (true);
				aracfiyatlaritext.text=aracfiyatlari[hangiaraba-1];
				coloranim.Play ("colorbuttontersi");
				nextanim.Play ("nextbuttontersi");
				sharebuttonanim.Play ("sharebuttontersi");
				nextanim.Play ("nextbuttontersi");
				kilitgpssayi.text = ((hangiaraba-1)*3).ToString();
			}
		} else {
			// Owned car: reloads its paint unlocks and sets each lock icon to match.
			if (PlayerPrefs.HasKey ("aracrenkleri" + hangiaraba.ToString ())) {
				aracrenkleristring = PlayerPrefs.GetString ("aracrenkleri" + hangiaraba.ToString ());
				for (int i=0; i<8; i++) {
					aracrenkleriacikolanlar [i] = int.Parse (aracrenkleristring.Substring (i, 1));
					if (aracrenkleriacikolanlar [i] == 1) {
						renkkilitleri [i].SetActive (false);
					} else {
						renkkilitleri [i].SetActive (true);
					}
				}
			} else {
				aracrenkleristring = "00000000";
				for (int i=0; i<8; i++) {
					aracrenkleriacikolanlar [i] = 0;
					renkkilitleri [i].SetActive (true);
				}
			}
			// Cars 14 and above cannot be painted.
			if (sayi >= 14) {
				boyabutton.GetComponent<Button>().interactable = false;
			} else {
				boyabutton.GetComponent<Button>().interactable = true;
			}
			kilitresmiobject.SetActive(false);
			coloranim.Play ("colorbuttonduzu");
			// Next and share only slide in while in garage mode, not in the multiplayer lobby.
			if (multiplayeroyunmu == 2) {
				nextanim.Play ("nextbuttonduzu");
				sharebuttonanim.Play ("sharebuttonduzu");
			}
		}
		if (sonmenu == 1) {
			renkanim.Play ("renklertersi");
			reflectiveanim.Play ("reflectivetersi");
			sonmenu=0;
		} else if (sonmenu == 2) {
			manevraanim.Play ("manevratersi");
			sonmenu=0;
		} else if (sonmenu == 3) {
			kornaanim.Play ("kornatersi");
			sonmenu=0;
		}
	}
	public void korna(){
		if (money >= 500) {
		}
	}
	/// <summary>
	/// Flashes the headlights for 0.3 s. Lens flares light up only when faryansinmi is true; the
	/// beams always do. Needs two objects tagged farlar and two tagged lightbeam.
	/// </summary>
	public void far(){

		if (faryansinmi){
			farlar=GameObject.FindGameObjectsWithTag("farlar");
			farlar[0].GetComponent<LensFlare>().brightness=0.2f;
			farlar[1].GetComponent<LensFlare>().brightness=0.2f;
		}
		farizleri=GameObject.FindGameObjectsWithTag("lightbeam");
		farizleri [0].GetComponent<MeshRenderer> ().enabled=true;
		farizleri [1].GetComponent<MeshRenderer> ().enabled=true;
		StartCoroutine(farkapat());
	}
	IEnumerator farkapat()
	{
		yield return new WaitForSeconds(0.3f);
		// Looks the flares up again, because far finds them only when faryansinmi is true.
		farlar=GameObject.FindGameObjectsWithTag("farlar");
		farlar[0].GetComponent<LensFlare>().brightness=0f;
		farlar[1].GetComponent<LensFlare>().brightness=0f;
		farizleri [0].GetComponent<MeshRenderer> ().enabled=false;
		farizleri [1].GetComponent<MeshRenderer> ().enabled=false;

	}
	public void reflectiveslider(){
		// One slider value is used for red, green and blue, so the reflection is grey; it applies
		// to the shown car's material.
		reflectivecolor = new Color(hSlider.value,hSlider.value,hSlider.value);
		arabarenkmaterials[hangiaraba-1].SetColor ("_ReflectColor",reflectivecolor);
	}
	public void musicslider(){
		music.volume = mSlider.value ;
		PlayerPrefs.SetFloat("mSlider", mSlider.value);
	}
	public void soundslider(){
		cashsound.volume = sSlider.value;
		clicksound.volume = sSlider.value;
		errorsound.volume = sSlider.value;
		casinosound.volume = sSlider.value;
		award1sound.volume = sSlider.value;
		award2sound.volume = sSlider.value;
		PlayerPrefs.SetFloat("sSlider", sSlider.value);
	}
	/// <summary>
	/// Only saves the flag and sets digersesler; effect volumes are not changed here.
	/// </summary>
	public void soundopen (){
		digersesler = true;
		PlayerPrefs.SetInt ("sesacikmi", 1);
	}
	public void soundclose(){
		digersesler = false;
		PlayerPrefs.SetInt ("sesacikmi", 0);
	}
	public void musicopen(){
		music.mute=false;
		PlayerPrefs.SetInt ("muzikacikmi", 1);
	}
	public void musicclose(){
		music.mute=true;
		PlayerPrefs.SetInt ("muzikacikmi", 0);
	}
	/// <summary>
	/// Quality levels 0 and 1 are indexes into the project's quality list; the second argument
	/// applies expensive changes at once.
	/// </summary>
	public void graphicfast(){
		QualitySettings.SetQualityLevel (0, true);
		PlayerPrefs.SetInt ("goruntukalitesiiyimi", 0);
	}
	public void graphicgood(){
		QualitySettings.SetQualityLevel (1, true);
		PlayerPrefs.SetInt ("goruntukalitesiiyimi", 1);
	}
	/// <summary>
	/// Steps to the next language and wraps to 0 after the last. dilcodes must be indexable at
	/// every index of dilflags.
	/// </summary>
	public void dilsaga(){
		if (kacincidil < dilflags.Length-1) {
			kacincidil=kacincidil+1;
			Language.SwitchLanguage(dilcodes[kacincidil]);
			dilbutton.GetComponent<Image>().sprite = dilflags[kacincidil];
			PlayerPrefs.SetInt("language", kacincidil);
		}else{
			kacincidil=0;
			Language.SwitchLanguage(dilcodes[kacincidil]);
			dilbutton.GetComponent<Image>().sprite = dilflags[kacincidil];
			PlayerPrefs.SetInt("language", kacincidil);
		}		
		dilayarla();
	}
	/// <summary>
	/// Steps back and wraps to the last flag from 0.
	/// </summary>
	public void dilsola(){
		if (kacincidil > 0) {
			kacincidil=kacincidil-1;
			Language.SwitchLanguage(dilcodes[kacincidil]);
			dilbutton.GetComponent<Image>().sprite = dilflags[kacincidil];
			PlayerPrefs.SetInt("language", kacincidil);
		}else{
			kacincidil=dilflags.Length-1;
			Language.SwitchLanguage(dilcodes[kacincidil]);
			dilbutton.GetComponent<Image>().sprite = dilflags[kacincidil];
			PlayerPrefs.SetInt("language", kacincidil);
		}
		dilayarla();
	}
	/// <summary>
	/// Behaves like dilsaga, setting the sprite before switching language.
	/// </summary>
	public void dilorta(){
		if (kacincidil < dilflags.Length-1) {
			kacincidil=kacincidil+1;
			dilbutton.GetComponent<Image>().sprite = dilflags[kacincidil];
			Language.SwitchLanguage(dilcodes[kacincidil]);
			PlayerPrefs.SetInt("language", kacincidil);
		}else{
			kacincidil=0;
			dilbutton.GetComponent<Image>().sprite = dilflags[0];
			Language.SwitchLanguage(dilcodes[0]);
			PlayerPrefs.SetInt("language", kacincidil);
		}
		dilayarla();
	}
	public void acclerationbutton(){
		PlayerPrefs.SetInt("kontrolsensor",1);
		clickcal ();
		touchimage.GetComponent<Image> ().color = new Color32 (255, 255, 225, 255);
		accimage.GetComponent<Image> ().color = new Color32 (241, 165, 0, 255);
	}
	public void touchbutton(){
		PlayerPrefs.SetInt("kontrolsensor",0);
		clickcal ();
		touchimage.GetComponent<Image> ().color = new Color32 (251, 165, 0, 255);
		accimage.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
	}
	public void buybutton(){
		// Three conditions must hold: enough coins, not car 14, and enough completed cities. For
		// example, car 4 needs 9 completed cities, i.e. kacinciharitaacik of at least 10. Any
		// failure opens the shop.
		if (money >= arabafiyatlari [hangiaraba - 1] && hangiaraba!=14 && (kacinciharitaacik-1)>=((hangiaraba-1)*3)) {
			Analytics.Instance.sendSystemInfoEvent("clicks","acilanaraba"+hangiaraba.ToString(),null,-1);
			cashsound.Play ();
			hangiarabalaracik [hangiaraba - 1] = 1;
			// A newly bought paintable car starts white, with fixed specular and a 0.7 grey
			// reflection.
			if (hangiaraba < 14) {
				arabarenkmaterials [hangiaraba - 1].SetColor ("_Color", Color.white);
				arabarenkmaterials [hangiaraba - 1].SetColor ("_SpecColor", new Color32 (62, 62, 62, 128));
				reflectivecolor = new Color (0.7f, 0.7f, 0.7f);
				arabarenkmaterials [hangiaraba - 1].SetColor ("_ReflectColor", reflectivecolor);
				PlayerPrefs.SetInt ("arabarengi", 1);
			}
			moneydatabaseeksilt (arabafiyatlari [hangiaraba - 1]);
			hangiarabalaracik [hangiaraba - 1] = 1;
			hangiarabalaracikstring = string.Empty;
			for (int i=0; i<kacarabavar; i++) {
				hangiarabalaracikstring += hangiarabalaracik [i].ToString ();
			}
			PlayerPrefs.SetString ("hangiarabalaracik", hangiarabalaracikstring);
			kilitresmiobject.SetActive(false);
			coloranim.Play ("colorbuttonduzu");
			if (multiplayeroyunmu == 2) {
				nextanim.Play ("nextbuttonduzu");
				sharebuttonanim.Play ("sharebuttonduzu");
			}
			PlayerPrefs.SetString ("hangiarabalaracik", hangiarabalaracikstring);
			// Loads the new car's paint unlocks so the lock icons match it.
			if (hangiaraba < 14) {
				if (PlayerPrefs.HasKey ("aracrenkleri" + hangiaraba.ToString ())) {
					aracrenkleristring = PlayerPrefs.GetString ("aracrenkleri" + hangiaraba.ToString ());
					for (int i=0; i<8; i++) {
						aracrenkleriacikolanlar [i] = int.Parse (aracrenkleristring.Substring (i, 1));
						if (aracrenkleriacikolanlar [i] == 1) {
							renkkilitleri [i].SetActive (false);
						} else {
							renkkilitleri [i].SetActive (true);
						}
					}
				} else {
					aracrenkleristring = "00000000";
					for (int i=0; i<8; i++) {
						aracrenkleriacikolanlar [i] = 0;
						renkkilitleri [i].SetActive (true);
					}
				}
			}
			if (hangiaraba > 13) {
				boyabutton.GetComponent<Button>().interactable = false;
			} else {
				boyabutton.GetComponent<Button>().interactable = true;
			}
		} else {
			inappbutton ();
			errorsound.Play ();
		}
	}
	/// <summary>
	/// Swaps the entry panel for the daily panel; gunlukgiristersi plays the reverse set.
	/// </summary>
	public void gunlukgiris(){
		anim.Play ("girispaneltersi");
		anim2.Play ("ustimagetersi");
		nextanim.Play ("nextbuttontersi");
		gunlukgirisanim.Play ("gunlukgiristersi");
		hediyeanim.Play ("hediyebuttontersi");
		gunlukpanelanim.Play ("gunlukpanelduzu");
	}
	public void gunlukgiristersi(){
		gunlukpanelanim.Play ("gunlukpaneltersi");
		anim.Play ("girispanelduzu");
		anim2.Play ("ustimageduzu");
		nextanim.Play ("nextbuttonduzu");
		gunlukgirisanim.Play ("gunlukgirisduzu");
		hediyeanim.Play ("hediyebuttonduzu");
	}
	/// <summary>
	/// Opens the reward panel with the banner. The video button works while an ad is ready and
	/// unused. The social buttons stay active until their reward has been claimed.
	/// </summary>
	public void hediyebutton(){
		Analytics.Instance.sendSystemInfoEvent("clicks","hediyebutton",null,-1);
		admobscript.bannerac();
		clicksound.Play();
		anim.Play ("girispaneltersi");
		nextanim.Play ("nextbuttontersi");
		hediyeanim.Play ("hediyebuttontersi");
		hediyepanelianim.Play ("hediyepaneliduzu");
		if(admobscript.rewardedhazirmi() && videoreklambikere){
			hediyevideobutton.GetComponent<Button>().interactable = true;
			}else{
				hediyevideobutton.GetComponent<Button>().interactable = false;
			}
		if (!PlayerPrefs.HasKey ("facebookbutton")) {
			facebookbutton.GetComponent<Button>().interactable = true;
		}
		if (!PlayerPrefs.HasKey ("youtubebutton")) {
			youtubebutton.GetComponent<Button>().interactable = true;
		}
	}
	public void hediyebuttontersi(){
		admobscript.bannerkapat();
		clicksound.Play();
		anim.Play ("girispanelduzu");
		nextanim.Play ("nextbuttonduzu");
		hediyeanim.Play ("hediyebuttonduzu");
		hediyepanelianim.Play ("hediyepanelitersi");
	}
	public void sharebuttonfacebook(){
		Analytics.Instance.sendSystemInfoEvent("clicks","facebookshare",null,-1);
		StartCoroutine(PostFBScreenshot());
	}
	public void sharebuttonwhatsapp(){
		Analytics.Instance.sendSystemInfoEvent("clicks","whatsappshare",null,-1);
		StartCoroutine(PostWhatsappScreenshot());
	}
	public void sharebutton2(){
			Analytics.Instance.sendSystemInfoEvent("clicks","genelshare",null,-1);
			StartCoroutine(PostScreenshot());
		}
	/// <summary>
	/// Opens the share screen (hangimenu 2), hides garage controls and closes any side panel.
	/// </summary>
	public void sharebutton(){
		Analytics.Instance.sendSystemInfoEvent("clicks","sharepage",null,-1);
		admobscript.bannerkapat();
		menuvideobuttongercek.SetActive (false);
		menuvideobutton.SetActive (false);
		shareiconacikmi=true;
		solbutonsaga.Play ("solbutonsagatersi");
		sagbutonsola.Play ("sagbutonsolatersi");
		coloranim.Play ("colorbuttontersi");
		sharebuttonanim.Play ("sharebuttontersi");
		nextanim.Play ("nextbuttontersi");
		anim2.Play ("ustimagetersi");
		hangimenu = 2;
		sharebutton2anim.Play("sharebutton2duzu");
		if (sonmenu == 1) {
			renkanim.Play ("renklertersi");
			reflectiveanim.Play ("reflectivetersi");
		} else if (sonmenu == 2) {
			manevraanim.Play ("manevratersi");
		} else if (sonmenu == 3) {
			kornaanim.Play ("kornatersi");
		}
		sonmenu = 0;
		supercarlogo.SetActive(true);
}
	/// <summary>
	/// Opens map selection from either the garage or the entry screen, setting mode 0.
	/// </summary>
	public void bolumegirisdeneme(){
		admobscript.bannerkapat();
		menuvideobuttongercek.SetActive (false);
		menuvideobutton.SetActive (false);
		PlayerPrefs.SetInt("multiplayeroyunmu", 0);
		haritaarkaplan.SetActive(true);
		multiplayeroyunmu = 0;
		clicksound.Play ();
		// From the garage, restores music volume and stops the engine sound before showing the
		// maps.
		if (!hanginext) {
			music.volume = music.volume*4;
			menuaracsesleri.Instance.motorsesikapat();
			hangimenu=1;
			haritalar[haritakacta].SetActive(true);
			scroolviewanim.Play ("scroolviewduzu");
			nextbutton2.Play ("scroolviewduzu");
			solbutonsaga.Play ("solbutonsagatersi");
			sagbutonsola.Play ("sagbutonsolatersi");
			coloranim.Play ("colorbuttontersi");
			sharebuttonanim.Play ("sharebuttontersi");
			nextanim.Play ("nextbuttontersi");
			anim2.Play("ustimagetersi");
		} else {
			nextanim.Play ("nextbuttontersi");
			anim2.Play("ustimagetersi");
			anim.Play ("girispaneltersi");
			hediyeanim.Play ("hediyebuttontersi");
			menuaracsesleri.Instance.motorsesikapat();
			backbutonanim.Play ("backbuttonduzu");
			hangimenu=1;
			haritalar[haritakacta].SetActive(true);
			scroolviewanim.Play("scroolviewduzu");
			nextbutton2.Play("scroolviewduzu");
		}
	}
	/// <summary>
	/// Each map button hides the current map, dims its button to dark grey, then shows and
	/// highlights its own. haritalar and ulkebutonlar share indexes 0 to 8, here 6.
	/// </summary>
	public void haritagermany(){
		clicksound.Play ();
		haritalar [haritakacta].SetActive (false);
		ulkebutonlar [haritakacta].GetComponent<Image> ().color = new Color32 (26,26,26,255);
		haritalar [6].SetActive (true);
		haritakacta=6;
		ulkebutonlar [6].GetComponent<Image> ().color = new Color32 (116,116,116, 255);
		
	}
	/// <summary>
	/// Index 4.
	/// </summary>
	public void haritaindia(){
		clicksound.Play ();
		haritalar [haritakacta].SetActive (false);
		ulkebutonlar [haritakacta].GetComponent<Image> ().color = new Color32 (26,26,26,255);
		haritalar [4].SetActive (true);
		haritakacta=4;
		ulkebutonlar [4].GetComponent<Image> ().color = new Color32 (116,116,116, 255);
		
	}
	/// <summary>
	/// Index 3.
	/// </summary>
	public void haritafrance(){
		clicksound.Play ();
		haritalar[haritakacta].SetActive(false);
		ulkebutonlar[haritakacta].GetComponent<Image>().color = new Color32 (26,26,26,255);
		haritalar [3].SetActive (true);
		haritakacta=3;
		ulkebutonlar[3].GetComponent<Image>().color = new Color32 (116,116,116, 255);
		
	}
	/// <summary>
	/// Index 2.
	/// </summary>
	public void haritabrazil(){
		clicksound.Play ();
		haritalar[haritakacta].SetActive(false);
		ulkebutonlar[haritakacta].GetComponent<Image>().color = new Color32 (26,26,26,255);
		haritalar [2].SetActive (true);
		haritakacta=2;
		ulkebutonlar[2].GetComponent<Image>().color = new Color32 (116,116,116,255);
		
	}
	/// <summary>
	/// Index 5.
	/// </summary>
	public void haritajapan(){
		clicksound.Play ();
		haritalar [haritakacta].SetActive (false);
		ulkebutonlar [haritakacta].GetComponent<Image> ().color = new Color32 (26,26,26,255);
		haritalar [5].SetActive (true);
		haritakacta=5;
		ulkebutonlar [5].GetComponent<Image> ().color = new Color32 (116,116,116, 255);
	}
	/// <summary>
	/// Index 1.
	/// </summary>
	public void haritaus(){
		clicksound.Play ();
		haritalar [haritakacta].SetActive (false);
		ulkebutonlar [haritakacta].GetComponent<Image> ().color = new Color32 (26,26,26,255);
		haritalar [1].SetActive (true);
		haritakacta=1;
		ulkebutonlar [1].GetComponent<Image> ().color = new Color32 (116,116,116, 255);
	}
	/// <summary>
	/// Index 0.
	/// </summary>
	public void haritauk(){
		clicksound.Play ();
		haritalar [haritakacta].SetActive (false);
		ulkebutonlar [haritakacta].GetComponent<Image> ().color = new Color32 (26,26,26,255);
		haritalar [0].SetActive (true);
		haritakacta=0;
		ulkebutonlar [0].GetComponent<Image> ().color = new Color32 (116,116,116, 255);
	}
	/// <summary>
	/// Index 7, the starting map.
	/// </summary>
	public void haritaturkey(){
		clicksound.Play ();
		haritalar [haritakacta].SetActive (false);
		ulkebutonlar [haritakacta].GetComponent<Image> ().color = new Color32 (26,26,26,255);
		haritalar [7].SetActive (true);
		haritakacta=7;
		ulkebutonlar [7].GetComponent<Image> ().color = new Color32 (116,116,116, 255);
	}
	/// <summary>
	/// Index 8.
	/// </summary>
	public void haritamoscow(){
		clicksound.Play ();
		haritalar [haritakacta].SetActive (false);
		ulkebutonlar [haritakacta].GetComponent<Image> ().color = new Color32 (26,26,26,255);
		haritalar [8].SetActive (true);
		haritakacta=8;
		ulkebutonlar [8].GetComponent<Image> ().color = new Color32 (116,116,116, 255);
	}
	/// <summary>
	/// Called once a second. For example, gerisayim 3726 ticks to 3725, which is 1 h,
	/// (3725-3600)/60 = 2 min and 5 s, shown as "01:02:05".
	/// </summary>
	void sayim()
	{
		if (gerisayim > 0) {
			gerisayim = gerisayim-1;
			saat = gerisayim / 3600;
			dakika = (gerisayim - (saat * 3600)) / 60;
			saniye = gerisayim- ((saat * 3600) + (dakika * 60));
			
			gerisayimtext = string.Format ("{0:00}:{1:00}:{2:00}", saat, dakika, saniye);
            gerisayimtextcanvas.text = gerisayimtext;
			moregametext.text = gerisayimtext;
		} else {
			// Timer done: shows the localized spin text and enables the spin button.
			gerisayimtext = Language.Get("spin");
			gerisayimtextcanvas.text = gerisayimtext;
			gerisayimbutton.interactable=true;
			moregametext.text = gerisayimtext;
			
		}
	}
	/// <summary>
	/// Restarts the six-hour wait from the present time and saves that time, so Awake can work out
	/// the elapsed time on the next load.
	/// </summary>
	public void gunlukgiristakemoney(){

		gerisayimsaniye=0;
		PlayerPrefs.SetString("eskisistemsaati", System.DateTime.Now.ToString("HH:mm:ss"));
		PlayerPrefs.SetString("eskisistemtarihi", System.DateTime.Now.ToString("MM/dd/yyyy"));
		gerisayim = 21600 - gerisayimsaniye;
		gerisayimbutton.interactable=false;
	}
	/// <summary>
	/// Checks the stake before matchmaking; e.g. hangimulti 3 needs 3000 coins. The coins are
	/// deducted only when the countdown in Update ends.
	/// </summary>
	public void multiplayerbutton(int hangimulti){
		clickcal ();
		kacparalikmulti = hangimulti;
		if (money >= hangimulti * 1000) {
			PlayerPrefs.SetInt ("hangimulti", hangimulti);
			waitingimage.SetActive (true);
			waitingtext.text=Language.Get("waitingplayer");
			multiplayeryeni.Instance.findMatch ();
		} else {
			inappbutton ();
			errorsound.Play ();
		}
	}
	/// <summary>
	/// Opens the coin shop. Its video button works only while a rewarded ad is ready and unused.
	/// </summary>
	public void inappbutton (){
		Analytics.Instance.sendSystemInfoEvent("clicks","inappbutton",null,-1);
		clicksound.Play ();
		haritaarkaplan.SetActive(true);
		inappobject.SetActive (true);
		if (admobscript.rewardedhazirmi () && videoreklambikere) {
			inappvideobutton.GetComponent<Button> ().interactable = true;
		} else {
			inappvideobutton.GetComponent<Button> ().interactable = false;
		}
	}
	public void inappcarpi (){
		clicksound.Play ();
		haritaarkaplan.SetActive(false);
		inappobject.SetActive (false);
	}
	/// <summary>
	/// Coin video worth 1000; videoizle3000 uses multiplier 3.
	/// </summary>
	public void videoizle(){
		arabavideosumuizlendi = false;
		hangivideoizlendi=1;
		ShowRewardedAd();
	}
	public void videoizle3000(){
		arabavideosumuizlendi = false;
		hangivideoizlendi=3;
		ShowRewardedAd();
	}
	public void inappremoveadstamam(){
		admobscript.reklamsatinalindiyap();
	}
	public void inapp1(){
		clickcal();
	}
	/// <summary>
	/// Starts a store purchase. Coins are credited later through OnProductPurchased; inapp3 to
	/// inapp5 do the same for their products.
	/// </summary>
	public void inapp2(){
		AndroidInAppPurchaseManager.Client.Purchase("50.000gold");
		clickcal();
	}
	public void inapp3(){
		AndroidInAppPurchaseManager.Client.Purchase("100.000gold");
		clickcal();
	}
	public void inapp4(){
		AndroidInAppPurchaseManager.Client.Purchase("500.000gold");
		clickcal();
	}
	public void inapp5(){
		AndroidInAppPurchaseManager.Client.Purchase("1.000.000gold");
		clickcal();
	}
	/// <summary>
	/// Plays a rewarded ad; no purchase is started here.
	/// </summary>
	public void inappremoveads(){
		clickcal();
		ShowRewardedAd();
	}
	public void inappallcars(){
		AndroidInAppPurchaseManager.Client.Purchase("allcars");
		Analytics.Instance.sendSystemInfoEvent("clicks","inappallcars",null,-1);
	}
	/// <summary>
	/// Opens the page in the installed app when present, else in a browser. The first claim pays
	/// 5000 coins, and the saved key keeps the button disabled.
	/// </summary>
	public void facebooklike(){
		if (IsAppInstalled("com.facebook.katana")){
		Application.OpenURL ("fb://page/000000000000000");
		} else {
			Application.OpenURL ("https://www.facebook.com/example-page-000000000000000");
		}
		PlayerPrefs.SetInt("facebookbutton",1);
		facebookbutton.GetComponent<Button>().interactable = false;
		moneydatabase (5000);
	}
	/// <summary>
	/// Only cities up to kacinciharitaacik can be played. It saves city, car and level choices,
	/// then loads scene 8.
	/// </summary>
	public void citybuttons(int kacincisehir){
		if (kacinciharitaacik >= kacincisehir) {
			PlayerPrefs.SetInt("multiplayeroyunmu", 0);
			multiplayeroyunmu = 0;
			admobscript.bolumayarla (0);
			admobscript.reklamisagasagiayarla ();
			admobscript.bannerac ();
			PlayerPrefs.SetInt ("kacincisehir", kacincisehir);
			clicksound.Play ();
			PlayerPrefs.SetInt ("kacinciaraba", hangiaraba);
			// The level index cycles 3 to 7; e.g. city 7 gives 7%5+3 = 5.
			PlayerPrefs.SetInt ("hangibolumyuklenecek", kacincisehir%5+3);
			PlayerPrefs.SetInt ("kacinciharitaoynanan", kacincisehir);
			SceneManager.LoadSceneAsync (8);
		} else {
			errorsound.Play ();
		}
	}
	/// <summary>
	/// Starts the highest unlocked city directly, using the same saved keys as citybuttons.
	/// </summary>
	public void startbutton (){
		admobscript.bolumayarla (0);
		PlayerPrefs.SetInt("multiplayeroyunmu", 0);
		multiplayeroyunmu = 0;
		PlayerPrefs.SetInt ("kacincisehir", kacinciharitaacik);
		clicksound.Play ();
		PlayerPrefs.SetInt ("kacinciaraba", hangiaraba);
		PlayerPrefs.SetInt("hangibolumyuklenecek", kacinciharitaacik%5+3);
		PlayerPrefs.SetInt ("kacinciharitaoynanan", kacinciharitaacik);
		admobscript.reklamisagasagiayarla ();
		admobscript.bannerac ();
		SceneManager.LoadSceneAsync (8);
	}
	/// <summary>
	/// Adds coins to both the saved balance and the shown one.
	/// </summary>
	public void moneydatabase(int paraekleme){
		if (PlayerPrefs.HasKey ("money")) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + paraekleme);
		} else {
			PlayerPrefs.SetInt ("money", paraekleme);
		}
		money = money + paraekleme;
		moneytext.text = money.ToString ();
	}
	/// <summary>
	/// No balance check is done here; the buy paths check money first.
	/// </summary>
	public void moneydatabaseeksilt(int paracikarma){
		PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - paracikarma);
		money = money - paracikarma;
		moneytext.text = money.ToString ();
	}
	public void clickcal(){
		clicksound.Play ();
	}
	/// <summary>
	/// Used for failed purchases: opens the shop and plays the error sound.
	/// </summary>
	public void errorcal(){
		inappbutton();
		errorsound.Play ();
	}
	public void cashcal(){
		cashsound.Play ();
	}
	public void awardcal(){
		award1sound.Play ();
	}
	public void butunarabalariac(){
		// The string needs one '1' per car, kacarabavar of them.
		PlayerPrefs.SetString ("hangiarabalaracik", "11111111111111111");
		for (int i=0; i<kacarabavar; i++) {
			hangiarabalaracik [i] = 1;
		}
	}
    public void ShowRewardedAd()
    {
		// The results are handled in videoizlendiadmobad and videokapatildi.
		admobscript.rewardedgoster();
    }
	/// <summary>
	/// Dismisses the prompt and raises the count so it is not offered again this visit.
	/// </summary>
	public void ratepleasekapat(){
		ratepleaseobject.SetActive (false);
		menukacincigiris = menukacincigiris + 1;
		Analytics.Instance.sendSystemInfoEvent("clicks","ratepleasekapat",null,-1);
	}
	/// <summary>
	/// Saves that rating was done, pays 10000 coins and opens the store page.
	/// </summary>
	public void ratepleaseokey(){

		PlayerPrefs.SetInt ("rateyapildimi", 1);
		ratepleaseobject.SetActive (false);
		menukacincigiris = menukacincigiris + 1;
		moneydatabase (10000);
		Analytics.Instance.sendSystemInfoEvent("clicks","ratepleaseokey",null,-1);
		Application.OpenURL("market://details?id=com.example.app");
	}
	public void videohaziradmobad(){
		menuvideohazirmi = true;
	}
	/// <summary>
	/// Applies a completed rewarded video. A car video unlocks the shown car like buybutton does,
	/// with no charge. A coin video pays 1000 times hangivideoizlendi, counts toward 100 videos and
	/// uses up this visit's video.
	/// </summary>
	public void videoizlendiadmobad(){
     	
		if(arabavideosumuizlendi){
			Analytics.Instance.sendSystemInfoEvent("clicks","videoizlenerekacilanaraba"+hangiaraba.ToString(),null,-1);
			cashsound.Play ();
			hangiarabalaracik [hangiaraba - 1] = 1;
			if (hangiaraba < 14) {
				arabarenkmaterials [hangiaraba - 1].SetColor ("_Color", Color.white);
				arabarenkmaterials [hangiaraba - 1].SetColor ("_SpecColor", new Color32 (62, 62, 62, 128));
				reflectivecolor = new Color (0.7f, 0.7f, 0.7f);
				arabarenkmaterials [hangiaraba - 1].SetColor ("_ReflectColor", reflectivecolor);
				PlayerPrefs.SetInt ("arabarengi", 1);
			}
			hangiarabalaracik [hangiaraba - 1] = 1;
			hangiarabalaracikstring = string.Empty;
			for (int i=0; i<kacarabavar; i++) {
				hangiarabalaracikstring += hangiarabalaracik [i].ToString ();
			}
			PlayerPrefs.SetString ("hangiarabalaracik", hangiarabalaracikstring);
			kilitresmiobject.SetActive(false);
			coloranim.Play ("colorbuttonduzu");
			if (multiplayeroyunmu == 2) {
				nextanim.Play ("nextbuttonduzu");
				sharebuttonanim.Play ("sharebuttonduzu");
			}
			PlayerPrefs.SetString ("hangiarabalaracik", hangiarabalaracikstring);
			if (hangiaraba < 14) {
				if (PlayerPrefs.HasKey ("aracrenkleri" + hangiaraba.ToString ())) {
					aracrenkleristring = PlayerPrefs.GetString ("aracrenkleri" + hangiaraba.ToString ());
					for (int i=0; i<8; i++) {
						aracrenkleriacikolanlar [i] = int.Parse (aracrenkleristring.Substring (i, 1));
						if (aracrenkleriacikolanlar [i] == 1) {
							renkkilitleri [i].SetActive (false);
						} else {
							renkkilitleri [i].SetActive (true);
						}
					}
				} else {
					aracrenkleristring = "00000000";
					for (int i=0; i<8; i++) {
						aracrenkleriacikolanlar [i] = 0;
						renkkilitleri [i].SetActive (true);
					}
				}
			}
			if (hangiaraba > 13) {
				boyabutton.GetComponent<Button>().interactable = false;
			} else {
				boyabutton.GetComponent<Button>().interactable = true;
			}
		}else{
			videoreklambikere=false;
			menuvideobuttongercek.SetActive (false);
			inappvideobutton.GetComponent<Button> ().interactable = false;
			hediyevideobutton.GetComponent<Button>().interactable = false;
			menuvideohazirmi = false;
			videoizlendimi=true;
			moneydatabase(1000*hangivideoizlendi);
			award1sound.Play();
			kacvideoizlendi=kacvideoizlendi+1;
			textvideoust.text=kacvideoizlendi.ToString();
			PlayerPrefs.SetInt("kacvideo", kacvideoizlendi);
			// At exactly 100 videos, car 14 is unlocked and scene 1 reloads to show it.
			if(kacvideoizlendi==100){
				hangiarabalaracik [13] = 1;
				hangiarabalaracikstring = string.Empty;
				for (int i=0; i<kacarabavar; i++) {
					hangiarabalaracikstring += hangiarabalaracik [i].ToString ();
				}
				PlayerPrefs.SetString ("hangiarabalaracik", hangiarabalaracikstring);
				SceneManager.LoadSceneAsync(1);
			}
		}
	}
	/// <summary>
	/// A dismissed video still uses up this visit's video and hides or disables every video button.
	/// </summary>
	public void videokapatildi(){
		videoreklambikere=false;
		menuvideobuttongercek.SetActive (false);
		menuvideobutton.SetActive (false);
		menuvideohazirmi = false;
		inappvideobutton.GetComponent<Button> ().interactable = false;
		hediyevideobutton.GetComponent<Button>().interactable = false;
	}
	/// <summary>
	/// Asks the Android package manager for a launch intent. It returns false when there is none or
	/// the call throws.
	/// </summary>
	public bool IsAppInstalled(string bundleID){
		AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
		Debug.Log(" ********LaunchOtherApp ");
		AndroidJavaObject launchIntent = null;
		try{
			launchIntent = packageManager.Call<AndroidJavaObject> ("getLaunchIntentForPackage",bundleID);
		}catch(Exception ex){
			Debug.Log("exception"+ex.Message);
		}
		if (launchIntent == null)
			return false;
		else
			return true;
	}
	/// <summary>
	/// Moves the menu into the pre-race lobby state and starts the countdown, which Update runs
	/// while digeroyuncugeldimi is set.
	/// </summary>
	public void multiplayerbaslat(){
		PlayerPrefs.SetInt("multiplayeroyunmu", 1);
		multiplayeroyunmu = 1;
		hangimenu = 0;
		hanginext=false;
		music.volume = music.volume / 4;
		waitingimage.SetActive (false);
		multiplayerprogressbikere = false;
		solbutonsaga.Play ("solbutonsagaduzu");
		sagbutonsola.Play ("sagbutonsoladuzu");
		coloranim.Play ("colorbuttonduzu");
		backbutonanim.Play ("backbuttonduzu");
		multiplayeranim.Play ("multiplayeranimationtersi");
		countdownmultiplayer.SetActive (true);
		backbuttonmultiplayer.GetComponent<Button>().interactable = false;
		inappbuttonmultiplayer.GetComponent<Button>().interactable = false;
		menuaracsesleri.Instance.ilkmotorsesi ();
		digeroyuncugeldimi = true;
	}
	/// <summary>
	/// Shows the top speed leaderboard when signed in; otherwise asks AdmobAds to sign in.
	/// </summary>
	public void leaderbordgoster(){
		Analytics.Instance.sendSystemInfoEvent("clicks","leaderboardbutton",null,-1);
		if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			Singleton<GooglePlayManager>.Instance.ShowLeaderBoardById(GPGSIds.leaderboard_top_speed);
		}else{
			AdmobAds.Instance.GooglePlayBaglan();
		}
	}
	public void ratebutton(){
		Analytics.Instance.sendSystemInfoEvent("clicks","ratebutton",null,-1);
		Application.OpenURL("market://details?id=com.example.app");
	}
	/// <summary>
	/// With the countdown running, the lobby is torn down back to the menu; otherwise only the
	/// waiting screen is cancelled.
	/// </summary>
	public void multiplayerkontrol(){
		if (digeroyuncugeldimi) {
			multiplayerbitir();
			digeroyuncugeldimi=false;
			PlayerPrefs.SetInt("multiplayeroyunmu", 2);
			multiplayeroyunmu = 2;
		}else{
			digeroyuncugeldimi=false;
			multiplayerprogressiptal();
			PlayerPrefs.SetInt("multiplayeroyunmu", 2);
			multiplayeroyunmu = 2;
		}
	}
	public void multiplayerprogressiptal(){
		waitingimage.SetActive (false);
		multiplayerprogressbikere = false;
		PlayerPrefs.SetInt("multiplayeroyunmu", 2);
		multiplayeroyunmu = 2;
	}
	/// <summary>
	/// Undoes multiplayerbaslat: restores volume, animations and buttons, stops the engine sound
	/// and resets the countdown to 20.
	/// </summary>
	public void multiplayerbitir(){
		PlayerPrefs.SetInt("multiplayeroyunmu", 2);
		multiplayeroyunmu = 2;
		hangimenu = 0;
		hanginext=false;
		multiplayerprogressiptal ();
		music.volume = music.volume*4;
		countdownmultiplayer.SetActive (false);
		solbutonsaga.Play ("solbutonsagatersi");
		sagbutonsola.Play ("sagbutonsolatersi");
		coloranim.Play ("colorbuttontersi");
		if (sonmenu == 1) {
			renkanim.Play ("renklertersi");
			reflectiveanim.Play ("reflectivetersi");
		} else if (sonmenu == 2) {
			manevraanim.Play ("manevratersi");
		} else if (sonmenu == 3) {
			kornaanim.Play ("kornatersi");
		}
		nextanim.Play ("nextbuttonduzu");
		anim.Play ("girispanelduzu");
		hediyeanim.Play ("hediyebuttonduzu");
		backbutonanim.Play ("backbuttontersi");
		backbuttonmultiplayer.GetComponent<Button>().interactable = true;
		inappbuttonmultiplayer.GetComponent<Button>().interactable = true;
		menuaracsesleri.Instance.motorsesikapat();
		digeroyuncugeldimi = false;
		digeroyuncuzaman = 20;
	}
	/// <summary>
	/// Opens the multiplayer panel only when signed in to Google Play; otherwise asks to sign in.
	/// </summary>
	public void multiplayerpaneli(){
		if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			admobscript.bannerac();
			clickcal ();
			Analytics.Instance.sendSystemInfoEvent("clicks","multiplayerclick",null,-1);
			nextanim.Play ("nextbuttontersi");
			anim.Play ("girispaneltersi");
			hediyeanim.Play ("hediyebuttontersi");
			multiplayeranim.Play ("multiplayeranimationduzu");
		}else{
			AdmobAds.Instance.GooglePlayBaglan();
		}
	}
	public void multiplayerpanelitersi(){
		admobscript.bannerkapat();
		nextanim.Play ("nextbuttonduzu");
		anim.Play ("girispanelduzu");
		hediyeanim.Play ("hediyebuttonduzu");
		multiplayeranim.Play ("multiplayeranimationtersi");
	}
	public void multiplayercarpi(){
		multiplayeryeni.Instance.LeaveRoomInstance ();
		multiplayerprogressiptal ();
	}
	/// <summary>
	/// Marks the next rewarded video as a car unlock for the shown car.
	/// </summary>
	public void arabavideosuizle(){
		arabavideosumuizlendi = true;
		ShowRewardedAd ();
	}
	/// <summary>
	/// Purchase grants change only the saved balance and then reload scene 1, whose Awake reads the
	/// new balance. The other coin grants follow the same pattern.
	/// </summary>
	public void inapp1tamam(){
		if (PlayerPrefs.HasKey ("money")) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 10000);
		} else {
			PlayerPrefs.SetInt ("money", 10000);
		}
		SceneManager.LoadSceneAsync(1);
	}
	public void inapp2tamam(){
		if (PlayerPrefs.HasKey ("money")) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 50000);
		} else {
			PlayerPrefs.SetInt ("money", 50000);
		}
		SceneManager.LoadSceneAsync(1);
	}
	public void inapp3tamam(){
		if (PlayerPrefs.HasKey ("money")) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 100000);
		} else {
			PlayerPrefs.SetInt ("money", 100000);
		}
		SceneManager.LoadSceneAsync(1);
	}
	public void inapp4tamam(){
		if (PlayerPrefs.HasKey ("money")) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 500000);
		} else {
			PlayerPrefs.SetInt ("money", 500000);
		}
		SceneManager.LoadSceneAsync(1);
	}
	public void inapp5tamam(){
		if (PlayerPrefs.HasKey ("money")) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000000);
		} else {
			PlayerPrefs.SetInt ("money", 1000000);
		}
		SceneManager.LoadSceneAsync(1);
	}
	public void inapp6tamam(){

	}
	/// <summary>
	/// Unlocks every car in PlayerPrefs and reloads scene 1 so Awake rebuilds the array.
	/// </summary>
	public void inapp7tamam(){
		PlayerPrefs.SetString ("hangiarabalaracik", "11111111111111111");
		SceneManager.LoadSceneAsync(1);
	}
	/// <summary>
	/// Restores earlier purchases from the store inventory. Each saved flag stops that grant from
	/// being applied again.
	/// </summary>
	public void refresh(){
		clicksound.Play();
		if(!PlayerPrefs.HasKey("removeadsmi")){
			if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("removeads")){
				PlayerPrefs.SetInt("removeadsmi",1);
				inappremoveadstamam();
			}
		}
		if(!PlayerPrefs.HasKey("butunarabalaracildimi")){
			if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("allcars") || AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("allcars5dollar")){
				PlayerPrefs.SetInt("butunarabalaracildimi",1);
				inapp7tamam();
			}
		}
	}
	/// <summary>
	/// Pays 3000 coins once and keeps the button disabled.
	/// </summary>
	public void youtobebutton(){
		PlayerPrefs.SetInt("youtubebutton",1);
		youtubebutton.GetComponent<Button>().interactable = false;
		moneydatabase(3000);
		Application.OpenURL ("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
	}
 public void noadsbutton(){
	 AndroidInAppPurchaseManager.Client.Purchase("removeads");
	 Analytics.Instance.sendSystemInfoEvent("clicks","noadsbutton",null,-1);
 }
 /// <summary>
 /// Fetches a URL and returns at most its first 80 characters. It returns an empty string for a
 /// non-2xx status or any exception.
 /// </summary>
 public string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
        try
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                // Accepts status codes 200 to 298.
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                    {
                        //We are limiting the array to 80 so we don't have
                        //to parse the entire html document feel free to 
                        //adjust (probably stay under 300)
                        char[] cs = new char[80];
                        // Read can return fewer than 80 characters, so only the characters
                        // actually read are appended.
                        int okunan = reader.Read(cs, 0, cs.Length);
                        foreach(char ch in new System.ArraySegment<char>(cs, 0, okunan))
                        {
                            html +=ch;
                        }
                    }
                }
            }
        }
        catch
        {
            return "";
        }
        return html;
    }
	/// <summary>
	/// Fills localizetextler, which needs at least 33 entries; indexes 4 and 30 both use the "next"
	/// key.
	/// </summary>
	void dilayarla(){
		localizetextler[0].text = Language.Get("click_to_start");
		localizetextler[1].text = Language.Get("settings");
		localizetextler[2].text = Language.Get("multiplayer");
		localizetextler[3].text = Language.Get("cars");
		localizetextler[4].text = Language.Get("next");
		localizetextler[5].text = Language.Get("watch");
		localizetextler[6].text = Language.Get("like");
		localizetextler[7].text = Language.Get("allcars");
		localizetextler[8].text = Language.Get("music");
		localizetextler[9].text = Language.Get("turkey");
		localizetextler[10].text = Language.Get("germany");
		localizetextler[11].text = Language.Get("india");
		localizetextler[12].text = Language.Get("england");
		localizetextler[13].text = Language.Get("united_states");
		localizetextler[14].text = Language.Get("france");
		localizetextler[15].text = Language.Get("brazil");
		localizetextler[16].text = Language.Get("japan");
		localizetextler[17].text = Language.Get("russia");
		localizetextler[18].text = Language.Get("buy");
		localizetextler[19].text = Language.Get("watch_a_video");
		localizetextler[20].text = Language.Get("like_facebook");
		localizetextler[21].text = Language.Get("spin");
		localizetextler[22].text = Language.Get("paint");
		localizetextler[23].text = Language.Get("send");
		localizetextler[24].text = Language.Get("send_friend");
		localizetextler[25].text = Language.Get("power");
		localizetextler[26].text = Language.Get("handling");
		localizetextler[27].text = Language.Get("brake");
		localizetextler[28].text = Language.Get("sound");
		localizetextler[29].text = Language.Get("controls");
		localizetextler[30].text = Language.Get("next");
		localizetextler[31].text = Language.Get("rateplease");
		localizetextler[32].text = Language.Get("allcarsmenu");

	}
	/// <summary>
	/// Waits for the end of the frame so the frame is fully rendered before ReadPixels. It then
	/// shares the screenshot to the given package and destroys the texture. The other two share
	/// coroutines differ only in the target.
	/// </summary>
	IEnumerator PostFBScreenshot ()
	{
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		AndroidSocialGate.StartShareIntent ("Racing for Car", "Google Play & App Store", tex, "facebook.katana");
		Destroy (tex);
	}
	IEnumerator PostWhatsappScreenshot ()
	{
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		AndroidSocialGate.StartShareIntent ("Racing for Car", "Google Play & App Store", tex, "whatsapp");
		Destroy (tex);
	}
	IEnumerator PostScreenshot ()
	{
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		AndroidSocialGate.StartShareIntent ("Racing for Car", "Google Play & App Store", tex, "");
		Destroy (tex);
	}
	/// <summary>
	/// Alternates the six lights, three blue and three red with zero alpha, swapping the groups on
	/// each call.
	/// </summary>
	void polisisikackapat(){
		if (polisisiklaribool){
			ambulanspolisisiklari[0].GetComponent<LensFlare>().color=new Color32(0, 0, 255, 255);
			ambulanspolisisiklari[1].GetComponent<LensFlare>().color=new Color32(0, 0, 255, 255);
			ambulanspolisisiklari[2].GetComponent<LensFlare>().color=new Color32(0, 0, 255, 255);
			ambulanspolisisiklari[3].GetComponent<LensFlare>().color=new Color32(255, 0, 0, 0);
			ambulanspolisisiklari[4].GetComponent<LensFlare>().color=new Color32(255, 0, 0, 0);
			ambulanspolisisiklari[5].GetComponent<LensFlare>().color=new Color32(255, 0, 0, 0);
			polisisiklaribool=false;
		}else{
			ambulanspolisisiklari[0].GetComponent<LensFlare>().color=new Color32(255, 0, 0, 0);
			ambulanspolisisiklari[1].GetComponent<LensFlare>().color=new Color32(255, 0, 0, 0);
			ambulanspolisisiklari[2].GetComponent<LensFlare>().color=new Color32(255, 0, 0, 0);
			ambulanspolisisiklari[3].GetComponent<LensFlare>().color=new Color32(0, 0, 255, 255);
			ambulanspolisisiklari[4].GetComponent<LensFlare>().color=new Color32(0, 0, 255, 255);
			ambulanspolisisiklari[5].GetComponent<LensFlare>().color=new Color32(0, 0, 255, 255);
			polisisiklaribool=true;
		}
	}
}
