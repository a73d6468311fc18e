/// <summary>
/// Floor settings.
/// </summary>
public static class FloorsInfo
{
	// 楼房最多显示的楼层数
	public const int BuildingViewCount = 3;
}
