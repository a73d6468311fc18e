using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The CEO upgrade items, from the RefCEOUpgrade table.
/// </summary>
public class CEOUpgradeConfig : Singleton<CEOUpgradeConfig>
{
	public List<RefCEOUpgrade> refCEOUpgradeList = RefBase.LoadTable<RefCEOUpgrade>().Cast<RefCEOUpgrade>().ToList();
}
