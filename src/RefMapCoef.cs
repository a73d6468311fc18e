using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The map rows in table order.
/// </summary>
public static class RefMapCoef
{
	public static List<RefMap> Items
	{
		get { return RefBase.LoadTable<RefMap>().Cast<RefMap>().ToList(); }
	}
}
