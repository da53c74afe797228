/// <summary>
/// How an error floating text is shown: only the one message.
/// </summary>
public enum TOTEM_ERROR_TYPE
{
	ERROR_TYPE_ONLY_ONE_MSG
}
