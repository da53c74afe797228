/// <summary>
/// Holds seven uint fields, including intervene counts, nowTime, starTime, endTime, bossID and
/// code.
/// </summary>
public class Response16301 : Message
{
	public uint totalInterveneTimes;
	public uint interveneTimes;
	public uint nowTime;
	public uint starTime;
	public uint endTime;
	public uint bossID;
	public uint code;
}
