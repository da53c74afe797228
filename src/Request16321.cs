
/// <summary>
/// Message subclass whose sole declared field is an unsigned roleID.
/// </summary>
public class Request16321 : Message
{
	public uint roleID;
}
