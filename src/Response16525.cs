/// <summary>
/// Carries one itemID and itemNum pair, the same shape as Response16523.
/// </summary>
public class Response16525 : Message
{
	public uint itemID;
	public uint itemNum;
}
