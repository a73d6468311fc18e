using System.Collections.Generic;

/// <summary>
/// The player's profile: world, portals, refresh grade, item upgrades and the open logs.
/// </summary>
public class ProfileManager : Singleton<ProfileManager>
{
	public string DontBoostCount;

	public string AutoCollectCount;

	public int worldId = 1;

	public int portalCount;

	public int refreshGrade;

	public bool rewardAutoCollect;

	public List<ItemUpgradeData> itemUpgradeDatas = new List<ItemUpgradeData>();
}
