/// <summary>
/// Carries needReConnect, offlineTime and serverTime as uint values.
/// </summary>
public class Response16401 : Message
{
	public uint needReConnect;
	public uint offlineTime;
	public uint serverTime;
}
