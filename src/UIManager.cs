using UnityEngine;

/// <summary>
/// Keeps the scene's main canvas, found by name when the game starts.
/// </summary>
public class UIManager : Singleton<UIManager>
{
    public GameObject canvasMain;

    public void Init()
    {
        canvasMain = GameObject.Find("Canvas");
    }

    /// 金币变化后通知界面刷新
    public void UpdateGold()
    {
        MsgManager.Instance.SendMsg(EventEnum.EventGoldenChange);
    }
}
