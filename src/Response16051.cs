/// <summary>
/// The only payload is a single uint state field.
/// </summary>
public class Response16051 : Message
{
	public uint state;
}
