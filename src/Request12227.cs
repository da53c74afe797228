/// <summary>
/// Message subclass carrying one string luckyUID field, which is null until set.
/// </summary>
public class Request12227 : Message
{
    public string luckyUID ;
}
