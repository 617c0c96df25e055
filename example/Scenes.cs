/*
 * Builds each scene's objects in code, links them into the game's scripts, and registers the car
 * models, engine sounds and skyboxes that scripts load by path. Register must run before any scene
 * is built: Host.Start calls it before Engine.LoadScene(0), and Menu reads the engine sounds back
 * through Resources.Load. Each builder makes objects with Placeholders and sets the fields that
 * need real values or links. It then calls Fill, which only fills fields that are still null. So
 * values set before Fill are kept, and any step that reads a filled field has to come after Fill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Placeholders;

/// <summary>
/// The scenes, built in code as the Unity scenes would hold them: 0 splash, 1 menu, 2-7 race,
/// 8 loading, 9 the older loading screen (loadingbarscript), which nothing in the game loads.
/// Also fills the asset registry with blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Length of every per-car array built here: the registered models and sounds, the menu's car
    /// list, its colour materials and its engine clips.
    /// </summary>
    public const int CarCount = 17;
    /// <summary>
    /// Worked through CityKm and CitySeconds: city 6 gives 1 km and 60 + 60 - 25 = 95 s, city 7
    /// gives 2 km and 180 s, and city 54 gives 1 + 53 / 6 = 9 km and 60 + 540 - 5 * 5 = 575 s.
    /// </summary>
    public const int CityCount = 54;

    /// <summary>Car prices, matching the price strings the menu shows.</summary>
    public static readonly int[] CarPrices = { 0, 4000, 7000, 10000, 13000, 20000, 30000, 35000, 50000, 60000, 70000, 90000, 110000, 120000, 150000, 200000, 250000 };

    /// <summary>Lane x positions: the 294 and 300 lane-change bounds lie between them.</summary>
    public static readonly float[] Lanes = { 292.75f, 296f, 299.25f, 302.5f };

    /// <summary>A city's length in km: 1 for the six cities of the first country, one more for each next country.</summary>
    public static int CityKm(int city) { return 1 + (city - 1) / 6; }

    /// <summary>A city's time in seconds: a minute a km and one more, less for later cities in a country.</summary>
    public static int CitySeconds(int city) { return 60 + 60 * CityKm(city) - 5 * ((city - 1) % 6); }

    /// <summary>
    /// Paths number cars from 1 to CarCount, not from 0, and Menu loads the engine sounds by these
    /// same paths.
    /// </summary>
    public static void Register()
    {
        for (int n = 1; n <= CarCount; n++)
        {
            // Each car model carries a MeshRenderer and the oyundakiarabalar tag.
            GameObject body = Obj("araba" + n, typeof(MeshRenderer));
            body.tag = "oyundakiarabalar";
            Resources.Register("hazirarabalarprefabslar/araba" + n, body);
            Resources.Register("aracmotorsesleri/motorseslerihazir" + n, new AudioClip { name = "motorseslerihazir" + n });
        }
        for (int n = 1; n <= 5; n++) Resources.Register("skybox" + n, new Material { name = "skybox" + n });
        Engine.RegisterScene(0, Splash);
        Engine.RegisterScene(1, Menu);
        // Scenes 2 to 7 share one builder, so all six are laid out the same way.
        for (int n = 2; n <= 7; n++) Engine.RegisterScene(n, Race);
        Engine.RegisterScene(8, Loading<loadingbargameplay>);
        Engine.RegisterScene(9, Loading<loadingbarscript>);
    }

    static void Splash()
    {
        // The splash scene's AdmobAds holds the per-city tables at index city - 1; bolumksdk gets
        // its length but keeps default values.
        AdmobAds ads = Script<AdmobAds>("AdmobAds");
        ads.tag = "admobads";
        ads.bolumksdk = new int[CityCount];
        ads.bolumsure = new int[CityCount];
        ads.bolumkackm = new int[CityCount];
        for (int city = 1; city <= CityCount; city++)
        {
            ads.bolumsure[city - 1] = CitySeconds(city);
            ads.bolumkackm[city - 1] = CityKm(city);
        }
        Script<multiplayeryeni>("multiplayeryeni").tag = "multiplayeryeni";
        Script<splashscreen>("splashscreen");
    }

    /// <summary>
    /// The script's object is named after T; the loadingtext and loadingbar objects get a Text and
    /// a RectTransform besides their own type.
    /// </summary>
    static void Loading<T>() where T : MonoBehaviour
    {
        Fill(Script<T>(typeof(T).Name), parts: new Dictionary<string, Type[]>
        {
            ["loadingtext"] = new[] { typeof(Text) },
            ["loadingbar"] = new[] { typeof(RectTransform) },
        });
    }

    static void Menu()
    {
        // These objects carry only a name and a tag, since no field links to them.
        Obj("kilitresmi").tag = "kilitresmi";
        for (int i = 0; i < 2; i++)
        {
            Obj("far" + i, typeof(LensFlare)).tag = "farlar";
            Obj("lightbeam" + i, typeof(MeshRenderer)).tag = "lightbeam";
        }

        UIManagerMenu menu = Script<UIManagerMenu>("UIManagerMenu");
        // Cloned, so writes to the menu's price list cannot reach CarPrices, which later menu
        // builds reuse.
        menu.arabafiyatlari = (int[])CarPrices.Clone();
        menu.dilcodes = new[] { "EN", "TR" };
        Type[] button = { typeof(Button) }, image = { typeof(Image) }, text = { typeof(Text) };
        // Fill looks up sizes by field name, so every array field still null must be listed; the
        // parts entries add a Button, Image, Text, LensFlare or AudioSource to the objects made
        // for those fields.
        Fill(menu, new Dictionary<string, int>
        {
            ["ambulanspolisisiklari"] = 6, ["dilflags"] = 2, ["sehirkilitleri"] = CityCount, ["localizetextler"] = 33,
            ["renkkilitleri"] = 8, ["haritalar"] = 9, ["arabarenkmaterials"] = CarCount, ["ulkebutonlar"] = 9,
        }, new Dictionary<string, Type[]>
        {
            ["ambulanspolisisiklari"] = new[] { typeof(LensFlare) }, ["iconplaygamesobject"] = image,
            ["hediyevideobutton"] = button, ["inappvideobutton"] = button, ["solbuton"] = button, ["sagbuton"] = button,
            ["backbuttonmultiplayer"] = button, ["inappbuttonmultiplayer"] = button, ["boyabutton"] = button,
            ["youtubebutton"] = button, ["facebookbutton"] = button, ["countdownmultiplayer"] = text,
            ["accimage"] = image, ["touchimage"] = image, ["dilbutton"] = image, ["sehirkilitleri"] = image,
            ["ulkebutonlar"] = image, ["musicobject"] = new[] { typeof(AudioSource) }, ["aracfiyatlaritextobject"] = text,
        });
        // This comes after Fill, because these objects exist only once Fill has made them; Host's
        // Tap refuses any control whose object is not active.
        foreach (GameObject hidden in new[] { menu.menuvideobuttongercek, menu.ratepleaseobject, menu.iconplaygamesobject,
            menu.arabaikivideobutton, menu.haritaarkaplan, menu.menuvideobutton, menu.videoimagebuy, menu.waitingimage,
            menu.inappobject, menu.countdownmultiplayer, menu.wheelfortune })
            hidden.SetActive(false);
        foreach (GameObject map in menu.haritalar) map.SetActive(false);
        // The game only switches these on, while their page has not paid yet.
        menu.facebookbutton.GetComponent<Button>().interactable = false;
        // With interactable off, Host's Tap answers that these controls take no tap now.
        menu.youtubebutton.GetComponent<Button>().interactable = false;
        menu.mSlider.value = 1f;
        menu.sSlider.value = 1f;
        menu.hSlider.value = 0.7f;

        // Each of the 17 menu cars has two children tagged ontakimlar, and only the first car is
        // shown, so the browser starts on car 1.
        clicksolsag browser = Script<clicksolsag>("clicksolsag");
        browser.arabalar = new GameObject[CarCount];
        for (int i = 0; i < CarCount; i++)
        {
            GameObject car = Obj("menuaraba" + (i + 1));
            for (int w = 0; w < 2; w++) Child(car.transform, "ontakim" + w).tag = "ontakimlar";
            car.SetActive(i == 0);
            browser.arabalar[i] = car;
        }

        Fill(Script<menudatabase>("menudatabase"), new Dictionary<string, int> { ["imageler"] = 9, ["fiyatlar"] = 3 });

        // motorsesleri is set from Resources before Fill, so Fill leaves it alone and fills only
        // the script's other fields.
        menuaracsesleri sounds = Script<menuaracsesleri>("menuaracsesleri", typeof(AudioSource));
        sounds.motorsesleri = new AudioClip[CarCount];
        for (int n = 1; n <= CarCount; n++)
            sounds.motorsesleri[n - 1] = (AudioClip)Resources.Load("aracmotorsesleri/motorseslerihazir" + n);
        Fill(sounds);
    }

    static void Race()
    {
        // The player's car starts at x 296, the second of the four Lanes, which are spaced 3.25
        // apart.
        GameObject car = Obj("surucu", typeof(Rigidbody), typeof(BoxCollider));
        car.transform.position = new Vector3(Lanes[1], 0, 0);
        Rigidbody body = car.GetComponent<Rigidbody>();
        body.mass = 1500f;
        body.drag = 0.05f;
        // The local position is set after Child has zeroed it; only camera 0 is active and tagged
        // MainCamera.
        Camera[] cameras = new Camera[4];
        for (int i = 0; i < cameras.Length; i++)
        {
            GameObject cam = Child(car.transform, "kamera" + i, typeof(Camera), typeof(camerashake));
            cam.transform.localPosition = new Vector3(0, 2.2f, -5.5f);
            cam.SetActive(i == 0);
            cameras[i] = cam.GetComponent<Camera>();
        }
        cameras[0].tag = "MainCamera";

        // The fields set here and below, before the Fill calls, keep their values, because Fill
        // skips fields that are not null.
        surucuaracayarlama setup = car.AddComponent<surucuaracayarlama>();
        velocitytest driver = car.AddComponent<velocitytest>();
        setup.arabatemelobject = car;
        setup.kamera1 = cameras[0].gameObject;
        driver.kameralar = cameras;
        driver.gearratios = new[] { 1.6f, 1.2f, 0.95f, 0.8f, 0.7f, 0.6f };
        driver.animasyonlaracikmi = new bool[1];
        driver.carbodysagasola = Child(car.transform, "carbodysagasola");
        driver.carbodyonearkaya = Child(driver.carbodysagasola.transform, "carbodyonearkaya");
        driver.carbodyyekseni = Child(driver.carbodyonearkaya.transform, "carbodyyekseni");
        // The new objects are made under the car so they move with it; this must run before
        // onlastikler takes lastikler entries 0 and 3.
        Fill(setup, new Dictionary<string, int> { ["lastikler"] = 4, ["digerobjeler"] = 6 }, under: car.transform);
        driver.onlastikler = new[] { setup.lastikler[0], setup.lastikler[3] };

        // The touch buttons, each driving the car.
        driver.solbuton = Button<oyunsolui>(car, "solbuton");
        driver.sagbuton = Button<oyunsagui>(car, "sagbuton");
        driver.frenbuton = Button<oyunfrenui>(car, "frenbuton");
        driver.frenbutongizli = Button<oyunfrenui>(car, "frenbutongizli");
        driver.nosbutton = Button<oyunnos>(car, "nosbutton");
        Button<oyungazui>(car, "gazbuton");
        Button<oyunkorna>(car, "kornabuton");

        trafikolusturma traffic = Script<trafikolusturma>("trafikolusturma");
        driver.trafikolusturma = traffic.gameObject;
        traffic.surucu = car;
        traffic.trafikxkonumlar = (float[])Lanes.Clone();
        // aracisiklari lists the lamps in car order at index 4 * l + k, so car 2's last lamp is
        // 11; the tag on the cars, and the lamps' parent link to them, keep both out of Host's
        // Looks.
        traffic.trafikarabalar = new GameObject[18];
        traffic.aracisiklari = new GameObject[72];
        for (int l = 0; l < 18; l++)
        {
            GameObject other = Obj("trafik" + l.ToString("00"), typeof(Rigidbody), typeof(BoxCollider));
            other.tag = "trafikarabalar";
            // Traffic starts spread along x at 0, 5, ..., 85.
            other.transform.position = new Vector3(l * 5, 0, 0);
            other.GetComponent<Rigidbody>().mass = 3000f;
            other.GetComponent<BoxCollider>().center = new Vector3(0, 1.2f, 0);
            other.GetComponent<BoxCollider>().size = new Vector3(2f, 2.6f, 4.4f);
            traffic.trafikarabalar[l] = other;
            for (int k = 0; k < 4; k++)
            {
                GameObject lamp = Child(other.transform, "aracisiklari" + (4 * l + k));
                lamp.SetActive(false);
                traffic.aracisiklari[4 * l + k] = lamp;
            }
        }
        // Each wall is 1 wide and sits 2.25 beyond the outer lanes; with a length of 20000 centred
        // at z 10000, it covers z 0 to 20000.
        foreach (float x in new[] { 290.5f, 304.75f })
        {
            GameObject wall = Obj("yanduvar", typeof(BoxCollider));
            wall.transform.position = new Vector3(x, 0, 10000);
            wall.GetComponent<BoxCollider>().center = new Vector3(0, 0.75f, 0);
            wall.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 20000f);
        }

        // arabaimage gets a RectTransform, which Host's Looks leaves out of its ui lines.
        Fill(driver, new Dictionary<string, int>
        {
            ["gameplaycanvastext"] = 6, ["gameovertexts"] = 11, ["audiosourceler"] = 8, ["trafikkornalar"] = 15,
            ["canvaslar"] = 4, ["animasyonlar"] = 17,
        }, new Dictionary<string, Type[]>
        {
            ["arabaimage"] = new[] { typeof(RectTransform) }, ["multiplayerarabaui"] = new[] { typeof(RectTransform) },
        });
        // This depends on the Fill above: audiosourceler has 8 entries, and entry 2's object
        // becomes the engine sound object.
        setup.enginesoundobject = driver.audiosourceler[2].gameObject;
        // The horn: the game only turns its volume up while the button is held.
        driver.audiosourceler[6].volume = 0f;
        // Only the first canvas stays shown.
        for (int i = 1; i < driver.canvaslar.Length; i++) driver.canvaslar[i].SetActive(false);
        foreach (GameObject hidden in new[] { driver.videoiconartion, driver.ikikatbutton, driver.multiplayercarpiui,
            driver.multiplayerarabaui, driver.multix2kazan1, driver.solstop, driver.sagstop })
            hidden.SetActive(false);

        // Scenery.
        yololusturma road = Script<yololusturma>("yololusturma");
        road.araba = car;
        road.yollar = new GameObject[20];
        // 20 road pieces are placed 216 apart along z, from 0 up to 19 * 216 = 4104.
        for (int i = 0; i < road.yollar.Length; i++)
        {
            road.yollar[i] = Obj("yol" + i);
            road.yollar[i].transform.position = new Vector3(200, 0, 216 * i);
        }
        Script<bolumayarlama>("bolumayarlama");
        Fill(Script<yeldegirmenleri>("yeldegirmenleri"), new Dictionary<string, int> { ["ruzgartirbun"] = 3 });
        Fill(Script<ruzgartirbunleri>("ruzgartirbunleri"), new Dictionary<string, int> { ["ruzgartirbun"] = 3 });
        Fill(Script<agacrenderquene>("agacrenderquene"), new Dictionary<string, int> { ["agacmaterials"] = 2 });
        // x 310 lies beyond the right wall at 304.75.
        Script<arachareket>("arachareket").transform.position = new Vector3(310, 0, 0);
        Script<teslagameplayrotate>("teslagameplayrotate");
        Script<menuarac180>("menuarac180");
        Script<qualitytestdeneme>("qualitytestdeneme");
        Script<FPSDisplay>("FPSDisplay");
        Script<dildegistirme>("dildegistirme");
        Script<test>("test");
    }

    /// <summary>A race button: its script holds the player's car.</summary>
    static GameObject Button<T>(GameObject car, string name) where T : MonoBehaviour
    {
        // T must have a public field named surucu, or GetField returns null and SetValue throws.
        T script = Script<T>(name);
        typeof(T).GetField("surucu").SetValue(script, car);
        return script.gameObject;
    }
}
