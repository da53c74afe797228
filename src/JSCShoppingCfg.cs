/*
 * Parses a 16-column row describing one shop: three text columns for the name, icon and title,
 * then thirteen integers for type, timing, level gate, slot count, item weights, refresh cost and
 * open rules. Init reads positions 0 to 15 in field order.
 */
using UnityEngine;

public class JSCShoppingCfg : JsCfgBase
{
	public int id;			///<ID
	public string name;			///<名字
	public string icon;			///<图标
	public string title;			///<顶端标题
	public int type;			///<类型
	public int refreshTime;			///<系统刷新时间
	public int openLevel;			///<开放等级
	public int gridNum;			///<商品槽位
	public int holdTime;			///<商品持续时间：0永不下架
	public int cdTime;			///<商品刷新时间(0代表不能刷新)
	public int normalRate;			///<普通商品的权重
	public int eliteRate;			///<稀有商品的权重
	public int shopRefreshTime;			///<商店刷新时长
	public int refreshGold;			///<刷新问鼎商店需要消耗仙玉
	public int close_info;			///<关闭按钮功能ID
	public int openType;			///<0总开关不开0 任何人

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		name = _info[index++];
		icon = _info[index++];
		title = _info[index++];
		type = int.Parse(_info[index++]);
		// refreshTime, cdTime and shopRefreshTime are separate integer columns (5, 9 and 12).
		// Reordering these lines would shift which column each field reads.
		refreshTime = int.Parse(_info[index++]);
		openLevel = int.Parse(_info[index++]);
		gridNum = int.Parse(_info[index++]);
		holdTime = int.Parse(_info[index++]);
		cdTime = int.Parse(_info[index++]);
		normalRate = int.Parse(_info[index++]);
		eliteRate = int.Parse(_info[index++]);
		shopRefreshTime = int.Parse(_info[index++]);
		refreshGold = int.Parse(_info[index++]);
		close_info = int.Parse(_info[index++]);
		openType = int.Parse(_info[index++]);
	}


}
