using LorraVia;
using UnityEngine;

/// <summary>
/// The class the engine starts, on the scene's root object: Awake loads the tables and inits the
/// managers in the order they need; Update ticks the managers that have a per-frame step; quitting
/// or pausing saves the game.
/// </summary>
public class GameMain : MonoBehaviour
{
    public static GameMain Instance;

    private void Awake()
    {
        Instance = this;
        RefDataMgr.Instance.Load();
        StartCoroutine(RefDataMgr.Instance.Init());
        UIManager.Instance.Init();
        ScoreMgr.Instance.Init();
        UpgradeMgr.Instance.Init();
        CurrencyMgr.Instance.Init();
        FactoryMgr.Instance.Init();
        AdManager.Instance.Init();
        UpgradeInfoController.Instance.Init();
        TipMgr.Instance.Init();
        EntityManager.Instance.Init();
        SampleView.FactoryViewMgr.Instance.Init();
        UIMAIN.Open();
    }

    private void Update()
    {
        TipMgr.Instance.Update();
        FactoryMgr.Instance.Update();
        TaskManager.Instance.Update();
    }

    // Unity calls these when the player quits or goes to the background: the game is saved.
    private void OnApplicationQuit()
    {
        MsgManager.Instance.SendMsg("OnSaveGame");
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            MsgManager.Instance.SendMsg("OnSaveGame");
        }
    }
}
