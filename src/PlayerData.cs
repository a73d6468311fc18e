/// <summary>
/// The player's data: prestiges and the factories.
/// </summary>
public class PlayerData : Singleton<PlayerData>
{
	public int PrestigeCnt;

	public PlayerInfo PlayerInfo = new PlayerInfo();

	public int GetPrestigeCnt()
	{
		return PrestigeCnt;
	}
}
