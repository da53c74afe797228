/// <summary>
/// Describes one cart: a string cartID, owner identity, counters and five arrays that share one
/// Goods type of item ID and count pairs. Each array is independent and stays null until it is
/// assigned.
/// </summary>
public class Response14103 : Message {
	public string cartID;
	public string ownerName;
	public uint ownerID;
	public uint level;
	public uint timing;
	public uint power;
	public uint robbedTimes;
	public uint doubleIncome;
	public uint path;
	public uint roleLv;
	public Response14103.Goods[] goods;
	public Response14103.Goods[] wuGeGoods;
	public Response14103.Goods[] baseGoods;
	public Response14103.Goods[] robbedGoods;
	public Response14103.Goods[] wuGeRobbedGoods;
	public uint crossServer;
	#region details
	public class Goods {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
