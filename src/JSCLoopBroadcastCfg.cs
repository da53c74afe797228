/// <summary>
/// Parses a fourteen-cell row by position into integer limits, raw content text, date and time
/// strings, day and frequency numbers, and a server UID range.
/// </summary>
public class JSCLoopBroadcastCfg : JsCfgBase
{ 
    public int id; 
	
	public int dateLimit; 
	
	public int timeLimit; 
	
	public int dayLimit; 
	
	public string content; 
	
	public string startDate; 
	
	public string endDate; 
	
	public string startTime; 
	
	public string endTime; 
	
	public int startDay; 
	
	public int endDay; 
	
	public int frequency; 
	
	public int startServerUID; 
	
	public int endServerUID; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		dateLimit = int.Parse( _info[pos++]); 
		timeLimit = int.Parse( _info[pos++]); 
		dayLimit = int.Parse( _info[pos++]); 
		content = _info[pos++]; 
		// startDate through endTime are stored as raw text and are not parsed as dates, so a
		// malformed value loads here without error.
		startDate = _info[pos++]; 
		endDate = _info[pos++]; 
		startTime = _info[pos++]; 
		endTime = _info[pos++]; 
		startDay = int.Parse( _info[pos++]); 
		endDay = int.Parse( _info[pos++]); 
		frequency = int.Parse( _info[pos++]); 
		startServerUID = int.Parse( _info[pos++]); 
		endServerUID = int.Parse( _info[pos++]); 
	}
}
