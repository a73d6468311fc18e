/// <summary>
/// 每日任务数据
/// </summary>
public class DailyMissionInfo
{
    public RefMission configEntity;

    public bool Complete;
}
