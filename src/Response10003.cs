
/// <summary>
/// Carries a single unsigned mergeServerTime whose unit is not defined here.
/// </summary>
public class Response10003 : Message
{
	public uint mergeServerTime;
}
