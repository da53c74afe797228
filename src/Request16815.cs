
/// <summary>
/// Message subclass carrying one string id and no other fields.
/// </summary>
public class Request16815 : Message
{
	public string id;
}
