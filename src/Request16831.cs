
/// <summary>
/// Unsigned bossID paired with an unsigned gold amount field.
/// </summary>
public class Request16831 : Message
{
	public uint bossID;
	public uint gold;
}
