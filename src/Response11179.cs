/// <summary>
/// An empty Message subclass; it declares no members of its own.
/// </summary>
public class Response11179 : Message
{
}
