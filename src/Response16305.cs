/// <summary>
/// Carries a single uint inspireTimes value.
/// </summary>
public class Response16305 : Message
{
	public uint inspireTimes;
}
