/*
 * Keeps a fixed pool of 18 traffic cars moving around the surucu object. Timed callbacks place
 * parked cars 200 units ahead of it, park cars that fall too far behind or run too far ahead, pick
 * cars for sideways lane changes, and blink their side objects. Update steers every active car
 * each frame. Per-car state lives in parallel arrays indexed 0–17: active flag, crash flag, cached
 * Rigidbody, and four entries of aracisiklari starting at 4 × index. Two lane changes can run at
 * once, one started by the five-second timer and one started through kornaserit; each has its own
 * in-progress flag and is carried out across frames by Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class trafikolusturma : MonoBehaviour {

    /// <summary>
    /// Start and every loop read indices 0–17, so this needs at least 18 entries, each with a
    /// Rigidbody and a BoxCollider.
    /// </summary>
    public GameObject[] trafikarabalar;
    public GameObject surucu;
    /// <summary>
    /// 1 while the car at that index is placed on the road, 0 while it waits at its parked spot.
    /// </summary>
    int[] aktifarabalar;
    /// <summary>
    /// Set to 1 by carpisma. Update then slows the car instead of steering it, until
    /// aracgeridekaldi parks the car and clears the flag.
    /// </summary>
    int[] kazaliarabalar;
    /// <summary>
    /// Spawn x positions; aracolustur picks index 0–3, so at least four entries are needed.
    /// </summary>
    public float[] trafikxkonumlar;
    /// <summary>
    /// Cap on active cars checked by aracolustur. Update sets it to 18 or 13 from the surucu's
    /// forward speed, so 10 only holds before the first frame.
    /// </summary>
    int maxarac = 10;
    int rasgelekacinci;
    Rigidbody[] aracrigidbodyler;
    /// <summary>
    /// Count of cars on the road, raised on each spawn and lowered on each park.
    /// </summary>
    int kacarabaaktif;
    /// <summary>
    /// Four entries per car. 4 × index and 4 × index + 1 switch together while the car slows or has
    /// crashed. 4 × index + 2 blinks during a −x lane change and 4 × index + 3 during a +x one.
    /// Needs at least 72 entries.
    /// </summary>
    public GameObject[] aracisiklari;
    /// <summary>
    /// Point 1 unit past the front of the current car's box; recomputed per car in Update as the
    /// start of its forward linecasts.
    /// </summary>
    Vector3 aracbaslangickonum;

    int rasgelexkonum;

    Rigidbody surucurigidbody;
    /// <summary>
    /// x where the timed lane change began; the change ends once the car is more than 3.25 units
    /// from it.
    /// </summary>
    float ilkxkonumseritdegistirme;
    float ilkxkonumseritdegistirmekorna;
    
    /// <summary>
    /// True until Update has recorded the start x of a timed lane change; seritdegistirme sets it
    /// back to true before choosing a car.
    /// </summary>
    private bool seritdegistirmeilk = true;
    private bool seritdegistirmeilkkorna = true;
    /// <summary>
    /// True while Update is moving car hangiaracserit sideways.
    /// </summary>
    bool seritdegistiriliyormu;
    int hangiaracserit;
    /// <summary>
    /// true moves toward +x, false toward −x.
    /// </summary>
    bool seritsolsag;
    /// <summary>
    /// True when no timed lane change is running. seritdegistirme only starts a new one while it is
    /// set, and kornaserit reads it to keep away from the timed car.
    /// </summary>
    bool seritdegistirmeislemi = true;
    bool seritdegistirmeislemikorna = true;

    /// <summary>
    /// Same roles as the timed-change fields above, for the change started by kornaserit.
    /// </summary>
    int hangiaracseritkorna;
    bool seritsolsagkorna;
    bool seritdegistiriliyormukorna;

    /// <summary>
    /// Blink phase for the timed change: false means the next sinyaller tick switches the object
    /// on.
    /// </summary>
    bool sinyalleracikmi;
    bool sinyalleracikmikorna;
    /// <summary>
    /// Blink mode for the timed change: 0 blinks nothing, 1 blinks 4 × hangiaracserit + 2, 2 blinks
    /// 4 × hangiaracserit + 3, and 3 blinks both. Update sets it to 1 or 2 while the change runs
    /// and back to 0 when it ends.
    /// </summary>
    int sinyalvarmi;
    int sinyalvarmikorna;
    // Use this for initialization
    void Awake () {
    }
	/// <summary>
	/// Caches the surucu Rigidbody and the 18 car Rigidbodies and clears both flag arrays, then
	/// starts the repeating callbacks. The earliest callback fires after one second, so the arrays
	/// are filled before any callback reads them.
	/// </summary>
	void Start () {
        surucurigidbody = surucu.GetComponent<Rigidbody>();
        aracrigidbodyler = new Rigidbody[18];
        aktifarabalar = new int[18];
        kazaliarabalar = new int[18];

        for (int l = 0; l < 18; l++)
        {
            aktifarabalar[l] = 0;
            kazaliarabalar[l] = 0;
            // Cached once here, so Update and the callbacks never look the Rigidbody up again.
            aracrigidbodyler[l] = trafikarabalar[l].GetComponent<Rigidbody>();
        }
        // Delays and periods in seconds: parking check every 2 s, spawn attempt every 0.2 s from 1
        // s, timed lane change every 5 s from 5 s, and both blink toggles every 0.3 s from 4 s. A
        // blinking object therefore stays on 0.3 s and off 0.3 s.
        InvokeRepeating("aracgeridekaldi", 2, 2);
        InvokeRepeating("aracolustur", 1, 0.2f);
        InvokeRepeating("seritdegistirme", 5, 5);
        InvokeRepeating("sinyaller", 4, 0.3f);
        InvokeRepeating("sinyallerkorna", 4, 0.3f);
    }
	// Update is called once per frame
	void Update () {

        // Per-frame speed control for each active car, in priority order. A crashed car eases
        // toward 5. A car with anything within 5 units ahead is set straight to 10. A car with
        // something within 20 units ahead at x ± 1 eases toward 10 while faster than 10.5. Only z
        // velocity changes here; x is left to the lane-change code below.
        for (int l = 0; l < 18; l++)
        {
            if (aktifarabalar[l] == 1)
            {
                // Adds the collider's half length in local units plus 1, so the casts begin in
                // front of the car's own box rather than inside it.
                aracbaslangickonum = new Vector3(aracrigidbodyler[l].position.x, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 1);

                if (kazaliarabalar[l] == 1)
                {
                    // Lerp with t 0.05 closes 5% of the gap each frame: from 25 the next frames
                    // give 24, then 23.05.
                    aracrigidbodyler[l].velocity = new Vector3(aracrigidbodyler[l].velocity.x, aracrigidbodyler[l].velocity.y, Mathf.Lerp(aracrigidbodyler[l].velocity.z, 5, 0.05f));
                    aracisiklari[4*l].SetActive(true);
                    aracisiklari[(4 * l )+ 1].SetActive(true);
                }
                else
                {
                    // A hit this close skips the gradual slowdown: z velocity snaps to 10 and the
                    // two objects go off.
                    if (Physics.Linecast(aracbaslangickonum, aracbaslangickonum + new Vector3(0, 0, 5)))
                    {
                        aracrigidbodyler[l].velocity = new Vector3(aracrigidbodyler[l].velocity.x, aracrigidbodyler[l].velocity.y, 10);
                        aracisiklari[4 * l].SetActive(false);
                        aracisiklari[(4 * l )+ 1].SetActive(false);
                    }
                    else
                    {
                        // Two casts 1 unit either side of the centre line, each 20 units long, so
                        // a car only partly in the path ahead also counts.
                        if (Physics.Linecast(aracbaslangickonum + new Vector3(-1 , 0 , 0), aracbaslangickonum + new Vector3(-1 , 0 , 20)) || Physics.Linecast(aracbaslangickonum + new Vector3(1, 0, 0), aracbaslangickonum + new Vector3(1, 0, 20)))
                        {
                            // Above 10.5 the car slows with t 0.02; for example, 30 becomes 29.6
                            // on the next frame. The two objects stay on only while this slowing
                            // is applied.
                            if(aracrigidbodyler[l].velocity.z > 10.5)
                            {
                            aracisiklari[4 * l].SetActive(true);
                            aracisiklari[(4 * l )+ 1].SetActive(true);
                            aracrigidbodyler[l].velocity = new Vector3(aracrigidbodyler[l].velocity.x, aracrigidbodyler[l].velocity.y, Mathf.Lerp(aracrigidbodyler[l].velocity.z, 10, 0.02f));
                            }
                            else
                            {
                                aracisiklari[4 * l].SetActive(false);
                                aracisiklari[(4 * l) + 1].SetActive(false);
                            }

                        }
                        else
                        {
                            aracisiklari[4 * l].SetActive(false);
                            aracisiklari[(4 * l )+ 1].SetActive(false);
                        }

                    }
                }
                
            }            
        }

        // At exactly 200 neither branch runs and the previous cap stays.
        if(surucurigidbody.velocity.z> 200)
        {
            maxarac = 18;
        }
        else if(surucurigidbody.velocity.z < 200)
        {
            maxarac = 13;
        }

        // Lane change started by kornaserit. The first frame records the car's start x. Each frame
        // then eases its x velocity toward +1 or −1 with t 0.1 (0, 0.1, 0.19, 0.271…) and keeps
        // the matching blink mode set. Once x is more than 3.25 from the start, it zeroes x
        // velocity, clears the blink state and both side objects, and frees the slot for the next
        // change.
        if (seritdegistiriliyormukorna)
        {
            if (seritdegistirmeilkkorna)
            {
               ilkxkonumseritdegistirmekorna = aracrigidbodyler[hangiaracseritkorna].position.x;
                        seritdegistirmeilkkorna = false;
            }
            
            if (seritsolsagkorna)
            {
                sinyalvarmikorna = 2;
                aracrigidbodyler[hangiaracseritkorna].velocity = new Vector3(Mathf.Lerp(aracrigidbodyler[hangiaracseritkorna].velocity.x , 1 , 0.1f), aracrigidbodyler[hangiaracseritkorna].velocity.y, aracrigidbodyler[hangiaracseritkorna].velocity.z);
                if (aracrigidbodyler[hangiaracseritkorna].position.x > (ilkxkonumseritdegistirmekorna + 3.25f))
                {
                    aracrigidbodyler[hangiaracseritkorna].velocity = new Vector3(0, aracrigidbodyler[hangiaracseritkorna].velocity.y, aracrigidbodyler[hangiaracseritkorna].velocity.z);
                    seritdegistiriliyormukorna = false;
                    sinyalvarmikorna = 0;
                    sinyalleracikmikorna = false;
                    aracisiklari[(4 * hangiaracseritkorna) + 2].SetActive(false);
                    aracisiklari[(4 * hangiaracseritkorna) + 3].SetActive(false);
                    seritdegistirmeislemikorna = true;
                }
            }
            else
            {
                sinyalvarmikorna = 1;
                aracrigidbodyler[hangiaracseritkorna].velocity = new Vector3(Mathf.Lerp(aracrigidbodyler[hangiaracseritkorna].velocity.x, -1, 0.1f), aracrigidbodyler[hangiaracseritkorna].velocity.y, aracrigidbodyler[hangiaracseritkorna].velocity.z);
                if (aracrigidbodyler[hangiaracseritkorna].position.x < ilkxkonumseritdegistirmekorna - 3.25f)
                {
                    aracrigidbodyler[hangiaracseritkorna].velocity = new Vector3(0, aracrigidbodyler[hangiaracseritkorna].velocity.y, aracrigidbodyler[hangiaracseritkorna].velocity.z);
                    seritdegistiriliyormukorna = false;
                    sinyalvarmikorna = 0;
                    sinyalleracikmikorna = false;
                    aracisiklari[(4 * hangiaracseritkorna) + 2].SetActive(false);
                    aracisiklari[(4 * hangiaracseritkorna) + 3].SetActive(false);
                    seritdegistirmeislemikorna = true;
                }
            }
        }

            // Same steps for the lane change started by seritdegistirme, using its own fields so
            // both changes can run in the same frame.
            if (seritdegistiriliyormu)
            {
                if (seritdegistirmeilk)
                {
                    ilkxkonumseritdegistirme = aracrigidbodyler[hangiaracserit].position.x;
                    seritdegistirmeilk = false;
                }
                if (seritsolsag)
                {
                    sinyalvarmi = 2;
                    aracrigidbodyler[hangiaracserit].velocity = new Vector3(Mathf.Lerp(aracrigidbodyler[hangiaracserit].velocity.x, 1, 0.1f), aracrigidbodyler[hangiaracserit].velocity.y, aracrigidbodyler[hangiaracserit].velocity.z);
                    if (aracrigidbodyler[hangiaracserit].position.x > (ilkxkonumseritdegistirme + 3.25f))
                    {
                        aracrigidbodyler[hangiaracserit].velocity = new Vector3(0, aracrigidbodyler[hangiaracserit].velocity.y, aracrigidbodyler[hangiaracserit].velocity.z);
                        seritdegistiriliyormu = false;
                        sinyalvarmi = 0;
                        sinyalleracikmi = false;
                        aracisiklari[(4 * hangiaracserit) + 2].SetActive(false);
                        aracisiklari[(4 * hangiaracserit) + 3].SetActive(false);
                        seritdegistirmeislemi = true;
                    }
                }
                else
                {
                sinyalvarmi = 1;
                    aracrigidbodyler[hangiaracserit].velocity = new Vector3(Mathf.Lerp(aracrigidbodyler[hangiaracserit].velocity.x, -1, 0.1f), aracrigidbodyler[hangiaracserit].velocity.y, aracrigidbodyler[hangiaracserit].velocity.z);
                    if (aracrigidbodyler[hangiaracserit].position.x < ilkxkonumseritdegistirme - 3.25f)
                    {
                        aracrigidbodyler[hangiaracserit].velocity = new Vector3(0, aracrigidbodyler[hangiaracserit].velocity.y, aracrigidbodyler[hangiaracserit].velocity.z);
                        seritdegistiriliyormu = false;
                        sinyalvarmi = 0;
                        sinyalleracikmi = false;
                        aracisiklari[(4 * hangiaracserit) + 2].SetActive(false);
                        aracisiklari[(4 * hangiaracserit) + 3].SetActive(false);
                        seritdegistirmeislemi = true;
                }

                }


        }

    }

    
    /// <summary>
    /// Spawn attempt, run every 0.2 s. Below the cap it draws one index from 0–17; only if that car
    /// is parked does it go into one of four x positions, 200 units ahead of surucu. Drawing an
    /// active car means no spawn this tick.
    /// </summary>
    void aracolustur()
    {
        if (kacarabaaktif < maxarac)
        {
            // Random.Range with ints excludes the upper bound, so this yields 0–17 and the next
            // draw 0–3.
            rasgelekacinci = Random.Range(0, 18);
            if (aktifarabalar[rasgelekacinci] == 0)
            {
                rasgelexkonum = Random.Range(0,4);
                trafikarabalar[rasgelekacinci].transform.position = new Vector3(trafikxkonumlar[rasgelexkonum], trafikarabalar[rasgelekacinci].transform.position.y, surucu.transform.position.z + 200);
                // Forward speed of 10 plus 0–29, so between 10 and 39.
                aracrigidbodyler[rasgelekacinci].velocity = new Vector3(0, 0, 10 + Random.Range(0, 30));
                kacarabaaktif = kacarabaaktif + 1;
                aktifarabalar[rasgelekacinci] = 1;

                // Undoes the spawn when another active car is within 1 unit in x and the two
                // boxes, each padded by 1 unit at both ends, are less than 10 units apart along z.
                // Example: the other car's padded front is at 103 and the new padded rear is at
                // 110; 7 < 10, and the new padded front 116 minus the other's padded rear 97 gives
                // 19 > −10, so the new car is parked again.
                for (int l = 0; l < 18; l++)
                {
                    if (aktifarabalar[l] == 1 && rasgelekacinci != l)
                    {
                        if (aracrigidbodyler[rasgelekacinci].position.x - aracrigidbodyler[l].position.x > -1)
                        {
                            if (aracrigidbodyler[rasgelekacinci].position.x - aracrigidbodyler[l].position.x < 1)
                            {
                                if ((aracrigidbodyler[rasgelekacinci].position.z - trafikarabalar[rasgelekacinci].GetComponent<BoxCollider>().size.z / 2 - 1) - (aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 1) < 10)
                                {
                                    if ((aracrigidbodyler[rasgelekacinci].position.z + trafikarabalar[rasgelekacinci].GetComponent<BoxCollider>().size.z / 2 + 1) - (aracrigidbodyler[l].position.z - trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 - 1) > -10)
                                    {
                                        // Parked spot is x = index × 5, z = 0, the same place
                                        // aracgeridekaldi uses, with velocity zeroed so the car
                                        // stays there.
                                        trafikarabalar[rasgelekacinci].transform.position = new Vector3(rasgelekacinci * 5, trafikarabalar[rasgelekacinci].transform.position.y, 0);
                                        aracrigidbodyler[rasgelekacinci].velocity = new Vector3(0, 0, 0);
                                        kacarabaaktif = kacarabaaktif - 1;
                                        aktifarabalar[rasgelekacinci] = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs every 2 s. Parks each active car that is more than 20 units behind surucu or more than
    /// 230 ahead, clears its crash and active flags, lowers the count, and switches off all four of
    /// its objects. Because 230 is 30 more than the 200-unit spawn distance, a new car is only
    /// removed after it gains 30 units on surucu.
    /// </summary>
    void aracgeridekaldi()
    {
        for(int l = 0;l < 18; l++)
        {
            if(aktifarabalar[l] == 1)
            {
                if(aracrigidbodyler[l].position.z < surucurigidbody.position.z - 20)
                {
                    trafikarabalar[l].transform.position = new Vector3(l * 5, aracrigidbodyler[l].position.y, 0);
                    aracrigidbodyler[l].velocity = new Vector3(0, 0, 0);
                    kazaliarabalar[l] = 0;
                    kacarabaaktif = kacarabaaktif - 1;
                    aktifarabalar[l] = 0;
                    aracisiklari[4 * l].SetActive(false);
                    aracisiklari[(4 * l) + 1].SetActive(false);
                    aracisiklari[(4 * l) + 2].SetActive(false);
                    aracisiklari[(4 * l) + 3].SetActive(false);
                }
                else if(aracrigidbodyler[l].position.z > surucurigidbody.position.z + 230)
                {
                    trafikarabalar[l].transform.position = new Vector3(l * 5, aracrigidbodyler[l].position.y, 0);
                    aracrigidbodyler[l].velocity = new Vector3(0, 0, 0);
                    kazaliarabalar[l] = 0;
                    kacarabaaktif = kacarabaaktif - 1;
                    aktifarabalar[l] = 0;
                    aracisiklari[4 * l].SetActive(false);
                    aracisiklari[(4 * l) + 1].SetActive(false);
                    aracisiklari[(4 * l) + 2].SetActive(false);
                    aracisiklari[(4 * l) + 3].SetActive(false);

                }

            }

        }


    }
    /// <summary>
    /// Tries to start the kornaserit lane change for the given car, only while none is running. A
    /// draw from 0–9 above 5 (4 in 10) tries +x first; otherwise −x is tried first. +x needs the
    /// car's own path clear 30 units ahead; −x needs 30 in the first order and 20 in the second.
    /// The target path 3.3 units over must be clear from 30 behind the box to 30 ahead of it. +x is
    /// only taken while x &lt; 300, and −x only while x &gt; 294. If neither side qualifies,
    /// nothing starts and a later call can retry.
    /// </summary>
    void seritdegistirmekorna(int kornaarachangi)
    {

        if(seritdegistirmeislemikorna == true)
        {
            // Makes Update record a fresh start x if a change begins in this call.
            seritdegistirmeilkkorna = true;
            if (Random.Range(0, 10) > 5)
            {

                if (!Physics.Linecast(new Vector3(aracrigidbodyler[kornaarachangi].position.x, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 1), new Vector3(aracrigidbodyler[kornaarachangi].position.x, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 30)))
                {
                    if (!Physics.Linecast(new Vector3(aracrigidbodyler[kornaarachangi].position.x + 3.3f, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z - trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 - 30), new Vector3(aracrigidbodyler[kornaarachangi].position.x + 3.3f, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 30)))
                    {
                        if (aracrigidbodyler[kornaarachangi].position.x < 300)
                        {
                            seritsolsagkorna = true;
                            // Setting the in-progress flag and clearing seritdegistirmeislemikorna
                            // together hands the car to Update and blocks further kornaserit
                            // attempts until it finishes.
                            hangiaracseritkorna = kornaarachangi;
                            seritdegistiriliyormukorna = true;
                            seritdegistirmeislemikorna = false;
                        }
                        

                    }
                    else if (!Physics.Linecast(new Vector3(aracrigidbodyler[kornaarachangi].position.x - 3.3f, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z - trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 - 30), new Vector3(aracrigidbodyler[kornaarachangi].position.x - 3.3f, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 30)))
                    {
                        if (aracrigidbodyler[kornaarachangi].position.x > 294)
                        {
                            seritsolsagkorna = false;
                            hangiaracseritkorna = kornaarachangi;
                            seritdegistiriliyormukorna = true;
                            seritdegistirmeislemikorna = false;
                        }

                    }
                }
            }
            else
            {
                if (!Physics.Linecast(new Vector3(aracrigidbodyler[kornaarachangi].position.x, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 1), new Vector3(aracrigidbodyler[kornaarachangi].position.x, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 20)))
                {
                    if (!Physics.Linecast(new Vector3(aracrigidbodyler[kornaarachangi].position.x - 3.3f, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z - trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 - 30), new Vector3(aracrigidbodyler[kornaarachangi].position.x - 3.3f, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 30)))
                    {
                        if (aracrigidbodyler[kornaarachangi].position.x > 294)
                        {
                            seritsolsagkorna = false;
                            hangiaracseritkorna = kornaarachangi;
                            seritdegistiriliyormukorna = true;
                            seritdegistirmeislemikorna = false;
                        }
                        

                    }
                    else if (!Physics.Linecast(new Vector3(aracrigidbodyler[kornaarachangi].position.x, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 1), new Vector3(aracrigidbodyler[kornaarachangi].position.x, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 30)) && !Physics.Linecast(new Vector3(aracrigidbodyler[kornaarachangi].position.x + 3.3f, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z - trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 - 30), new Vector3(aracrigidbodyler[kornaarachangi].position.x + 3.3f, aracrigidbodyler[kornaarachangi].position.y, aracrigidbodyler[kornaarachangi].position.z + trafikarabalar[kornaarachangi].GetComponent<BoxCollider>().size.z / 2 + 30)))
                    {
                        if (aracrigidbodyler[kornaarachangi].position.x < 300)
                        {
                            seritsolsagkorna = true;
                            hangiaracseritkorna = kornaarachangi;
                            seritdegistiriliyormukorna = true;
                            seritdegistirmeislemikorna = false;
                        }

                    }
                }
            }
        }
    }
    /// <summary>
    /// Runs every 5 s, only when no timed change is running. Scans active cars from index 0 upward
    /// and takes the first one between 60 and 150 units ahead of surucu that passes the same kind
    /// of checks as seritdegistirmekorna. The differences: its own path must be clear 30 units
    /// ahead in both orders, and the target-path window reaches 40 units behind and ahead of the
    /// box. Each car gets its own 4-in-10 draw for trying +x first.
    /// </summary>
    void seritdegistirme()
    {
        if (seritdegistirmeislemi == true)
        {
            seritdegistirmeilk = true;
            for (int l = 0; l < 18; l++)
            {
                if (aktifarabalar[l] == 1)
                {
                    if (aracrigidbodyler[l].position.z - surucurigidbody.position.z < 150)
                    {
                        if (aracrigidbodyler[l].position.z - surucurigidbody.position.z > 60)
                        {
                            if (Random.Range(0, 10) > 5)
                            {

                                if (!Physics.Linecast(new Vector3(aracrigidbodyler[l].position.x, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 1), new Vector3(aracrigidbodyler[l].position.x, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 30)))
                                {
                                    if (!Physics.Linecast(new Vector3(aracrigidbodyler[l].position.x + 3.3f, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z - trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 - 40), new Vector3(aracrigidbodyler[l].position.x + 3.3f, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 40)))
                                    {
                                        if (aracrigidbodyler[l].position.x < 300)
                                        {
                                            seritsolsag = true;
                                            hangiaracserit = l;
                                            seritdegistiriliyormu = true;
                                            seritdegistirmeislemi = false;
                                            // break stops the scan, so at most one car is chosen
                                            // per tick.
                                            break;
                                        }
                                        

                                    }
                                    else if (!Physics.Linecast(new Vector3(aracrigidbodyler[l].position.x - 3.3f, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z - trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 - 40), new Vector3(aracrigidbodyler[l].position.x - 3.3f, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 40)))
                                    {
                                        if (aracrigidbodyler[l].position.x > 294)
                                        {
                                            seritsolsag = false;
                                            hangiaracserit = l;
                                            seritdegistiriliyormu = true;
                                            seritdegistirmeislemi = false;
                                            break;
                                        }

                                    }
                                }
                            }
                            else
                            {
                                if (!Physics.Linecast(new Vector3(aracrigidbodyler[l].position.x, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 1), new Vector3(aracrigidbodyler[l].position.x, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 30)))
                                {
                                    if (!Physics.Linecast(new Vector3(aracrigidbodyler[l].position.x - 3.3f, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z - trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 - 40), new Vector3(aracrigidbodyler[l].position.x - 3.3f, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 40)))
                                    {
                                        if (aracrigidbodyler[l].position.x > 294)
                                        {
                                            seritsolsag = false;
                                            hangiaracserit = l;
                                            seritdegistiriliyormu = true;
                                            seritdegistirmeislemi = false;
                                            break;
                                        }
                                        

                                    }
                                    else if (!Physics.Linecast(new Vector3(aracrigidbodyler[l].position.x + 3.3f, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z - trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 - 40), new Vector3(aracrigidbodyler[l].position.x + 3.3f, aracrigidbodyler[l].position.y, aracrigidbodyler[l].position.z + trafikarabalar[l].GetComponent<BoxCollider>().size.z / 2 + 40)))
                                    {
                                        if (aracrigidbodyler[l].position.x < 300)
                                        {
                                            seritsolsag = true;
                                            hangiaracserit = l;
                                            seritdegistiriliyormu = true;
                                            seritdegistirmeislemi = false;
                                            break;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }                 

    }
    /// <summary>
    /// Every 0.3 s toggles one side object of the kornaserit car: 4 × index + 2 in mode 1, 4 ×
    /// index + 3 in mode 2, and nothing in mode 0. The phase flag flips each tick, so the object
    /// alternates on and off. Update resets the phase to false when a change ends, so the next
    /// change starts with the object switched on.
    /// </summary>
    void sinyallerkorna()
    {
        if(sinyalvarmikorna == 1)
        {
            if (!sinyalleracikmikorna)
            {
                aracisiklari[(4 * hangiaracseritkorna) + 2].SetActive(true);
            }
            else
            {
                aracisiklari[(4 * hangiaracseritkorna) + 2].SetActive(false);
            }
            if (sinyalleracikmikorna == true)
            {
                sinyalleracikmikorna = false;
            }
            else
            {
                sinyalleracikmikorna = true;
            }
        }
        else if(sinyalvarmikorna == 2)
        {
            if (!sinyalleracikmikorna)
            {
                aracisiklari[(4 * hangiaracseritkorna) + 3].SetActive(true);
            }
            else
            {
                aracisiklari[(4 * hangiaracseritkorna) + 3].SetActive(false);
            }
            if (sinyalleracikmikorna == true)
            {
                sinyalleracikmikorna = false;
            }
            else
            {
                sinyalleracikmikorna = true;
            }
        }
    }
    
        /// <summary>
        /// Same toggling for the timed lane change, with mode 3 blinking both side objects
        /// together.
        /// </summary>
        void sinyaller()
    {
        if(sinyalvarmi == 3)
        {
            if(!sinyalleracikmi)
            {
                aracisiklari[(4 * hangiaracserit) + 2].SetActive(true);
                aracisiklari[(4 * hangiaracserit) + 3].SetActive(true);
            }
            else
            {
                aracisiklari[(4 * hangiaracserit) + 2].SetActive(false);
                aracisiklari[(4 * hangiaracserit) + 3].SetActive(false);
            }
            if(sinyalleracikmi == true)
            {
                sinyalleracikmi = false;
            }
            else
            {
                sinyalleracikmi = true;
            }
        }else if(sinyalvarmi == 1)
        {
            if (!sinyalleracikmi)
            {
                aracisiklari[(4 * hangiaracserit) + 2].SetActive(true);
            }
            else
            {
                aracisiklari[(4 * hangiaracserit) + 2].SetActive(false);
            }
            if (sinyalleracikmi == true)
            {
                sinyalleracikmi = false;
            }
            else
            {
                sinyalleracikmi = true;
            }
        }
        else if(sinyalvarmi == 2)
        {
            if (!sinyalleracikmi)
            {
                aracisiklari[(4 * hangiaracserit) + 3].SetActive(true);
            }
            else
            {
                aracisiklari[(4 * hangiaracserit) + 3].SetActive(false);
            }
            if (sinyalleracikmi == true)
            {
                sinyalleracikmi = false;
            }
            else
            {
                sinyalleracikmi = true;
            }
        }
    }
    /// <summary>
    /// Marks a car index as crashed; the flag stays set until aracgeridekaldi parks that car.
    /// </summary>
    public void carpisma(int hangitrafikaraci)
    {
        kazaliarabalar[hangitrafikaraci] = 1;
    }
    /// <summary>
    /// Public entry for a lane change on a given car. It does nothing while a previous kornaserit
    /// change is still running, or when the timed change is moving this same car.
    /// </summary>
    public void kornaserit(int kornaarac)
    {
        if (seritdegistirmeislemikorna == true)
        {
            // Passes when no timed change is running, or when it is moving a different car.
            if (seritdegistirmeislemi || hangiaracserit != kornaarac)
            {
                // Stored before the attempt even if no change starts; Update and sinyallerkorna
                // only act on it while a change is in progress.
                hangiaracseritkorna = kornaarac;
                seritdegistirmekorna(hangiaracseritkorna);
            }

        }
    }
}
