/*
 * Row type for the product table, holding a level and a speed.
 */
using System.Collections.Generic;

public class RefProduct : RefBase
{
    public static Dictionary<int, RefProduct> cacheMap;
    public int Lv;
    public float Speed;
}
