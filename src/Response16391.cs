/// <summary>
/// This is an empty subclass of Message.
/// </summary>
public class Response16391 : Message
{
}
