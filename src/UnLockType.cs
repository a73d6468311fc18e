/// <summary>
/// Two ways of unlocking, Cash or Button; Cash is the default value.
/// </summary>
public enum UnLockType
{
	Cash,
	Button
}
