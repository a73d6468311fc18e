/// <summary>
/// The game manager: the play time.
/// </summary>
public class Manager : Singleton<Manager>
{
	public PlaytimeStatUtil PlayMS = new PlaytimeStatUtil();
}
