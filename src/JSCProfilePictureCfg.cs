/*
 * Loads a 26-column row into one record. Its type column picks between the two kinds listed in the
 * field note, and it is followed by display, time-limit, unlock-condition and attribute data. Init
 * reads strictly in field order with one running index. Every column except name, resources,
 * avatar, Des and the four attKey columns must be an integer.
 */
using UnityEngine;

public class JSCProfilePictureCfg : JsCfgBase
{
	public int id;			///<唯一ID
	public int type;			///<\n0：签名\n1：头像
	public int order;			///<排序
	public string name;			///<图片名称
	public string resources;			///<资源路径
	public string avatar;			///<资源路径
	public int avatarNum;			///<资源编号
	public int showType;			///<展示方式
	public int useType;			///<使用类型
	public int isDate;			///<是否限时
	public int date;			///<限时日期
	/// <summary>
	/// Init stores paramater1 and paramater2 whatever value condition holds, so the rule that they
	/// count only when condition is 1 has to be applied by the code that reads this record.
	/// </summary>
	public int condition;			///<获得条件id，如果为1，那么以下两个参数才有效
	public int paramater1;			///<参数1
	public int paramater2;			///<参数2
	public int itemID;			///<条件道具Id
	public string Des;			///<条件描述
	public int heroID;			///<英雄id
	public int attKeyNum;			///<属性总数量
	public string attKey1;			///<属性键1
	public int attValue1;			///<属性值1
	public string attKey2;			///<属性键2
	public int attValue2;			///<属性值2
	public string attKey3;			///<属性键3
	public int attValue3;			///<属性值3
	public string attKey4;			///<属性键4
	public int attValue4;			///<属性值4

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		type = int.Parse(_info[index++]);
		order = int.Parse(_info[index++]);
		name = _info[index++];
		resources = _info[index++];
		avatar = _info[index++];
		avatarNum = int.Parse(_info[index++]);
		showType = int.Parse(_info[index++]);
		useType = int.Parse(_info[index++]);
		isDate = int.Parse(_info[index++]);
		date = int.Parse(_info[index++]);
		condition = int.Parse(_info[index++]);
		paramater1 = int.Parse(_info[index++]);
		paramater2 = int.Parse(_info[index++]);
		itemID = int.Parse(_info[index++]);
		Des = _info[index++];
		heroID = int.Parse(_info[index++]);
		attKeyNum = int.Parse(_info[index++]);
		// The four attribute pairs run key then value from column 18 to column 25. attKeyNum is
		// read but does not limit how many pairs are parsed, so all eight columns must be present
		// and the value columns numeric.
		attKey1 = _info[index++];
		attValue1 = int.Parse(_info[index++]);
		attKey2 = _info[index++];
		attValue2 = int.Parse(_info[index++]);
		attKey3 = _info[index++];
		attValue3 = int.Parse(_info[index++]);
		attKey4 = _info[index++];
		attValue4 = int.Parse(_info[index++]);
	}


}
