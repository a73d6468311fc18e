using System;
using System.Collections.Generic;

/// <summary>
/// Packs config IDs and the response callback into a new InventoryReq for InventoryMgr.SendReq.
/// </summary>
public static class InventoryReqSimpleConstructor
{
    public static InventoryReq CreateGetConfigRequest(List<int> _configIDs, Action<InventoryConfigResp> _callBack)
    {
        return new InventoryReq { ConfigIDs = _configIDs, CallBack = _callBack };
    }
}
