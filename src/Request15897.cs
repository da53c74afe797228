/// <summary>
/// Message subclass carrying buffID as a string, unlike the uint buffID used elsewhere.
/// </summary>
public class Request15897 : Message
{
    public string buffID ;
}
