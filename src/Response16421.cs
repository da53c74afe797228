/// <summary>
/// This message has no declared fields.
/// </summary>
public class Response16421 : Message
{
}
