/// <summary>
/// The game's time data.
/// </summary>
public class DataTime : Singleton<DataTime>
{
}
