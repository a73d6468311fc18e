using System.Collections.Generic;

/// <summary>
/// The achievements, one per factory from 1001 on.
/// </summary>
public class AchievementManager : Singleton<AchievementManager>
{
	public List<AchievementData> AchievementDatas = new List<AchievementData>();
}
