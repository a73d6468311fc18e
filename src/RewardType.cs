/// <summary>
/// Reward currencies Gold and Diamond, None being the default value.
/// </summary>
public enum RewardType
{
	None,
	Gold,
	Diamond
}
