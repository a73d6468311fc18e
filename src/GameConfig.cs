using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 游戏配置
/// </summary>
public class GameConfig : Singleton<GameConfig>
{
    public GlobalConfig globalConfig = new GlobalConfig();

    // CEO配置
    public List<RefCEO> ceoConfigList => RefBase.LoadTable<RefCEO>().Cast<RefCEO>().ToList();

    // CEO按钮间隔
    public int ceoRefreshInverval = 1;
}
