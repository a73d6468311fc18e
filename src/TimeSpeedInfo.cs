/// <summary>
/// 时间加速等级
/// </summary>
public class TimeSpeedInfo
{
    public int currLevel;
}
