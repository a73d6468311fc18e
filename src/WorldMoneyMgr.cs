using System;

/// <summary>
/// Per factory type (by its integer value): whether its profit-milestone tip has been shown.
/// </summary>
public class WorldMoneyMgr
{
    public bool[] isHasCompleteOpen = new bool[Enum.GetValues(typeof(FactoryType)).Length];
}
