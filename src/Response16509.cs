/// <summary>
/// Carries todayRechargedNum and a uint array named superSignRecord.
/// </summary>
public class Response16509 : Message
{
	public uint todayRechargedNum;
	public uint[] superSignRecord;
}
