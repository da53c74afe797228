/// <summary>
/// Reads three cells in order: an integer id, then languageName and configName kept as raw text.
/// </summary>
public class JSCLanguageswitchCfg : JsCfgBase
{ 
    public int id; 
	
	public string languageName; 
	
	public string configName; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		languageName = _info[pos++]; 
		configName = _info[pos++]; 
	}
}
