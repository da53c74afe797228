/// <summary>
/// Keeps rewardCount, integral, id and leftCount as four flat uint fields.
/// </summary>
public class Response16253 : Message
{
	public uint rewardCount;
	public uint integral;
	public uint id;
	public uint leftCount;
}
