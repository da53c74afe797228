/// <summary>
/// The kind of a system notice added to the chat.
/// </summary>
public enum ChatInfoType
{
	System_Send = 1
}
