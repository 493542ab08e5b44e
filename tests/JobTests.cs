using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class JobTests
{
    [Fact]
    public void OnlyThePlayerCollectsACoin()
    {
        var game = new GameObject().AddComponent<GameController>();
        game.coinsound = new GameObject().AddComponent<AudioSource>();
        game.gameObject.SendMessage("Awake");
        var coin = new GameObject().AddComponent<CoinRotater>().gameObject;
        coin.SendMessage("Start");
        coin.SendMessage("OnTriggerEnter", new Collider());
        True(coin && !game.coinsound.isPlaying && game.coin == 0);
        coin.SendMessage("OnTriggerEnter", new Collider { tag = "Player" });
        True(!coin && game.coinsound.isPlaying && game.coin == 1);
    }
}
