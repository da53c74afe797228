/// <summary>
/// Carries one uint isOpen value.
/// </summary>
public class Response16435 : Message
{
	public uint isOpen;
}
