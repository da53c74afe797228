
/// <summary>
/// Unsigned positionID paired with an unsigned heroID field.
/// </summary>
public class Request16555 : Message
{
	public uint positionID;
	public uint heroID;
}
