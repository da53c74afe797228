/*
 * Reads a 16-column row for one rune level: the rune it belongs to, up to three attribute
 * key/value pairs, costs, two text columns and a final-level flag. The columns are read in field
 * order by one running index.
 */
using UnityEngine;

public class JSCRuneUpgradeCfg : JsCfgBase
{
	public int id;			///<ID
	public int level;			///<符文等级
	public int runeID;			///<对应符文ID
	public int attNum;			///<属性总数量
	public string attKey_1;			///<属性键1
	public int attValue_1;			///<属性值1
	public string attKey_2;			///<属性键2
	public int attValue_2;			///<属性值2
	public string attKey_3;			///<属性键3
	public int attValue_3;			///<属性值3
	public int costItemID;			///<消耗道具
	public int costItemNum;			///<每次升级消耗的道具数量
	public int totalItemNum;			///<升级消耗道具总数量。读该表一行时计算填入
	public string des;			///<描述
	public string pinzhi;			///<品质
	public int maxlevel;			///<是否终极

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		level = int.Parse(_info[index++]);
		runeID = int.Parse(_info[index++]);
		attNum = int.Parse(_info[index++]);
		attKey_1 = _info[index++];
		attValue_1 = int.Parse(_info[index++]);
		attKey_2 = _info[index++];
		attValue_2 = int.Parse(_info[index++]);
		attKey_3 = _info[index++];
		attValue_3 = int.Parse(_info[index++]);
		costItemID = int.Parse(_info[index++]);
		costItemNum = int.Parse(_info[index++]);
		// Init reads totalItemNum directly from column 12 and does not compute it from costItemNum
		// or any other field.
		totalItemNum = int.Parse(_info[index++]);
		des = _info[index++];
		pinzhi = _info[index++];
		maxlevel = int.Parse(_info[index++]);
	}


}
