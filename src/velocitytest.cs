/*
 * Drives the player's car through a timed traffic run and scores it. Awake turns saved prefs
 * (control mode, car index, three upgrade digits, play mode) into handling multipliers, a time
 * limit and a finish distance. Each frame, FixedUpdate applies steering and forward or braking
 * force and derives speed. Update scans sideways for near-miss combos, and LateUpdate runs the
 * timer, nitro, rpm, HUD and end-of-race checks. A run ends by crash (kazami), timeout
 * (surebittimi) or finish (finishmi); each end starts a coroutine that animates the results and
 * then counts money up through InvokeRepeating, while UI buttons and ad callbacks change the same
 * shared fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using SA.Common.Pattern;
using System;

/// <summary>
/// Awake stores the most recently awoken component in the static Instance property.
/// </summary>
public class velocitytest : MonoBehaviour {
    /// <summary>
    /// Chooses what videoizlendiadmobad rewards: true (set by ikikatkazan) doubles the money, false
    /// (set by videoiconartionbutton) adds 10 seconds.
    /// </summary>
    bool hangivideobutton;
    public GameObject videoiconartion;
    public GameObject finishraceobject;
    private multiplayeryeni scriptmultiplayer;
    private GameObject multiplayerobject;
    private AdmobAds admobscript;
    private GameObject AdMobadobject;
    /// <summary>
    /// Lets LateUpdate hide the video icon only once, the first time the car passes z = 200.
    /// </summary>
    bool videoiconbikere = true;
    public GameObject nexticon;
    /// <summary>
    /// Stays 0 until the timeout branch in LateUpdate has run, then becomes 1, so that branch
    /// starts its game-over coroutine once.
    /// </summary>
    int kalanzamanbikere;
    public GameObject multix2kazan1;
    /// <summary>
    /// Three digit characters, each the upgrade level of one handling value; "000" when nothing is
    /// saved.
    /// </summary>
    string kademestring = "000";
    /// <summary>
    /// Amount moved so far in the head-to-head payout count; grows by 5 times the stake on each
    /// sayimmultiplayer tick.
    /// </summary>
    private int multigerisayimdeger;
    public Text multiaraba1text;
    public Text multiaraba2text;
    bool videoreklambikere = true;
    /// <summary>
    /// Stake multiplier read from "hangimulti" in mode 3; the payout screen shows 1000 and 2000
    /// times this value.
    /// </summary>
    private int multiplayerkacparalikoyun = 1;
    /// <summary>
    /// Opponent's last reported z position, or 10000 after oyuncuayrildi when the opponent was
    /// ahead or level.
    /// </summary>
    private int multiplayerzkonum;
    /// <summary>
    /// Mode read from prefs. 3 is head-to-head; on timeout, 0 leads to gameovermenu and any other
    /// non-3 value leads to multiplayergameovermenu.
    /// </summary>
    private int multiplayeroyunmu;
    public GameObject multiplayercarpiui;
    public GameObject multiplayerarabaui;
    /// <summary>
    /// Stays true unless the player reaches the finish with a smaller z than the opponent's last
    /// report.
    /// </summary>
    private bool multiplayerkimkazandi=true;
    public static velocitytest Instance { get; private set; }

    /// <summary>
    /// Race length in km, so the finish sits at z = value * 1000. Awake always overwrites it.
    /// </summary>
    public float gidilecekmesafe = 5;

    /// <summary>
    /// One-based car index from prefs, default 6; it selects the upgrade key and the handling
    /// formula.
    /// </summary>
    private int kacinciaraba = 6;
    /// <summary>
    /// Current gear from 1 to 6; code indexes gearratios with this value minus one.
    /// </summary>
    private int kacincivites = 1;
    private bool kontrolsensormu = true;
    private float combotime = 3;
    bool videoizledimi;
    /// <summary>
    /// Reads prefs in a fixed order: the car index must be known before the upgrade key is built,
    /// and the mode must be known before the time and distance are chosen.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        // With no saved control mode, sensor steering stays on and the button objects keep their
        // scene state.
        if (PlayerPrefs.HasKey("kontrolsensor"))
        {
            if (PlayerPrefs.GetInt("kontrolsensor") == 0)
            {
                kontrolsensormu = false;
                solbuton.SetActive(true);
                sagbuton.SetActive(true);
                frenbuton.SetActive(true);
                frenbutongizli.SetActive(false);
            }
            else
            {
                kontrolsensormu = true;
                solbuton.SetActive(false);
                sagbuton.SetActive(false);
                frenbuton.SetActive(false);
                frenbutongizli.SetActive(true);
            }
        }

        trafikolusturmascript = trafikolusturma.GetComponent<trafikolusturma>();
        if (PlayerPrefs.HasKey("kacinciaraba"))
        {
            kacinciaraba = PlayerPrefs.GetInt("kacinciaraba");
        }
        kacincikademe = new int[3];
        kacincikademe[0] = 0;
        kacincikademe[1] = 0; kacincikademe[2] = 0;
        // The key uses the car index minus one, so car 6 reads "kacincikademe5". Each digit is
        // parsed on its own, so a stored string needs at least three digit characters.
        if (PlayerPrefs.HasKey("kacincikademe" + (kacinciaraba - 1).ToString()))
        {
            kademestring = PlayerPrefs.GetString("kacincikademe" + (kacinciaraba - 1));
            kacincikademe[0] = int.Parse(kademestring.Substring(0, 1));
            kacincikademe[1] = int.Parse(kademestring.Substring(1, 1));
            kacincikademe[2] = int.Parse(kademestring.Substring(2, 1));
        }
        else
        {
            kacincikademe[0] = 0;
            kacincikademe[1] = 0;
            kacincikademe[2] = 0;
        }
        // [0] scales forward force, [1] scales brake force, [2] scales tilt steering, and [3] sets
        // the high-speed threshold at four fifths of its value.
        aracbilgileri = new float[4];
        // Example for car 6 with upgrades "213": [0] = 1 + 0.5 + 0.04 = 1.54, [1] = 1 + 0.5 + 0.02
        // = 1.52, [2] = 0.1 + 0.05 + 0.006 = 0.156, [3] = 250. Cars 14 and 15 instead use the
        // fixed 1.2 / 1.2 / 0.12 base, and car 14 gets [3] = 230.
        if (kacinciaraba<14 || kacinciaraba>15)
        {
            aracbilgileri[0] = 1 + (0.1f * (kacinciaraba - 1)) + (kacincikademe[0] * 0.02f);
            aracbilgileri[1] = 1 + (0.1f * (kacinciaraba - 1)) + (kacincikademe[1] * 0.02f);
            aracbilgileri[2] = 0.1f + (0.01f * (kacinciaraba - 1)) + (kacincikademe[2] * 0.002f);
            aracbilgileri[3] = 200 + ((kacinciaraba-1) * 10);
        }
        else
        {
            aracbilgileri[0] = 1.2f +  (kacincikademe[0] * 0.02f);
            aracbilgileri[1] = 1.2f + (kacincikademe[1] * 0.02f);
            aracbilgileri[2] = 0.12f + (kacincikademe[2] * 0.002f);
            aracbilgileri[3] = 100 + ((kacinciaraba - 1) * 10);
        }
        if (PlayerPrefs.HasKey("multiplayeroyunmu"))
        {
            multiplayeroyunmu = PlayerPrefs.GetInt("multiplayeroyunmu");
            // Head-to-head hides the extra-time video icon, reads the stake and finds the
            // multiplayeryeni component by tag.
            if (multiplayeroyunmu == 3)
            {
                videoiconartion.SetActive(false);
                multiplayerkacparalikoyun = PlayerPrefs.GetInt("hangimulti");
                multiplayerarabaui.SetActive(true);
                multiplayerobject = GameObject.FindGameObjectWithTag("multiplayeryeni");
                scriptmultiplayer = multiplayerobject.GetComponent<multiplayeryeni>();
            }
        }
        // Head-to-head always uses 120 seconds over 5 km. Other modes ask AdmobAds for the time
        // and distance of the map index being played.
        if (multiplayeroyunmu == 3)
        {
            kalanzaman = 120;
            gidilecekmesafe = 5;
        }
        else
        {
            kalanzaman = AdmobAds.Instance.bolumsureal(PlayerPrefs.GetInt("kacinciharitaoynanan"));
            gidilecekmesafe = AdmobAds.Instance.bolumkmal(PlayerPrefs.GetInt("kacinciharitaoynanan"));
        }
        // Moves the finish object onto the track at the finish distance, for example z = 5000 for
        // 5 km.
        finishraceobject.transform.position = new Vector3(297.42f, 9.45f, gidilecekmesafe*1000);
        if (PlayerPrefs.HasKey("topspeed"))
        {
            topspeed = PlayerPrefs.GetInt("topspeed");
        }
        multiplayeryeni.Instance.ilkgiris();
    }
    /// <summary>
    /// topspeed is the saved best. topspeedyeni and topspeeddegistimi record a better speed this
    /// run, so each end-of-run path can save it and submit it to the leaderboard.
    /// </summary>
    private int topspeed;
    private int topspeedyeni;
    private bool topspeeddegistimi;
    public GameObject solbuton;
    public GameObject sagbuton;
    public GameObject frenbuton;
    public GameObject frenbutongizli;
    public GameObject ikikatbutton;
    /// <summary>
    /// finishmi marks the run as finished; finishsayi makes the finish branch run once.
    /// </summary>
    private bool finishmi;
    private int finishsayi;
    public GameObject arabaimage;

    private float[] aracbilgileri;
    private int[] kacincikademe;
    public GameObject trafikolusturma; private trafikolusturma trafikolusturmascript;
    private Rigidbody rb;
    public Text[] gameplaycanvastext;

    /// <summary>
    /// highspeedcurrent resets whenever speed drops below the threshold. highspeedtotal keeps
    /// growing for the whole run and feeds both the score and the money.
    /// </summary>
    private float highspeedcurrent;
    private float highspeedtotal;
    /// <summary>
    /// Seconds left. LateUpdate lowers it until finish or crash, and an extra-time video adds 10.
    /// </summary>
    public float kalanzaman;
    private int totalscore;
    /// <summary>
    /// combosayisi counts near misses in the current chain; toplamcombosayisi counts them for the
    /// whole run.
    /// </summary>
    private int combosayisi;
    private int toplamcombosayisi;
    /// <summary>
    /// comboacikmi1 and comboacikmi2 are true while the right or left ray is touching something;
    /// comboanimacikmi keeps a chain open until it is banked.
    /// </summary>
    private bool comboacikmi1;
    private bool comboacikmi2;
    /// <summary>
    /// Counts Update frames, not seconds, once both rays have cleared.
    /// </summary>
    private float combosuresi;
    private bool comboanimacikmi;

    /// <summary>
    /// Indexed by gear minus one, so it needs at least six entries.
    /// </summary>
    public float[] gearratios;
    private float speed;
    /// <summary>
    /// Base forward force: 8000 from Start, then 5000 times the ratio of the new gear after each
    /// shift.
    /// </summary>
    private float kullanilanforce;
    private bool hizdugmesi;
    private bool frendugmesi;
    private float rpm;

    public Text[] gameovertexts;
    public Camera[] kameralar;
    /// <summary>
    /// Active camera index, cycled from 0 to 3 by kameradegistir.
    /// </summary>
    private int hangikamera;

    /// <summary>
    /// Lateral velocity from FixedUpdate; LateUpdate also uses it to steer the front wheels and to
    /// tilt and yaw the body.
    /// </summary>
    private float yanalhiz;
    private float sagasolahiz;
    public GameObject carbodysagasola;
    public GameObject carbodyonearkaya;
    public GameObject carbodyyekseni;
    /// <summary>
    /// Body pitch angle, eased toward a target in Update.
    /// </summary>
    private float onarkahiz;
    public GameObject[] onlastikler; // 0 sol 1 sağ

    public AudioSource[] audiosourceler;
    public AudioClip[] trafikkornalar;
    

    bool sagabasmak;
    bool solabasmak;
    private bool nosbasmak;
    private float nosmiktar;
    public GameObject nosbutton;
    private bool nosbittimi;
    /// <summary>
    /// Cycles from 0 to 9 through the first ten clips, giving a different horn for each minor
    /// traffic hit.
    /// </summary>
    private int kornasirasi;
    public GameObject solstop;
    public GameObject sagstop;

    public ParticleSystem egsozparticle1;
    public ParticleSystem egsozparticle2;
    public ParticleSystem nosparticle1;
    public ParticleSystem nosparticle2;

    private bool kazami;
    private bool surebittimi;

    public GameObject[] canvaslar;
    public Animator[] animasyonlar;
    public bool[] animasyonlaracikmi;

    private Vector3 nearmissvector;
    private RaycastHit hit;
    /// <summary>
    /// "empty" means the left ray has no contact. The field starts null, so a contact is counted
    /// only after the ray has missed once.
    /// </summary>
    private string hitname;
    private RaycastHit hitsag;
    private string hitnamesag;
    private bool karsiseritvarmi;
    private float totalmoney;
    /// <summary>
    /// Money value currently shown during the count-up in sayim.
    /// </summary>
    private float gameoversayi;
    // Start is called before the first frame update
    void Start()
    {
        // Finds the ad component by tag and keeps it for readiness checks and ad calls.
        AdMobadobject = GameObject.FindGameObjectWithTag("admobads");
        admobscript = AdMobadobject.GetComponent<AdmobAds>();
        nosmiktar = 100;
        nosbittimi = false;
        rb = GetComponent<Rigidbody>();
        kullanilanforce = 8000;
        // Checks gear every 0.1 seconds from the start of the run.
        InvokeRepeating("vitesdegistirme", 0f, 0.1f);
        if (multiplayeroyunmu == 3)
        {
            // In head-to-head, sends this car's z every half second, starting after one second.
            InvokeRepeating("multiplayersurec", 1f, 0.5f);
        }
        if (multiplayeroyunmu == 3)
        {
            Analytics.gua.beginHit(GoogleUniversalAnalytics.HitType.Screenview);
            Analytics.gua.addScreenName("multiplayer");
            Analytics.gua.sendHit();
        }
        else
        {
            Analytics.gua.beginHit(GoogleUniversalAnalytics.HitType.Screenview);
            Analytics.gua.addScreenName("level-" + PlayerPrefs.GetInt("kacinciharitaoynanan").ToString());
            Analytics.gua.sendHit();
        }
        // The "more time" video icon shows only if a rewarded ad is loaded now, and never in
        // head-to-head. It is hidden again once the car passes z = 200.
        if (admobscript.rewardedhazirmi() && multiplayeroyunmu != 3)
        {
            videoiconartion.SetActive(true);
        }
        
    }

    /// <summary>
    /// Shifts with a gap between thresholds: up above 7500 rpm, down below 4500. Example: in gear 2
    /// at 7600 rpm it moves to gear 3 and sets the force to 5000 * gearratios[2]. The shift sound
    /// and exhaust play only for cars below 14 or car 17.
    /// </summary>
    private void vitesdegistirme()
    {
        if (rpm>7500 && kacincivites<6)
        {
            kacincivites += 1;
            kullanilanforce = 5000 * gearratios[kacincivites - 1];
            if (kacinciaraba < 14 || kacinciaraba == 17)
            {
                audiosourceler[3].PlayOneShot(trafikkornalar[14], 2);
                egsozparticle1.Play();
                egsozparticle2.Play();
            }
        }
        else if (rpm<4500 && kacincivites>1)
        {
            kacincivites -= 1;
            kullanilanforce = 5000 * gearratios[kacincivites-1];
        }
    }
    void LateUpdate()
    {
        // The left wheel gets a 180-degree base so both wheels turn the same way; wheel yaw is a
        // fifth of yanalhiz.
        onlastikler[0].transform.localEulerAngles = new Vector3(0, 180 + yanalhiz / 5, 0);
        onlastikler[1].transform.localEulerAngles = new Vector3(0, yanalhiz / 5, 0);
        carbodyonearkaya.transform.localEulerAngles = new Vector3(onarkahiz, 0, 0);
        carbodysagasola.transform.localEulerAngles = new Vector3(0, 0, yanalhiz / 3);
        carbodyyekseni.transform.localEulerAngles = new Vector3(0, yanalhiz / 2, 0);
        gameplaycanvastext[0].text = ((int)speed).ToString();

        // Example: 100 km/h with a gear ratio of 2 gives 100 * 2 * 33 = 6600 rpm, which is below
        // the upshift point, and an engine pitch of 1.65.
        rpm = speed * gearratios[kacincivites - 1] * 33;
        audiosourceler[2].pitch = rpm / 4000;
        //Hiz hesaplama-----------------------------------
        if (!nosbittimi)
        {
            // Nitro drains 0.3 per frame from 100, which is about 334 frames of holding before it
            // goes below zero. The wider field of view applies only on cameras 0 and 3.
            if (nosbasmak && nosmiktar > 0)
            {
                audiosourceler[4].pitch = speed / 100;
                nosmiktar = nosmiktar - 0.3f;
                if (hangikamera == 0||hangikamera==3)
                {
                    kameralar[hangikamera].fieldOfView = Mathf.Lerp(kameralar[hangikamera].fieldOfView, 100, 0.02f);
                }
            }
            else if (!nosbasmak && nosmiktar > 0)
            {
                kameralar[hangikamera].fieldOfView = Mathf.Lerp(kameralar[hangikamera].fieldOfView, 60, 0.02f);
            }
            else if (nosmiktar < 0)
            {
                nosbasmak = false;
                audiosourceler[4].Stop();
                audiosourceler[2].volume = 0.5f;
                nosbutton.SetActive(false);
                nosbittimi = true;
                nosparticle1.Stop();
                nosparticle2.Stop();
            }
        }
        else
        {
            // After nitro is gone, the field of view eases back to 60 and stops adjusting once
            // within half a degree.
            if (kameralar[hangikamera].fieldOfView > 60.5f)
            {
                kameralar[hangikamera].fieldOfView = Mathf.Lerp(kameralar[hangikamera].fieldOfView, 60, 0.02f);
            }
        }
        gameplaycanvastext[1].text = (transform.position.z/1000).ToString("F2");
        // The timer freezes after finishing or crashing, but it keeps running after a timeout.
        if (!finishmi && !kazami)
        {
            kalanzaman -= Time.deltaTime;
            gameplaycanvastext[4].text = kalanzaman.ToString("F2");
        }
        if (!animasyonlaracikmi[0])
        {
            // Threshold is four fifths of aracbilgileri[3], so car 6 (250) shows the high-speed
            // panel above 200 km/h.
            if (speed>aracbilgileri[3]/5*4 )
            {
                animasyonlar[0].Play("highspeedanimationduzu");
                animasyonlaracikmi[0] = true;
            }
        }
        else
        {
            highspeedcurrent += Time.deltaTime;
            highspeedtotal += Time.deltaTime;
            gameplaycanvastext[5].text = highspeedcurrent.ToString("F1");
            if (speed < aracbilgileri[3]/5*4)
            {
                highspeedcurrent = 0;
                animasyonlar[0].Play("highspeedanimationtersi");
                animasyonlaracikmi[0] = false;
            }
        }
        // Score = z/10 + highspeedtotal*10 + banked combos. Example: z 2500, 12.3 s at high speed
        // and 300 combo points give 250 + 123 + 300 = 673.
        gameplaycanvastext[2].text = (((int)(transform.position.z/10))+((int)(highspeedtotal * 10)) + totalscore).ToString();
        // Timeout applies outside head-to-head only, and not after finishing; kalanzamanbikere
        // keeps it from repeating on later frames.
        if (multiplayeroyunmu!=3 && kalanzaman <= 0 && !finishmi)
        {
            if (multiplayeroyunmu == 0)
            {
                if (kalanzamanbikere==0)
                {
                    if (topspeeddegistimi)
                    {
                        PlayerPrefs.SetInt("topspeed", topspeedyeni);
                        GooglePlayManager.Instance.SubmitScoreById(GPGSIds.leaderboard_top_speed, topspeedyeni, string.Empty);
                    }
                    surebittimi = true;
                    StartCoroutine(gameovermenu());
                    frendugmesi = true;
                    kalanzamanbikere = 1;
                }

            }
            else
            {
                if (kalanzamanbikere==0)
                {
                    if (topspeeddegistimi)
                    {
                        PlayerPrefs.SetInt("topspeed", topspeedyeni);
                        GooglePlayManager.Instance.SubmitScoreById(GPGSIds.leaderboard_top_speed, topspeedyeni, string.Empty);
                    }
                    surebittimi = true;
                    StartCoroutine(multiplayergameovermenu());
                    frendugmesi = true;
                    kalanzamanbikere = 1;
                }
            }

        }
        if (videoiconbikere)
        {
            if (transform.position.z>200)
            {
                videoiconartion.SetActive(false);
                videoiconbikere = false;
            }
        }
        // Maps z from 0 to the finish onto the progress bar from -250 to 250. Example: z 2500 over
        // 5 km gives 0, the middle of the bar.
        arabaimage.GetComponent<RectTransform>().localPosition = new Vector3(transform.position.z / (gidilecekmesafe * 1000) * 500 - 250, 18.5f, 0);
        // Requires no crash and no prior timeout, so a run that timed out cannot also finish.
        if (transform.position.z/1000 >= gidilecekmesafe &&!kazami && !surebittimi)
        {
            if (multiplayeroyunmu==0)
            {
                if (finishsayi == 0)
                {
                    if (topspeeddegistimi)
                    {
                        PlayerPrefs.SetInt("topspeed", topspeedyeni);
                        GooglePlayManager.Instance.SubmitScoreById(GPGSIds.leaderboard_top_speed, topspeedyeni, string.Empty);
                    }
                    finishmi = true;
                    StartCoroutine(gameovermenu());
                    frendugmesi = true;
                    finishsayi = 1;
                    // Unlocks the next map only when the played map is the highest unlocked one.
                    // When no unlock key exists, GetInt returns 0, so only map 0 matches and the
                    // key is then set to 2.
                    if (PlayerPrefs.GetInt("kacinciharitaoynanan") == PlayerPrefs.GetInt("kacinciharitaacik"))
                    {
                        if (PlayerPrefs.HasKey("kacinciharitaacik"))
                        {
                            PlayerPrefs.SetInt("kacinciharitaacik", PlayerPrefs.GetInt("kacinciharitaacik") + 1);
                        }
                        else
                        {
                            PlayerPrefs.SetInt("kacinciharitaacik", 2);
                        }
                    }
                }
            }
            else
            {
                if (finishsayi==0)
                {
                    if (topspeeddegistimi)
                    {
                        PlayerPrefs.SetInt("topspeed", topspeedyeni);
                        GooglePlayManager.Instance.SubmitScoreById(GPGSIds.leaderboard_top_speed, topspeedyeni, string.Empty);
                    }
                    // Head-to-head finish: leaves the room, then marks a loss if this car's z is
                    // behind the opponent's last reported z.
                    multiplayeryeni.Instance.LeaveRoomInstance();
                    if (transform.position.z < multiplayerzkonum)
                    {
                        multiplayerkimkazandi = false;
                    }
                    finishmi = true;
                    StartCoroutine(multiplayergameovermenu());
                    frendugmesi = true;
                    finishsayi = 1;
                }
            }
        }
        // Records a new best only when the speed beats both the saved best and this run's best.
        if (speed>topspeed && speed > topspeedyeni)
        {
            topspeedyeni = (int)speed;
            topspeeddegistimi = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
        // Pitch target is -2 while accelerating or using nitro, +2 while braking, and 0 otherwise,
        // eased 20% per frame.
        if (hizdugmesi || nosbasmak)
        {
            onarkahiz = Mathf.Lerp(onarkahiz, -2, 0.2f);
        }
        else if(frendugmesi)
        {
            onarkahiz = Mathf.Lerp(onarkahiz, 2, 0.2f);
        }
        else
        {
            onarkahiz = Mathf.Lerp(onarkahiz, 0, 0.2f);
        }

        // Near misses count only above 150 km/h. Rays reach 2 units left and right from 2 units
        // above the car.
        if (speed>150)
        {
            nearmissvector = new Vector3(rb.position.x, rb.position.y+2, rb.position.z);
            if (Physics.Raycast(nearmissvector, Vector3.left, out hit, 2))
            {//Sola bakınca
                // Counts one near miss per contact: the hit name is stored and is not counted
                // again until the ray misses and resets to "empty".
                if (hitname == "empty")
                {
                    hitname = hit.collider.name;
                    animasyonlar[1].Play("comboduzu");
                    combosayisi += 1;
                    gameplaycanvastext[3].text = combosayisi.ToString();
                    animasyonlar[2].Play(0);
                    audiosourceler[5].Play();
                    toplamcombosayisi += 1;
                    comboacikmi2 = true;
                    combosuresi = 0f;
                    comboanimacikmi = true;
                }
            }
            else
            {
                comboacikmi2 = false;
                hitname = "empty";
            }

            if (Physics.Raycast(nearmissvector, Vector3.right, out hitsag, 2))
            {//Saga bakınca
                
                if (hitnamesag == "empty")
                {
                    hitnamesag = hitsag.collider.name;
                    animasyonlar[1].Play("comboduzu");
                    combosayisi += 1;
                    gameplaycanvastext[3].text = combosayisi.ToString();
                    animasyonlar[3].Play(0);
                    audiosourceler[5].Play();
                    toplamcombosayisi += 1;
                    comboacikmi1 = true;
                    combosuresi = 0f;
                    comboanimacikmi = true;
                }
            }
            else
            {
                comboacikmi1 = false;
                hitnamesag = "empty";
            }
        }
        // After both rays clear, the chain is banked 120 frames later at 100 points per near miss,
        // so three near misses add 300.
        if (!comboacikmi1 && !comboacikmi2 && comboanimacikmi)
        {
            combosuresi += 1;
            if (combosuresi>120)
            {
                totalscore += combosayisi * 100;
                gameplaycanvastext[2].text = totalscore.ToString();
                comboanimacikmi = false;
                animasyonlar[1].Play("combotersi");
                combosayisi = 0;
                combosuresi = 0;
            }
        }
    }
    private void FixedUpdate()
    {
        //yana gitme
        if (!kontrolsensormu)
        {
            if (sagabasmak)
            {
                yanalhiz = Mathf.Lerp(rb.velocity.x, 16f, 0.1f);
                rb.velocity = new Vector3(yanalhiz, rb.velocity.y, rb.velocity.z);
            }
            else if (solabasmak)
            {
                yanalhiz = Mathf.Lerp(rb.velocity.x, -16f, 0.1f);
                rb.velocity = new Vector3(yanalhiz, rb.velocity.y, rb.velocity.z);
            }
            else
            {
                yanalhiz = Mathf.Lerp(rb.velocity.x, 0, 0.1f);
                rb.velocity = new Vector3(yanalhiz, rb.velocity.y, rb.velocity.z);
            }
        }
        else
        {
            yanalhiz = Mathf.Lerp(rb.velocity.x, Input.acceleration.x * 400 * aracbilgileri[2], 0.2f);
            rb.velocity = new Vector3(yanalhiz, rb.velocity.y, rb.velocity.z);
        }

        //İleri geri gitme hızı
        if (!kazami)
        {
            // Priority is brake (only above 35 km/h), then throttle, then nitro. Nitro pushes only
            // when throttle is not held, with twice the base force and no upgrade factor. With no
            // pedal below 35 km/h, forward velocity is set to 9, which is 32.4 km/h.
            if (frendugmesi && speed > 35)
            {
                rb.AddRelativeForce(Vector3.back * 60000 * aracbilgileri[1]);
            }
            else if (hizdugmesi)
            {
                rb.AddRelativeForce(Vector3.forward * kullanilanforce * aracbilgileri[0]);
            }
            else if (nosbasmak)
            {
                rb.AddRelativeForce(Vector3.forward * kullanilanforce * 2);
            }
            else if (!frendugmesi && !hizdugmesi && speed < 35)
            {
                rb.velocity = new Vector3(rb.velocity.x, rb.velocity.y, 9);
            }
        }
        else
        {
            // After a crash, the car brakes while moving forward and is then stopped dead.
            if (speed > 0)
            {
                rb.AddRelativeForce(Vector3.back * 60000);
            }
            else
            {
                rb.velocity = new Vector3(0, 0, 0);
            }

        }

        //Hızımız
        speed = rb.velocity.z * 3.6f;
    }
    /// <summary>
    /// Sets the throttle flag and raises the engine volume while it is held.
    /// </summary>
    public void hizdugmesipress(bool basildimi)
    {
        hizdugmesi = basildimi;
        if (hizdugmesi)
        {
            audiosourceler[2].volume = 0.7f;
        }
        else
        {
            audiosourceler[2].volume = 0.5f;
        }
    }

    /// <summary>
    /// Pressing starts nitro only if some remains and it has not run out. Releasing always stops
    /// the nitro effects.
    /// </summary>
    public void nosdugmesipress(bool nosbasildimi)
    {
        if (nosbasildimi && !nosbittimi)
        {
            if (nosmiktar > 0)
            {
                nosbasmak = true;
                audiosourceler[4].Play();
                nosparticle1.Play();
                nosparticle2.Play();
                audiosourceler[2].volume = 0.7f;
            }
        }
        else if (!nosbasildimi)
        {
            nosbasmak = false;
            nosparticle1.Stop();
            nosparticle2.Stop();
            audiosourceler[4].Pause();
            audiosourceler[2].volume = 0.5f;
        }
    }

    /// <summary>
    /// Sets the brake flag and shows the brake lights while held.
    /// </summary>
    public void frendugmesipress(bool basildimifren)
    {
        frendugmesi = basildimifren;
        if (basildimifren)
        {
            solstop.SetActive(true);
            sagstop.SetActive(true);
        }
        else
        {
            solstop.SetActive(false);
            sagstop.SetActive(false);
        }
    }
    public void sagabas(bool sagabastimi)
    {
        sagabasmak = sagabastimi;
    }
    public void solabas(bool solabastimi)
    {
        solabasmak = solabastimi;
    }
    
    /// <summary>
    /// Wall hits only shake the camera and play a sound. For traffic, characters 6 and 7 of the
    /// car's name are parsed as its index for trafikolusturma, so those names need two digits
    /// there.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.name == "yanduvar")
        {
            audiosourceler[3].PlayOneShot(trafikkornalar[11], 1);
            kameralar[hangikamera].GetComponent<camerashake>().Shake(0.05f);
        }
        if (collision.transform.tag == "trafikarabalar")
        {
            trafikolusturmascript.carpisma(int.Parse(collision.transform.name.Substring(6, 2)));
            kameralar[hangikamera].GetComponent<camerashake>().Shake(0.05f);
            // An impulse above 25000 on x or z ends the run as a crash, except after finishing or
            // in head-to-head. Lighter hits play a horn and advance the horn index.
            if ((Mathf.Abs(collision.impulse.x) > 25000 || Mathf.Abs(collision.impulse.z) > 25000) && !finishmi && multiplayeroyunmu!=3)
            {
                if (!kazami && topspeeddegistimi)
                {
                    PlayerPrefs.SetInt("topspeed", topspeedyeni);
                    GooglePlayManager.Instance.SubmitScoreById(GPGSIds.leaderboard_top_speed, topspeedyeni, string.Empty);
                }
                kazami = true;
                StartCoroutine(gameovermenu());
                audiosourceler[3].PlayOneShot(trafikkornalar[10], 1);
            }
            else
            {
                audiosourceler[3].PlayOneShot(trafikkornalar[11], 1);
                if (int.Parse(collision.transform.name.Substring(6, 2)) == 7|| int.Parse(collision.transform.name.Substring(6, 2)) == 12)
                {
                    audiosourceler[0].PlayOneShot(trafikkornalar[kornasirasi], 1);
                }
                else
                {
                    audiosourceler[0].PlayOneShot(trafikkornalar[kornasirasi], 1);
                }
                kornasirasi += 1;
                if (kornasirasi == 10)
                {
                    kornasirasi = 0;
                }
            }
        }
    }
    /// <summary>
    /// Turns off the current camera and turns on the next one, wrapping from 3 back to 0.
    /// </summary>
    public void kameradegistir()
    {
        kameralar[hangikamera].gameObject.SetActive(false);
        if (hangikamera == 3)
        {
            hangikamera = 0;
        }
        else
        {
            hangikamera += 1;
        }
        kameralar[hangikamera].gameObject.SetActive(true);
    }
    /// <summary>
    /// The horn sound is switched by volume, not by play and stop. The ray starts one unit past the
    /// front of the box collider and reaches 70 units; a hit car's name is parsed the same way as
    /// in collisions.
    /// </summary>
    public void arabakornaplay(bool kornases)
    {
        if (kornases)
        {
            audiosourceler[6].volume = 1;
            if (Physics.Raycast(new Vector3(rb.position.x, rb.position.y, rb.position.z+GetComponent<BoxCollider>().size.z/2+1), Vector3.forward, out hit, 70))
            {
                trafikolusturmascript.kornaserit(int.Parse(hit.collider.name.Substring(6, 2)));
            }
        }
        else
        {
            audiosourceler[6].volume = 0;
        }

    }
    /// <summary>
    /// Reveals the results in steps: 2.25 s for the background, then score, distance, near misses,
    /// over-speed and money at half-second gaps, before the money count-up begins.
    /// </summary>
    IEnumerator gameovermenu()
    {
        if (videoizledimi)
        {
            // If a rewarded video was watched, a new one is loaded.
            AdmobAds.Instance.rewardedyukle();
        }
        
        canvaslar[0].SetActive(false);
        canvaslar[1].SetActive(true);
        if (kazami) { canvaslar[2].SetActive(true); }
        animasyonlar[12].Play("gameoverbackgroundduzu");
        animasyonlar[13].Play("gameoverbackgroundduzu");
        if (kazami)
        {
            animasyonlar[14].Play("gameoverkirikcamduzu");
        }
        yield return new WaitForSeconds(2);
        
        yield return new WaitForSeconds(0.25f);
        animasyonlar[4].Play("gameoverscoreduzu");
        audiosourceler[3].PlayOneShot(trafikkornalar[12],1);
        
        yield return new WaitForSeconds(0.5f);
        // Shows the first four characters of the km distance, for example "2.34" from 2.3456.
        gameovertexts[0].text = (transform.position.z/1000).ToString().Substring(0, 4);
        gameovertexts[1].text = ((int)(transform.position.z / 15)).ToString();
        animasyonlar[5].Play("gameoverdistanceduzu");
        audiosourceler[3].PlayOneShot(trafikkornalar[12], 1);

        yield return new WaitForSeconds(0.5f);
        gameovertexts[2].text = toplamcombosayisi.ToString();
        gameovertexts[3].text = (toplamcombosayisi*15).ToString();
        animasyonlar[6].Play("gameovernearmissduzu");
        audiosourceler[3].PlayOneShot(trafikkornalar[12], 1);

        yield return new WaitForSeconds(0.5f);
        gameovertexts[4].text = highspeedtotal.ToString("F1");
        gameovertexts[5].text = ((int)(highspeedtotal * 15)).ToString();
        animasyonlar[7].Play("gameoveroverspeedduzu");
        audiosourceler[3].PlayOneShot(trafikkornalar[12], 1);
        yield return new WaitForSeconds(0.5f);
        animasyonlar[11].Play("gameovermoneyduzu");
        audiosourceler[3].PlayOneShot(trafikkornalar[12], 1);
        // Money = z/5 + near misses*15 + high-speed seconds*15. Example: z 3000, 8 near misses and
        // 12.3 s give 600 + 120 + 184 = 904.
        totalmoney = (int)(transform.position.z / 5) + toplamcombosayisi*15 + (int)(highspeedtotal * 15);
        InvokeRepeating("sayim", 0f, 0.01f);
        audiosourceler[1].Play();
        audiosourceler[3].PlayOneShot(trafikkornalar[12], 1);
        if (karsiseritvarmi)
        {
            yield return new WaitForSeconds(0.5f);
            animasyonlar[8].Play("gameoveroppositeduzu");
            audiosourceler[3].PlayOneShot(trafikkornalar[12], 1);
        }
    }
    /// <summary>
    /// Both stake displays start at 1000 times the stake. After about three seconds,
    /// sayimmultiplayer begins moving money from loser to winner.
    /// </summary>
    IEnumerator multiplayergameovermenu()
    {
        multiaraba1text.text = (1000*multiplayerkacparalikoyun).ToString();
        multiaraba2text.text = (1000 * multiplayerkacparalikoyun).ToString();

        canvaslar[0].SetActive(false);
        canvaslar[1].SetActive(true);
        animasyonlar[4].Play("gameoverscoreduzu");
        gameovertexts[8].text = String.Empty;
        gameovertexts[10].text = String.Empty;
        animasyonlar[12].Play("gameoverbackgroundduzu");
        animasyonlar[13].Play("gameoverbackgroundduzu");
        yield return new WaitForSeconds(2);
        animasyonlar[15].Play("multiplayeraracduzu");
        yield return new WaitForSeconds(0.5f);
        animasyonlar[16].Play("multiplayeraracduzu");
        yield return new WaitForSeconds(0.5f);
        multiaraba1text.text = (1000 * multiplayerkacparalikoyun).ToString();
        multiaraba2text.text = (1000 * multiplayerkacparalikoyun).ToString();
        InvokeRepeating("sayimmultiplayer", 0f, 0.01f);
        audiosourceler[1].Play();
    }

    /// <summary>
    /// Every 0.01 s, moves 5 times the stake from loser to winner for 200 ticks. Example: with
    /// stake 2, the winner climbs from 2000 to 4000 in steps of 10. Only a win adds 2000 times the
    /// stake to saved money.
    /// </summary>
    private void sayimmultiplayer()
    {
        if (multiplayerkimkazandi)
        {
            if ((1000 * multiplayerkacparalikoyun + multigerisayimdeger) < 2000 * multiplayerkacparalikoyun)
            {
                multiaraba1text.text = (1000 * multiplayerkacparalikoyun + multigerisayimdeger).ToString();
                multiaraba2text.text = (1000 * multiplayerkacparalikoyun - multigerisayimdeger).ToString();
                multigerisayimdeger += 5 * multiplayerkacparalikoyun;
            }
            else
            {
                multiaraba1text.text = (2000 * multiplayerkacparalikoyun).ToString();
                multiaraba2text.text = "0";
                audiosourceler[1].Stop();
                gameovertexts[10].text = Language.Get("youwin");
                animasyonlar[9].Play("gameovermainmenuduzu");
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (2000 * multiplayerkacparalikoyun));
                CancelInvoke("sayimmultiplayer");
            }
        }
        else
        {
            if ((1000 * multiplayerkacparalikoyun + multigerisayimdeger) < 2000 * multiplayerkacparalikoyun)
            {
                multiaraba2text.text = (1000 * multiplayerkacparalikoyun + multigerisayimdeger).ToString();
                multiaraba1text.text = (1000 * multiplayerkacparalikoyun - multigerisayimdeger).ToString();
                multigerisayimdeger += 5 * multiplayerkacparalikoyun;
            }
            else
            {
                gameovertexts[10].text = Language.Get("youlose");
                multiaraba2text.text = (2000 * multiplayerkacparalikoyun).ToString();
                multiaraba1text.text = "0";
                audiosourceler[1].Stop();
                animasyonlar[9].Play("gameovermainmenuduzu");
                CancelInvoke("sayimmultiplayer");
            }
        }

    }
    /// <summary>
    /// Adds 1% of the total per tick until at least 99% is shown, then shows the exact total. When
    /// a rewarded ad is ready and the doubling has not been used, the double button appears and no
    /// money is added here; otherwise the total is added at once.
    /// </summary>
    private void sayim()
    {
        if (gameoversayi<totalmoney/100*99)
        {
            gameoversayi += totalmoney/100;
            gameovertexts[9].text = ((int)gameoversayi).ToString();
        }
        else
        {
            gameovertexts[9].text = ((int)totalmoney).ToString();
            audiosourceler[1].Stop();
            audiosourceler[3].PlayOneShot(trafikkornalar[12], 1);
            if (kazami)
            {
                if (admobscript.rewardedhazirmi() && videoreklambikere)
                {
                    ikikatbutton.SetActive(true);
                    animasyonlar[9].Play("gameovermainmenuduzu");
                    animasyonlar[10].Play("gameoverrestartduzu");
                }
                else
                {
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)totalmoney);
                    animasyonlar[9].Play("gameovermainmenuduzu");
                    animasyonlar[10].Play("gameoverrestartduzu");
                }
                nexticon.SetActive(false);
            }
            else if (finishmi)
            {
                if (admobscript.rewardedhazirmi() && videoreklambikere)
                {
                    ikikatbutton.SetActive(true);
                    animasyonlar[9].Play("gameovermainmenuduzu");
                    animasyonlar[10].Play("gameoverrestartduzu");
                }
                else
                {
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)totalmoney);
                    animasyonlar[10].Play("gameoverrestartduzu");
                }
            }
            else if (surebittimi)
            {
                if (admobscript.rewardedhazirmi() && videoreklambikere)
                {
                    ikikatbutton.SetActive(true);
                    animasyonlar[9].Play("gameovermainmenuduzu");
                    animasyonlar[10].Play("gameoverrestartduzu");
                }
                else
                {
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)totalmoney);
                    animasyonlar[9].Play("gameovermainmenuduzu");
                    animasyonlar[10].Play("gameoverrestartduzu");
                }
                nexticon.SetActive(false);
            }
            
            // Shows the banked combo points once the count-up ends.
            gameovertexts[8].text = totalscore.ToString();
            CancelInvoke("sayim");
        }
    }

    /// <summary>
    /// Shows an interstitial unless a rewarded video was watched. Then it stores the next scene
    /// index as kacincisehir % 5 + 3 (city 7 gives 5) and loads scene 8.
    /// </summary>
    public void restartgame()
    {
        if (videoizledimi) { AdmobAds.Instance.rewardedyukle(); }
        if (!videoizledimi)
        {
            //admob geçiş reklamı
            admobscript.interstialgoster();
        }
        PlayerPrefs.SetInt("hangibolumyuklenecek", (PlayerPrefs.GetInt("kacincisehir") % 5) + 3);
        SceneManager.LoadSceneAsync(8);
    } 
    /// <summary>
    /// Restores the time scale, since pausebutton set it to 0, before leaving for scene 1.
    /// </summary>
    public void pausemainmenu()
    {
        Time.timeScale = 1;
        if (videoizledimi)
        {
            AdmobAds.Instance.rewardedyukle();
        }
        admobscript.bolumayarla(2);
        if (multiplayeroyunmu == 3)
        {
            multiplayeryeni.Instance.LeaveRoomInstance();
        }
        if (!videoizledimi)
        {
            admobscript.interstialgoster();
        }
        SceneManager.LoadSceneAsync(1);
    }
    /// <summary>
    /// In head-to-head, this only reloads a rewarded ad and stays in the scene.
    /// </summary>
    public void pauserestart()
    {
        if (videoizledimi)
        {
            AdmobAds.Instance.rewardedyukle();
        }
        
        if (multiplayeroyunmu!=3)
        {
            if (!videoizledimi)
            {
                admobscript.interstialgoster();
            }
            PlayerPrefs.SetInt("hangibolumyuklenecek", (PlayerPrefs.GetInt("kacincisehir") % 5) + 3);
            SceneManager.LoadSceneAsync(8);

        }
    }
    /// <summary>
    /// Adds the run's money and shows an interstitial only when no rewarded video was watched and
    /// the mode is not head-to-head.
    /// </summary>
    public void mainmenu()
    {
        if (videoizledimi) { AdmobAds.Instance.rewardedyukle(); }
        if (!videoizledimi && multiplayeroyunmu!=3)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)totalmoney);
            admobscript.interstialgoster();
        }
        admobscript.bolumayarla(2);
        
        SceneManager.LoadSceneAsync(1);
    }

    public void ikikatkazan()
    {
        hangivideobutton = true;
        ShowRewardedAd();

    }

    public void ShowRewardedAd()
    {
        admobscript.rewardedgoster();
    }
    /// <summary>
    /// Doubling adds twice the money and counts the video; the other path adds 10 seconds. Both
    /// clear videoreklambikere, so doubling is not offered again. Both set videoizledimi, so scene
    /// exits reload a rewarded ad instead of showing an interstitial.
    /// </summary>
    public void videoizlendiadmobad()
    {

        if (hangivideobutton)
        {
            videoreklambikere = false;

            videoizledimi = true;
            gameovertexts[9].text = (((int)totalmoney) * 2).ToString();
            audiosourceler[7].Play();
            ikikatbutton.SetActive(false);
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + ((int)totalmoney) * 2);
            PlayerPrefs.SetInt("kacvideo", PlayerPrefs.GetInt("kacvideo") + 1);
        }
        else
        {
            videoreklambikere = false;

            videoizledimi = true;
            audiosourceler[7].Play();
            kalanzaman += 10;
        }


    }
    public void videokapatildi()
    {
        ikikatbutton.SetActive(false);
    }

    /// <summary>
    /// Maps the opponent's z from 0 to 5000 onto -250 to 250; the 1.0f avoids integer division.
    /// Example: 2500 gives 0.
    /// </summary>
    public void multiplayerarabadeger(int zkonum)
    {
        if (multiplayeroyunmu==3)
        {
            multiplayerzkonum = zkonum;
            multiplayerarabaui.GetComponent<RectTransform>().localPosition = new Vector3(zkonum * 1.0f / 5000 * 500 - 250, -18.5f, 0);
        }
    }
    public void multiplayerdegergonder()
    {
        // Sends this car's z rounded to a whole number as text.
        multiplayeryeni.Instance.sendmesseage(Mathf.RoundToInt(transform.position.z).ToString());
    }
    private void multiplayersurec()
    {
        multiplayerdegergonder();
    }
    /// <summary>
    /// Shows the left marker. If the opponent was ahead or level, their position becomes 10000,
    /// which the finish comparison then treats as ahead of this car.
    /// </summary>
    public void oyuncuayrildi()
    {
        multiplayercarpiui.SetActive(true);
        if (multiplayerzkonum>=transform.position.z)
        {
            multiplayerzkonum = 10000;
        }
    }
    /// <summary>
    /// A time scale of 0 stops physics, invoked repeats and timed waits, and freezes the LateUpdate
    /// timer because deltaTime becomes 0.
    /// </summary>
    public void pausebutton()
    {
        Time.timeScale = 0;
        audiosourceler[2].volume = 0;
        canvaslar[0].SetActive(false);
        canvaslar[3].SetActive(true);
    }

    /// <summary>
    /// Closes the banner, restores time and engine volume, and shows the gameplay canvas again.
    /// </summary>
    public void pausecontiune()
    {
        admobscript.bannerkapat();
        Time.timeScale = 1;
        audiosourceler[2].volume = 0.5f;
        canvaslar[0].SetActive(true);
        canvaslar[3].SetActive(false);
    }

    /// <summary>
    /// Loads scene 8 without setting hangibolumyuklenecek, so the stored scene index is reused.
    /// </summary>
    public void restartbutton()
    {
        Time.timeScale = 1;
        if (videoizledimi) { AdmobAds.Instance.rewardedyukle(); }
        if (!videoizledimi && multiplayeroyunmu != 3)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)totalmoney);
            admobscript.interstialgoster();
        }

        SceneManager.LoadSceneAsync(8);
    }

    /// <summary>
    /// Extra-time path: hides the icon and sets the flag that makes the reward add 10 seconds.
    /// </summary>
    public void videoiconartionbutton()
    {
        videoiconartion.SetActive(false);
        hangivideobutton = false;
        ShowRewardedAd();
    }
    
}
