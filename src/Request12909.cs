/// <summary>
/// Message subclass pairing a uint activityID with a string giftCode that starts null.
/// </summary>
public class Request12909 : Message
{
    public uint activityID ;
    public string giftCode ;
}
