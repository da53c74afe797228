/// <summary>
/// This message has no fields of its own, only what Message defines.
/// </summary>
public class Response16319 : Message
{
}
