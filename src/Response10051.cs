
/// <summary>
/// Message subclass whose only field is a string newRoleName.
/// </summary>
public class Response10051 : Message
{
	public string newRoleName;
}
