using System;
using UnityEngine;

[Serializable]
public class AchievementData
{
    private AchievementInfo achInfo;

    public RefAchievement refAchievement;

    /// <summary>
    /// Per-achievement key; formatting with 5 gives "AchievementCurValue_5".
    /// </summary>
    private const string ACHIEVEMENT_CUR_VALUE_KEY = "AchievementCurValue_{0}";
    
    private int m_curValue;

    /// <summary>
    /// Set stores the value as given, with no clamping and no saving; AddValue counts and saves.
    /// </summary>
    public int CurValue
    {
        get { return m_curValue; }
        set { m_curValue = value; }
    }

    /// <summary>
    /// Formatting with 5 gives "AchievementState_5".
    /// </summary>
    private const string ACHIEVEMENT_STATE_KEY = "AchievementState_{0}";
    
    private AchievementState m_state;

    public AchievementState State
    {
        get { return m_state; }
        set { m_state = value; }
    }

    /// <summary>
    /// Counts a product of this achievement's type and product until it can be completed, and
    /// announces that once.
    /// </summary>
    public void AddValue(AchievementType type, int productID, int value)
    {
        if (State != AchievementState.Doing || CanComplete() || type != refAchievement.AchievementType || productID != refAchievement.ProductID) return;
        CurValue += value;
        SaveData();
        if (CanComplete()) MsgManager.Instance.SendMsg((int)EventEnum.EventAchievementCanComplete);
    }

    public void Skip()
    {
    }

    public float GetProgress()
    {
        return Mathf.Clamp01((float)CurValue / GetCondition());
    }

    public void SaveData()
    {
        PlayerPrefs.SetInt(string.Format(ACHIEVEMENT_CUR_VALUE_KEY, refAchievement.Index), CurValue);
        PlayerPrefs.SetInt(string.Format(ACHIEVEMENT_STATE_KEY, refAchievement.Index), (int)State);
    }

    public void LoadData()
    {
        CurValue = PlayerPrefs.GetInt(string.Format(ACHIEVEMENT_CUR_VALUE_KEY, refAchievement.Index));
        State = (AchievementState)PlayerPrefs.GetInt(string.Format(ACHIEVEMENT_STATE_KEY, refAchievement.Index), (int)AchievementState.Doing);
    }

    public bool CanComplete()
    {
        return State == AchievementState.Doing && CurValue >= GetCondition();
    }

    /// <summary>
    /// Pays the reward into the shown factory's coins, once. FactoryMgr gets the achievement's
    /// index (it rebuilds its factories for 1001 only).
    /// </summary>
    public void Complete()
    {
        if (!CanComplete()) return;
        State = AchievementState.Complete;
        SaveData();
        FactoryMgr.Instance.GetCurrentFactory().AddCoin(refAchievement.Profit);
        MsgManager.Instance.SendMsg((int)EventEnum.EventAchievementProfitChange);
        MsgManager.Instance.SendMsg("OnAchievementProfitChange", refAchievement.Index);
    }

    public int GetCondition()
    {
        return refAchievement.Condition;
    }
}
