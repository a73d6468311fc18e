/// <summary>
/// Base of the table manager: Load reads the tables that hold rows and then sets LoadCompleted,
/// which the subclass's Init waits for before it makes its tables.
/// </summary>
public class BaseRefDataMgr<T> : Singleton<T> where T : BaseRefDataMgr<T>, new()
{
	public bool LoadCompleted { get; protected set; }

	public bool LoadAfterWwiseInited { get; set; }

	public RefWorld RefWorld { get; set; }
	public RefWorldLevel RefWorldLevel { get; set; }
	public RefResource RefResource { get; set; }
	public RefLevelSkin RefLevelSkin { get; set; }
	public RefRingProduct RefRingProduct { get; set; }
	public RefRingLine RefRingLine { get; set; }
	public RefPipe RefPipe { get; set; }
	public RefRose RefRose { get; set; }
	public RefGem RefGem { get; set; }
	public RefGemSkillEnhance RefGemSkillEnhance { get; set; }
	public RefGift RefGift { get; set; }
	public RefRingAttribute RefRingAttribute { get; set; }
	public RefWzIdiomTypeset RefWzIdiomTypeset { get; set; }
	public RefWzIdiomGroup RefWzIdiomGroup { get; set; }
	public RefWzIdiomName RefWzIdiomName { get; set; }
	public RefWzIdiomOtherInfo RefWzIdiomOtherInfo { get; set; }
	public RefWzIdiomPoemInfo RefWzIdiomPoemInfo { get; set; }
	public RefTip RefTip { get; set; }
	public RefRingStyle RefRingStyle { get; set; }

	/// 读取所有配置表
	public void Load()
	{
		RefBase.LoadTable<RefWorld>();
		RefBase.LoadTable<RefSpin>();
		RefBase.LoadTable<RefTipGift>();
		RefBase.LoadTable<RefTipGuide>();
		RefBase.LoadTable<RefTipNews>();
		RefBase.LoadTable<RefUpgrade>();
		LoadCompleted = true;
	}
}
