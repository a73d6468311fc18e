/// <summary>
/// A factory's one-time upgrade level, which lengthens a boost.
/// </summary>
public class FactoryUpgradeData
{
	// 每级延长的加速时间(秒)
	private const float BOOST_TIME_PER_LEVEL = 10f;

	public int m_OneTimeLvl;

	public bool IsFirstUpgraded()
	{
		return m_OneTimeLvl > 0;
	}

	public float GetSingleBoostTimeWhenDouble()
	{
		return m_OneTimeLvl * BOOST_TIME_PER_LEVEL;
	}
}
