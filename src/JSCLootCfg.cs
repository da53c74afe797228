/// <summary>
/// Parses a 22-cell row: id, raw description text, then five groups of four integers, namely loot,
/// chance, mincount and maxcount. Every group is always read, so a row with fewer groups in use
/// still needs numeric cells in all 22 positions. pos is 22 when Init returns.
/// </summary>
public class JSCLootCfg : JsCfgBase
{ 
    public int id; 
	
	public string description; 
	
	public int loot1; 
	
	public int chance1; 
	
	public int mincount1; 
	
	public int maxcount1; 
	
	public int loot2; 
	
	public int chance2; 
	
	public int mincount2; 
	
	public int maxcount2; 
	
	public int loot3; 
	
	public int chance3; 
	
	public int mincount3; 
	
	public int maxcount3; 
	
	public int loot4; 
	
	public int chance4; 
	
	public int mincount4; 
	
	public int maxcount4; 
	
	public int loot5; 
	
	public int chance5; 
	
	public int mincount5; 
	
	public int maxcount5; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		description = _info[pos++]; 
		// Group N starts at cell 4N−2: group 1 is cells 2–5, and group 5 is cells 18–21, the last
		// cells Init reads.
		loot1 = int.Parse( _info[pos++]); 
		chance1 = int.Parse( _info[pos++]); 
		mincount1 = int.Parse( _info[pos++]); 
		maxcount1 = int.Parse( _info[pos++]); 
		loot2 = int.Parse( _info[pos++]); 
		chance2 = int.Parse( _info[pos++]); 
		mincount2 = int.Parse( _info[pos++]); 
		maxcount2 = int.Parse( _info[pos++]); 
		loot3 = int.Parse( _info[pos++]); 
		chance3 = int.Parse( _info[pos++]); 
		mincount3 = int.Parse( _info[pos++]); 
		maxcount3 = int.Parse( _info[pos++]); 
		loot4 = int.Parse( _info[pos++]); 
		chance4 = int.Parse( _info[pos++]); 
		mincount4 = int.Parse( _info[pos++]); 
		maxcount4 = int.Parse( _info[pos++]); 
		loot5 = int.Parse( _info[pos++]); 
		chance5 = int.Parse( _info[pos++]); 
		mincount5 = int.Parse( _info[pos++]); 
		maxcount5 = int.Parse( _info[pos++]); 
	}
}
