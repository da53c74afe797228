/// <summary>
/// Declares nothing beyond its Message base type.
/// </summary>
public class Response16341 : Message
{
}
