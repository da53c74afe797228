/// <summary>
/// Carries just an id and a state, both stored as uint.
/// </summary>
public class Response16255 : Message
{
	public uint id;
	public uint state;
}
