/*
 * Searches Map_Data rows in order; with duplicate pages the first match wins.
 */
using System.Collections.Generic;
using System.Linq;

public static class MUtil
{
	/// 某页的值, 没有该页时为0
	public static int GetPageValue(int page, List<Map_Data> items)
	{
		Map_Data data = items.FirstOrDefault(x => x.page == page);
		return data == null ? 0 : data.value;
	}
}
