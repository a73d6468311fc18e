using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The shop's items, one a row: a row with a freeType (daily or slow) is a time-warp item, any
/// other a boost bought by its buyType.
/// </summary>
public class RefShopItem : RefBase
{
	public string id;
	public ShopItemInfo info;

	/// 获取第一列Key名称
	public override string GetFirstKeyName(){return "id";}

	/// 加载每一行
	public override void LoadByLine(Dictionary<string, string> _value, int _line)
	{
		id = _value["id"];
		float price = float.Parse(_value["price"]);
		info = _value["freeType"] == "" ? new BoostInfo { boost = new BoostData { lang = Language.GetContent(_value["TextName"]), price = price },
			buyType = (ShopBuyType)Enum.Parse(typeof(ShopBuyType), _value["buyType"]) } : new ShopItemInfo();
		info.id = id;
		info.TextName = _value["TextName"];
		info.freeType = _value["freeType"];
		info.remainFreeCount = int.Parse(_value["freeCount"]);
		info.curUpgradeInfo = new UpgradeItemInfo { freeAttribute = new[] { 0, info.remainFreeCount }, price = new PriceInfo { count = price }, level = int.Parse(_value["level"]) };
		AddCache(_line, this);
	}

	/// 商店条目: 加速条目, 或者时间加速条目
	public static List<ShopItemInfo> GetItems(bool _isBoost)
	{
		return LoadTable<RefShopItem>().Select(row => ((RefShopItem)row).info).Where(item => item is BoostInfo == _isBoost).ToList();
	}
}
