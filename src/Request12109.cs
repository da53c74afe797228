/// <summary>
/// Message subclass carrying one string mailID field, which is null by default.
/// </summary>
public class Request12109 : Message
{
    public string mailID ;
}
