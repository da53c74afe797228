
/// <summary>
/// Holds one isFull value, typed as uint rather than bool.
/// </summary>
public class Request16305 : Message
{
	public uint isFull;
}
