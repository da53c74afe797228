/// <summary>
/// Reads three integer cells in order into id, startId and endId. A non-numeric cell throws
/// FormatException, and one beyond the int range throws OverflowException.
/// </summary>
public class JSCHeroStarTrainArtificeCtrCfg : JsCfgBase
{ 
    public int id; 
    public int startId; 
    public int endId; 
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		startId = int.Parse( _info[pos++]); 
		endId = int.Parse( _info[pos++]); 
	}
}
