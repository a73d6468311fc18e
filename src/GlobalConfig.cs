/// <summary>
/// 全局配置
/// </summary>
public class GlobalConfig
{
    // 每层楼需要的钥匙
    public int[] needKeys = { 1, 2, 3, 5, 8 };
}
