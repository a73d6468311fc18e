/*
 * Answers config requests synchronously from local text assets, one DatamapConfig per requested ID
 * in request order, then runs the request's callback before returning.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class InventoryMgr : Singleton<InventoryMgr>
{
    /// <summary>
    /// Answers a config request from Resources/Data/InventoryConfig&lt;ID&gt;.txt, one
    /// "key&lt;TAB&gt;value" a line.
    /// </summary>
    public void SendReq(InventoryReq _req, Action<string> _onError)
    {
        InventoryConfigResp resp = new InventoryConfigResp();
        foreach (int id in _req.ConfigIDs)
        {
            DatamapConfig config = new DatamapConfig();
            // Resources.Load gives null for a missing asset, so reading .text then throws
            // NullReferenceException and the callback never runs.
            foreach (string line in Resources.Load<TextAsset>("Data/InventoryConfig" + id).text.Replace("\r", "").Split('\n'))
            {
                string[] cells = line.Split('\t');
                // Empty lines and lines with no tab or several tabs are dropped; duplicate keys
                // are all kept.
                if (cells.Length == 2)
                    config.Items.Add(new KeyValuePair<string, string>(cells[0], cells[1]));
            }
            resp.DatamapConfigs.Add(config);
        }
        _req.CallBack(resp);
    }
}
