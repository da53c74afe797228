
/// <summary>
/// Two string fields, oldID and curID, neither checked for null here.
/// </summary>
public class Request17085 : Message
{
	public string oldID;
	public string curID;
}
