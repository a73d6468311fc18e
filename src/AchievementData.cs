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
    /// Set stores the value as given, with no clamping and no saving.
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

    public void AddValue(AchievementType type, int productID, int value)
    {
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
    }

    public bool CanComplete()
    {
        return State == AchievementState.Doing && CurValue >= GetCondition();
    }

    public void Complete()
    {
        State = AchievementState.Complete;
    }

    public int GetCondition()
    {
        return refAchievement.Condition;
    }
}
