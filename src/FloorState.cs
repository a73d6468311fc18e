/// <summary>
/// Floor states in order Lock, Unlocking, Upgrade; Lock is the default.
/// </summary>
public enum FloorState
{
	Lock,
	Unlocking,
	Upgrade
}
