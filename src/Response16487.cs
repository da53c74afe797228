/// <summary>
/// Carries only the currentDonate uint value.
/// </summary>
public class Response16487 : Message
{
	public uint currentDonate;
}
