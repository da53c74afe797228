/// <summary>
/// This message declares no fields.
/// </summary>
public class Response16429 : Message
{
}
