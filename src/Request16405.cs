
/// <summary>
/// Holds one isReconnect value, typed as uint rather than bool.
/// </summary>
public class Request16405 : Message
{
	public uint isReconnect;
}
