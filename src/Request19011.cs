
/// <summary>
/// String bundleId and sign plus signed signRet and pcfgRet and a string pcfgErr.
/// </summary>
public class Request19011 : Message
{
	public string bundleId;
	public int signRet;
	public string sign;
	public int pcfgRet;
	public string pcfgErr;
}
