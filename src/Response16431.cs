/// <summary>
/// Has no declared fields beyond its Message base.
/// </summary>
public class Response16431 : Message
{
}
