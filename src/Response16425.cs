/// <summary>
/// This is an empty subclass of Message.
/// </summary>
public class Response16425 : Message
{
}
