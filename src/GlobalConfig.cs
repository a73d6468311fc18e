/// <summary>
/// 全局配置
/// </summary>
public class GlobalConfig
{
    // 上到下一层楼需要的钥匙
    public int[] needKeys = { 1, 2, 3, 5 };
}
