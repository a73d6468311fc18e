using SampleView;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SaveGameTests
{
    // The next start, as far as a save reaches: the scene's factories shown as built and no animals
    // on screen, then GameMain.Awake's inits of the best score, the factories and their views (a second
    // scene can't stand beside the first in one process).
    private static FactoryInfo Restart()
    {
        Transform views = GameObject.Find("Factory").transform;
        for (int i = 0; i < views.childCount; i++)
            views.GetChild(i).gameObject.SetActive(true);
        foreach (FloorInfo floor in FactoryMgr.Instance.FactoryDic[1001].FloorInfoList)
        {
            floor.ProductInfoList.Clear();
            FactoryAnimalManager.Instance.UpdateAnimal(floor);
        }
        ScoreMgr.Instance.Init();
        FactoryMgr.Instance.Clear();
        FactoryMgr.Instance.Init();
        FactoryViewMgr.Instance.Clear();
        FactoryViewMgr.Instance.Init();
        return FactoryMgr.Instance.FactoryDic[1001];
    }

    [Fact]
    public void QuitKeepsFloorsCoinsAndBestScoreAndTheNextStartPaysTheTimeAway()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.FactoryDic[1001];
        double cost = factory.GetFloorInfo(1).GetUnlockCost();
        for (int frames = 0; factory.Coin < cost && frames < 1200; frames++)
            EngineLoop.Step(1);
        GameObject.Find("Factory/1001/Floor2/FloorUI/btnReset").GetComponent<Button>().onClick.Invoke();
        // Built when its countdown is over (level 1), then a prestige.
        FloorInfo second = factory.GetFloorInfo(1);
        second.UnlockTime -= 60;
        EngineLoop.Step(1);
        second.PrestigeUpgrade();
        (int level, int prestige, long unlockTime) = (second.Level, second.PrestigeLv, second.UnlockTime);
        Assert.Equal((1, 1), (level, prestige));
        double coin = factory.Coin;
        int best = ScoreMgr.Instance.BestScore;
        ScoreMgr.Instance.BestScore = best + 100;

        // The Player's quit saves; the time of the save is set an hour back.
        Application.Quit();
        EngineLoop.Step(10);
        PlayerPrefs.SetString("SAVE_TIME_KEY", (long.Parse(PlayerPrefs.GetString("SAVE_TIME_KEY")) - 3600).ToString());
        factory = Restart();
        second = factory.GetFloorInfo(1);
        Assert.Equal((FloorState.Upgrade, level, prestige, unlockTime), (second.State, second.Level, second.PrestigeLv, second.UnlockTime));
        Assert.Equal(best + 100, ScoreMgr.Instance.BestScore);
        double income = FactoryMgr.Instance.FactoriesPerSecondIncome;
        Assert.InRange(factory.Coin, coin + 3600 * income, coin + 3610 * income);

        // A save time ahead of the clock pays nothing.
        coin = factory.Coin;
        Application.Quit();
        PlayerPrefs.SetString("SAVE_TIME_KEY", (long.Parse(PlayerPrefs.GetString("SAVE_TIME_KEY")) + 3600).ToString());
        factory = Restart();
        Assert.Equal(coin, factory.Coin);

        // The second floor goes back to locked and the best score to what it was, and that is saved for
        // the other tests.
        ScoreMgr.Instance.BestScore = best;
        second = factory.GetFloorInfo(1);
        (second.Level, second.PrestigeLv, second.UnlockTime) = (0, 0, 0);
        second.RefreshState();
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
        Application.Quit();
        EngineLoop.Step(1);
    }
}
