/// <summary>
/// Message subclass carrying one string luckyUID field, which is null by default.
/// </summary>
public class Request12243 : Message
{
    public string luckyUID ;
}
