/// <summary>
/// Scene names.
/// </summary>
public static class ConstString
{
	public const string GameScene1 = "GameScene1";
}
