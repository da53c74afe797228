
/// <summary>
/// times is unsigned while timeSec is a signed int, so it permits negatives.
/// </summary>
public class Response10045 : Message
{
	public uint times;
	public int timeSec;
}
