using System.Collections.Generic;

/// <summary>
/// One config table: its key and value pairs in DataMapConfigGlobal.KeyType order.
/// </summary>
public class DatamapConfig
{
    public List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();
}
