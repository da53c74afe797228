
/// <summary>
/// Unsigned costCopper paired with an unsigned addCrit field.
/// </summary>
public class Response10037 : Message
{
	public uint costCopper;
	public uint addCrit;
}
