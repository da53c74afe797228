/// <summary>
/// Reads an integer id and the raw tip text from the first two cells.
/// </summary>
public class JSCLoadingTipsCfg : JsCfgBase
{ 
    public int id; 
	
	public string tip; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		tip = _info[pos++]; 
	}
}
