using UnityEngine;
using Xunit;

public class BottomHudTests
{
    [Fact]
    public void CollectPromptsWithTooFewKeysElseSpendsThemAndUnlocksTheNextFloor()
    {
        Game.Start();
        PlayerEntity player = EntityManager.Instance.Player;
        FloorInfo next = FactoryMgr.Instance.GetFacotryInfoFromID(1001).GetFloorInfo(1);
        player.currFloor = 0;
        player.keyNum = 0;
        Assert.Contains("Not enough keys", Hud.Log(() => Hud.Click("BottomPanel/BtnCollect")));
        Assert.Equal(0, player.keyNum);

        player.keyNum = 3;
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
    }

    [Fact]
    public void CoinTextFollowsTheFactoryCoinsAndARiseFliesTheDifference()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.GetCurrentFactory();
        double coin = factory.Coin;
        factory.Coin = 1000;
        UIMAIN.OnCoinRefresh(0f, false);
        Assert.Contains("Fly RM_Coin 500 ", Hud.Log(() => factory.AddCoin(500)));
        Assert.Equal("1.5K", Hud.Text("BottomPanel/TxtCoin"));
        factory.Coin = 200;
        Assert.DoesNotContain("Fly", Hud.Log(() => UIMAIN.OnCoinRefresh(0f, false)));
        Assert.Equal("200", Hud.Text("BottomPanel/TxtCoin"));
        factory.Coin = coin;
        UIMAIN.OnCoinRefresh(0f, false);
    }

    [Fact]
    public void AchievementTipShowsWhileOneCanBeCompletedAndButtonsOpenTheirWindows()
    {
        Game.Start();
        AchievementData first = RefAchievement.GetAchievementDataList()[0];
        Transform tip = Hud.Go("BottomPanel/BtnAchievement/AchTip").transform;
        first.CurValue = first.GetCondition();
        MsgManager.Instance.SendMsg((int) EventEnum.EventAchievementProfitChange);
        Assert.Equal(Vector3.one, tip.localScale);
        Assert.Equal(Language.GetContent(LanguageKey.LK_02), Hud.Text("BottomPanel/BtnAchievement/AchTip/TxtAchTip"));
        // Not yet reached, the first achievement shows its hint.
        first.CurValue = 0;
        MsgManager.Instance.SendMsg((int) EventEnum.EventAchievementProfitChange);
        Assert.Equal(Language.GetContent(LanguageKey.LK_11), Hud.Text("BottomPanel/BtnAchievement/AchTip/TxtAchTip"));

        Hud.Click("BottomPanel/BtnAchievement");
        Assert.True(AchievementWindow.Instance.IsOpen);
        // Once its list has filled, the window goes, so the next open starts empty again.
        EngineLoop.Step(60);
        Object.Destroy(GameObject.Find("GameMain/AchievementWindow"));
        Object.Destroy(AchievementWindow.Instance);
        Hud.Click("BottomPanel/BtnUpgrade");
        Assert.True(UpgradeWindow.Instance.IsOpen);
        UpgradeWindow.Instance.Close();
    }
}
