
/// <summary>
/// A string array named roleID; its elements are strings, not uint values.
/// </summary>
public class Request16433 : Message
{
	public string[] roleID;
}
