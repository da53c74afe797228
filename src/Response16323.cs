/// <summary>
/// The only payload is a single uint state value.
/// </summary>
public class Response16323 : Message
{
	public uint state;
}
