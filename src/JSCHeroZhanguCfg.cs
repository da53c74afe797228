/// <summary>
/// Maps a ten-cell row onto the record by position. prop1 and description are kept as raw text, and
/// the other eight cells must parse as integers.
/// </summary>
public class JSCHeroZhanguCfg : JsCfgBase
{ 
    public int id; 
	
	public int heros_pinzhi; 
	
	public int lv; 
	
	public int stars; 
	
	public int prop_num; 
	
	public string prop1; 
	
	public int num1; 
	
	public int need_itemid; 
	
	public int need_item_num; 
	
	public string description; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		heros_pinzhi = int.Parse( _info[pos++]); 
		lv = int.Parse( _info[pos++]); 
		stars = int.Parse( _info[pos++]); 
		prop_num = int.Parse( _info[pos++]); 
		prop1 = _info[pos++]; 
		num1 = int.Parse( _info[pos++]); 
		need_itemid = int.Parse( _info[pos++]); 
		need_item_num = int.Parse( _info[pos++]); 
		// description is the last cell read, at index 9; any cells after it are ignored.
		description = _info[pos++]; 
	}
}
