using UnityEngine;
using Xunit;

public class TipTests
{
    private static void Restart()
    {
        TipMgr.Instance.Clear();
        TipMgr.Instance.Init();
    }

    [Fact]
    public void GiftTipsAndGoldOffersShowOnTheFrameLoop()
    {
        Game.Start();
        Restart();
        TipGift gift = TipMgr.Instance.tipGift;
        EngineLoop.Step(20);
        Assert.Equal(0, gift.curShowCount);
        EngineLoop.Step(1);
        Assert.Equal(1, gift.curShowCount);

        // The slot is taken, so the timer waits; once freed, the next gift comes after its interval.
        EngineLoop.Step(400);
        Assert.Equal(1, gift.curShowCount);
        gift.ChangeShowCount(-1);
        EngineLoop.Step(300);
        Assert.Equal(0, gift.curShowCount);
        EngineLoop.Step(1);
        Assert.Equal(1, gift.curShowCount);

        // The gold offer's timer has run out: it waits for the active panel and a large offline value.
        GameObject panel = UpgradeInfoController.goldTrans.gameObject;
        try
        {
            EngineLoop.Step(300);
            Assert.Equal(1, gift.curShowCount);
            DataMgr.localData.profit = 10000f;
            panel.SetActive(false);
            EngineLoop.Step(10);
            Assert.Equal(1, gift.curShowCount);
            panel.SetActive(true);
            EngineLoop.Step(1);
            Assert.Equal(2, gift.curShowCount);
        }
        finally
        {
            DataMgr.localData.profit = 1f;
            panel.SetActive(true);
            Restart();
        }
    }

    [Fact]
    public void GiftTipOfATypeAndItsReward()
    {
        Game.Start();
        TipGift gift = TipMgr.Instance.tipGift;
        Assert.Null(gift.GetGiftTip(TipGiftType.None));
        TipGiftInfo gold = gift.GetGiftTip(TipGiftType.Gold);
        Assert.Equal(TipGiftType.Gold, gold.refTipGift.TipGiftType);
        Assert.Equal(0, gift.GetGiftTip(TipGiftType.RocketShip).GetRewardCount());

        DataMgr.localData.giftProfit = 10f;
        try
        {
            Assert.Equal(20, gold.GetRewardCount());
            UpgradeInfoController.curState = CurState.holidTap;
            Assert.Equal(60, gold.GetRewardCount());
            UpgradeInfoController.curState = CurState.wheel;
            Assert.Equal(60, gold.GetRewardCount());
            UpgradeInfoController.curState = CurState.hitAllWheel;
            Assert.Equal(80, gold.GetRewardCount());
            UpgradeInfoController.goldTrans.gameObject.SetActive(false);
            Assert.Equal(20, gold.GetRewardCount());
        }
        finally
        {
            UpgradeInfoController.goldTrans.gameObject.SetActive(true);
            UpgradeInfoController.curState = CurState.none;
            DataMgr.localData.giftProfit = 1f;
        }
    }

    [Fact]
    public void GuideTipsPointAtTheFirstUnfinishedStepAndRecycledTipsFreeTheirSlot()
    {
        Game.Start();
        Restart();
        TipGuide guide = TipMgr.Instance.tipGuide;
        EngineLoop.Step(300);
        Assert.Equal(0, guide.curShowCount);
        EngineLoop.Step(1);
        Assert.Equal(1, guide.curShowCount);

        TipGuideInfo learn = (TipGuideInfo)guide.infoList.Find(x => ((TipGuideInfo)x).refTipGuide.TipGuideType == TipGuideType.Upgrade);
        GameObject fortuneHole = GameObject.Find("OperatorTrans/FortuneTrans/Hole");
        try
        {
            learn.Use();
            Assert.Equal(1, guide.curShowCount);
            DataMgr.learnData.doneList.Add(1);
            fortuneHole.SetActive(false);
            learn.Use();
            Assert.Equal(0, guide.curShowCount);
            fortuneHole.SetActive(true);
            guide.ChangeShowCount(1);
            DataMgr.learnData.doneList.AddRange(new[] { 2, 3, 4, 5 });
            learn.Use();
            Assert.Equal(0, guide.curShowCount);
        }
        finally
        {
            fortuneHole.SetActive(true);
            DataMgr.learnData.doneList.Clear();
        }

        object page = null;
        BroadcastCallBack onPage = objs => page = objs[0];
        MsgManager.Instance.RegisterMsg(FunctionKey.ChangePage, onPage);
        guide.infoList.Find(x => ((TipGuideInfo)x).refTipGuide.TipGuideType == TipGuideType.Page).Use();
        MsgManager.Instance.UnregisterMsg(FunctionKey.ChangePage, onPage);
        Assert.Equal(SystemType.FortunePrize, page);

        TipNews news = TipMgr.Instance.tipNews;
        TipNewsInfo newsInfo = new TipNewsInfo();
        newsInfo.Init(news, TipType.News, RefTipNews.GetRef(1));
        news.ChangeShowCount(1);
        newsInfo.Recycle();
        Assert.Equal(0, news.curShowCount);
        Restart();
    }
}
