/// <summary>
/// Adds nothing to the Message base type.
/// </summary>
public class Response16419 : Message
{
}
