/// <summary>
/// Asks for a critical-hit change: its value and where it comes from.
/// </summary>
public class Msg_ChangeCritical
{
    public float value;
    public CriticalType type;

    public Msg_ChangeCritical(float _value, CriticalType _type)
    {
        value = _value;
        type = _type;
    }
}
