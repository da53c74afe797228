
/// <summary>
/// Three unsigned fields, type, degree and needPower, with no range checks.
/// </summary>
public class Request16407 : Message
{
	public uint type;
	public uint degree;
	public uint needPower;
}
