using System.Collections.Generic;

/// <summary>
/// The achievements, one per factory from 1001 on: the achievement table's list.
/// </summary>
public class AchievementManager : Singleton<AchievementManager>
{
	public List<AchievementData> AchievementDatas => RefAchievement.GetAchievementDataList();

	/// 产出一个产品: counts it on the achievements of its type and product
	public void AddValue(AchievementType type, int productID, int value)
	{
		AchievementDatas.ForEach(data => data.AddValue(type, productID, value));
	}
}
