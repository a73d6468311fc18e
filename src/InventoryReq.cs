using System;
using System.Collections.Generic;

/// <summary>
/// A request for config tables, answered through CallBack.
/// </summary>
public class InventoryReq
{
    public List<int> ConfigIDs;
    public Action<InventoryConfigResp> CallBack;
}
