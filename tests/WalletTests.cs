using System.Collections.Generic;
using L;
using Xunit;

public class WalletTests
{
    [Fact]
    public void GoldAndDiamondsSurviveInitAndEachChangeIsAnnounced()
    {
        Game.Start();
        CurrencyMgr wallet = CurrencyMgr.Instance;
        double gold = wallet.Gold, diamond = wallet.Diamond;
        List<ProductOrderData> orders = new List<ProductOrderData>();
        int goldShown = 0;
        BroadcastCallBack onOrder = objs => orders.Add((ProductOrderData)objs[0]);
        BroadcastCallBack onGold = objs => goldShown++;
        MsgManager.Instance.RegisterMsg("ProductOrderData", onOrder);
        MsgManager.Instance.RegisterMsg((int)EventEnum.EventGoldenChange, onGold);

        wallet.AddCoin(100);
        wallet.MinusCoin(40);
        wallet.AddDiamond(5);
        wallet.MinusDiamond(2);
        wallet.Init();

        MsgManager.Instance.UnregisterMsg("ProductOrderData", onOrder);
        MsgManager.Instance.UnregisterMsg((int)EventEnum.EventGoldenChange, onGold);
        Assert.Equal(gold + 60, wallet.Gold);
        Assert.Equal(diamond + 3, wallet.Diamond);
        Assert.Equal(new[] { (gold + 100, 0.0), (gold + 60, 0.0), (0.0, diamond + 5), (0.0, diamond + 3) },
            orders.ConvertAll(o => (o.Gold, o.Diamond)));
        Assert.Equal(1, goldShown);
        wallet.Gold = gold;
        wallet.Diamond = diamond;
    }
}
