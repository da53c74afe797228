
/// <summary>
/// Two unsigned fields, type and degree, with no range checks here.
/// </summary>
public class Request16441 : Message
{
	public uint type;
	public uint degree;
}
