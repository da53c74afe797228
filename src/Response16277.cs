/// <summary>
/// Carries receiveNum and isReceived as uint values.
/// </summary>
public class Response16277 : Message
{
	public uint receiveNum;
	public uint isReceived;
}
