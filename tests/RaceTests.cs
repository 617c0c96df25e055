/*
 * Plays single races through command strings and checks the chosen car's setup, driving, traffic,
 * scoring and end screens. Stage takes a traffic car from well ahead and places it at a set offset
 * and speed, so that bumps, crashes, near misses and the horn can be timed. Index reads a traffic
 * car's slot from its name to find its four lights in aracisiklari. Frame loops step 50 frames per
 * simulated second, the rate the fps label reports.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
    /// <summary>Puts an active traffic car at this offset from the player, at this speed.</summary>
    static GameObject Stage(velocitytest car, float dx, float dz, float speed)
    {
        // Only a car more than 50 ahead is taken, so it is not one already near the player; First
        // throws if no car is that far ahead.
        GameObject other = Active<trafikolusturma>().trafikarabalar.First(t => t.transform.position.z > car.transform.position.z + 50);
        other.transform.position = car.transform.position + new Vector3(dx, 0, dz);
        other.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        return other;
    }

    /// <summary>
    /// Characters 6 and 7 of the name hold the slot as two digits, so "07" there gives slot 7.
    /// </summary>
    static int Index(GameObject traffic) { return int.Parse(traffic.name.Substring(6, 2)); }

    [Fact]
    public void TheLoadingBarStepsThenLoadsTheSavedScene()
    {
        ToMenu(("kacinciharitaacik", 3));
        Run("UIManagerMenu.citybuttons 3");
        loadingbargameplay loading = Active<loadingbargameplay>();
        RectTransform bar = loading.loadingbar.GetComponent<RectTransform>();
        Assert.Equal("Loading...", loading.loadingtext.GetComponent<Text>().text);
        Run("wait 1");
        // The bar width goes 120, then 180, then 270 at the third second, when scene 6 loads.
        Assert.Equal(120f, bar.sizeDelta.x);
        Run("wait 1");
        Assert.Equal(180f, bar.sizeDelta.x);
        Run("wait 1");
        Assert.Equal(6, Engine.Scene);
        Assert.Equal(270f, bar.sizeDelta.x, 3);
    }

    [Fact]
    public void TheOlderLoadingScreenLoadsSceneTwo()
    {
        ToMenu(("kacinciharitaoynanan", 1));
        // Loading scene 9 directly with kacinciharitaoynanan 1 lands on scene 2 about 1.1 s later.
        Engine.LoadScene(9);
        Run("wait 1.1");
        Assert.Equal(2, Engine.Scene);
    }

    [Fact]
    public void TheRaceCarTakesTheChosenCarsPartsSoundAndPaint()
    {
        ToMenu(("money", 200));
        // siyahrenk picks black paint before city 1, and the 3.1 s wait covers the loading screen.
        Run("UIManagerMenu.siyahrenk", "UIManagerMenu.citybuttons 1", "wait 3.1");
        surucuaracayarlama setup = Active<surucuaracayarlama>();
        GameObject body = GameObject.FindGameObjectWithTag("oyundakiarabalar");
        Assert.Equal(Color.black, body.GetComponent<MeshRenderer>().material.GetColor("_Color"));
        Assert.Same(setup.parentobject.transform, body.transform.parent);
        Assert.Equal(new Vector3(0, 0.09f, 0), body.transform.localPosition);
        // The wheels mirror each other on x, at 0.69 and −0.69.
        Assert.Equal(new Vector3(0.69f, 0.351f, 1.641f), setup.lastikler[0].transform.localPosition);
        Assert.Equal(new Vector3(-0.69f, 0.351f, 1.641f), setup.lastikler[3].transform.localPosition);
        Assert.Equal(new Vector3(1.68f, 0.75f, 4.23f), setup.arabatemelobject.GetComponent<BoxCollider>().size);
        Assert.Equal("motorseslerihazir1", setup.enginesoundobject.GetComponent<AudioSource>().clip.name);
        Assert.Equal(new Vector3(0, 2.2f, -5.5f), setup.kamera1.transform.localPosition);
    }

    [Fact]
    public void CarFifteenMovesTheCameraAndLeavesTwoPartsOut()
    {
        ToMenu(("hangiarabalaracik", "11111111111111111"));
        Run("UIManagerMenu.garagebutton");
        // Fourteen right clicks step from car 1 to car 15, whose clone name is checked below.
        for (int i = 1; i < 15; i++) Run("clicksolsag.sagClicked");
        Run("UIManagerMenu.citybuttons 1", "wait 3.1");
        surucuaracayarlama setup = Active<surucuaracayarlama>();
        Assert.Equal(new Vector3(0, 4.14f, -5.96f), setup.kamera1.transform.localPosition);
        Assert.Equal(5.72f, setup.arabatemelobject.GetComponent<BoxCollider>().size.z);
        Assert.Equal("araba15(Clone)", GameObject.FindGameObjectWithTag("oyundakiarabalar").name);
        Assert.False(setup.digerobjeler[0].activeSelf);
        Assert.Equal("motorseslerihazir15", setup.enginesoundobject.GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void GasShiftsUpBrakeSlowsAndShiftsDownAndTheButtonsSteer()
    {
        velocitytest car = ToRace();
        Run("oyungazui.OnPointerDown", "wait 8");
        Assert.InRange(Speed(car), 141f, 160f);
        // After 8 s of gas the car is in gear 2, and the engine pitch is rpm / 4000; rpm 3000
        // gives 0.75.
        Assert.Equal(2, Field<int>(car, "kacincivites"));
        Assert.True(car.egsozparticle1.isPlaying);
        Assert.Equal(((int)Speed(car)).ToString(), car.gameplaycanvastext[0].text);
        Assert.Equal(Field<float>(car, "rpm") / 4000, car.audiosourceler[2].pitch);

        Run("oyungazui.OnPointerUp", "oyunfrenui.OnPointerDown", "wait 1");
        // One second of braking drops the speed below 40 and the gear back to 1, with the stop
        // light on.
        Assert.True(Speed(car) < 40f);
        Assert.Equal(1, Field<int>(car, "kacincivites"));
        Assert.True(car.solstop.activeSelf);

        Run("oyunfrenui.OnPointerUp");
        float x = car.transform.position.x;
        Run("oyunsagui.OnPointerDown", "wait 0.2", "oyunsagui.OnPointerUp", "wait 0.5");
        // A 0.2 s right press plus 0.5 s of settling moves the car 2 to 5 right; the same press
        // left brings it back within 1 of the start.
        Assert.InRange(car.transform.position.x, x + 2f, x + 5f);
        Run("oyunsolui.OnPointerDown", "wait 0.2", "oyunsolui.OnPointerUp", "wait 0.5");
        Assert.InRange(car.transform.position.x, x - 1f, x + 1f);
        // The distance text is z in thousands with two decimals, so z 1234 shows "1.23".
        Assert.Equal((car.transform.position.z / 1000).ToString("F2"), car.gameplaycanvastext[1].text);
    }

    [Fact]
    public void WithTiltControlsTheTiltSteers()
    {
        velocitytest car = ToRace(("kontrolsensor", 1));
        // With kontrolsensor 1 the steering buttons are hidden and frenbutongizli appears; a tilt
        // of 0.3 for 0.2 s moves the car more than 1 right.
        Assert.False(car.solbuton.activeSelf);
        Assert.True(car.frenbutongizli.activeSelf);
        float x = car.transform.position.x;
        Run("tilt 0.3", "wait 0.2", "tilt 0");
        Assert.True(car.transform.position.x > x + 1f);
    }

    [Fact]
    public void NitroBoostsUntilItsTankIsEmptyThenItsButtonGoes()
    {
        velocitytest car = ToRace();
        Run("oyunnos.OnPointerDown", "wait 2");
        Assert.True(Speed(car) > 90f);
        Assert.True(car.nosparticle1.isPlaying);
        // Braking does not stop the nitro: its button is still there 6.5 s after the press and
        // gone by 7 s, and no active oyunnos is left.
        Run("oyunfrenui.OnPointerDown", "wait 4.5");
        Assert.True(car.nosbutton.activeSelf);
        Run("wait 0.5");
        Assert.False(car.nosbutton.activeSelf);
        Assert.False(car.nosparticle1.isPlaying);
        Assert.Null(Active<oyunnos>());
    }

    [Fact]
    public void TrafficAppearsAheadInTheLanesBrakesBehindOthersAndIsParkedWhenFarAhead()
    {
        velocitytest car = ToRace();
        trafikolusturma traffic = Active<trafikolusturma>();
        Run("wait 2");
        // Every car more than 150 ahead after 2 s must sit exactly on one of the lane x values.
        GameObject[] ahead = traffic.trafikarabalar.Where(t => t.transform.position.z > 150).ToArray();
        Assert.NotEmpty(ahead);
        Assert.All(ahead, t => Assert.Contains(t.transform.position.x, Scenes.Lanes));

        bool braked = false, parked = false;
        // 1000 frames make 20 simulated seconds, and each of the 18 slots is checked every frame.
        for (int frame = 0; frame < 20 * 50; frame++)
        {
            Engine.Frame();
            for (int l = 0; l < 18; l++)
            {
                Rigidbody body = traffic.trafikarabalar[l].GetComponent<Rigidbody>();
                // Light 4·l is slot l's brake light; it counts only while that car is ahead of the
                // player.
                braked |= traffic.aracisiklari[4 * l].activeSelf && body.position.z > car.transform.position.z;
                // Parking is seen when a car that was ahead returns to x = 5·l at z 0, e.g. slot 3
                // at (15, 0, 0).
                parked |= ahead.Contains(traffic.trafikarabalar[l]) && body.position.Equals(new Vector3(l * 5, 0, 0));
            }
        }
        Assert.True(braked);
        Assert.True(parked);
    }

    [Fact]
    public void TheHornMovesTheCarAheadAsideWithItsSignal()
    {
        velocitytest car = ToRace();
        trafikolusturma traffic = Active<trafikolusturma>();
        Run("wait 2");
        // The staged car is 30 ahead in the player's own x, moving at 12.
        GameObject ahead = Stage(car, 0, 30, 12);
        Run("oyunkorna.OnPointerDown", "oyunkorna.OnPointerUp");
        bool signal = false;
        for (int frame = 0; frame < 5 * 50; frame++)
        {
            Engine.Frame();
            // Lights 4·i + 2 and 4·i + 3 are its signals; either one lit at any point in the 5 s
            // counts.
            signal |= traffic.aracisiklari[4 * Index(ahead) + 2].activeSelf || traffic.aracisiklari[4 * Index(ahead) + 3].activeSelf;
        }
        Assert.True(signal);
        // It must end 3.25 to 3.6 sideways from the second lane.
        Assert.InRange(Mathf.Abs(ahead.transform.position.x - Scenes.Lanes[1]), 3.25f, 3.6f);
    }

    [Fact]
    public void ASoftBumpSlowsTheCarHitAndTheRaceGoesOn()
    {
        velocitytest car = ToRace();
        Run("oyungazui.OnPointerDown", "wait 2", "oyungazui.OnPointerUp");
        // Placed 4.4 ahead at the player's speed over 3.6, less 4, the player closes slowly,
        // giving a bump rather than a crash.
        GameObject bumped = Stage(car, 0, 4.4f, Speed(car) / 3.6f - 4);
        Vector3 rest = car.kameralar[0].transform.localPosition;
        Run("wait 0.1");
        // The camera leaves its rest position on impact and is back a second later.
        Assert.NotEqual(rest, car.kameralar[0].transform.localPosition);
        Run("wait 0.9");
        Assert.Equal(rest, car.kameralar[0].transform.localPosition);
        Assert.False(Field<bool>(car, "kazami"));
        // The hit car drops below 10 with its brake light on, while kazami stays false and the
        // time-up canvas 1 stays hidden.
        Assert.True(bumped.GetComponent<Rigidbody>().velocity.z < 10f);
        Assert.True(Active<trafikolusturma>().aracisiklari[4 * Index(bumped)].activeSelf);
        Assert.False(car.canvaslar[1].activeSelf);
    }

    [Fact]
    public void AHardHitCrashesAndTheTopSpeedIsSubmitted()
    {
        velocitytest car = ToRace();
        Run("oyungazui.OnPointerDown", "wait 6");
        // After 6 s of gas, a car 4.6 ahead at 5 is hit hard enough to set kazami and show crash
        // canvas 2.
        Stage(car, 0, 4.6f, 5);
        Run("wait 1");
        Assert.True(Field<bool>(car, "kazami"));
        Assert.True(car.canvaslar[2].activeSelf);
        Assert.Equal("gameoverkirikcamduzu", car.animasyonlar[14].state);
        Run("wait 6");
        // A crash shows no next icon, and the saved topspeed, over 100, equals the score submitted
        // to the top speed leaderboard.
        Assert.False(car.nexticon.activeSelf);
        Assert.Equal(PlayerPrefs.GetInt("topspeed"), GooglePlayManager.Instance.bestScores[GPGSIds.leaderboard_top_speed]);
        Assert.True(PlayerPrefs.GetInt("topspeed") > 100);
    }

    [Fact]
    public void NearMissesAboveHundredFiftyBankAHundredEachAndHighSpeedCounts()
    {
        velocitytest car = ToRace();
        Run("oyungazui.OnPointerDown", "wait 10.5");
        Assert.True(Speed(car) > 160f);
        Assert.Equal("highspeedanimationduzu", car.animasyonlar[0].state);
        // One car staged 2.9 to each side, 12 ahead at 10, is passed within 0.4 s each time,
        // giving the near-miss count "2".
        Stage(car, 2.9f, 12, 10);
        Run("wait 0.4");
        Stage(car, -2.9f, 12, 10);
        Run("wait 0.4");
        Assert.Equal("2", car.gameplaycanvastext[3].text);
        Run("oyungazui.OnPointerUp", "oyunfrenui.OnPointerDown", "wait 3");
        float highSpeed = Field<float>(car, "highspeedtotal");
        Assert.True(highSpeed > 0.5f);
        Assert.Equal(200, Field<int>(car, "totalscore"));
        // The score text is z/10 plus high-speed seconds × 10 plus 100 per near miss, each
        // truncated; z 1500 and 3.25 s give 150 + 32 + 200 = 382.
        int expected = (int)(car.transform.position.z / 10) + (int)(highSpeed * 10) + 200;
        Assert.Equal(expected.ToString(), car.gameplaycanvastext[2].text);
    }

    [Theory]
    [InlineData(1, 2)]
    [InlineData(2, 2)]
    public void ReachingTheCityLengthFinishesAndOpensTheNextMapOnlyFromTheHighest(int open, int openAfter)
    {
        // Starting with 1 open, finishing raises kacinciharitaacik to 2; starting with 2, it stays
        // 2.
        velocitytest car = ToRace(("kacinciharitaacik", open));
        Assert.Equal(1000f, car.finishraceobject.transform.position.z);
        // With no gas the car still reaches the finish at 1000 within 112 s, and its top speed is
        // saved as 32.
        Run("wait 112");
        Assert.True(Field<bool>(car, "finishmi"));
        Assert.Equal(openAfter, PlayerPrefs.GetInt("kacinciharitaacik"));
        Run("wait 6");
        Assert.True(car.nexticon.activeSelf);
        Assert.True(car.ikikatbutton.activeSelf);
        // The prize of about z/5 is shown but not banked, e.g. z 1005 shows 196 to 201; mainmenu
        // adds it to money.
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
        int money = int.Parse(car.gameovertexts[9].text);
        Assert.InRange(money, (int)(car.transform.position.z / 5) - 5, (int)(car.transform.position.z / 5));
        Assert.Equal(32, PlayerPrefs.GetInt("topspeed"));

        Run("velocitytest.mainmenu");
        Assert.Equal(1, Engine.Scene);
        Assert.Equal(money, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void WhenTimeRunsOutTheRaceEndsAndRestartPaysAndLoadsAgain()
    {
        velocitytest car = ToRace();
        // Braking for 117 s keeps the time-up canvas hidden; by 121 s the clock that started near
        // 120 has run out.
        Run("oyunfrenui.OnPointerDown", "wait 117");
        Assert.False(car.canvaslar[1].activeSelf);
        Run("wait 4");
        Assert.True(Field<bool>(car, "surebittimi"));
        Assert.True(car.canvaslar[1].activeSelf);
        Run("wait 6");
        Assert.False(car.nexticon.activeSelf);
        int money = int.Parse(car.gameovertexts[9].text);
        Assert.True(money > 0);

        // Restart banks the shown prize and reloads race scene 8.
        Run("velocitytest.restartbutton");
        Assert.Equal(money, PlayerPrefs.GetInt("money"));
        Assert.Equal(8, Engine.Scene);
    }

    [Fact]
    public void TheVideoIconAddsTenSeconds()
    {
        velocitytest car = ToRace();
        Assert.True(car.videoiconartion.activeSelf);
        float before = car.kalanzaman;
        Run("velocitytest.videoiconartionbutton");
        // The button adds 10 s, and the one 20 ms frame that passes takes 0.02, so 118.50 becomes
        // 128.48.
        Assert.Equal(before + 10 - 0.02f, car.kalanzaman, 2);
        Assert.False(car.videoiconartion.activeSelf);
    }

    [Fact]
    public void TheEndScreenVideoDoublesTheMoney()
    {
        velocitytest car = ToRace();
        Run("oyungazui.OnPointerDown", "wait 6");
        Stage(car, 0, 4.6f, 5);
        Run("wait 7");
        Assert.True(car.ikikatbutton.activeSelf);
        int money = int.Parse(car.gameovertexts[9].text);
        // Doubling pays twice the shown prize, records one video in kacvideo and hides the button;
        // after a restart the doubled money remains and the in-race video icon is back.
        Run("velocitytest.ikikatkazan");
        Assert.Equal(2 * money, PlayerPrefs.GetInt("money"));
        Assert.Equal((2 * money).ToString(), car.gameovertexts[9].text);
        Assert.False(car.ikikatbutton.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("kacvideo"));

        Run("velocitytest.restartbutton", "wait 3.1");
        Assert.Equal(2 * money, PlayerPrefs.GetInt("money"));
        Assert.True(Active<velocitytest>().videoiconartion.activeSelf);
    }

    [Fact]
    public void PauseStopsTimeUntilContinueAndTheRaceCanBeLeftOrRestarted()
    {
        velocitytest car = ToRace();
        Run("oyungazui.OnPointerDown", "wait 1", "velocitytest.pausebutton");
        // The speed and timer texts are captured at pause; both are unchanged 2 s later while
        // pause canvas 3 shows.
        string speed = car.gameplaycanvastext[0].text, time = car.gameplaycanvastext[4].text;
        Run("wait 2");
        Assert.Equal(speed, car.gameplaycanvastext[0].text);
        Assert.Equal(time, car.gameplaycanvastext[4].text);
        Assert.True(car.canvaslar[3].activeSelf);
        Run("velocitytest.pausecontiune", "wait 1");
        Assert.NotEqual(time, car.gameplaycanvastext[4].text);

        // Restart from pause reloads scene 8; in the new race, main menu from pause returns to
        // scene 1, where the countdown text keeps changing, so time runs again after leaving
        // pause.
        Run("velocitytest.pausebutton", "velocitytest.pauserestart");
        Assert.Equal(8, Engine.Scene);
        Run("wait 3.1", "velocitytest.pausebutton", "velocitytest.pausemainmenu");
        Assert.Equal(1, Engine.Scene);
        string countdown = Active<UIManagerMenu>().gerisayimtextcanvas.text;
        Run("wait 2");
        Assert.NotEqual(countdown, Active<UIManagerMenu>().gerisayimtextcanvas.text);
    }

    [Fact]
    public void TheRoadRepeatsAheadEachRaceTakesTheNextSkyBladesTurnAndFpsShows()
    {
        velocitytest car = ToRace();
        // The first race uses skybox2 and a restart uses skybox3.
        Assert.Equal("skybox2", RenderSettings.skybox.name);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.Equal(270f, Active<teslagameplayrotate>().transform.localEulerAngles.y);
        Assert.All(Active<agacrenderquene>().agacmaterials, m => Assert.Equal(-1, m.renderQueue));
        Run("oyungazui.OnPointerDown", "wait 10");
        Assert.True(car.transform.position.z > 236);
        // After 10 s of gas the car is past z 236 and road piece 0 has moved ahead to z 4320.
        Assert.Equal(4320f, Active<yololusturma>().yollar[0].transform.position.z);
        Assert.True(Active<ruzgartirbunleri>().ruzgartirbun[0].transform.localEulerAngles.z > 0);
        Assert.True(Active<yeldegirmenleri>().ruzgartirbun[0].transform.localEulerAngles.x > 0);
        // The single label shows frame time and rate at 50 frames per second.
        Assert.Equal("20.0 ms (50 fps)", GUI.labels.Single());

        Run("velocitytest.pausebutton", "velocitytest.pauserestart", "wait 3.1");
        Assert.Equal("skybox3", RenderSettings.skybox.name);
    }
}
