public class FloorManager : Singleton<FloorManager>
{
	public int GetPrestigeLevel()
	{
		return PlayerData.Instance.GetPrestigeCnt();
	}
}
