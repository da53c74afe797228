/// <summary>
/// This is an empty Message subclass.
/// </summary>
public class Response16415 : Message
{
}
