namespace Data
{
	/// <summary>
	/// The saved game: the player and the state of the level.
	/// </summary>
	public static class GameDB
	{
		public static bool levelIsClear;

		public static bool levelIsCountDown;

		public static PlayerData Player
		{
			get { return PlayerData.Instance; }
		}
	}
}
