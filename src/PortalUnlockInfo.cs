/// <summary>
/// A floor's state as its view shows it, in the order of FloorState: locked, unlocking, unlocked
/// (paying for upgrades).
/// </summary>
public enum PortalUnlockInfo
{
    Locked,
    UnLocking,
    Payable
}
