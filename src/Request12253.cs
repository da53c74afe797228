/// <summary>
/// Message subclass that declares no members, so it holds only what Message defines.
/// </summary>
public class Request12253 : Message
{
}
