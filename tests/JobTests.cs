using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class JobTests
{
    [Fact]
    public void OnlyThePlayerCollectsACoin()
    {
        var (game, coins, _, player) = Scenes.Level();
        var coin = coins[0].gameObject;
        coin.SendMessage("OnTriggerEnter", new Collider());
        True(coin && !game.coinsound.isPlaying && game.coin == 0);
        coin.SendMessage("OnTriggerEnter", player);
        True(!coin && game.coinsound.isPlaying && game.coin == 1);
    }
}
