/*
 * Drives the tip system through the running game: gift tips shown in one window under GameMain,
 * their rewards and the wait before the next gift, and guide and news tips with their display time
 * and actions. Each test starts the game and advances it frame by frame with EngineLoop.Step,
 * reading the window's labels by hierarchy path. Restart resets the tip manager so timing checks
 * begin from a known state and later tests inherit none of the changes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TipTests
{
    /// <summary>
    /// Clear runs before Init so existing tip state is dropped and then rebuilt, which zeroes the
    /// show counts the timing test relies on.
    /// </summary>
    private static void Restart()
    {
        TipMgr.Instance.Clear();
        TipMgr.Instance.Init();
    }

    private const string WINDOW = "GameMain/GoldItemWindow";

    /// <summary>
    /// Yields null when the window or the named child is absent, so a null title means no gift is
    /// on screen.
    /// </summary>
    private static string Shown(string name) => GameObject.Find(WINDOW + "/" + name)?.GetComponent<Text>().text;

    /// <summary>
    /// Claiming is done through the window's sell button.
    /// </summary>
    private static void Claim() => GameObject.Find(WINDOW + "/btnSell").GetComponent<Button>().onClick.Invoke();

    [Fact]
    public void AGiftShowsItsRewardAndClaimingPaysItOnceClosesAndTheNextComesAfterTheInterval()
    {
        Game.Start();
        // Frames until a gift of gold shows; gifts of other kinds pay no gold and are claimed on the way.
        for (int i = 0; Shown("txtTitle") != "Gold"; i++)
        {
            // Caps the wait at 10000 frames so a gold gift that never comes fails the test instead
            // of hanging it.
            Assert.True(i < 10000);
            if (Shown("txtTitle") != null) Claim();
            EngineLoop.Step(1);
        }
        Assert.Equal("Free gold", Shown("txtDesc"));
        double reward = double.Parse(Shown("txtCount"));
        Assert.True(reward > 0);

        // Left unclaimed, the gift keeps its slot, so no other gift comes.
        EngineLoop.Step(400);
        // An unclaimed gift still counts as the one shown after 400 more frames.
        Assert.Equal(1, TipMgr.Instance.tipGift.curShowCount);

        double gold = CurrencyMgr.Instance.Gold;
        Claim();
        // Claiming closes the window at once, before any frame runs.
        Assert.Null(GameObject.Find(WINDOW));
        EngineLoop.Step(300);
        Assert.Null(GameObject.Find(WINDOW));
        // The gold rises by exactly the shown reward, and no new gift appears for 300 frames; the
        // next one shows on the 301st.
        Assert.Equal(gold + reward, CurrencyMgr.Instance.Gold);
        EngineLoop.Step(1);
        Assert.NotNull(GameObject.Find(WINDOW));
    }

    [Fact]
    public void GiftTipOfATypeAndItsReward()
    {
        Game.Start();
        TipGift gift = TipMgr.Instance.tipGift;
        // None has no gift entry, and the RocketShip gift's reward count is 0.
        Assert.Null(gift.GetGiftTip(TipGiftType.None));
        TipGiftInfo gold = gift.GetGiftTip(TipGiftType.Gold);
        Assert.Equal(TipGiftType.Gold, gold.refTipGift.TipGiftType);
        Assert.Equal(0, gift.GetGiftTip(TipGiftType.RocketShip).GetRewardCount());

        // giftProfit scales the reward: at 10 the gold gift pays 20, and the finally block puts it
        // back to 1 even if the check fails.
        DataMgr.localData.giftProfit = 10f;
        try
        {
            Assert.Equal(20, gold.GetRewardCount());
        }
        finally
        {
            DataMgr.localData.giftProfit = 1f;
        }
    }

    [Fact]
    public void GuideTipsPointAtTheFirstUnfinishedStepAndGoAfterTheirTimeAndNewsCome()
    {
        Game.Start();
        Restart();
        TipGuide guide = TipMgr.Instance.tipGuide;
        TipNews news = TipMgr.Instance.tipNews;
        EngineLoop.Step(300);
        // Neither guide nor news tip appears in the first 300 frames; both appear on the next one.
        Assert.Equal((0, 0), (guide.curShowCount, news.curShowCount));
        EngineLoop.Step(1);
        Assert.Equal((1, 1), (guide.curShowCount, news.curShowCount));
        // The guide on screen is the one whose canUse is false.
        TipGuideInfo shown = (TipGuideInfo)guide.infoList.Find(x => !x.canUse);
        // Its Time, in seconds, is turned into frames with two spare, after which the guide is
        // gone.
        EngineLoop.Step((int)(shown.refTipGuide.Time / Time.deltaTime) + 2);
        Assert.Equal(0, guide.curShowCount);

        TipGuideInfo learn = (TipGuideInfo)guide.infoList.Find(x => ((TipGuideInfo)x).refTipGuide.TipGuideType == TipGuideType.Upgrade);
        GameObject fortuneHole = GameObject.Find("OperatorTrans/FortuneTrans").transform.Find("Hole").gameObject;
        DataMgr.learnData.doneList.Add(1);
        try
        {
            // With only step 1 done, using the upgrade guide activates the fortune hole; with
            // steps 1 to 5 done it stays usable after Use.
            learn.Use();
            Assert.True(fortuneHole.activeSelf);
            DataMgr.learnData.doneList.AddRange(new[] { 2, 3, 4, 5 });
            learn.Use();
            Assert.True(learn.canUse);
        }
        finally
        {
            fortuneHole.SetActive(false);
            DataMgr.learnData.doneList.Clear();
        }

        object page = null;
        // Captures the first argument of the ChangePage message; the handler is removed right
        // after the call so it hears no later pages.
        BroadcastCallBack onPage = objs => page = objs[0];
        MsgManager.Instance.RegisterMsg(FunctionKey.ChangePage, onPage);
        guide.infoList.Find(x => ((TipGuideInfo)x).refTipGuide.TipGuideType == TipGuideType.Page).Use();
        MsgManager.Instance.UnregisterMsg(FunctionKey.ChangePage, onPage);
        Assert.Equal(SystemType.FortunePrize, page);
        // Resets tips again so later tests start fresh.
        Restart();
    }
}
