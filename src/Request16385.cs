
/// <summary>
/// Carries one string hallowsID; null and empty are not excluded here.
/// </summary>
public class Request16385 : Message
{
	public string hallowsID;
}
