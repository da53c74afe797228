
/// <summary>
/// Carries one unsigned type field whose values are not constrained here.
/// </summary>
public class Request16319 : Message
{
	public uint type;
}
