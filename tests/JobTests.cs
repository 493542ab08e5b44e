/*
 * Runs the example scenes under xUnit. Each launch is a fresh Scenes.Main call whose console
 * output is captured and searched for expected substrings, and other tests drive a level's coins
 * and finish directly. The constructor clears PlayerPrefs before each test case, so stored choices
 * do not carry between cases.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class JobTests
{
    public JobTests() => PlayerPrefs.DeleteAll();

    /// <summary>
    /// Sends Console output to a StringWriter and returns everything act wrote to it.
    /// </summary>
    static string Said(Action act)
    {
        var log = new System.IO.StringWriter();
        Console.SetOut(log);
        act();
        return log.ToString();
    }

    [Theory]
    [InlineData("finish", "level complete True, time scale 0")]
    [InlineData("privacyBtnMethod|AcceptPolicy||privacyBtnMethod", "privacy True (button True), Play False|privacy False (button True), Play True|privacy False (button True), Play True|privacy True (button False), Play True")]
    [InlineData("soundyes||soundno|", "music 1,|music 1,|music 0, & Ad shown: default|music 0,")]
    [InlineData("finish Play", "Ad shown: video\nLoading scene CarSelection & loading True at 0.9 & time scale 1")]
    [InlineData("Escape|Escape quitNo|quitYes", "quit True|quit False|Quit")]
    [InlineData("settingmethod|settingmethod namehide ok", "settings True|title False, settings False & Ad shown: default")]
    [InlineData("rateus|More_Apps", "Open https://play.google.com/store/apps/|Open https://play.google.com/store/apps/")]
    [InlineData("", "Ads initialized: ")]
    public void EachLaunchShowsWhatTheUserDid(string launches, string seen)
    {
        // Launches and expected texts are paired by position on '|'. Each launch splits into
        // frames on spaces, and every " & " piece of its text must appear. PlayerPrefs are cleared
        // only per case, so a later launch sees choices that an earlier one stored. For example,
        // "soundyes||soundno|" gives four launches, the second being the single empty frame "".
        foreach (var (frames, texts) in launches.Split('|').Zip(seen.Split('|')))
        {
            var said = Said(() => Scenes.Main(frames.Split(' ')));
            foreach (var text in texts.Split(" & ")) Contains(text, said);
        }
    }

    [Fact]
    public void CoinTurnsAndThePlayerCollectsIt()
    {
        var (game, coins, _, player) = Scenes.Level();
        var coin = coins[0].gameObject;
        coin.SendMessage("Update");
        coin.SendMessage("OnTriggerEnter", player);
        // Expects the coin to be destroyed, turned 1 on Y by one Update, the sound to be playing
        // and the count to be 1.
        True(!coin && coins[0].transform.eulerAngles.Y == 1 && game.coinsound.isPlaying && game.coin == 1);
    }

    [Fact]
    public void OtherCollidersNeitherCollectCoinsNorFinish()
    {
        var (game, coins, finish, _) = Scenes.Level();
        // A new Collider has a null tag, unlike the "Player" collider from Level.
        coins[0].gameObject.SendMessage("OnTriggerEnter", new Collider());
        finish.gameObject.SendMessage("OnTriggerEnter", new Collider());
        True(coins[0].gameObject && game.coin == 0 && !game.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void StartKeepsTheScreenOnAndTheStoredChoices()
    {
        Screen.sleepTimeout = 0;
        // A stored sound value of 2 is expected to leave the volume at the 0.5 set in Scenes.Menu.
        PlayerPrefs.SetInt("sound", 2);
        Contains("music 0.5,", Said(() => Scenes.Main(["steeringwheel", "Tilt", "Btn"])));
        Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        All(new[] { "steering", "tilt", "keyboard" }, key => Equal(1, PlayerPrefs.GetInt(key)));
    }
}
