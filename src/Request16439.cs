
/// <summary>
/// Unsigned falseID paired with an isSweep value stored as uint.
/// </summary>
public class Request16439 : Message
{
	public uint falseID;
	public uint isSweep;
}
