/// <summary>
/// Declares no fields of its own.
/// </summary>
public class Response16417 : Message
{
}
