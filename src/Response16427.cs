/// <summary>
/// Adds no fields of its own to Message.
/// </summary>
public class Response16427 : Message
{
}
