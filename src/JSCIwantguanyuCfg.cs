/// <summary>
/// Reads a ten-cell, all-integer row: id, itemtype_num, then four getitem id/num pairs.
/// </summary>
public class JSCIwantguanyuCfg : JsCfgBase
{ 
    public int id; 
	
	public int itemtype_num; 
	
	public int getitem1_id; 
	
	public int getitem1_num; 
	
	public int getitem2_id; 
	
	public int getitem2_num; 
	
	public int getitem3_id; 
	
	public int getitem3_num; 
	
	public int getitem4_id; 
	
	public int getitem4_num; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		itemtype_num = int.Parse( _info[pos++]); 
		// itemtype_num does not gate these reads. All four pairs are parsed, at cells 2–3, 4–5,
		// 6–7 and 8–9.
		getitem1_id = int.Parse( _info[pos++]); 
		getitem1_num = int.Parse( _info[pos++]); 
		getitem2_id = int.Parse( _info[pos++]); 
		getitem2_num = int.Parse( _info[pos++]); 
		getitem3_id = int.Parse( _info[pos++]); 
		getitem3_num = int.Parse( _info[pos++]); 
		getitem4_id = int.Parse( _info[pos++]); 
		getitem4_num = int.Parse( _info[pos++]); 
	}
}
