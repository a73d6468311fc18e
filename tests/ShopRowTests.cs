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

}
