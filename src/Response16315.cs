/// <summary>
/// Holds five uint fields: integral, currentIntegral, harmNum, boxType and boxnum.
/// </summary>
public class Response16315 : Message
{
	public uint integral;
	public uint currentIntegral;
	public uint harmNum;
	public uint boxType;
	public uint boxnum;
}
