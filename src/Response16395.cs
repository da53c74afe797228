/// <summary>
/// Has no declared fields beyond Message.
/// </summary>
public class Response16395 : Message
{
}
