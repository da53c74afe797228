/// <summary>
/// Message subclass that adds no fields, so each instance carries only inherited Message members.
/// </summary>
public class Request12107 : Message
{
}
