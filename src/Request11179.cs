/// <summary>
/// Message subclass that bundles chat text with onlyId, type, audioTime and SeqID; both string
/// fields start null.
/// </summary>
public class Request11179 : Message
{
    public string chatContent;//聊天内容
    public string onlyId;
    public uint type;
    public uint audioTime;
    public string SeqID;
}
