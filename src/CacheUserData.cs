/*
 * Plain holder of cached player progress: public fields read and written directly, plus small
 * mutators that set the portal position, zero the spent coins and count one more CEO cost.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家缓存数据
/// </summary>
public class CacheUserData
{
    // 上次显示的工厂金币
    public double factoryCoin;

    public int CurWorldId;

    // 任务完成进度
    public int curFinishMissionType;

    // 任务完成方式
    public int[] curFinishMissionEnterType = new int[0];

    // 已激活的CEO
    public List<int> unlockCEOs = new List<int>();

    public int maxUpgradeCeoType;

    // 花费的金币
    public double costCoin;

    public int totalCostCeoNum;

    // 传送点位置
    public Vector3 portalPos;

    public void SetPortalPos(Vector3 pos)
    {
        portalPos = pos;
    }

    public void ClearCostCoin()
    {
        costCoin = 0;
    }

    public void AddTotalCostCeoNum()
    {
        totalCostCeoNum++;
    }
}
