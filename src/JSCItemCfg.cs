/// <summary>
/// Builds one item record from a 47-cell row read left to right through the pos cursor. Text cells
/// are copied into the string fields unchanged, and numeric cells go through int.Parse. The first
/// cell that fails to parse stops Init with an exception, leaving the fields assigned so far set.
/// Column order is field order, so any new column must be read at the matching point in Init.
/// </summary>
public class JSCItemCfg : JsCfgBase
{ 
    public int id; 
	
	public string name; 
	
	public int sort; 
	
	public int jump; 
	
	public int type; 
	
	public string icon; 
	
	public string largeIcon; 
	
	public int level; 
	
	public string descrip; 
	
	public string destips; 
	
	public int price; 
	
	public int add_value; 
	
	public int add_percent; 
	
	public int growUp; 
	
	public int convertItemID; 
	
	public int equip_id; 
	
	public int hero_id; 
	
	public string prize; 
	
	public string weight; 
	
	public int prize_star; 
	
	public int prize_end; 
	
	public int item_type; 
	
	public int quality; 
	
	public int attNum; 
	
	public string att_type_1; 
	
	public int att_fix_1; 
	
	public string att_type_2; 
	
	public int att_fix_2; 
	
	public string att_type_3; 
	
	public int att_fix_3; 
	
	public int suit; 
	
	public int exchangeID; 
	
	public int unadd; 
	
	public string getwayArr; 
	
	public string relationHeroID; 
	
	public string specialkey; 
	
	public string attribute; 
	
	public int value_up; 
	
	public string attribute2; 
	
	public int value_up2; 
	
	public int awaken_lv; 
	
	public int limit_lv; 
	
	public string SQ_prop_random;
	
	public string SQ_box_pieces;
	
	public string SQ_box_pieces_fail;
	
	public int cardType;
	
	public int rmb;
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		name = _info[pos++]; 
		sort = int.Parse( _info[pos++]); 
		jump = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		icon = _info[pos++]; 
		largeIcon = _info[pos++]; 
		level = int.Parse( _info[pos++]); 
		descrip = _info[pos++]; 
		destips = _info[pos++]; 
		price = int.Parse( _info[pos++]); 
		add_value = int.Parse( _info[pos++]); 
		add_percent = int.Parse( _info[pos++]); 
		growUp = int.Parse( _info[pos++]); 
		convertItemID = int.Parse( _info[pos++]); 
		equip_id = int.Parse( _info[pos++]); 
		hero_id = int.Parse( _info[pos++]); 
		// prize and weight, at cells 17 and 18, are kept as raw text; Init neither splits nor
		// checks them.
		prize = _info[pos++]; 
		weight = _info[pos++]; 
		prize_star = int.Parse( _info[pos++]); 
		prize_end = int.Parse( _info[pos++]); 
		item_type = int.Parse( _info[pos++]); 
		quality = int.Parse( _info[pos++]); 
		// attNum does not cause any reads to be skipped. All three att_type/att_fix pairs are
		// parsed, at cells 24–25, 26–27 and 28–29.
		attNum = int.Parse( _info[pos++]); 
		att_type_1 = _info[pos++]; 
		att_fix_1 = int.Parse( _info[pos++]); 
		att_type_2 = _info[pos++]; 
		att_fix_2 = int.Parse( _info[pos++]); 
		att_type_3 = _info[pos++]; 
		att_fix_3 = int.Parse( _info[pos++]); 
		suit = int.Parse( _info[pos++]); 
		exchangeID = int.Parse( _info[pos++]); 
		unadd = int.Parse( _info[pos++]); 
		// getwayArr, relationHeroID and specialkey, cells 33 to 35, are stored as the raw cell
		// text.
		getwayArr = _info[pos++]; 
		relationHeroID = _info[pos++]; 
		specialkey = _info[pos++]; 
		attribute = _info[pos++]; 
		value_up = int.Parse( _info[pos++]); 
		attribute2 = _info[pos++]; 
		value_up2 = int.Parse( _info[pos++]); 
		awaken_lv = int.Parse( _info[pos++]); 
		limit_lv = int.Parse( _info[pos++]); 
		SQ_prop_random = _info[pos++];
		SQ_box_pieces = _info[pos++];
		SQ_box_pieces_fail = _info[pos++];
		// cardType and rmb are the last two cells, at indexes 45 and 46.
		cardType = int.Parse( _info[pos++]);
		rmb = int.Parse( _info[pos++]);
	}
}
