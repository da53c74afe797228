/// <summary>
/// Declares no fields of its own, so any payload comes only from Message.
/// </summary>
public class Response16159 : Message
{
}
