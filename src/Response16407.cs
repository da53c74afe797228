/// <summary>
/// Carries only a string teamID.
/// </summary>
public class Response16407 : Message
{
	public string teamID;
}
