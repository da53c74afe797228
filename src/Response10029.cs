
/// <summary>
/// String equipID paired with an unsigned num field.
/// </summary>
public class Response10029 : Message
{
	public string equipID;
	public uint num;
}
