/// <summary>
/// Base type of every reply body.
/// </summary>
public class Message
{
    public Message()
    {
    }

    /// <summary>
    /// The route of a request: the number in its class name (Request16403 goes to "16403").
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string cmd { get { return GetType().Name.Substring("Request".Length); } }
}

/// <summary>
/// Envelope around a reply: the type, the code and the body.
/// </summary>
public class ServerMessage
{
    public bool isLast;

    public ServerMessage()
    {
    }

    public ServerMessage(ServerMsgType type)
    {
        // Only the type is set here; code and body stay at their defaults.
        this.type = type;
    }

    public ServerMsgType type;
    public uint code;
    /// <summary>
    /// True by default, so any message without a body has to clear it.
    /// </summary>
    public bool hasMsgbody = true; // roleMsg9999需要判断
    public Message msgBody;
    /// <summary>
    /// Held apart from msgBody as a second Message reference.
    /// </summary>
    public Message self;
}
