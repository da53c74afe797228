
/// <summary>
/// Message subclass that declares no fields of its own.
/// </summary>
public class Response10005 : Message
{
}
