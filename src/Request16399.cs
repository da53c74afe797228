
/// <summary>
/// Message subclass holding a single string hallowsID and nothing else.
/// </summary>
public class Request16399 : Message
{
	public string hallowsID;
}
