/// <summary>
/// Item states Lock, Unlock and Completed, Lock being the default.
/// </summary>
public enum ItemState
{
	Lock,
	Unlock,
	Completed
}
