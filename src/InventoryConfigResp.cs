/*
 * Response to a config request, holding the parsed configs in a list that starts empty.
 */
using System.Collections.Generic;

public class InventoryConfigResp
{
    // 每个配置表一项，顺序同请求
    public List<DatamapConfig> DatamapConfigs = new List<DatamapConfig>();
}
