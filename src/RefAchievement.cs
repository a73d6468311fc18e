/*
 * Row type for the achievement table: LoadByLine turns one table row of strings into typed fields
 * and passes the row to AddCache, and GetAchievementDataList wraps each row from LoadTable in an
 * AchievementData that reads its saved progress.
 */
using System;
using System.Collections.Generic;

public class RefAchievement : RefBase
{
    public static Dictionary<int, RefAchievement> cacheMap;
    public int Index;
    public int WorldID;
    public AchievementType AchievementType;
    public string Desc;
    public int ProductID;
    public int Condition;
    public float Profit;
    public float Difficulty;

    /// 每个成就的进度数据,第一次获取时按表建立,读回保存的进度
    private static List<AchievementData> dataList;

    /// 获取第一列Key名称
    public override string GetFirstKeyName() { return "Index"; }

    /// 加载每一行
    public override void LoadByLine(Dictionary<string, string> _value, int _line)
    {
        // int.Parse and float.Parse throw on an empty or non-numeric cell here, so every column in
        // this table must be filled; float.Parse follows the current culture's decimal separator.
        Index = int.Parse(_value["Index"]);
        WorldID = int.Parse(_value["WorldID"]);
        // Enum.Parse is case-sensitive and throws if the cell is not an AchievementType member
        // name or number.
        AchievementType = (AchievementType)(Enum.Parse(typeof(AchievementType), _value["AchievementType"]));
        Desc = _value["Desc"];
        ProductID = int.Parse(_value["ProductID"]);
        Condition = int.Parse(_value["Condition"]);
        Profit = float.Parse(_value["Profit"]);
        Difficulty = float.Parse(_value["Difficulty"]);

        // Called after every field is set.
        AddCache(_line, this);
    }

    public static List<AchievementData> GetAchievementDataList()
    {
        // The first call builds the list; later calls return that same list without reloading the
        // table or progress.
        if (dataList == null)
        {
            dataList = new List<AchievementData>();
            foreach (RefAchievement row in LoadTable<RefAchievement>())
            {
                AchievementData data = new AchievementData { refAchievement = row };
                // LoadData runs before the entry is added.
                data.LoadData();
                dataList.Add(data);
            }
        }
        return dataList;
    }
}
