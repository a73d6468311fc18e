using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The factory rows in table order.
/// </summary>
public static class RefFactoryCoef
{
	public static List<RefFactory> Items
	{
		get { return RefBase.LoadTable<RefFactory>().Cast<RefFactory>().ToList(); }
	}

	public static RefFactory GetRefFactoryByFactoryID(int factoryID)
	{
		return Items.FirstOrDefault(x => x.factory_id == factoryID);
	}
}
