
/// <summary>
/// Two unsigned fields, id and falseID, carried as given without checks.
/// </summary>
public class Request16431 : Message
{
	public uint id;
	public uint falseID;
}
