using UnityEngine;

/// <summary>
/// 功能解锁: no table names what earns an element condition, so one that nothing has locked (its
/// PlayerPrefs key unset) counts as unlocked.
/// </summary>
public class UnlockSystem : Singleton<UnlockSystem>
{
    private const string ELEMENT_CONDITION_KEY = "ElementCondition_{0}";

    // 成就按钮和CEO按钮的解锁条件
    private const int ACHIEVEMENT_BTN_CONDITION = 3;

    private const int CEO_PANEL_BTN_CONDITION = 13;

    public bool ElementConditionUnlocked(int id)
    {
        return PlayerPrefs.GetInt(string.Format(ELEMENT_CONDITION_KEY, id), 1) == 1;
    }

    public bool IsUnlockAchievementBtn()
    {
        return ElementConditionUnlocked(ACHIEVEMENT_BTN_CONDITION);
    }

    public bool IsUnlockCEOPanelBtn()
    {
        return ElementConditionUnlocked(CEO_PANEL_BTN_CONDITION);
    }
}
