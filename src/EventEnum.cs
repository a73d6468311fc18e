/// <summary>
/// Message keys of the game events sent on MsgManager.
/// </summary>
public enum EventEnum
{
    EventGoldenChange,
    EventDiamondChange,
    EventFactoryCoinChange,
    EventGameUpgradeBuyChange,
    EventWorldChange,
    EventCEOUpgrade,
    EventAchievementProfitChange,
    EventAchievementCanComplete,
    EventDailyMissionCanComplete,
    EventUnlockAllPart,
    UnlockFloor
}
