/// <summary>
/// The multipliers of the free upgrades.
/// </summary>
public class FreeUpgradeData
{
	// 免费楼层的上限, 0为没有
	public float TimeLimitItem;

	public float Profit = 1f;

	// 解锁时间倍数
	public float Time = 1f;

	public float ConveyorSpeed = 1f;
}
