/// <summary>
/// Reports one itemID and itemNum together with the curShopTimes counter.
/// </summary>
public class Response16153 : Message
{
	public uint itemID;
	public uint itemNum;
	public uint curShopTimes;
}
