/// <summary>
/// Adds no fields to Message, so the message carries nothing of its own.
/// </summary>
public class Response16325 : Message
{
}
