/// <summary>
/// Message subclass carrying one string mailID field, which is null until set.
/// </summary>
public class Request12103 : Message
{
    public string mailID ;
}
