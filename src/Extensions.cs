using System;
using UnityEngine;

public static class Extensions
{
    public static int ConvertToInt(this object _obj)
    {
        return Convert.ToInt32(_obj);
    }

    public static bool ConvertToBool(this object[] _objs, int _index)
    {
        return Convert.ToBoolean(_objs[_index]);
    }

    private static readonly string[] COIN_UNITS = { "", "K", "M", "B", "T" };

    /// <summary>
    /// Coins times the display multiple, in thousands steps: 1234 gives "1.23K", 999 gives "999".
    /// </summary>
    public static string ToCoinsFormat(this double _coin, double _multiple)
    {
        double value = _coin * _multiple;
        int unit = 0;
        while (Math.Abs(value) >= 1000 && unit < COIN_UNITS.Length - 1)
        {
            value /= 1000;
            unit++;
        }
        return (unit == 0 ? Math.Floor(value).ToString() : value.ToTwoDecimals()) + COIN_UNITS[unit];
    }

    /// <summary>
    /// Up to two decimals, cut rather than rounded: 1.9965 gives "1.99".
    /// </summary>
    public static string ToTwoDecimals(this double _value)
    {
        return (Math.Floor(_value * 100 + 1e-9) / 100).ToString("0.##");
    }

    /// <summary>
    /// Marks the object as standing for an item of the map.
    /// </summary>
    public static void SetData(this GameObject _go, ItemType _type, int _mapID, int _count, int _id, Resource_DestroyState _destroyState)
    {
        ItemData data = _go.GetComponent<ItemData>();
        if (data == null)
            data = _go.AddComponent<ItemData>();
        data.Type = _type;
        data.MapID = _mapID;
        data.Count = _count;
        data.ID = _id;
        data.DestroyState = _destroyState;
    }

    /// <summary>
    /// The product of a factory: 1001 makes product 1.
    /// </summary>
    public static int ProductID(this int _factoryID)
    {
        return _factoryID - 1000;
    }
}
