/// <summary>
/// Declares no fields beyond Message.
/// </summary>
public class Response16423 : Message
{
}
