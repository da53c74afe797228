/// <summary>
/// Carries three uint values: state, leftTime and serverTime.
/// </summary>
public class Response16003 : Message
{
	public uint state;
	public uint leftTime;
	public uint serverTime;
}
