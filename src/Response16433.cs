/// <summary>
/// This is an empty Message subclass with no payload of its own.
/// </summary>
public class Response16433 : Message
{
}
