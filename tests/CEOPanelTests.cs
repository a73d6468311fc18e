/*
 * Checks the CEO panel on the top HUD, using the shared CacheUserData and the current factory's
 * coins. A purchase needs enough coins: 999 coins is refused, while 1500 buys TopSale, leaves 500
 * and records 1000 as costCoin. The test then unlocks all three CEOs and checks the buttons, that
 * the panel hides, and what a CEO button stores.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CEOPanelTests
{
    /// <summary>
    /// The panel is reached through Transform.Find, which also finds inactive children, so this
    /// works even while the panel is hidden.
    /// </summary>
    private static GameObject Panel => GameObject.Find("Canvas/UIMAIN/TopPanel").transform.Find("CEOPanel").gameObject;

    [Fact]
    public void OnAFreshSaveThePanelShowsBuysTheTopSaleCEOWithTheFactoryCoinsAndBuildsOneButtonPerCEO()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.GetCurrentFactory();
        double coin = factory.Coin;
        CacheUserData data = Global.CacheUserData;
        // No element condition is saved: nothing has locked the panel.
        MsgManager.Instance.SendMsg((int) EventEnum.EventCEOUpgrade);
        Assert.True(Panel.activeSelf);
        factory.Coin = 999;
        Assert.Contains("Not enough coins", Hud.Log(() => Hud.Click("TopPanel/CEOPanel/BtnCEO")));
        Assert.Empty(data.unlockCEOs);
        Assert.Equal(999, factory.Coin);

        factory.Coin = 1500;
        data.costCoin = 50;
        Hud.Click("TopPanel/CEOPanel/BtnCEO");
        Assert.Equal(new[] { (int) CEOType.TopSale }, data.unlockCEOs);
        // The 50 written before is replaced by the 1000 just paid.
        Assert.Equal(1000, data.costCoin);
        Assert.Equal(500, factory.Coin);
        Assert.Equal("500", Hud.Text("BottomPanel/TxtCoin"));
        // Only active Images are counted, and exactly one of them is the TopSale button.
        Assert.Equal(1, Panel.GetComponentsInChildren<UnityEngine.UI.Image>(false).Count(i => i.name == "TopSale"));

        // All three CEOs unlocked: only the two missing buttons are made and the panel hides.
        data.unlockCEOs.AddRange(new[] { 1, 2 });
        MsgManager.Instance.SendMsg((int) EventEnum.EventCEOUpgrade);
        // Inactive Images are included here, so the order of the three buttons is checked even
        // though the panel has hidden.
        Assert.Equal(new[] { "TopSale", "Manager", "Investor" },
            Panel.GetComponentsInChildren<UnityEngine.UI.Image>(true).Select(i => i.name));
        Assert.False(Panel.activeSelf);

        // A CEO button stores its index times 100 and hides itself.
        Panel.transform.Find("Investor").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        // Investor is the third button, index 2, so 2 × 100 = 200 is stored.
        Assert.Equal(200, data.maxUpgradeCeoType);
        Assert.False(Panel.transform.Find("Investor").gameObject.activeSelf);

        EngineLoop.Step(40);
        factory.Coin = coin;
        data.unlockCEOs.Clear();
        data.costCoin = 0;
        data.maxUpgradeCeoType = 0;
    }
}
