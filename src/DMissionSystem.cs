/*
 * Singleton keeping the daily mission list and returning its completed entries.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 每日任务
/// </summary>
public class DMissionSystem : Singleton<DMissionSystem>
{
    public List<DailyMissionInfo> DailyMissionInfoList = new List<DailyMissionInfo>();

    // 已完成的每日任务
    public List<DailyMissionInfo> GetCompleteDailyMissionViewInfoList()
    {
        // Builds a new list on each call, so changing it leaves DailyMissionInfoList as it was.
        return DailyMissionInfoList.Where(a => a.Complete).ToList();
    }
}
