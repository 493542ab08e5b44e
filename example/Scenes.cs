// Does the engine's part: builds the scenes, sends their messages and plays each argument as a frame.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Adds a new T to the given object, or to a fresh GameObject when none is passed, so each call
    /// without an argument makes its own object.
    /// </summary>
    static T Add<T>(GameObject gameObject = null) where T : Component, new() => (gameObject ?? new GameObject()).AddComponent<T>();

    /// <summary>
    /// New GameObjects start active, so this turns activeSelf off for objects that the scripts are
    /// expected to show later.
    /// </summary>
    static GameObject Hidden() => new GameObject { activeSelf = false };

    /// <summary>
    /// SendMessage reaches every component on each given component's GameObject, not only that
    /// component.
    /// </summary>
    static void Send(string message, params Component[] objects)
    {
        foreach (var component in objects) component.gameObject.SendMessage(message);
    }

    /// <summary>
    /// Every Awake is sent before any Start, as in Unity, so a Start that reads a static instance
    /// set in another object's Awake finds it assigned.
    /// </summary>
    public static button_click Menu()
    {
        var ads = Add<AdManager>();
        ads.gameId = "1234567";
        var menu = Add<button_click>();
        menu.mm = Add<AudioSource>();
        menu.mm.volume = 0.5f;
        // The Play button starts non-interactable; the privacy test expects "Play False" until
        // AcceptPolicy runs.
        Add<Button>(menu.playbtn = new GameObject()).interactable = false;
        menu.privacyBtn = Add<Button>().gameObject;
        // One hidden object holds both the loading field and the Slider behind loadingBar, whose
        // value the final report prints.
        menu.loadingBar = Add<Slider>(menu.loading = Hidden());
        menu.settingpanel = Hidden();
        menu.quitPanel = Hidden();
        menu.image = new GameObject();
        menu.PrivacyPanel = new GameObject();
        Send("Awake", ads, menu);
        Send("Start", ads, menu);
        return menu;
    }

    /// <summary>
    /// The returned Collider, tagged "Player", is attached to no GameObject; it serves only as the
    /// argument to OnTriggerEnter.
    /// </summary>
    public static (GameController game, CoinRotater[] coins, FinishLevel finish, Collider player) Level()
    {
        var game = Add<GameController>();
        game.coinsound = Add<AudioSource>();
        game.levelCompletePanel = Hidden();
        // There are three coins, so a fourth "coin" argument makes coins[next++] throw
        // IndexOutOfRangeException.
        CoinRotater[] coins = [Add<CoinRotater>(), Add<CoinRotater>(), Add<CoinRotater>()];
        var finish = Add<FinishLevel>();
        Send("Awake", [game, finish, .. coins]);
        Send("Start", [game, finish, .. coins]);
        return (game, coins, finish, new Collider { tag = "Player" });
    }

    /// <summary>
    /// Each argument is one frame: set the held key, send the argument as a message, fire any
    /// trigger, then send Update. The final line reports the state that the tests search.
    /// </summary>
    public static void Main(string[] args)
    {
        var menu = Menu();
        var (game, coins, finish, player) = Level();
        var next = 0;
        foreach (var arg in args)
        {
            // Escape is held only during a frame whose argument is "Escape"; every other argument
            // clears it.
            Input.held = arg == "Escape" ? KeyCode.Escape : null;
            // Every argument, including "coin" and "finish", is sent to the menu object as a
            // method name, and a name with no matching method does nothing.
            menu.gameObject.SendMessage(arg);
            if (arg == "coin") coins[next++].gameObject.SendMessage("OnTriggerEnter", player);
            if (arg == "finish") finish.gameObject.SendMessage("OnTriggerEnter", player);
            // Update goes only to the menu and the coins, after that frame's message and triggers.
            Send("Update", [menu, .. coins]);
        }
        Console.WriteLine($"privacy {menu.PrivacyPanel.activeSelf} (button {menu.privacyBtn.GetComponent<Button>().interactable}), Play {menu.playbtn.GetComponent<Button>().interactable}, title {menu.image.activeSelf}, settings {menu.settingpanel.activeSelf}, quit {menu.quitPanel.activeSelf}, loading {menu.loading.activeSelf} at {menu.loadingBar.value}, music {menu.mm.volume}, coins {game.coin}, level complete {game.levelCompletePanel.activeSelf}, time scale {Time.timeScale}");
    }
}
