/// <summary>
/// Declares no fields of its own, so any data it carries comes only from what it inherits from
/// Message.
/// </summary>
public class Push12216 : Message
{
}
