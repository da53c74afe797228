/// <summary>
/// Reads four integer cells in order: id, num_star, num_end and consume.
/// </summary>
public class JSCJJCConsumeCfg : JsCfgBase
{ 
    public int id; 
	
	public int num_star; 
	
	public int num_end; 
	
	public int consume; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		num_star = int.Parse( _info[pos++]); 
		num_end = int.Parse( _info[pos++]); 
		consume = int.Parse( _info[pos++]); 
	}
}
