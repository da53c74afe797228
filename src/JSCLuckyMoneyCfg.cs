/// <summary>
/// Reads an 18-cell row by position into id, type, moneyType, vipLvLimit, the item fields, three
/// giveItem pairs, worth, the consume fields and show_name. Integer cells go through int.Parse; a
/// cell that fails to parse throws and leaves the earlier fields set.
/// </summary>
public class JSCLuckyMoneyCfg : JsCfgBase
{ 
    public int id; 
	
	public int type; 
	
	public int moneyType; 
	
	public int vipLvLimit; 
	
	public int itemID; 
	
	public int itemNum; 
	
	public int luckyNum; 
	
	public int giveNum; 
	
	public int giveItemID_1; 
	
	public int giveItemNum_1; 
	
	public int giveItemID_2; 
	
	public int giveItemNum_2; 
	
	public int giveItemID_3; 
	
	public int giveItemNum_3; 
	
	public float worth; 
	
	public int consume_id;
	
	public int consume_price;
	
	public string show_name;
	
	
	/// <summary>
	/// worth is the only float and is parsed with the invariant culture; show_name is the
	/// final text column.
	/// </summary>
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		moneyType = int.Parse( _info[pos++]); 
		vipLvLimit = int.Parse( _info[pos++]); 
		itemID = int.Parse( _info[pos++]); 
		itemNum = int.Parse( _info[pos++]); 
		luckyNum = int.Parse( _info[pos++]); 
		giveNum = int.Parse( _info[pos++]); 
		// The three giveItemID/giveItemNum pairs fill cells 8–13 and are all read on every row,
		// whatever giveNum holds.
		giveItemID_1 = int.Parse( _info[pos++]); 
		giveItemNum_1 = int.Parse( _info[pos++]); 
		giveItemID_2 = int.Parse( _info[pos++]); 
		giveItemNum_2 = int.Parse( _info[pos++]); 
		giveItemID_3 = int.Parse( _info[pos++]); 
		giveItemNum_3 = int.Parse( _info[pos++]); 
		worth = float.Parse( _info[pos++], System.Globalization.CultureInfo.InvariantCulture); 
		// consume_id and consume_price sit at cells 15 and 16, right after worth at cell 14.
		consume_id = int.Parse( _info[pos++]);
		consume_price = int.Parse( _info[pos++]);
		show_name = _info[pos++];
	}
}
