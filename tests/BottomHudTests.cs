/*
 * Checks two bottom-HUD actions on the running game. BtnCollect is checked with too few keys, with
 * enough keys, and with the player's floor past the end of needKeys. The coin text is checked
 * against the factory's coins: a rise logs a "Fly" of the difference, and a drop does not.
 */
using UnityEngine;
using Xunit;

public class BottomHudTests
{
    [Fact]
    public void CollectPromptsWithTooFewKeysElseSpendsThemAndUnlocksTheNextFloor()
    {
        Game.Start();
        PlayerEntity player = EntityManager.Instance.Player;
        FloorInfo next = FactoryMgr.Instance.GetFactoryInfoFromID(1001).GetFloorInfo(1);
        player.currFloor = 0;
        player.keyNum = 0;
        // With no keys, the click only logs the prompt and spends nothing.
        Assert.Contains("Not enough keys", Hud.Log(() => Hud.Click("BottomPanel/BtnCollect")));
        Assert.Equal(0, player.keyNum);

        player.keyNum = 3;
        // At floor 0, three keys become two. The next floor stays locked on this frame and unlocks
        // two frames later.
        Hud.Click("BottomPanel/BtnCollect");
        Assert.Equal(2, player.keyNum);
        Assert.Equal(FloorState.Lock, next.State);
        EngineLoop.Step(2);
        Assert.Equal(1, player.currFloor);
        Assert.NotEqual(FloorState.Lock, next.State);

        // Past the last key price a collect costs one key and queues no unlock.
        player.currFloor = GameConfig.Instance.globalConfig.needKeys.Length;
        Hud.Click("BottomPanel/BtnCollect");
        EngineLoop.Step(2);
        Assert.Equal(1, player.keyNum);
        Assert.Equal(GameConfig.Instance.globalConfig.needKeys.Length, player.currFloor);
        player.currFloor = 0;
        player.keyNum = 0;
        next.Init();
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
    }

    [Fact]
    public void CoinTextFollowsTheFactoryCoinsAndARiseFliesTheDifference()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.GetCurrentFactory();
        double coin = factory.Coin;
        factory.Coin = 1000;
        // This syncs the shown coins to 1000 first, so the next rise is measured from it: 1000 +
        // 500 is shown as "1.5K", and the flown amount is 500.
        UIMAIN.OnCoinRefresh(0f, false);
        Assert.Contains("Fly RM_Coin 500 ", Hud.Log(() => factory.AddCoin(500)));
        Assert.Equal("1.5K", Hud.Text("BottomPanel/TxtCoin"));
        factory.Coin = 200;
        Assert.DoesNotContain("Fly", Hud.Log(() => UIMAIN.OnCoinRefresh(0f, false)));
        Assert.Equal("200", Hud.Text("BottomPanel/TxtCoin"));
        factory.Coin = coin;
        UIMAIN.OnCoinRefresh(0f, false);
    }
}
