/// <summary>
/// Carries totalInspireTimes and inspireTimes as uint counters.
/// </summary>
public class Response16303 : Message
{
	public uint totalInspireTimes;
	public uint inspireTimes;
}
