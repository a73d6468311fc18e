using SampleView;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SaveGameTests
{
    // The next start, as far as a save reaches: the scene's factories shown as built and no animals
    // on screen, then GameMain.Awake's inits of the factories and their views (a second scene can't
    // stand beside the first in one process).
    private static FactoryInfo Restart()
    {
        foreach (Transform view in GameObject.Find("Factory").transform)
            view.gameObject.SetActive(true);
        foreach (FloorInfo floor in FactoryMgr.Instance.FactoryDic[1001].FloorInfoList)
        {
            floor.ProductInfoList.Clear();
            FactoryAnimalManager.Instance.UpdateAnimal(floor);
        }
        FactoryMgr.Instance.Clear();
        FactoryMgr.Instance.Init();
        FactoryViewMgr.Instance.Clear();
        FactoryViewMgr.Instance.Init();
        return FactoryMgr.Instance.FactoryDic[1001];
    }

    [Fact]
    public void QuitKeepsFloorsAndCoinsAndTheNextStartPaysTheTimeAway()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.FactoryDic[1001];
        double cost = factory.GetFloorInfo(1).GetUnlockCost();
        for (int frames = 0; factory.Coin < cost && frames < 1200; frames++)
            EngineLoop.Step(1);
        GameObject.Find("Factory/1001/Floor2/FloorUI/btnReset").GetComponent<Button>().onClick.Invoke();
        long unlockTime = factory.GetFloorInfo(1).UnlockTime;
        double coin = factory.Coin;

        // The Player's quit saves; the time of the save is set an hour back.
        Application.Quit();
        EngineLoop.Step(10);
        PlayerPrefs.SetString("SAVE_TIME_KEY", (long.Parse(PlayerPrefs.GetString("SAVE_TIME_KEY")) - 3600).ToString());
        factory = Restart();
        FloorInfo second = factory.GetFloorInfo(1);
        Assert.Equal((FloorState.Unlocking, 0, unlockTime), (second.State, second.Level, second.UnlockTime));
        double income = FactoryMgr.Instance.FactorysPerSecondIncome;
        Assert.InRange(factory.Coin, coin + 3600 * income, coin + 3610 * income);

        // No save: the start levels and no gain.
        PlayerPrefs.DeleteAll();
        factory = Restart();
        Assert.Equal((0.0, 1, FloorState.Lock), (factory.Coin, factory.GetFloorInfo(0).Level, factory.GetFloorInfo(1).State));
    }
}
