/// <summary>
/// Rune ID that this message refers to.
/// </summary>
public class Push10954 : Message
{
    /// <summary>
    /// 符文ID
    /// </summary>
    public string runeID;

}
