/*
 * Holds one world's achievement records as a serializable list of AchievementData with a
 * TotalProfit figure; the methods take achievement, product and value arguments.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AchievementInfo
{
    public int worldID;
    
    public List<AchievementData> dataList;

    public float TotalProfit;

    public void InitAchievement(RefAchievement refAchievement)
    {
    }

    public void AddAchievement(AchievementType type, int productID, int value)
    {
    }

    public void CheckProfit()
    {
    }

    public void Skip()
    {
    }

    public void SaveData()
    {
    }
}
