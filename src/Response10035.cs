
/// <summary>
/// Unsigned timeSec paired with an unsigned skillPoint field.
/// </summary>
public class Response10035 : Message
{
	public uint timeSec;
	public uint skillPoint;
}
