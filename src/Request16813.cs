
/// <summary>
/// Carries a single id typed as an unsigned integer, not a string.
/// </summary>
public class Request16813 : Message
{
	public uint id;
}
