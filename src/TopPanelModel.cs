/// <summary>
/// 顶部面板数据
/// </summary>
public class TopPanelModel : Singleton<TopPanelModel>
{
    public TimeSpeedInfo timeSpeedInfo;
}
