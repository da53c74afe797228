
/// <summary>
/// Holds one isLogin value, stored as uint instead of bool.
/// </summary>
public class Request16351 : Message
{
	public uint isLogin;
}
