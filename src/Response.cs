
/// <summary>
/// Message subclass with unsigned roleID, string name and icon, and unsigned nation, power,
/// officeType and difficulty.
/// </summary>
public class Response : Message
{
	public uint roleID;
	public string name;
	public string icon;
	public uint nation;
	public uint power;
	public uint officeType;
	public uint difficulty;
}
