/// <summary>
/// Message subclass carrying a string bossID, so the boss key is text, not numeric.
/// </summary>
public class Request12501 : Message
{
    public string bossID;
}
