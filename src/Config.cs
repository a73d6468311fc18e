/// <summary>
/// Fixed constants: a distant-map resource path and a scene count of 3.
/// </summary>
public static class Config
{
    // 远景地图
    public const string BIGMAP_1000150 = "Map/BigMap_1000150";
    // 远景地图张数
    public const int MAXSCENE = 3;
}
