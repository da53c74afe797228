/// <summary>
/// This is an empty Message subclass with no declared fields.
/// </summary>
public class Response16321 : Message
{
}
