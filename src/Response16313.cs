/// <summary>
/// Declares no fields and carries no payload beyond Message.
/// </summary>
public class Response16313 : Message
{
}
