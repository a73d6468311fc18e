/// <summary>
/// 提示面板
/// </summary>
public class TipPanelProxy
{
}
