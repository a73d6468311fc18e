/*
 * Row type for the boost table, holding only its column fields.
 */
using System;
using System.Collections.Generic;

public class RefBoost : RefBase
{
    public static Dictionary<int, RefBoost> cacheMap;
    public int Index;
    public BoostType BoostType;
    public float Multiple;
    public int Time;
    public string IconStr;
}
