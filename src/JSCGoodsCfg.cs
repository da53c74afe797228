/*
 * Holds thirty-one values that Init reads from _info in declaration order. They are an id and
 * name, shop requirement integers, purchase limits and grouping, two cost blocks of item ID with
 * current and original price, the off float, and four trailing integers.
 */
using UnityEngine;

[CSVConfigAttribute("goods", "_id")]
public class JSCGoodsCfg : JsCfgBase
{
	public int id;
	public string name;
	public int type;
	public int item_type;
	public int shopItemID;
	public int shopItemNum;
	public int shopRoleLevel;
	public int shopVipLevel;
	public int shopClimbStar;
	public int shopArenaRank;
	public int shopForceLevel;
	public int shopArenaLevel;
	public int itemRoleLevel;
	public int itemStartDays;
	public int isNumber;
	public int dayLimitShopNum;
	public int limitShopNum;
	public int groupID;
	public int girdID;
	public int costNum;
	public int costItemID_1;
	public int curPrice_1;
	public int originalPrice_1;
	public int costItemID_2;
	public int curPrice_2;
	public int originalPrice_2;
	public float off;
	public int isUseVipLimit;
	public int isUseVipPrice;
	public int isUseSection;
	public int isDayRefresh;

	/// <summary>
	/// Reads 31 cells. All are integers except name (column 1) and off (column 26, a float parsed
	/// with the invariant culture).
	/// </summary>
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		name = _info[pos++];
		type = int.Parse(_info[pos++]);
		item_type = int.Parse(_info[pos++]);
		// Cells 4 to 13 are all integers. A blank cell in any of them throws FormatException, so
		// every one of these columns needs a number.
		shopItemID = int.Parse(_info[pos++]);
		shopItemNum = int.Parse(_info[pos++]);
		shopRoleLevel = int.Parse(_info[pos++]);
		shopVipLevel = int.Parse(_info[pos++]);
		shopClimbStar = int.Parse(_info[pos++]);
		shopArenaRank = int.Parse(_info[pos++]);
		shopForceLevel = int.Parse(_info[pos++]);
		shopArenaLevel = int.Parse(_info[pos++]);
		itemRoleLevel = int.Parse(_info[pos++]);
		itemStartDays = int.Parse(_info[pos++]);
		isNumber = int.Parse(_info[pos++]);
		dayLimitShopNum = int.Parse(_info[pos++]);
		limitShopNum = int.Parse(_info[pos++]);
		groupID = int.Parse(_info[pos++]);
		girdID = int.Parse(_info[pos++]);
		costNum = int.Parse(_info[pos++]);
		// The two cost blocks occupy cells 20 to 22 and 23 to 25, each read as item ID, current
		// price, then original price. Init does not relate costNum to either block.
		costItemID_1 = int.Parse(_info[pos++]);
		curPrice_1 = int.Parse(_info[pos++]);
		originalPrice_1 = int.Parse(_info[pos++]);
		costItemID_2 = int.Parse(_info[pos++]);
		curPrice_2 = int.Parse(_info[pos++]);
		originalPrice_2 = int.Parse(_info[pos++]);
		// off is the only float. It is parsed with the invariant culture, so "0.8" is read the
		// same on every device.
		off = float.Parse(_info[pos++], System.Globalization.CultureInfo.InvariantCulture);
		// The four values after off (cells 27 to 30) are integers, so "True" or "1.0" in them
		// throws FormatException.
		isUseVipLimit = int.Parse(_info[pos++]);
		isUseVipPrice = int.Parse(_info[pos++]);
		isUseSection = int.Parse(_info[pos++]);
		isDayRefresh = int.Parse(_info[pos++]);
	}
}
