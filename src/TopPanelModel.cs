/// <summary>
/// State of the top panel's time warp: the speed multiple and what has been bought.
/// </summary>
public class TopPanelModel : Singleton<TopPanelModel>
{
    public int multiple = 1;
    public bool isHaveBuy;
    public bool isHaveBuyOwn;
}
