using System.Collections.Generic;

/// <summary>
/// The achievements, one per factory from 1001 on: the achievement table's list.
/// </summary>
public class AchievementManager : Singleton<AchievementManager>
{
	public List<AchievementData> AchievementDatas => RefAchievement.GetAchievementDataList();
}
