/*
 * Checks the shop's rows and the time-warp button on the running game. A free critical row
 * multiplies one floor's payout by 500 for 1800 frames. A free item_slow row shows x3 and is
 * expected to triple the coins earned over 1200 frames. After that, BtnMultiple opens the TimeWarp
 * window, and the shop closes with its own btnClose. At the end, the test hides TimeWarp and
 * resets the multiple.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopRowTests
{
    private static string TextOf(Transform row, string name) => row.Find(name).GetComponent<Text>().text;

    /// <summary>
    /// The window counts as shown only if UIManager has cached it and the cached object is active.
    /// </summary>
    private static bool TimeWarpShown() => UIManager.Instance.HasCache("UI/TimeWarp") && UIManager.Instance.Get("UI/TimeWarp").activeSelf;

    [Fact]
    public void ShopRowsFreeAdsRaiseThePayoutAndTheMultipleThenTimeWarpOpens()
    {
        Game.Start();
        FloorInfo floor = FactoryMgr.Instance.GetCurrentFactory().GetFloorInfo(0);
        // This is the floor's payout before any boost, used as the base for the checks below.
        double pay = floor.AddCoin();
        // No time-warp row used yet: BtnMultiple opens nothing.
        Hud.Click("TopPanel/BtnMultiple");
        Assert.False(TimeWarpShown());

        Hud.Click("BottomPanel/BtnShop");
        Transform shop = GameObject.Find("Canvas/SHOP(Clone)").transform;
        Assert.Equal("$9.99", TextOf(shop, "BoostGroup/item_x1000/txtPrice"));
        Assert.Equal("FREE", TextOf(shop, "BoostGroup/item_x2/txtPrice"));
        Assert.Equal("Critical x500 for 30 s", TextOf(shop, "TimeWarpGroup/item_crittotal/txtTitle"));
        Assert.Equal("3/3", TextOf(shop, "TimeWarpGroup/item_crittotal/txtFreeCount"));
        shop.Find("TimeWarpGroup/item_crittotal/btnFree").GetComponent<Button>().onClick.Invoke();
        Assert.False(shop.gameObject.activeSelf);
        // After 60 frames the payout is 500 times the base. After 1800 more frames, 30 seconds at
        // 60 frames per second, it is back to the base.
        EngineLoop.Step(60);
        Assert.Equal(pay * 500, floor.AddCoin());
        EngineLoop.Step(1800);
        Assert.Equal(pay, floor.AddCoin());

        // Coins per 1,200 frames before the time-warp row (x3) and, once its animals ride in, after it.
        double coin = floor.FactoryInfo.Coin;
        EngineLoop.Step(1200);
        double before = floor.FactoryInfo.Coin - coin;
        Hud.Click("BottomPanel/BtnShop");
        shop.Find("TimeWarpGroup/item_slow/btnFree").GetComponent<Button>().onClick.Invoke();
        // The x3 label is expected within 160 frames; the further 600 frames give the animals time
        // to ride in before coins are measured.
        EngineLoop.Step(160);
        Assert.Equal("x3", Hud.Text("TopPanel/BtnMultiple/TxtMultiple"));
        EngineLoop.Step(600);
        coin = floor.FactoryInfo.Coin;
        EngineLoop.Step(1200);
        // The coins earned over 1200 frames must be 2.7 to 3.3 times the earlier amount, which is
        // 3 with 10% either way.
        Assert.InRange((floor.FactoryInfo.Coin - coin) / before, 2.7, 3.3);
        Hud.Click("TopPanel/BtnMultiple");
        Assert.True(TimeWarpShown());
        // The TimeWarp window's item_slow title is checked against the text it is expected to
        // show.
        Assert.Equal("默认加速恢复", TextOf(UIManager.Instance.Get("UI/TimeWarp").transform, "TimeWarpGroup/item_slow/txtTitle"));

        // The shop that BtnShop opens closes by its btnClose.
        Hud.Click("BottomPanel/BtnShop");
        Assert.True(shop.gameObject.activeSelf);
        GameObject.Find("Canvas/SHOP(Clone)/btnClose").GetComponent<Button>().onClick.Invoke();
        Assert.False(shop.gameObject.activeSelf);

        UIManager.Instance.HideObject("UI/TimeWarp");
        TopPanelModel.Instance.multiple = 1;
        TopPanelModel.Instance.timeSpeedInfo = null;
    }
}
