/// <summary>
/// Asks for an ad-granted time of the given seconds.
/// </summary>
public class Msg_ADTime
{
    public float time;

    public Msg_ADTime(float _time)
    {
        time = _time;
    }
}
