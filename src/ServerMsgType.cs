/// <summary>
/// MSG_RESPONSE is 0, so a default value reads as a response; MSG_PUSH is 1.
/// </summary>
public enum ServerMsgType
{
	MSG_RESPONSE,
	MSG_PUSH
}
