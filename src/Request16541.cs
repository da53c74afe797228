
/// <summary>
/// Message subclass with no declared fields in its body.
/// </summary>
public class Request16541 : Message
{
}
