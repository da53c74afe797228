
/// <summary>
/// Message subclass declaring no fields of its own in its body.
/// </summary>
public class Request16323 : Message
{
}
