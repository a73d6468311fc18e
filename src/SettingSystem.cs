/// <summary>
/// Static test-mode setting, which CheckTestMode returns unchanged.
/// </summary>
public static class SettingSystem
{
	// 测试模式, 0为关闭
	public static int TestMode;

	public static int CheckTestMode()
	{
		return TestMode;
	}
}
