
/// <summary>
/// Carries id as a string array rather than a single string.
/// </summary>
public class Request17083 : Message
{
	public string[] id;
}
