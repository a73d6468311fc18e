using System;
using System.Collections.Generic;

public class RefMap : RefBase
{
    /// <summary>
    /// Static field defaults to null until the table loader assigns a dictionary.
    /// </summary>
    public static Dictionary<int, RefMap> cacheMap;
    public int Index;
    public string MapName;
    public bool ShowZoo;
    public FactoryType FactoryType;
}
