using System;
using UnityEngine;

/// <summary>
/// Per factory type (by its integer value): whether its profit-milestone tip has been shown, kept in
/// PlayerPrefs under COMPLETE_OPEN_KEY and that value.
/// </summary>
public class WorldMoneyMgr
{
    public const string COMPLETE_OPEN_KEY = "CompleteOpen_";

    public bool[] isHasCompleteOpen = Array.ConvertAll((FactoryType[])Enum.GetValues(typeof(FactoryType)),
        type => PlayerPrefs.GetInt(COMPLETE_OPEN_KEY + (int)type) == 1);
}
