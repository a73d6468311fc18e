/// <summary>
/// 游戏数据: answers about the current world and the next floor.
/// </summary>
public class GameDataControl : Singleton<GameDataControl>
{
    public int GetCurWorldId => FactoryMgr.Instance.CurWorldID;

    // 是否显示世界和传送按钮: 最后一层已建成, 或前面还有工厂
    public bool CurrShowPortalBtn => FactoryMgr.Instance.IsShowPortalWorld() || FactoryMgr.Instance.IsShowPreWorld();

    // 下一层楼还有钥匙价格时可以继续
    public bool CanPlayNext()
    {
        return EntityManager.Instance.Player.currFloor < GameConfig.Instance.globalConfig.needKeys.Length;
    }
}
