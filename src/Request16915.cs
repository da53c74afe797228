
/// <summary>
/// Message subclass holding a single string loyaltySoulID and nothing else.
/// </summary>
public class Request16915 : Message
{
	public string loyaltySoulID;
}
