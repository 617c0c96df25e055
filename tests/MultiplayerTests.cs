/*
 * Drives the multiplayer flow with menu commands and simulated opponent events from GooglePlayRTM,
 * then checks money, scenes and race UI. ToMatch takes a test to a running race at a given stake,
 * and Finish moves the car to the 5000 finish line, so the later tests share one setup path. Each
 * stake unit costs 1000. The money is taken only when the 20 second countdown ends and scene 8
 * loads.
 */
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class MultiplayerTests : GameTest
{
    /// <summary>Signs in, stakes, is joined, waits out the countdown and the loading, and starts driving.</summary>
    static velocitytest ToMatch(int stake)
    {
        // Funds exactly 1000 per stake unit, so stake 2 starts with 2000 and leaves 0 once the
        // match begins.
        ToMenu(("money", 1000 * stake));
        // "wait 20" covers the matchmaking countdown and "wait 3.1" the loading screen, matching
        // the timings the first test asserts.
        Run("UIManagerMenu.multiplayerpaneli", "UIManagerMenu.multiplayerpaneli", "UIManagerMenu.multiplayerbutton " + stake,
            "GooglePlayRTM.OpponentJoins", "wait 20", "wait 3.1", "oyungazui.OnPointerDown", "wait 2");
        return Active<velocitytest>();
    }

    /// <summary>Moves the car to just before the 5 km finish, then lets it cross and the result count up.</summary>
    static void Finish(velocitytest car)
    {
        // z 4990 puts the car 10 short of the finish at 5000 and keeps its lane x.
        car.transform.position = new Vector3(car.transform.position.x, 0, 4990);
        Run("wait 8");
    }

    [Fact]
    public void AMatchTakesTheStakeAfterTheCountdownAndStartsAHeadToHeadRace()
    {
        UIManagerMenu menu = ToMenu(("money", 1500));
        // With 1500, a stake of 2 would cost 2000, so the in-app panel and the error sound appear
        // instead of a search.
        Run("UIManagerMenu.multiplayerbutton 2");
        Assert.True(menu.inappobject.activeSelf);
        Assert.True(menu.errorsound.isPlaying);

        Run("UIManagerMenu.inappcarpi", "UIManagerMenu.multiplayerpaneli", "UIManagerMenu.multiplayerpaneli");
        Assert.Equal("multiplayeranimationduzu", menu.multiplayeranim.state);
        Run("UIManagerMenu.multiplayerbutton 1", "wait 1");
        Assert.True(menu.waitingimage.activeSelf);
        Assert.False(menu.countdownmultiplayer.activeSelf);
        Run("GooglePlayRTM.OpponentJoins");
        Assert.True(menu.countdownmultiplayer.activeSelf);
        Assert.False(menu.waitingimage.activeSelf);
        // After 19 of the 20 countdown seconds the menu is still up and nothing is taken; one
        // second later scene 8 loads and 1500 − 1000 leaves 500.
        Run("wait 19");
        Assert.Equal(1, Engine.Scene);
        Assert.Equal(1500, PlayerPrefs.GetInt("money"));
        Run("wait 1");
        Assert.Equal(8, Engine.Scene);
        Assert.Equal(500, PlayerPrefs.GetInt("money"));
        Assert.Equal(3, PlayerPrefs.GetInt("multiplayeroyunmu"));

        Run("wait 3.1");
        velocitytest car = Active<velocitytest>();
        Assert.True(car.multiplayerarabaui.activeSelf);
        Assert.Equal(5000f, car.finishraceobject.transform.position.z);
        Assert.InRange(car.kalanzaman, 119f, 120f);
    }

    [Fact]
    public void TheCrossCancelsTheSearchSoALaterOpponentStartsNoMatch()
    {
        UIManagerMenu menu = ToMenu(("money", 1000));
        // The cross hides the waiting image, so a later join starts nothing: money stays 1000 and
        // multiplayeroyunmu stays 2, not the 3 a started match sets.
        Run("UIManagerMenu.multiplayerpaneli", "UIManagerMenu.multiplayerbutton 1", "UIManagerMenu.multiplayercarpi");
        Assert.False(menu.waitingimage.activeSelf);
        Run("GooglePlayRTM.OpponentJoins", "wait 21");
        Assert.False(menu.countdownmultiplayer.activeSelf);
        Assert.Equal(1, Engine.Scene);
        Assert.Equal(1000, PlayerPrefs.GetInt("money"));
        Assert.Equal(2, PlayerPrefs.GetInt("multiplayeroyunmu"));
    }

    [Fact]
    public void PositionsGoOutAndComeInAndAheadAtTheFinishWinsTwiceTheStakeOnce()
    {
        velocitytest car = ToMatch(2);
        int sent = GooglePlayRTM.Instance.sent.Count;
        Run("wait 2");
        // Two seconds add four messages, two per second.
        Assert.Equal(sent + 4, GooglePlayRTM.Instance.sent.Count);
        // Each message is the car's z as UTF-8 integer text; it may lag the current z by up to 15
        // because the car keeps moving after sending.
        int reported = int.Parse(Encoding.UTF8.GetString(GooglePlayRTM.Instance.sent.Last()));
        Assert.InRange(reported, car.transform.position.z - 15, car.transform.position.z);

        Run("GooglePlayRTM.OpponentSends 1000");
        // With the opponent reported at 1000, the marker sits at local x −150.
        Assert.Equal(-150f, car.multiplayerarabaui.GetComponent<RectTransform>().localPosition.x, 3);
        Finish(car);
        Assert.NotEqual(GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE, GooglePlayRTM.Instance.currentRoom.status);
        Assert.Equal("You win!", car.gameovertexts[10].text);
        // A win at stake 2 shows and pays 4000, twice the 2000 staked; money is unchanged 5
        // seconds later, so the prize is paid once.
        Assert.Equal("4000", car.multiaraba1text.text);
        Assert.Equal(4000, PlayerPrefs.GetInt("money"));
        Run("wait 5");
        Assert.Equal(4000, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void BehindTheOpponentAtTheFinishLosesAndALeavingOpponentIsShown()
    {
        velocitytest car = ToMatch(1);
        Run("GooglePlayRTM.OpponentSends 6000", "GooglePlayRTM.OpponentLeaves");
        Assert.True(car.multiplayercarpiui.activeSelf);
        Finish(car);
        Assert.Equal("You lose!", car.gameovertexts[10].text);
        // At stake 1 the opponent's line shows 2000 and money stays at the 0 left after staking.
        Assert.Equal("2000", car.multiaraba2text.text);
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
    }
}
