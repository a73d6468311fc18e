using LorraVia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopRowTests
{
    private static Text TextOf(GameObject row, string name) => row.transform.Find(name).GetComponent<Text>();

    [Fact]
    public void BoostRowPriceFollowsBuyTypeAndGroupRefreshesTips()
    {
        Game.Start();
        GameObject row = Object.Instantiate(Resources.Load<GameObject>("UI/ShopItem"));
        BoostInfo info = new BoostInfo { boost = new BoostData { lang = "x2 for 4h", price = 5 }, buyType = ShopBuyType.Purchase };
        BoostView view = new BoostView(row);
        view.SetData(info);
        Assert.Equal("$5", TextOf(row, "txtPrice").text);
        Assert.Equal("x2 for 4h", TextOf(row, "txtDesc").text);
        Assert.False(row.transform.Find("txtTime").gameObject.activeSelf);
        info.buyType = ShopBuyType.Diamond;
        view.Refresh();
        Assert.Equal("5", TextOf(row, "txtPrice").text);
        info.buyType = ShopBuyType.Ads;
        view.Refresh();
        Assert.Equal("FREE", TextOf(row, "txtPrice").text);
        Object.Destroy(row);

        BoostInfo free = new BoostInfo { buyType = ShopBuyType.Ads, remainFreeCount = 1 };
        BoostInfo spent = new BoostInfo { buyType = ShopBuyType.Ads, isShowTip = true };
        BoostGroup group = new BoostGroup();
        group.items.Add(free);
        group.items.Add(spent);
        group.RefreshList();
        Assert.True(free.isShowTip);
        Assert.False(spent.isShowTip);
    }

    [Fact]
    public void TimeWarpRowTextsAndSlowAdRaiseTheMultiple()
    {
        Game.Start();
        GameObject row = Object.Instantiate(Resources.Load<GameObject>("UI/ShopItem"));
        RoleModel.Instance.attributes["SixSpeed"] = 3;
        RoleModel.Instance.attributes["CarSpeedMulTime"] = 2;
        RoleModel.Instance.attributes["MulAttri0"] = 0.5f;
        ShopItemInfo info = new ShopItemInfo { id = "item_slow", freeType = "slow", remainFreeCount = 2, TextName = "item_slow",
            curUpgradeInfo = new UpgradeItemInfo { price = new PriceInfo { count = 3 } } };
        TimeWarpView view = new TimeWarpView(row);
        view.SetData(info);
        Assert.Equal("·倍速:在线倍速×2.5", TextOf(row, "txtDesc").text);
        Assert.Equal("item_slow", TextOf(row, "txtTitle").text);
        Assert.Equal("2", TextOf(row, "txtFreeCount").text);

        int ads = AdManager.Instance.RewardAdCount;
        row.transform.Find("btnFree").GetComponent<Button>().onClick.Invoke();
        EngineLoop.Step(140);
        Assert.Equal(1, TopPanelModel.Instance.multiple);
        EngineLoop.Step(20);
        Assert.Equal(3, TopPanelModel.Instance.multiple);
        Assert.Equal(ads + 1, AdManager.Instance.RewardAdCount);
        row.transform.Find("btnFree").GetComponent<Button>().onClick.Invoke();
        EngineLoop.Step(160);
        Assert.Equal(4, TopPanelModel.Instance.multiple);

        view.Refresh();
        Assert.Equal("默认加速恢复", TextOf(row, "txtTitle").text);
        Assert.Equal("·倍速:无加速", TextOf(row, "txtDesc").text);
        TopPanelModel.Instance.multiple = 1;
        RoleModel.Instance.attributes.Clear();
        Object.Destroy(row);
    }
}
