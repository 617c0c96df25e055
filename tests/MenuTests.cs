/*
 * Drives the menu scene through typed command lines. Each test reaches the menu with ToMenu,
 * sometimes seeding PlayerPrefs first, then runs lines that name a script method (some with a
 * number) or wait, tilt or touch. It then reads back script fields, PlayerPrefs entries and what
 * the recording stubs kept: played sounds, Animator states, opened URLs, billing requests and
 * shared posts. Saved values are compared in the exact string or number form the game stores. Some
 * tests restart with the current PlayerPrefs to show that a choice survives a fresh start.
 */
using System.Linq;
using SocialGate;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// A refusal shows as the error sound plus the shop panel. In the stub, isPlaying turns false
    /// only on Stop or Pause, so this is true once the sound has started and nothing has stopped
    /// it.
    /// </summary>
    static bool ErrorShown(UIManagerMenu menu) { return menu.errorsound.isPlaying && menu.inappobject.activeSelf; }

    [Fact]
    public void ArrowsShowTheNextCarWithItsSoundStatsAndLock()
    {
        UIManagerMenu menu = ToMenu();
        clicksolsag browser = Active<clicksolsag>();
        menudatabase stats = Active<menudatabase>();
        Run("UIManagerMenu.garagebutton", "clicksolsag.sagClicked");
        Assert.True(browser.arabalar[1].activeSelf);
        Assert.False(browser.arabalar[0].activeSelf);
        Assert.Equal("motorseslerihazir2", Active<menuaracsesleri>().GetComponent<AudioSource>().clip.name);
        Assert.Equal("500", stats.fiyatlar[0].text);

        // A second press lands on the third car, which a fresh save has not bought: the lock image
        // shows, with its price and the count in kilitgpssayi.
        Run("clicksolsag.sagClicked");
        Assert.True(UIManagerMenu.kilitresmiobject.activeSelf);
        Assert.Equal("7.000", menu.aracfiyatlaritextobject.GetComponent<Text>().text);
        Assert.Equal("6", menu.kilitgpssayi.text);
        // Car 3's maximums are power 36, handling 33, brake 36.
        Assert.Equal(36 / 60f, stats.panel1.localScale.x, 3);
        Assert.Equal(33 / 60f, stats.panel2.localScale.x, 3);
        Assert.Equal(36 / 60f, stats.panel3.localScale.x, 3);

        // Three presses from the third car end on the first, not on the last, so a left press at
        // the first car is expected not to wrap. hangiaraba counts cars from 1.
        Run("clicksolsag.solClicked", "clicksolsag.solClicked", "clicksolsag.solClicked");
        Assert.True(browser.arabalar[0].activeSelf);
        Assert.Equal(1, UIManagerMenu.hangiaraba);

        // A full tilt of 1 should turn every object tagged ontakimlar to 40 degrees about y within
        // half a second; precision 1 compares to one decimal place.
        Run("tilt 1", "wait 0.5");
        Assert.All(GameObject.FindGameObjectsWithTag("ontakimlar"), w => Assert.Equal(40f, w.transform.localEulerAngles.y, 1));
    }

    [Fact]
    public void BuyingACarTakesItsPrice()
    {
        // The third car's price is 7.000, so 10000 - 7000 leaves 3000. The money label shows it
        // without a separator, unlike the price label.
        UIManagerMenu menu = ToMenu(("money", 10000), ("kacinciharitaacik", 7));
        Run("UIManagerMenu.garagebutton", "clicksolsag.sagClicked", "clicksolsag.sagClicked", "UIManagerMenu.buybutton");
        Assert.Equal(3000, PlayerPrefs.GetInt("money"));
        Assert.Equal("3000", menu.moneytext.text);
        // One character per car; buying the third car sets index 2.
        Assert.Equal("10100000000000000", PlayerPrefs.GetString("hangiarabalaracik"));
        Assert.False(UIManagerMenu.kilitresmiobject.activeSelf);
    }

    [Fact]
    public void WithoutTheMoneyACarIsNotBought()
    {
        // The same path as the buying test with only the money changed: 5000 is below 7000, so the
        // money stays put and the car string is never written.
        UIManagerMenu menu = ToMenu(("money", 5000), ("kacinciharitaacik", 7));
        Run("UIManagerMenu.garagebutton", "clicksolsag.sagClicked", "clicksolsag.sagClicked", "UIManagerMenu.buybutton");
        Assert.Equal(5000, PlayerPrefs.GetInt("money"));
        Assert.False(PlayerPrefs.HasKey("hangiarabalaracik"));
        Assert.True(ErrorShown(menu));
    }

    [Fact]
    public void CarTwoUnlocksByAVideoAndCarFourteenAfterAHundredVideos()
    {
        // 99 saved videos, so the one watched below is the hundredth.
        UIManagerMenu menu = ToMenu(("kacvideo", 99));
        Run("UIManagerMenu.garagebutton", "clicksolsag.sagClicked");
        Assert.True(menu.arabaikivideobutton.activeSelf);
        Run("UIManagerMenu.arabavideosuizle");
        Assert.Equal("11000000000000000", PlayerPrefs.GetString("hangiarabalaracik"));

        Run("UIManagerMenu.videoizle");
        Assert.Equal(100, PlayerPrefs.GetInt("kacvideo"));
        // Reaching 100 videos sets index 13 of the car string. A different active UIManagerMenu
        // afterwards shows the menu scene was started again.
        Assert.Equal("11000000000001000", PlayerPrefs.GetString("hangiarabalaracik"));
        Assert.NotSame(menu, Active<UIManagerMenu>());
    }

    [Fact]
    public void AnUpgradeTakesItsPriceAddsThreeAndSavesTheStep()
    {
        // The power upgrade takes 400 (2000 to 1600) and raises the first two-digit pair of
        // kayitlidegerler from 12 to 15. kacincikademe0 keeps one step digit per stat.
        ToMenu(("money", 2000));
        menudatabase stats = Active<menudatabase>();
        Run("menudatabase.powerbutton");
        Assert.Equal(1600, PlayerPrefs.GetInt("money"));
        Assert.StartsWith("151212151515", PlayerPrefs.GetString("kayitlidegerler"));
        Assert.Equal("100", PlayerPrefs.GetString("kacincikademe0"));
        Assert.Equal("500", stats.fiyatlar[0].text);
        // The fourth bar shows the new power of 15 out of 60.
        Assert.Equal(15 / 60f, stats.panel4.localScale.x, 3);

        Run("menudatabase.handlingbutton", "menudatabase.brakebutton");
        // Handling and brake each add one step, giving 111, and raise their pairs to 15.
        Assert.Equal("111", PlayerPrefs.GetString("kacincikademe0"));
        Assert.StartsWith("151515", PlayerPrefs.GetString("kayitlidegerler"));
    }

    [Fact]
    public void AtTheMaximumTheBuyMarkGoesAndWithoutMoneyTheShopOpens()
    {
        // Power 27 is five steps of three above 12, so one more upgrade gives 30 and step 6. It
        // costs 900, leaving 100 of the 1000.
        UIManagerMenu menu = ToMenu(("money", 1000), ("kayitlidegerler", "271212"));
        menudatabase stats = Active<menudatabase>();
        Run("menudatabase.powerbutton");
        Assert.Equal("600", PlayerPrefs.GetString("kacincikademe0"));
        Assert.False(stats.imageler[6].activeSelf);
        Assert.True(stats.imageler[1].activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("money"));

        // At 30 power is not raised again, and 100 does not pay for handling: the money stays at
        // 100 and the shop opens with the error sound.
        Run("menudatabase.powerbutton", "menudatabase.handlingbutton");
        Assert.Equal(100, PlayerPrefs.GetInt("money"));
        Assert.StartsWith("301212", PlayerPrefs.GetString("kayitlidegerler"));
        Assert.True(ErrorShown(menu));
    }

    [Fact]
    public void AColourIsBoughtOnceForEachCarThenFree()
    {
        // The third car is owned, so the colour test can move to it later. Black on car 1 takes
        // 200, and aracrenkleri1 marks the first of eight colours as bought.
        UIManagerMenu menu = ToMenu(("money", 600), ("hangiarabalaracik", "10100000000000000"));
        Run("UIManagerMenu.siyahrenk");
        Assert.Equal(400, PlayerPrefs.GetInt("money"));
        Assert.Equal("10000000", PlayerPrefs.GetString("aracrenkleri1"));
        Assert.Equal((Color)new Color32(71, 71, 71, 255), menu.arabarenkmaterials[0].GetColor("_Color"));

        // Neither white nor the second black changes the money. arabarengi holds the last choice
        // as 2.
        Run("UIManagerMenu.beyazrenk", "UIManagerMenu.siyahrenk");
        Assert.Equal(400, PlayerPrefs.GetInt("money"));
        Assert.Equal(2, PlayerPrefs.GetInt("arabarengi"));

        // The slider value goes straight into the red channel of _ReflectColor.
        Run("UIManagerMenu.reflectiveslider 0.4");
        Assert.Equal(0.4f, menu.arabarenkmaterials[0].GetColor("_ReflectColor").r, 3);

        // Orange on the third car takes 300 (400 to 100) and is recorded in that car's own
        // aracrenkleri3. Black is not yet bought for this car and 100 cannot pay for it, so
        // arabarengi stays at 3 and the error shows.
        Run("UIManagerMenu.garagebutton", "clicksolsag.sagClicked", "clicksolsag.sagClicked", "UIManagerMenu.turuncurenk");
        Assert.Equal(100, PlayerPrefs.GetInt("money"));
        Assert.Equal("01000000", PlayerPrefs.GetString("aracrenkleri3"));
        Run("UIManagerMenu.siyahrenk");
        Assert.Equal(3, PlayerPrefs.GetInt("arabarengi"));
        Assert.True(ErrorShown(menu));
    }

    [Fact]
    public void SettingsAreSaved()
    {
        UIManagerMenu menu = ToMenu();
        Run("UIManagerMenu.settingbuton", "UIManagerMenu.musicslider 0.3", "UIManagerMenu.soundslider 0.5",
            "UIManagerMenu.musicclose", "UIManagerMenu.soundclose", "UIManagerMenu.graphicgood", "UIManagerMenu.acclerationbutton");
        // The music slider value is saved while the sound slider value goes to the click sound.
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("mSlider"), 3);
        Assert.Equal(0.5f, menu.clicksound.volume, 3);
        Assert.True(menu.musicobject.GetComponent<AudioSource>().mute);
        // These keys are read from entries because GetInt also gives 0 for a missing key. Only
        // entries proves the 0 was written.
        Assert.Equal(0, PlayerPrefs.entries["muzikacikmi"]);
        Assert.Equal(0, PlayerPrefs.entries["sesacikmi"]);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.Equal(1, PlayerPrefs.GetInt("goruntukalitesiiyimi"));
        Assert.Equal(1, PlayerPrefs.GetInt("kontrolsensor"));

        Run("UIManagerMenu.musicopen", "UIManagerMenu.soundopen", "UIManagerMenu.graphicfast", "UIManagerMenu.touchbutton");
        Assert.False(menu.musicobject.GetComponent<AudioSource>().mute);
        Assert.Equal(1, PlayerPrefs.GetInt("muzikacikmi"));
        Assert.Equal(1, PlayerPrefs.GetInt("sesacikmi"));
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        // The same check as above: the fast setting writes an explicit 0.
        Assert.Equal(0, PlayerPrefs.entries["goruntukalitesiiyimi"]);
        Assert.Equal(0, PlayerPrefs.GetInt("kontrolsensor"));
    }

    [Fact]
    public void LanguageButtonsRedrawEveryLabelAndTheChoiceSurvivesARestart()
    {
        UIManagerMenu menu = ToMenu();
        // Captured before any button so the first language can be compared back.
        string[] english = menu.localizetextler.Select(t => t.text).ToArray();
        Run("UIManagerMenu.dilsaga");
        string[] turkish = menu.localizetextler.Select(t => t.text).ToArray();
        Assert.Equal("Başlamak için dokun", turkish[0]);
        // All 33 labels must change, so the list must hold at least 33 texts.
        Assert.All(Enumerable.Range(0, 33), i => Assert.NotEqual(english[i], turkish[i]));
        Run("UIManagerMenu.dilsola");
        Assert.Equal(english, menu.localizetextler.Select(t => t.text));
        Run("UIManagerMenu.dilorta");
        Assert.Equal(turkish, menu.localizetextler.Select(t => t.text));

        // Restarting with every current entry mimics a fresh process with the same save.
        Restart(PlayerPrefs.entries.Select(pair => (pair.Key, pair.Value)).ToArray());
        Assert.Equal(turkish, ToMenu().localizetextler.Select(t => t.text));
    }

    [Fact]
    public void WhileTheCountdownRunsTheWheelRefuses()
    {
        // A fresh save has no last-spin time, so the wheel is not ready: the error sound plays,
        // the text animation runs and the wheel stays hidden.
        UIManagerMenu menu = ToMenu();
        Run("UIManagerMenu.zarbutton");
        Assert.True(menu.errorsound.isPlaying);
        Assert.Equal("zartextduzu", menu.zartextanim.state);
        Assert.False(menu.wheelfortune.activeSelf);
    }

    [Fact]
    public void AfterTheCountdownTheWheelPaysItsSliceAndTheCountdownRestarts()
    {
        // A last spin in 2000 is long past, so one second later the countdown text reads Spin.
        UIManagerMenu menu = ToMenu(("eskisistemtarihi", "01/01/2000"), ("eskisistemsaati", "00:00:00"));
        Run("wait 1");
        Assert.Equal("Spin", menu.gerisayimtextcanvas.text);
        Run("UIManagerMenu.zarbutton");
        Assert.True(menu.wheelfortune.activeSelf);
        Run("wait 16");
        Assert.False(menu.wheelfortune.activeSelf);
        float angle = menu.wheelfortuneici.transform.localEulerAngles.z;
        // 191.6 - 169.1 = 22.5, which is one slice of 360/16, centred on 180. The slice there is
        // expected to pay 1000.
        Assert.InRange(angle, 169.1f, 191.6f);
        Assert.Equal(1000, PlayerPrefs.GetInt("money"));
        // The countdown restarts from six hours; a second or so has already run.
        Assert.StartsWith("05:59:", menu.gerisayimtextcanvas.text);
        Assert.Equal(System.DateTime.Now.ToString("MM/dd/yyyy"), PlayerPrefs.GetString("eskisistemtarihi"));

        // Three days after a spin late at night, the wheel is ready on a clock that reads 2 a.m.
        string zone = System.Environment.GetEnvironmentVariable("TZ");
        // Picks an Etc/GMT zone that makes the local hour 2. Etc/GMT+N means UTC minus N, so N =
        // UTC hour - 2, taken mod 24. At UTC 10, N is 8 and local is 2. At UTC 20, N is 18, which
        // is above 12, so it becomes -6 (Etc/GMT-6, UTC+6), and 20 + 6 wraps to 2.
        int behind = (System.DateTime.UtcNow.Hour + 22) % 24;
        System.Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (behind > 12 ? behind - 24 : behind).ToString("+0;-0"));
        // TimeZoneInfo caches the local zone; clearing it lets DateTime.Now use the new TZ.
        System.TimeZoneInfo.ClearCachedData();
        try
        {
            // The saved day is three days back at 23:59:59, so with the clock at 2 a.m. the wheel
            // is expected to be ready.
            menu = ToMenu(("eskisistemtarihi", System.DateTime.Now.AddDays(-3).ToString("MM/dd/yyyy")), ("eskisistemsaati", "23:59:59"));
            Run("wait 1");
            Assert.Equal("Spin", menu.gerisayimtextcanvas.text);
        }
        finally
        {
            // Restores the zone even when an assertion fails, so later tests read the real clock.
            // A null value removes a TZ that was not set before.
            System.Environment.SetEnvironmentVariable("TZ", zone);
            System.TimeZoneInfo.ClearCachedData();
        }
    }

    [Fact]
    public void AnOpenCityStartsItsRaceThroughTheLoadingSceneAndALockedOneRefuses()
    {
        UIManagerMenu menu = ToMenu();
        Run("UIManagerMenu.garagebutton", "UIManagerMenu.garagebutton");
        Assert.True(menu.haritalar[7].activeSelf);
        // haritauk moves the map view from the eighth page to the first.
        Run("UIManagerMenu.haritauk");
        Assert.True(menu.haritalar[0].activeSelf);
        Assert.False(menu.haritalar[7].activeSelf);

        // City 2 is locked on a fresh save: the scene stays 1 and the error sound plays.
        Run("UIManagerMenu.citybuttons 2");
        Assert.Equal(1, Engine.Scene);
        Assert.True(menu.errorsound.isPlaying);

        Run("UIManagerMenu.citybuttons 1");
        Assert.Equal(8, Engine.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("kacincisehir"));
        Assert.Equal(1, PlayerPrefs.GetInt("kacinciharitaoynanan"));
        Assert.Equal(1, PlayerPrefs.GetInt("kacinciaraba"));
        // City 1 opens scene 8 first and saves 4 as the scene to load next, which is active after
        // 3.1 seconds.
        Assert.Equal(4, PlayerPrefs.GetInt("hangibolumyuklenecek"));
        Run("wait 3.1");
        Assert.Equal(4, Engine.Scene);
    }

    [Fact]
    public void TheStartButtonRacesTheHighestOpenCity()
    {
        // City 3 is saved as the scene 6 to load, so city n loads scene n + 3, as city 1 loads 4.
        ToMenu(("kacinciharitaacik", 3));
        Run("UIManagerMenu.startbutton");
        Assert.Equal(8, Engine.Scene);
        Assert.Equal(3, PlayerPrefs.GetInt("kacinciharitaoynanan"));
        Assert.Equal(6, PlayerPrefs.GetInt("hangibolumyuklenecek"));
    }

    [Fact]
    public void GiftsPayForAVideoAndForEachPageOnce()
    {
        UIManagerMenu menu = ToMenu();
        // A watched video pays 1000, counts one video and disables both video buttons.
        Run("UIManagerMenu.hediyebutton", "UIManagerMenu.videoizle");
        Assert.Equal(1000, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("kacvideo"));
        Assert.False(menu.hediyevideobutton.GetComponent<Button>().interactable);
        Assert.False(menu.inappvideobutton.GetComponent<Button>().interactable);

        // The second like pays nothing and opens no URL: 1000 + 5000 = 6000 with a single URL.
        Run("UIManagerMenu.facebooklike", "UIManagerMenu.facebooklike");
        Assert.Equal(6000, PlayerPrefs.GetInt("money"));
        Assert.StartsWith("https://www.facebook.com/", Application.openedURLs.Single());
        // The YouTube page pays 3000 once: 6000 + 3000 = 9000, and two URLs in all.
        Run("UIManagerMenu.youtobebutton", "UIManagerMenu.youtobebutton");
        Assert.Equal(9000, PlayerPrefs.GetInt("money"));
        Assert.StartsWith("https://www.youtube.com/", Application.openedURLs.Last());
        Assert.Equal(2, Application.openedURLs.Count);

        // After a restart with the same save, both gift buttons stay disabled.
        Restart(PlayerPrefs.entries.Select(pair => (pair.Key, pair.Value)).ToArray());
        menu = ToMenu();
        Run("UIManagerMenu.hediyebutton");
        Assert.False(menu.facebookbutton.GetComponent<Button>().interactable);
        Assert.False(menu.youtubebutton.GetComponent<Button>().interactable);
    }

    [Fact]
    public void ShopPurchasesReachBillingWhichAnswersUnpaid()
    {
        UIManagerMenu menu = ToMenu();
        // Six purchase lines give six product ids in order; refresh adds no request.
        Run("UIManagerMenu.inappbutton", "UIManagerMenu.inapp2", "UIManagerMenu.inapp3", "UIManagerMenu.inapp4",
            "UIManagerMenu.inapp5", "UIManagerMenu.inappallcars", "UIManagerMenu.noadsbutton", "UIManagerMenu.refresh");
        Assert.True(menu.inappobject.activeSelf);
        Assert.Equal(new[] { "50.000gold", "100.000gold", "500.000gold", "1.000.000gold", "allcars", "removeads" },
            AndroidInAppPurchaseManager.Client.Requested);
        // The billing stub answers unpaid: no money, car or ad key is written, and the menu is not
        // reloaded.
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
        Assert.False(PlayerPrefs.HasKey("hangiarabalaracik"));
        Assert.False(PlayerPrefs.HasKey("removeadsmi"));
        Assert.Same(menu, Active<UIManagerMenu>());
    }

    [Fact]
    public void APaidAnswerGrantsTheGoldAllCarsOrNoAds()
    {
        ToMenu();
        // MarkPaid goes before the purchase line so that the answer to it is paid.
        AndroidInAppPurchaseManager.Client.MarkPaid("50.000gold");
        Run("UIManagerMenu.inappbutton", "UIManagerMenu.inapp2");
        Assert.Equal(50000, PlayerPrefs.GetInt("money"));
        Assert.Equal("50000", Active<UIManagerMenu>().moneytext.text);

        AndroidInAppPurchaseManager.Client.MarkPaid("allcars");
        Run("UIManagerMenu.inappbutton", "UIManagerMenu.inappallcars");
        // The paid all-cars answer sets every one of the 17 car characters.
        Assert.Equal("11111111111111111", PlayerPrefs.GetString("hangiarabalaracik"));

        AndroidInAppPurchaseManager.Client.MarkPaid("removeads");
        // Here no noadsbutton line is run; after MarkPaid, refresh alone is expected to record
        // removeadsmi, and the banner stays hidden.
        Run("UIManagerMenu.inappbutton", "UIManagerMenu.refresh", "UIManagerMenu.settingbuton");
        Assert.Equal(1, PlayerPrefs.GetInt("removeadsmi"));
        Assert.False(GoogleMobileAd.Banner.IsShown);
    }

    [Fact]
    public void SharingPostsAScreenshot()
    {
        ToMenu();
        // The first line only opens the share panel, so three posts result. The second field of
        // each post is the target package, empty for sharebutton2.
        Run("UIManagerMenu.sharebutton", "UIManagerMenu.sharebuttonfacebook", "UIManagerMenu.sharebuttonwhatsapp", "UIManagerMenu.sharebutton2");
        Assert.Equal(new[] { "facebook.katana", "whatsapp", "" }, AndroidSocialGate.shared.Select(s => s.Split(" | ")[1]));
        // Every post carries the screenshot texture, named from the stub Screen size.
        Assert.All(AndroidSocialGate.shared, s => Assert.EndsWith("screenshot 1920x1080", s));
    }

    [Fact]
    public void TheFirstTapSignsInAndTheNextShowsTheLeaderboardOrThePanel()
    {
        UIManagerMenu menu = ToMenu();
        // The first tap only connects, so no leaderboard is shown until the second tap.
        Run("UIManagerMenu.leaderbordgoster");
        Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
        Assert.Empty(GooglePlayManager.Instance.shownLeaderboards);
        Run("UIManagerMenu.leaderbordgoster");
        Assert.Equal(new[] { GPGSIds.leaderboard_top_speed }, GooglePlayManager.Instance.shownLeaderboards);
        Run("UIManagerMenu.multiplayerpaneli");
        Assert.Equal("multiplayeranimationduzu", menu.multiplayeranim.state);

        // After a race and a return through the pause menu, the new menu shows the connected
        // player's name.
        Run("UIManagerMenu.citybuttons 1", "wait 3.1", "velocitytest.pausebutton", "velocitytest.pausemainmenu");
        Assert.Equal("Local Player", Active<UIManagerMenu>().nameplaygames.text);
    }

    [Fact]
    public void GarageButtonsOpenPanelsFlashLightsAndATouchOpensTheMenu()
    {
        UIManagerMenu menu = ToMenu();
        Run("touch");
        Assert.False(menu.touchtostart.activeSelf);
        Assert.Equal("girispanelduzu", menu.anim.state);
        Run("UIManagerMenu.garagebutton", "UIManagerMenu.renkbutton");
        Assert.Equal("renklerduzu", menu.renkanim.state);
        Run("UIManagerMenu.motorbutton", "UIManagerMenu.farbutton");
        Assert.Equal("manevratersi", menu.manevraanim.state);
        Assert.Equal("kornaduzu", menu.kornaanim.state);

        Run("UIManagerMenu.far");
        // The light button dims the headlight flares to 0.2, then switches them and the beams off
        // within 0.3 seconds.
        Assert.All(GameObject.FindGameObjectsWithTag("farlar"), o => Assert.Equal(0.2f, o.GetComponent<LensFlare>().brightness));
        Run("wait 0.3");
        Assert.All(GameObject.FindGameObjectsWithTag("farlar"), o => Assert.Equal(0f, o.GetComponent<LensFlare>().brightness));
        Assert.All(GameObject.FindGameObjectsWithTag("lightbeam"), o => Assert.False(o.GetComponent<MeshRenderer>().enabled));

        // Two seconds on, the police flares change colour within the next 0.3 seconds.
        Run("wait 2");
        Color police = menu.ambulanspolisisiklari[0].GetComponent<LensFlare>().color;
        Run("wait 0.3");
        Assert.NotEqual(police, menu.ambulanspolisisiklari[0].GetComponent<LensFlare>().color);

        // Back reverses the garage animations, the horn panel included.
        Run("UIManagerMenu.backbutton");
        Assert.Equal("backbuttontersi", menu.backbutonanim.state);
        Assert.Equal("kornatersi", menu.kornaanim.state);
    }
}
