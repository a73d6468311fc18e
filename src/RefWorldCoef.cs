using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The world rows in table order.
/// </summary>
public static class RefWorldCoef
{
	public static List<RefWorld> Items
	{
		get { return RefBase.LoadTable<RefWorld>().Cast<RefWorld>().ToList(); }
	}
}
