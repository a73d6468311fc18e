/// <summary>
/// A table that RefDataMgr.Init makes, handed the manager.
/// </summary>
public class RefGemSkillEnhance
{
	public RefGemSkillEnhance(RefDataMgr _mgr)
	{
	}
}
