
/// <summary>
/// Carries only a string array of hallowsIDs, which may be empty.
/// </summary>
public class Request16393 : Message
{
	public string[] hallowsIDs;
}
