
/// <summary>
/// Carries a string array named loyaltySoulID, which may hold several ids.
/// </summary>
public class Request16913 : Message
{
	public string[] loyaltySoulID;
}
