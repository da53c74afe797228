/// <summary>
/// Parses a nine-cell row by position: seven integers from id to luckyNum, then show_name and
/// sendTime as raw text.
/// </summary>
public class JSCLuckyMoneyNormalCfg : JsCfgBase
{ 
    public int id; 
	
	public int type; 
	
	public int moneyType; 
	
	public int itemID; 
	
	public int itemNum; 
	
	public int minimum; 
	
	public int luckyNum;
	
	public string show_name;
	
	public string sendTime;
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		moneyType = int.Parse( _info[pos++]); 
		itemID = int.Parse( _info[pos++]); 
		itemNum = int.Parse( _info[pos++]); 
		minimum = int.Parse( _info[pos++]); 
		luckyNum = int.Parse( _info[pos++]);
		show_name = _info[pos++];
		// sendTime is kept as a string; Init does not parse it as a time.
		sendTime = _info[pos++];
	}
}
