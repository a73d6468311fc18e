namespace Data
{
	/// <summary>
	/// The settings of the game.
	/// </summary>
	public class SetDBMgr : Singleton<SetDBMgr>
	{
		public GameConfig Config
		{
			get { return GameConfig.Instance; }
		}
	}
}
