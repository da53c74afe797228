
/// <summary>
/// Message subclass with two unsigned fields, isEntry and isRequire, typed uint.
/// </summary>
public class Request16301 : Message
{
	public uint isEntry;
	public uint isRequire;
}
